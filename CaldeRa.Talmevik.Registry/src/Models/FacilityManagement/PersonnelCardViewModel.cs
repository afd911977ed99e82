using CaldeRa.Talmevik.Data.Common;

namespace CaldeRa.Talmevik.Registry.Models.FacilityManagement
{
    /// <summary>
    /// One contact card on the facility management pages (a facility, a manager or an
    /// administrator).
    /// </summary>
    public class PersonnelCardViewModel
    {
        public PersonnelCardTitleValue Title { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int StationNumber { get; set; }
    }
}
