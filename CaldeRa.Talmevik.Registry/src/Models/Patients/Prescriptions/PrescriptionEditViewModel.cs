/*
 * Prescription edit-page model: both constructors defer to the base model, which maps the entity
 * in and converts it back through ToPrescription, and the trail ends in an unlinked Edit crumb.
 */
using CaldeRa.Talmevik.Data.Common.Prescriptions;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionEditViewModel : PrescriptionBaseViewModel
    {
        public PrescriptionEditViewModel()
            : base()
        {
        }
        public PrescriptionEditViewModel(Prescription rx) : base(rx)
        {

        }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Edit",
                Url = string.Empty
            });
        }
    }
}
