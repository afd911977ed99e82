/*
 * Patient model for the edit page, built empty or from a Patient through the base class, with Edit
 * added as the final, unlinked breadcrumb.
 */
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientEditViewModel : PatientBaseViewModel
    {
        public PatientEditViewModel() : base() { }

        public PatientEditViewModel(Patient pat) : base(pat) { }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);

            // Added after the base crumbs, so Edit ends the trail.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = "" });
        }
    }
}
