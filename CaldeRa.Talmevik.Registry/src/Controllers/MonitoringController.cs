/*
 * Renders the monitoring frequency change request list page with a MonitoringListViewModel; only
 * the page title is set and no data is loaded.
 */
using System;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.Monitoring;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class MonitoringController : RegistryController
    {
        public ActionResult Index()
        {
            var model = new MonitoringListViewModel();
            model.PageTitle = "Monitoring Frequency Change Requests";
            return View(model);
        }
    }
}
