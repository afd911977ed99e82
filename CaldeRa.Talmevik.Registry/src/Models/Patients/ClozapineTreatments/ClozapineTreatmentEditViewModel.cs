using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using System;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.StopCodes;
using CaldeRa.Talmevik.Data.Common.Prescribers;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    /// <summary>
    /// Edit page for one treatment, with the lists that feed its drop-downs.
    /// </summary>
    public class ClozapineTreatmentEditViewModel : ClozapineTreatmentBaseViewModel
    {
        public SelectList TreatmentStati { get; set; }
        public SelectList MonitoringFrequencies { get; set; }
        public SelectList StopCodes { get; set; }
        /// <summary>
        /// The prescriber a new treatment is for (a treatment requires one); Update leaves the stored one.
        /// </summary>
        public int PrescriberId { get; set; }

        /// <summary>
        /// Sets breadcrumbs for the Clozapine Treatment controller area; cozapine treatment in the patient context
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            // Base entries come first so "Edit" ends the trail.
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Edit",
                Url = ""
            });
        }

        public ClozapineTreatmentEditViewModel()
        {

        }

        public ClozapineTreatmentEditViewModel(ClozapineTreatment reg)
            : base(reg)
        {

        }

        /// <summary>
        /// Builds a treatment holding only the editable fields; related records carry just a value
        /// or Id, and patient, facility and diagnosis stay unset. The start date is taken for a new
        /// treatment; Update leaves the stored one.
        /// </summary>
        internal ClozapineTreatment ToClozapineTreatment()
        {
            var reg = new ClozapineTreatment
            {
                Id = this.Id,
                DailyDose = this.DailyDose,

                // add in updated monitoring frequency
                MonitoringFrequency = new MonitoringFrequency
                {
                    Value = this.MonitoringFrequency
                },
                
                TreatmentStatus = new TreatmentStatus
                {
                    Value = this.TreatmentStatus
                },
                StopDescription = this.StopDescription,
                Prescriber = new Prescriber { Id = this.PrescriberId },
                // No stop code (0) stays null: a new StopCode with Id 0 would be inserted as a blank row on create.
                StopCode = this.StopCodeId > 0 ? new StopCode { Id = this.StopCodeId } : null
            };

            if (DateTime.TryParse(this.StartDate, out var startDate))
            {
                reg.StartDate = startDate;
            }

            // A blank or unparseable stop date leaves StopDate at its default instead of throwing;
            // parsing uses the current culture.
            if (DateTime.TryParse(this.StopDate, out var stopDate))
            {
                reg.StopDate = stopDate;
            }

            // Same rule for the monitoring change date: bad or empty text is skipped quietly.
            if (DateTime.TryParse(this.MonitoringFrequencyDate, out var mfDate))
            {
                reg.MonitoringFrequencyDate = mfDate;
            }

            return reg;
        }
    }
}
