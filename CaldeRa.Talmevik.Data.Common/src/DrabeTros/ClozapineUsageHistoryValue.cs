namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    /// <summary>
    /// Enum to map the ClozapineUsageHistoryValue from the CaldeRa.Talmevik.Data.Context.Entities
    /// </summary>
    public enum ClozapineUsageHistoryValue
    {
        /// <summary>
        /// New patient who is new to clozapine use.
        /// </summary>
        NewPatient = 0,

        /// <summary>
        /// Patient has been actively prescribed clozapine at another facility of the organization.
        /// </summary>
        ActiveDordaZa = 1,

        /// <summary>
        /// Patient has been actively prescribed clozapine outside of the organization.
        /// </summary>
        ActiveMelveRo = 2,

        /// <summary>
        /// Patient has been inactive for less than 30 days.
        /// </summary>
        InactiveLessThan30Days = 3,

        /// <summary>
        /// Patient has been inactive for greater than 30 days.
        /// </summary>
        InactiveMoreThan30Days = 4,

        /// <summary>
        /// Patient has been inactive for greater than 1 year.
        /// </summary>
        InactiveMoreThan1Year = 5
    }
}
