namespace CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments
{
    /// <summary>
    /// Repository for REMS pharmacy enrollments; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface IRemsPharmacyEnrollmentsRepository
    {
    }
}
