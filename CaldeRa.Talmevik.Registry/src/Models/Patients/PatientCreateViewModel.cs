/*
 * Patient model for the add page, which reuses the base patient breadcrumbs but ends the trail
 * with an Add crumb.
 */
using System.Linq;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientCreateViewModel : PatientBaseViewModel
    {

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);

            // Drops the first crumb named Details from the base trail, if there is one, before Add
            // is appended.
            BreadcrumbItem item = Breadcrumbs.FirstOrDefault(b => b.ItemName == "Details");
            if (item != null)
            {
                Breadcrumbs.Remove(item);
            }

            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add", Url = "" });
        }
    }
}
