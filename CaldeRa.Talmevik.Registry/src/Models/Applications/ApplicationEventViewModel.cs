/*
 * One row in an application's history timeline: who acted, when, which kind of event, and any
 * comment text.
 */
using System;
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationEventViewModel
    {
        public string User { get; set; }
        public DateTime EventDateTime { get; set; }
        public ApplicationHistoryEventType EventType { get; set; }
        public string Comment { get; set; }
    }
}
