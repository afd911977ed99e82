/*
 * Renders the termination requests page from a new, empty list view model with only its title set;
 * this action loads no data.
 */
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.Terminations;
using System;
using System.Web;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class TerminationsController : RegistryController
    {
        public ActionResult Index()
        {
            var model = new TerminationListViewModel();
            model.PageTitle = "Termination Requests";
        
            return View(model);
        }
    }
}
