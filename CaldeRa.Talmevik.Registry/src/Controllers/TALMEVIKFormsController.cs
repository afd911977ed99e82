/*
 * Renders the forms list page with only its title and breadcrumbs set. It reads no repository data
 * and applies no permission attribute.
 */
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.TALMEVIKForms;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class TALMEVIKFormsController : RegistryController
    {
        [HttpGet]
        public ActionResult Index()
        {
            TALMEVIKFormsListViewModel model = new TALMEVIKFormsListViewModel();

            model.PageTitle = "TALMEVIK Forms";
            model.InitializeBreadcrumbs(BaseUrl);

            return View(model);
        }


    }
}
