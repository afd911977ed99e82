/*
 * Lockout status codes. None is 0, and the later members number on implicitly, so
 * NoWbcResultsIn7Days is 1.
 */
namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public enum LockoutStatusValue
    {
        None = 0,
        NoWbcResultsIn7Days,
        NoVerifiedWbcResultsIn7Days,
        LastWbcResultLessThan3500,
        ThreeResultsDecreasingToLessThan5000,
    }
}
