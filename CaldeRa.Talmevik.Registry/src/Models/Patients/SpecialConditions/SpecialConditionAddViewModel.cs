/*
 * Special condition add page model that reuses the shared special condition trail and appends a
 * final Add entry with an empty URL for the current page.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions
{
    public class SpecialConditionAddViewModel : SpecialConditionBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add", Url = "" });
        }
    }
}
