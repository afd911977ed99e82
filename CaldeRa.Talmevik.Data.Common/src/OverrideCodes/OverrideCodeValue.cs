/*
 * Sets fixed integers for override reasons, with None at 0. Because the numbers are explicit,
 * stored values keep their meaning if members are reordered.
 */
namespace CaldeRa.Talmevik.Data.Common.OverrideCodes
{
    public enum OverrideCodeValue
    {
        /// <summary>
        /// 0 is also the default of an unset enum field, so an unset field reads as None.
        /// </summary>
        None = 0,
        NoWbc7Days = 1,
        NoVerifiedWbc = 2,
        LastWbcLessThan3500 = 3,
        ThreeSeqWbcDecrease = 4,
        LastAncLessThan2000 = 5,
        ThreeSeqAncDecrease = 6,
        TalmevikAuthorized = 7,
        RegisterNonDutyHrWeekend = 8,
        PrescriberApproved4Day = 9,
        MildNeutropeniaPrescriberApproved = 10
    }
}
