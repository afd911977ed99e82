/*
 * Backs the sign-in form. User and facility drop-down options are built from RegistryUser and
 * Facility records, and the chosen values bind to LoginUserId and FacilityId. Both option lists
 * start empty in the constructor, and the Add methods append to them.
 */
using CaldeRa.Talmevik.Registry.Models.Common;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Home
{
    public class LoginViewModel : BaseViewModel
    {
        public LoginViewModel() : base()
        {
            Users = new List<SelectListItem>();
            Facilities = new List<SelectListItem>();
        }

        public List<SelectListItem> Users { get; set; }

        [Display(Name = "User")]
        public string LoginUserId { get; set; }

        [Display(Name = "Facility")]
        public int FacilityId { get; set; }

        public int RecentErrorsCnt { get; set; }
        public List<SelectListItem> Facilities { get; set; }
        public bool Talmevik { get; set; }
        public string DowntimeNotification { get; set; }
        public string VASecurityNoticeSignInMessage { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {}

        /// <summary>
        /// Each user becomes an option showing UserName, with the numeric Id as text for its value.
        /// A null list adds nothing.
        /// </summary>
        internal void AddUsers(List<RegistryUser> list)
        {
            if(list != null)
            {
                foreach(RegistryUser user in list)
                {
                    Users.Add(new SelectListItem()
                    {
                        Text = user.UserName,
                        Value = user.Id.ToString()
                    });
                }
            }
        }

        internal void AddFacilities(List<Facility> list)
        {
            // A blank first option is added even when list is null, so the drop-down opens with no
            // facility chosen. Calling this twice adds two blank options.
            var emptyItem = new SelectListItem()
            {
                Text = string.Empty,
                Value = string.Empty
            };
            Facilities.Add(emptyItem);

            if (list != null)
            {
                foreach (Facility facility in list)
                {
                    // Options read like "512 - " followed by the station name. Unlike the station
                    // codes built elsewhere, the suffix is not included.
                    var item = new SelectListItem()
                    {
                        Text = $"{facility.StationNumber} - {facility.StationName}",
                        Value = facility.Id.ToString()
                    };
                    Facilities.Add(item);
                }
            }
        }
    }
}
