/*
 * Maps a clozapine treatment to the minimal row used in treatment lists: the Id, the facility
 * short name, the start and stop dates as short date strings, and the stop code name. A date equal
 * to DateTime.MinValue, or a missing facility or stop code, leaves the matching string null.
 */
using System;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Registry.Models.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class SimpleClozapineTreatmentListItemViewModel
    {
        public SimpleClozapineTreatmentListItemViewModel()
        {

        }

        public SimpleClozapineTreatmentListItemViewModel(ClozapineTreatment clozTx)
        {            
            Id = clozTx.Id;
            if (clozTx.Facility != null)
            {
                Facility = clozTx.Facility.ShortName;
            }

            if (clozTx.StartDate != DateTime.MinValue)
            {
                StartDate = clozTx.StartDate.ToShortDateString();
            }

            if (clozTx.StopDate != DateTime.MinValue)
            {
                StopDate = clozTx.StopDate.ToShortDateString();
            }

            if (clozTx.StopCode != null)
            {
                // The row shows the stop code's Name, while the base treatment model shows its
                // Description.
                StopCode = clozTx.StopCode.Name;
            }
        }

        public int Id { get; set; }
        public string Facility { get; set; }
        [Display(Name = "Started")]
        public string StartDate { get; set; }
        [Display(Name = "Stopped")]
        public string StopDate { get; set; }
        [Display(Name = "Reason")]
        public string StopCode { get; set; }
    }
}
