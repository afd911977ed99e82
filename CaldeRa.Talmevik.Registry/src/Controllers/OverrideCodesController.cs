/*
 * Builds the override code page from two repository reads, override codes and prescriber override
 * codes, and puts both into one OverrideListViewModel along with breadcrumbs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.Overrides;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class OverrideCodesController : RegistryController
    {
        public ActionResult Index()
        {
            var model = new OverrideListViewModel();

            model.InitializeBreadcrumbs(BaseUrl);

            var result = Repository.OverrideCodes.ReadAll();
            var resultPd = Repository.PrescriberOverrideCodes.ReadAll(); 
            // Both lists are added only when the override code read succeeds. If it fails, the
            // page renders with breadcrumbs and title only.
            if (result.Success)
            {
                model.AddOverrides(result.List);
                model.AddPrescriberOverrides(resultPd.List);
            }
            model.PageTitle = "Override Codes";
            
            return View(model);
        }
    }
}
