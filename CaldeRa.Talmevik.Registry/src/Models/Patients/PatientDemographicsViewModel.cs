/*
 * Patient model for the demographics page, built empty or from a Patient through the base class,
 * with Demographics appended as the final breadcrumb.
 */
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientDemographicsViewModel : PatientBaseViewModel
    {
        public PatientDemographicsViewModel() : base() { }

        public PatientDemographicsViewModel(Patient pat) : base(pat) { }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);

            // Appended after the base crumbs, so it must follow the base call to end the trail.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Demographics", Url = "" });
        }

    }
}
