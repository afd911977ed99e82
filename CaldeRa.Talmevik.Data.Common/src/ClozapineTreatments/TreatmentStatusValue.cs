/*
 * Treatment states with explicit numbers; Unknown is 0, the value an unset field holds.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public enum TreatmentStatusValue
    {
        Unknown = 0,
        Active = 1,
        Discontinued = 2,
    }
}
