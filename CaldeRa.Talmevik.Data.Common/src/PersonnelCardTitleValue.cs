/*
 * Personnel card title levels, from Facility at 0 to SystemAdmin at 2.
 */
namespace CaldeRa.Talmevik.Data.Common
{
    public enum PersonnelCardTitleValue
    {
        Facility = 0,
        FacilityAdmin = 1,
        SystemAdmin = 2,
    }
}
