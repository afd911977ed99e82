namespace CaldeRa.Talmevik.Data.Common.RemsAncLabReports
{
    /// <summary>
    /// Repository for REMS ANC lab reports; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface IRemsAncLabReportsRepository
    {
    }
}
