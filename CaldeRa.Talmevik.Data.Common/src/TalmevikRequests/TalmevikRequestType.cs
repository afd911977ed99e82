namespace CaldeRa.Talmevik.Data.Common.TalmevikRequests
{
    /// <summary>
    /// Stored as integers; Application is 0 and is therefore the default.
    /// </summary>
    public enum TalmevikRequestType
    {
        Application = 0,
        Monitoring = 1,
        Override = 2,
        Termination = 3,
        // Request kinds the dashboard shows; added at the end so stored values keep their meaning.
        OneTimePrescription = 4,
        PreMedicationOnly = 5,
        EmergenceSampleRequest = 6
    }
}
