/*
 * Monitoring intervals numbered 0 to 2, so SevenDays is the default zero value.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public enum MonitoringFrequencyValue
    {
        SevenDays = 0,
        FourteenDays,
        TwentyEightDays,
    }
}
