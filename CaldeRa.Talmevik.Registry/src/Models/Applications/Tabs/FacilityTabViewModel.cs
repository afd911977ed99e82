/*
 * Shows the facility chosen for an application, built from a Facility entity, and requires that
 * one be chosen.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public class FacilityTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 3;

        public int Id { get; set; }

        [Display(Name = "Name")]
        public string FacilityName { get; set; }

        public string Station { get; set; }

        [Display(Name = "Location")]
        public string CityState { get; set; }

        public FacilityTabViewModel() { }

        /// <summary>
        /// A null facility leaves every field empty; CityState is set only when an address exists,
        /// as "City, State".
        /// </summary>
        public FacilityTabViewModel(Facility fac)
        {
            if (fac != null)
            {
                Id = fac.Id;

                if (fac.Address != null)
                    CityState = $"{fac.Address.City}, {fac.Address.State}";

                FacilityName = fac.StationName;
                // Station joins the number and suffix, so 500 and "A" give "500A".
                Station = $"{fac.StationNumber}{fac.Suffix}";
            }
        }

        /// <summary>
        /// Invalid whenever Id is not positive, so an application without a facility makes
        /// ReadyToComplete false. This tab never reports NoData.
        /// </summary>
        public override TabStatus ValidationStatus
        {
            get
            {
                var status = TabStatus.NoData;

                if (Id > 0)
                {
                    status = TabStatus.Valid;
                }
                else
                {
                    status = TabStatus.Invalid;
                }

                return status;
            }
        }

    }
}
