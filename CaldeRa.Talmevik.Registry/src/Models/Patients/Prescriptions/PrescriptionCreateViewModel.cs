/*
 * Prescription add-page model: it has no entity constructor, so every field starts at its default,
 * and the trail gains an unlinked Add crumb.
 */
namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionCreateViewModel : PrescriptionBaseViewModel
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
