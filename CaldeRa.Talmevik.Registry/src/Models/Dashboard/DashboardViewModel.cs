/*
 * Models the dashboard as three request sections, To Do, Pending and Completed. Each section is a
 * RequestGroupViewModel with its own row list and paging. The constructors create all of these, so
 * views can read them without null checks. TalmevikRequestViewModel is one row, and it carries the
 * request date as a preformatted string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.TalmevikRequests;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Dashboard
{
    public class TalmevikRequestViewModel
    {
        public string RequestDate { get; set; }
        public TalmevikRequestType RequestType { get; set; }
        public TalmevikRequestStatus Status { get; set; }
        public string Prescriber { get; set; }
        public string Patient { get; set; }
    }

    public class DashboardViewModel : BaseViewModel
    {
        public DashboardViewModel()
        {
            ToDo = new RequestGroupViewModel();
            Pending = new RequestGroupViewModel();
            Completed = new RequestGroupViewModel();
        }

        public RequestGroupViewModel ToDo { get; set; }
        public RequestGroupViewModel Pending { get; set; }
        public RequestGroupViewModel Completed { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            // The dashboard trail has a single crumb pointing at Dashboard/Index.
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Dashboard", Url = string.Format("{0}{1}/{2}", baseUrl, "Dashboard", "Index") });            
        }
    }

    public class RequestGroupViewModel
    {
        public RequestGroupViewModel()
        {
            Requests = new List<TalmevikRequestViewModel>();
            Paging = new Paging();
        }
        public List<TalmevikRequestViewModel> Requests { get; set; }
        public Paging Paging { get; set; }
    }
}
