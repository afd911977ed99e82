namespace CaldeRa.Talmevik.Data.Common.AdHocReports
{
    /// <summary>
    /// Repository for ad hoc reports; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface IAdHocReportsRepository
    {
    }
}
