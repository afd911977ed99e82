/*
 * Model for the log list page. It carries the current page of rows with its Paging, plus the
 * filter inputs for date range, level, controller, action and user, with Levels holding the
 * choices for the level filter. A caller creates the model, then passes stored entries to
 * AddLogEntries, which wraps each entry in a row model and appends it.
 */
using System;   
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.LogEntries
{
    public class LogEntryListViewModel : BaseViewModel
    {
        public List<LogEntryListItemViewModel> LogEntries { get; set; }
        public Paging Paging { get; set; }

        /// <summary>
        /// The date bounds are kept as strings, as entered, not as DateTime values.
        /// </summary>
        [Column(TypeName = "datetime2")]
        [Display(Name = "From: ")]
        public string FirstDate { get; set; }

        [Column(TypeName = "datetime2")]
        [Display(Name = "To: ")]
        public string SecondDate { get; set; }

        [Display(Name = "Level: ")]
        public string Level { get; set; }
        public SelectList Levels { get; set; }

        [Display(Name = "Controller: ")]
        public string LogController { get; set; }

        [Display(Name = "Action: ")]
        public string LogAction { get; set; }

        [Display(Name = "User: ")]
        public string User { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "System Logs", Url = string.Format("") });
        }

        /// <summary>
        /// Paging and the row list start non-null, so AddLogEntries and views can use them at once.
        /// Levels is not set here and stays null until a caller assigns it.
        /// </summary>
        public LogEntryListViewModel()
        {
            Paging = new Paging();
            LogEntries = new List<LogEntryListItemViewModel>();
        }

        public void AddLogEntries(List<LogEntry> list)
        {
            // A null or empty list adds nothing. Rows are appended, so a second call keeps the
            // first batch and adds after it.
            if(list != null)
            {
                foreach (LogEntry entry in list)
                {
                    LogEntries.Add(new LogEntryListItemViewModel(entry));
                }
            }
        }
    }
}
