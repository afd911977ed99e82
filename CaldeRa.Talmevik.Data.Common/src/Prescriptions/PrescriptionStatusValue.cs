namespace CaldeRa.Talmevik.Data.Common.Prescriptions
{
    /// <summary>
    /// Uknown is 0 and is the default; the other members are persisted, so keep their numbers.
    /// </summary>
    public enum PrescriptionStatusValue
    {
        Uknown = 0,
        Active = 1, //active	The prescription is active and is an authorization for the dispense of medical   
        OnHold = 2, //on-hold	Actions implied by the statement have been placed on hold
        Cancelled = 3, //cancelled	Actions implied by the statement have been permanently halted, before all of them occurred. This should not be used if the statement was entered in error.
        /// <summary>
        /// Completed means the actions finished as planned; a halt made on purpose, for instance
        /// after an adverse reaction, is Stopped instead.
        /// </summary>
        Completed = 4, //completed	Actions implied by the statement have been successfully completed. This should not be used if the intent of the statement was to stop future actions normally (e.g. in response to a change in patient condition).
        EnteredInError = 5, //entered-in-error	The statement was entered in error and Is not valid.
        /// <summary>
        /// Differs from Cancelled because the halt was intended rather than cut short before the
        /// actions took place.
        /// </summary>
        Stopped = 6, //stopped	Actions implied by the statement have been permanently halted, but this was done intentionally rather than it flowing on to completion. The primary example is an adverse reaction.
        Draft = 7, //draft	This prescription is in a preliminary stage and is not yet authorized.
    }
}
