/*
 * Continuation choices numbered 0 to 2, with None as the default zero.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public enum TreatmentContinuationValue
    {
        None = 0,
        UntilNextAncLab,
        UntilSpecificDate,
    }
}
