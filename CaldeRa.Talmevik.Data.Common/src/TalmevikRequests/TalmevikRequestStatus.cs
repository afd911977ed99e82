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
        Denied = 6,
        // Statuses the dashboard shows; added at the end so stored values keep their meaning.
        InReview = 7,
        SearchForPatient = 8,
        IndicationMismatch = 9,
        ProcessedInREMS = 10,
        Completed = 11
    }
}
