namespace CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments
{
    /// <summary>
    /// Repository for REMS patient enrollments; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface IRemsPatientEnrollmentsRepository
    {
    }
}
