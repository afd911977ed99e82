/*
 * Serves a paged, filtered list of system log entries and a details page for a single entry, with
 * both actions requiring the ReadSystemLogs permission. Index parses the date filters, copies
 * every filter back onto the model, asks the repository for one page in descending order, then
 * rebuilds the query string so paging links keep the same filters. Details checks the id, loads
 * the entry asynchronously, and on a bad id or a failed read reports the problem through Error and
 * redirects to Index. Both actions use the base class's Repository and BaseUrl.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.LogEntries;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    /// <summary>
    /// Controller responsible for pages under the /LogEntries controller path.
    /// </summary>
    public class LogEntriesController : RegistryController
    {
        #region MESSAGES
        /// <summary>
        /// One message covers both a missing or negative id and a failed read, so the user sees the
        /// same text in either case.
        /// </summary>
        private const string InvalidLogEntryIdMessage = "Invalid Log Entry ID";
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntriesController()
            : base()
        { }

        /// <summary>
        /// Injection constructor
        /// </summary>
        public LogEntriesController(IRepository repo)
            : base(repo)
        { }
        #endregion

        /// <summary>
        /// GET: Request Log Page
        /// </summary>
        /// <param name="page">Page to retrieve</param>
        /// <param name="pageSize">Number of Requests to include on each page</param>
        /// <param name="level">Filter by level</param>
        /// <param name="logController">filter by controller</param>
        /// <param name="logAction">filter by action</param>
        /// <param name="user">filter by user</param>
        /// <param name="firstDate">filter by first date</param>
        /// <param name="secondDate">filter by second date</param>
        /// <returns>Log List View</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadSystemLogs)]
        public async Task<ActionResult> Index(int page = 1, int pageSize = 100, string level = "", string logController = "", string logAction = "", string user = "", string firstDate = "", string secondDate = "")
        {
            var model = new LogEntryListViewModel();
            DateTime date1;
            // When firstDate is empty or unparsable, TryParse leaves date1 at DateTime.MinValue,
            // and that value goes to the repository unchanged; the same holds for date2.
            DateTime.TryParse(firstDate, out date1);
            DateTime date2;
            DateTime.TryParse(secondDate, out date2);
            model.InitializeBreadcrumbs(BaseUrl);
            // The raw strings, not the parsed dates, are stored so the form shows exactly what the
            // user typed.
            model.FirstDate = firstDate;
            model.SecondDate = secondDate;
            model.LogController = logController;
            model.LogAction = logAction;
            model.User = user;
            model.Level = level;
            var pagedResult = await Repository.LogEntries.Read(page, pageSize, level, logController, logAction, user, date1, date2, ListSortDirection.Descending);
            if (!pagedResult.Success)
            {
                Error(pagedResult.Message);
            }
            else
            {
                // Paging is set up only after a successful read; on failure the model keeps its
                // default paging and no entries.
                model.Paging.SetPagingData(pageSize, page, pagedResult.TotalResults);
                model.Paging.BaseUrl = BaseUrl + "LogEntries";
                // Each non-blank filter is appended as "&name=value" in a fixed order, so the
                // paging links repeat the current filters; for example, level "Error" with user
                // "5" yields "&level=Error&user=5".
                if (!string.IsNullOrWhiteSpace(firstDate))
                {
                    model.Paging.AdditionalParameters += "&firstDate=" + firstDate;
                }
                if (!string.IsNullOrWhiteSpace(secondDate))
                {
                    model.Paging.AdditionalParameters += "&secondDate=" + secondDate;
                }
                if (!string.IsNullOrWhiteSpace(level))
                {
                    model.Paging.AdditionalParameters += "&level=" + level;
                }
                if (!string.IsNullOrWhiteSpace(logController))
                {
                    model.Paging.AdditionalParameters += "&logController=" + logController;
                }
                if (!string.IsNullOrWhiteSpace(logAction))
                {
                    model.Paging.AdditionalParameters += "&logAction=" + logAction;
                }
                if (!string.IsNullOrWhiteSpace(user))
                {
                    model.Paging.AdditionalParameters += "&user=" + user;
                }
                model.AddLogEntries(pagedResult.List);
            }
            model.PageTitle = "System Logs";
            return View(model);
        }

        /// <summary>
        /// GET: Entry Details Page
        /// </summary>
        /// <param name="id">Logs ID</param>
        /// <returns>Log Details View</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadSystemLogs)]
        public async Task<ActionResult> Details(int? id)
        {
            ActionResult result = null;

            // Zero passes this check; only a missing or negative id is rejected before the
            // repository is called.
            if (!id.HasValue || id < 0)
            {
                Error(InvalidLogEntryIdMessage);
                result = RedirectToAction("Index");
            }
            else
            {
                // Because HasValue was already checked, the -1 fallback is never used here.
                var itemResult = await Repository.LogEntries.ReadAsync(id ?? -1);

                if (!itemResult.Success)
                {
                    Error(InvalidLogEntryIdMessage);
                    result = RedirectToAction("Index");
                }
                else
                {
                    var model = new LogEntryDetailsViewModel(itemResult.Item);
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.PageTitle = "Log Details";
                    // The view is named explicitly, so the action can be renamed without changing
                    // which view renders.
                    result = View("Details", model);
                }
            }
            // Every branch assigns result, so this single return always hands back either the
            // redirect or the view.
            return result;
        }
       
    }
}
