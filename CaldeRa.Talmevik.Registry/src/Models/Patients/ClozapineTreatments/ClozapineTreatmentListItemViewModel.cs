/*
 * Adds the prescriber name and treatment status to the shorter clozapine treatment list row. The
 * base constructor maps the Id, facility, dates and stop code first.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class ClozapineTreatmentListItemViewModel : SimpleClozapineTreatmentListItemViewModel
    {
        public ClozapineTreatmentListItemViewModel()
        {

        }

        public ClozapineTreatmentListItemViewModel(ClozapineTreatment reg) : base(reg)
        {
            // A missing prescriber or status leaves Prescriber null and TreatmentStatus at its
            // default value.
            if(reg.Prescriber != null)
            {
                Prescriber = reg.Prescriber.PrescriberName.ToString();
            }

            if (reg.TreatmentStatus != null)
            {
                TreatmentStatus = reg.TreatmentStatus.Value;
            }
        }
        public string Prescriber { get; set; } 
        [Display(Name = "Treatment Status")]
        public TreatmentStatusValue TreatmentStatus { get; set; }
    }
}
