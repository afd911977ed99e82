namespace CaldeRa.Talmevik.Data.Common.Deas
{
    /// <summary>
    /// Enumeration of DEA verification statuses
    /// </summary>
    public enum DeaVerificationStatusValue
    {
        /// <summary>
        /// Unknown is 0, the default before any check.
        /// </summary>
        Unknown = 0,
        VerifiedNationalDea,
        VerifiedVaDea,
        NotFound,
    }
}
