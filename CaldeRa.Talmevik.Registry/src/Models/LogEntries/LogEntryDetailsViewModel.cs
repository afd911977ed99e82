/*
 * Detail view model for one log entry. The constructor that takes a LogEntry copies the stored
 * entry's fields into display properties, renaming Controller and Action to LogController and
 * LogAction and turning Elapsed into text with a unit. The parameterless constructor leaves every
 * property at its default. The breadcrumb trail leads back through Administration and System Logs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.LogEntries;

namespace CaldeRa.Talmevik.Registry.Models.LogEntries
{
    public class LogEntryDetailsViewModel : BaseViewModel
    {
        public LogEntryDetailsViewModel()
        {

        }

        /// <summary>
        /// entry must not be null, since every field is read from it without a check. Fields are
        /// copied one to one, except Elapsed.
        /// </summary>
        public LogEntryDetailsViewModel(LogEntry entry)
        {
            Id = entry.Id;
            Level = entry.Level;
            Logged = entry.Logged;
            // The Controller and Action columns are exposed as LogController and LogAction, and
            // their Display names restore the labels "Controller" and "Action".
            LogController = entry.Controller;
            LogAction = entry.Action;
            ExecutableVersion = entry.ExecutableVersion;
            Url = entry.Url;
            User = entry.User;
            Method = entry.Method;
            Message = entry.Message;
            // Elapsed becomes display text, so an entry.Elapsed of 42 becomes "42 ms"; the numeric
            // value is not kept on this model.
            Elapsed = string.Format("{0} ms", entry.Elapsed);
            ResultData = entry.ResultData;
            ExceptionDetails = entry.ExceptionDetails;
            RequestMethod = entry.RequestMethod;
            RemoteAddress = entry.RemoteAddress;
            Facility = entry.Facility;
        }

        public int Id { get; set; }

        public string Level { get; set; }

        public DateTime Logged { get; set; }

        [Display(Name = "Controller")]
        public string LogController { get; set; }

        [Display(Name = "Action")]
        public string LogAction { get; set; }

        [Display(Name = "Executable Version")]
        public string ExecutableVersion { get; set; }

        public string Url { get; set; }

        public string User { get; set; }

        public string Method { get; set; }

        /// <summary>
        /// Message is filled from the entry by the constructor that takes a LogEntry.
        /// </summary>
        public string Message { get; set; }

        public string Elapsed { get; set; }

        [Display(Name = "Result Data")]
        public string ResultData { get; set; }

        [Display(Name = "Exception Details")]
        public string ExceptionDetails { get; set; }

        [Display(Name = "Request Method")]
        public string RequestMethod { get; set; }

        [Display(Name = "Remote Address")]
        public string RemoteAddress { get; set; }

        public string Facility { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            // The System Logs crumb links to the LogEntries Index action. Only the final Details
            // crumb is left without a Url.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "System Logs", Url = string.Format("{0}{1}/{2}", baseUrl, "LogEntries", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("") });
        }
    }
}
