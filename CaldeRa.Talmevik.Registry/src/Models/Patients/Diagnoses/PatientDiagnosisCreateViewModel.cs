/*
 * Diagnosis add-page model: it inherits all fields and appends an unlinked Add crumb after the
 * base diagnosis trail.
 */
namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisCreateViewModel : PatientDiagnosisBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Add",
                Url = ""
            });
        }
    }
}
