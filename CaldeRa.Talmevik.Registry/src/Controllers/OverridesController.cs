/*
 * Renders the override request list page with an OverrideListViewModel that has a title only: no
 * breadcrumbs and no loaded data.
 */
using System;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.Overrides;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class OverridesController : RegistryController
    {
        public ActionResult Index()
        {
            var model = new OverrideListViewModel();
            model.PageTitle = "Override Requests";
            return View(model);
        }
    }
}
