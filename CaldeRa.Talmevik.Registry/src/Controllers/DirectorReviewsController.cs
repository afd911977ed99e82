/*
 * Drives the director's review screen for applications: a page listing pending and completed
 * reviews, a post that marks one application reviewed, and a modal that shows a single
 * application. Index loads the two lists independently, and each has its own paging parameter
 * names so both can be paged on one page. Post optionally stores a comment before marking the
 * review, then redirects either to the application's details or back to Index, depending on
 * viewName.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.DirectorReviews;

namespace CaldeRa.Talmevik.Registry.Controllers
{

    public class DirectorReviewsController : RegistryController
    {
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadReviews)]
        public async Task<ActionResult> Index(int pendingPage = 1, int pendingPageSize = 5, int completedPage = 1,
            int completedPageSize = 5)
        {
            var model = new DirectorReviewsViewModel();

            model.InitializeBreadcrumbs(BaseUrl);

            // A failure here is reported but does not stop the completed list from loading.
            var pendingResult = await Repository.Applications.ReadPendingReviews(pendingPage, pendingPageSize);
            if (!pendingResult.Success)
            {
                Error(pendingResult.Message);
            }
            else
            {
                model.AddPending(pendingResult.List);
                model.PendingPaging.SetPagingData(pendingResult.PageSize, pendingResult.Page,
                    pendingResult.TotalResults);
                model.PendingPaging.CurrentPageParameterName = "pendingPage";
                model.PendingPaging.ItemsPerPageParameterName = "pendingPageSize";
                // Each pager carries the other list's position, so paging one list leaves the
                // other in place. For example, completedPage 3 with size 5 adds
                // "&completedPage=3&completedPageSize=5" to the pending links.
                model.PendingPaging.AdditionalParameters = string.Format("&completedPage={0}&completedPageSize={1}",
                    completedPage, completedPageSize);
            }

            var completedResult = await Repository.Applications.ReadCompletedReviews(completedPage, completedPageSize);
            if (!completedResult.Success)
            {
                Error(completedResult.Message);
            }
            else
            {
                model.AddCompleted(completedResult.List);
                model.CompletedPaging.SetPagingData(completedResult.PageSize, completedResult.Page,
                    completedResult.TotalResults);
                model.CompletedPaging.CurrentPageParameterName = "completedPage";
                model.CompletedPaging.ItemsPerPageParameterName = "completedPageSize";
                model.CompletedPaging.AdditionalParameters = string.Format("&pendingPage={0}&pendingPageSize={1}",
                    pendingPage, pendingPageSize);
            }

            model.PageTitle = "Director Reviews";

            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteReviews)]
        public async Task<ActionResult> Post(int id, string viewName, string comment = "")
        {
            ActionResult result = null;
            // Only an id of 0 is rejected here; any other value goes to the repository.
            if (id == 0)
            {
                Error("Invalid Application Id");
            }
            else
            {
                // A blank or whitespace comment is skipped. A failed comment save is reported, but
                // the review is still marked.
                if (!string.IsNullOrWhiteSpace(comment))
                {
                    var commentResult = await Repository.Applications.AddComment(id, comment);
                    if (!commentResult.Success)
                    {
                        Error(commentResult.Message);
                    }
                }

                var reviewResult = await Repository.Applications.UpdateDirectorReview(id);
                if (!reviewResult.Success)
                {
                    Error(reviewResult.Message);
                }
                else
                {
                    Information("The application has been marked as 'Reviewed' by the director");
                }
            }

            // This is an exact, case-sensitive match: only "Details" returns to the application
            // page, and any other value, including null, goes back to Index.
            if (viewName == "Details")
            {
                result = RedirectToAction(viewName, "Applications", new { id = id });
            }
            else
            {
                result = RedirectToAction("Index", "DirectorReviews");
            }

            return result;
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadReviews)]
        public async Task<ActionResult> Review(int id)
        {
            ActionResult result = null;

            var vaAppResult = await Repository.Applications.ReadAsync(id);

            // On failure the alert markup is returned as plain content instead of the partial
            // view, so the caller gets the message in place of the modal body.
            if (!vaAppResult.Success)
            {
                var html = Alerts.GetAlertHtml(vaAppResult.Message);

                result = Content(html);
            }
            else
            {
                var model = new DirectorReviewModalViewModel(vaAppResult.Item);
                result = PartialView("DirectorReviewModal", model);
            }

            return result;
        }
    }
}
