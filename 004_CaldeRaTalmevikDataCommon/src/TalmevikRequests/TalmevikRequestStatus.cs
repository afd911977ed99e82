namespace CaldeRa.Talmevik.Data.Common.TalmevikRequests
{
    /// <summary>
    /// Stored as integers, so a member must not be renumbered once rows hold it.
    /// </summary>
    public enum TalmevikRequestStatus
    {
        New = 0,
        Returned = 1,
        Submitted = 2,
        Resubmitted = 3,
        Authorized = 4,
        Canceled = 5,
        Denied = 6
    }
}
