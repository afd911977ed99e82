/*
 * Carries a pharmacy's id, DBA name and station code for display. The entity constructor copies
 * the id and DBA name from a Pharmacy and builds Station from its parent facility.
 */
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class BasicPharmacyViewModel
    {
        public int Id { get; set; }
        [Display(Name = "DBA Name")]
        public string DbaName { get; set; }
        public string Station { get; set; }
        [Display(Name = "Pharmacy Name")]
        public string PharmacyName { get; set; }

        public BasicPharmacyViewModel()
        {

        }
        public BasicPharmacyViewModel(Pharmacy pharmacy)
        {
            Id = pharmacy.Id;
            DbaName = pharmacy.DbaName;
            if(pharmacy.ParentFacility != null)
                Station = pharmacy.ParentFacility.StationNumber + pharmacy.ParentFacility.Suffix;
        }
    }
}
