/*
 * Holds one page of the facilities list together with Paging, a Search string and a DeleteId.
 * AddFacilities wraps each Facility in a row view model.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class FacilityListViewModel : BaseViewModel
    {
        public List<FacilityListItemViewModel> Facilities { get; set; }

        public Paging Paging { get; set; }

        public int DeleteId { get; set; }
        public string Search { get; set; }

        public FacilityListViewModel() : base()
        {
            Paging = new Paging();
            Facilities = new List<FacilityListItemViewModel>();
        }

        /// <summary>
        /// Here the Facilities crumb is the last one, so its Url is empty.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Facilities",
                Url = ""
            });
        }


        /// <summary>
        /// Appends rather than replaces, so calling it twice lists each facility twice. A null list
        /// adds nothing.
        /// </summary>
        public void AddFacilities(List<Facility> list)
        {
            if(list != null)
            {
                foreach (Facility facility in list)
                {
                    Facilities.Add(new FacilityListItemViewModel(facility));
                }
            }

        }
    }
}
