/*
 * Diagnosis edit-page model: both constructors defer to the diagnosis base model, and the
 * breadcrumb override appends an unlinked Edit crumb after the base trail.
 */
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisEditViewModel : PatientDiagnosisBaseViewModel
    {
        public PatientDiagnosisEditViewModel() : base() { }
        public PatientDiagnosisEditViewModel(PatientDiagnosis patDx) : base(patDx) { }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Edit",
                Url = ""
            });
        }
    }
}
