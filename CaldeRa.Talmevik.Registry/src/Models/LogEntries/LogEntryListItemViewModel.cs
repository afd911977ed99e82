/*
 * Row model for the log list: a reduced copy of a LogEntry that holds only the columns shown in
 * the list, built either empty or from an entry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.LogEntries;

namespace CaldeRa.Talmevik.Registry.Models.LogEntries
{
    public class LogEntryListItemViewModel
    {

        public int Id { get; set; }

        public string Level { get; set; }

        public DateTime Logged { get; set; }

        [Display(Name = "Controller")]
        public string LogController { get; set; }

        [Display(Name = "Action")]
        public string LogAction { get; set; }

        public string User { get; set; }

        public string Message { get; set; }

        public string Elapsed { get; set; }

        [Display(Name = "Request Method")]
        public string RequestMethod { get; set; }

        public LogEntryListItemViewModel() { }

        /// <summary>
        /// Copies the list columns from logEntry, which must not be null. Url, ExecutableVersion,
        /// ResultData, ExceptionDetails, RemoteAddress and Facility are left out, so they appear
        /// only on the details model.
        /// </summary>
        public LogEntryListItemViewModel(LogEntry logEntry)
        {
            Id = logEntry.Id;
            Level = logEntry.Level;
            Logged = logEntry.Logged;
            LogController = logEntry.Controller;
            LogAction = logEntry.Action;
            User = logEntry.User;
            Message = logEntry.Message;
            // Formatted the same way as on the details model, so 1250 becomes "1250 ms".
            Elapsed = string.Format("{0} ms", logEntry.Elapsed);
            RequestMethod = logEntry.RequestMethod;
        }
    }
}
