/*
 * Serves an MVC page that lists security events a page at a time in descending order, and a page
 * that shows one event. Both actions read through the inherited Repository, fill a view model, set
 * its breadcrumbs from BaseUrl and its title, and render the view. An invalid id or a failed
 * lookup records an error and redirects back to the list.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.SecurityEvents;


namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class SecurityEventsController : RegistryController
    {
        /// <summary>
        /// If the read fails, the model still gets breadcrumbs and a title, so the page renders
        /// with no events and no paging data.
        /// </summary>
        public async Task<ActionResult> Index(int page = 1, int pageSize = 10)
        {
            var model = new SecurityEventListViewModel();

            var result = await Repository.SecurityEvents.ReadPage(page, pageSize, ListSortDirection.Descending);

            if (result.Success)
            {
                model.AddSecurityEvent(result.List);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);

                // hack - we have to manually set the base url for paging because the url is technically whatever the route thinks it is
                model.Paging.BaseUrl = BaseUrl + "SecurityEvents/Index";
            }

            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Security Events";

            return View(model);
        }

        public async Task<ActionResult> Details(int? id)
        {
            ActionResult returnResult = null;

            // A missing or negative id never reaches the repository, while zero does.
            if (id == null || id < 0)
            {
                Error("Invalid Security Event Id");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                var result = await Repository.SecurityEvents.ReadAsync(id.Value);

                // A failed read shows the same message as a bad id.
                if (!result.Success)
                {
                    Error("Invalid Security Event Id");
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    var model = new SecurityEventDetailsViewModel(result.Item);
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.PageTitle = "Security Event Details";

                    return View(model);
                }
            }

            // Reached only on the redirect paths, because a successful read returns its view
            // early.
            return returnResult;
        }
    }
}
