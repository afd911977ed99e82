/*
 * Diagnosis details-page model: both constructors defer to the diagnosis base model, and the
 * breadcrumb override appends an unlinked Details crumb after the base trail.
 */
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisDetailsViewModel : PatientDiagnosisBaseViewModel
    {
        public PatientDiagnosisDetailsViewModel() : base() { }
        public PatientDiagnosisDetailsViewModel(PatientDiagnosis patDx) : base(patDx) { }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = ""
            });
        }
    }
}
