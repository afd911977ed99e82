/*
 * Details-page variant of the clozapine treatment model: it reuses the base entity mapping
 * unchanged and extends the base breadcrumb trail with a final, unlinked Details crumb.
 */
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class ClozapineTreatmentDetailsViewModel : ClozapineTreatmentBaseViewModel
    {
        public ClozapineTreatmentDetailsViewModel()
        {

        }

        public ClozapineTreatmentDetailsViewModel(ClozapineTreatment reg)
            : base(reg)
        {

        }

        /// <summary>
        /// Sets breadcrumbs for the clozapine treatment controller area; in the patient context
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            // The empty Url marks the current page, and adding it after the base call makes it the
            // last crumb.
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = ""
            });
        }
    }
}
