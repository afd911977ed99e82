/*
 * Special condition edit page model that reuses the shared special condition trail and appends a
 * final Edit entry with an empty URL for the current page.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions
{
    public class SpecialConditionEditViewModel : SpecialConditionBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = "" });
        }
    }
}
