namespace CaldeRa.Talmevik.Data.Common.TalmevikRequests
{
    /// <summary>
    /// Repository for registry requests; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface ITalmevikRequestsRepository
    {
    }
}
