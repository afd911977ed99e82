/*
 * Rationale codes numbered 0 to 2, with None as the default zero.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public enum TreatmentRationaleValue
    {
        None = 0,
        BenefitsOutweighRisks,
        PatientHasBen,
    }
}
