/*
 * Renders static mock screens without reading the repository. Each action builds a view model and
 * gives it a two-step breadcrumb trail: "Mocks" linking to BaseUrl, then the screen's own name
 * with an empty Url. Apart from Unlabeled, every action uses a HomeViewModel.
 */
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Applications;
using CaldeRa.Talmevik.Registry.Models.Home;


//Controller to setup view of mock screen designs
namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class MocksController : RegistryController
    {
        public ActionResult Dashboard()
        {
			var model = new HomeViewModel();
			
			// The first crumb links to the site base URL, not to a Mocks index action.
			model.Breadcrumbs.Add(new BreadcrumbItem()
			{				
				ItemName = "Mocks",
				Url = BaseUrl
			});
			// The last crumb names the current screen and is left with an empty Url.
			model.Breadcrumbs.Add(new BreadcrumbItem()
			{
				ItemName = "Dashboard",
				Url = ""
			});

            return View(model);
        }

        public ActionResult Unlabeled()
        {                        
            // Unlabeled passes an ApplicationEditViewModel instead of a HomeViewModel, so its view
            // gets the application edit model.
            var model = new ApplicationEditViewModel();

            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Mocks",
                Url = BaseUrl
            });
            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Unlabeled",
                Url = ""
            });

            return View(model);
        }

        public ActionResult Application()
        {
            var model = new HomeViewModel();

            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Mocks",
                Url = BaseUrl
            });
            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Application",
                Url = ""
            });

            return View(model);
        }

        public ActionResult Monitoring()
        {
            var model = new HomeViewModel();

            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Mocks",
                Url = BaseUrl
            });
            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Monitoring",
                Url = ""
            });

            return View(model);
        }

        public ActionResult Override()
        {
            var model = new HomeViewModel();

            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Mocks",
                Url = BaseUrl
            });
            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Override",
                Url = ""
            });

            return View(model);
        }

        public ActionResult Termination()
        {
            var model = new HomeViewModel();

            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Mocks",
                Url = BaseUrl
            });
            model.Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Termination",
                Url = ""
            });

            return View(model);
        }
    }
}
