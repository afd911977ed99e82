using CaldeRa.Talmevik.Data.Common.TalmevikRequests;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Models.Dashboard;
using System;
using System.Web.Mvc;
using System.Web.UI;

namespace CaldeRa.Talmevik.Registry.Controllers {
    /// <summary>
    /// Inherits BaseUrl from RegistryController, which every action passes into breadcrumb setup.
    /// </summary>
    public class DashboardController : RegistryController {

        #region Action Methods

        //This is a mocked Controller at the moment to test the frontend view

        public ActionResult Index() {
            //Data to mock
            DashboardViewModel model = new DashboardViewModel();
            // The sample requests must be added before rendering, because nothing else populates
            // the three groups on the model.
            AddMockData(model);
            //END Mock Data
            model.InitializeBreadcrumbs(BaseUrl);
            // The title is set after breadcrumbs are initialized, so the breadcrumb setup cannot
            // be what supplies it.
            model.PageTitle = "Dashboard";
            return View(model);
        }

        /// <summary>
        /// Renders a request list with no rows and default paging, because nothing is added to the
        /// model.
        /// </summary>
        public ActionResult ToDoIndex() {
            RequestListViewModel model = new RequestListViewModel();
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "To Do Items";
            // The view name is passed explicitly because all three list actions share one
            // template, and the default would look for a view named after the action.
            return View("RequestIndex", model);
        }
        
        public ActionResult PendingIndex() {
            RequestListViewModel model = new RequestListViewModel();
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Pending Items";
            return View("RequestIndex", model);
        }

        public ActionResult CompletedIndex() {
            RequestListViewModel model = new RequestListViewModel();
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Completed Items";
            return View("RequestIndex", model);
        }

        #endregion

        #region Helpers

        public void AddMockData(DashboardViewModel model) {
            //To do requests
            TalmevikRequestViewModel request = new TalmevikRequestViewModel {
                RequestDate = "10/21/18 12:12:23 AM",
                RequestType = TalmevikRequestType.Application,
                Status = TalmevikRequestStatus.Submitted,
                Prescriber = "Testing, Physician MD",
                Patient = "Veteran, One"
            };
            model.ToDo.Requests.Add(request);
            // Each group entry is a freshly constructed object, so reusing the variable does not
            // change requests already added to the list.
            request = new TalmevikRequestViewModel {
                RequestDate = "10/19/18 4:05:23 AM",
                RequestType = TalmevikRequestType.OneTimePrescription,
                Status = TalmevikRequestStatus.InReview,
                Prescriber = "Another, Physician MD",
                Patient = "Veteran, Two"
            };
            model.ToDo.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/17/18 4:56:23 AM",
                RequestType = TalmevikRequestType.PreMedicationOnly,
                Status = TalmevikRequestStatus.InReview,
                Prescriber = "Doctor, Three MD",
                Patient = "Two, Patient"
            };
            model.ToDo.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/15/18 4:11:21 PM",
                RequestType = TalmevikRequestType.EmergenceSampleRequest,
                Status = TalmevikRequestStatus.InReview,
                Prescriber = "Testing, Doctorino MD",
                Patient = "Veteran, Seven"
            };
            model.ToDo.Requests.Add(request);
            // TotalItems is set on its own and does not come from the list's count, so paging
            // reports 23 items while only four rows are held.
            model.ToDo.Paging.TotalItems = 23;
            model.ToDo.Paging.CurrentPage = 1;
            model.ToDo.Paging.ItemsPerPage = 4;

            //Pending requests
            request = new TalmevikRequestViewModel {
                RequestDate = "10/21/18 12:12:23 AM",
                RequestType = TalmevikRequestType.Application,
                Status = TalmevikRequestStatus.SearchForPatient,
                Prescriber = "Testing, Physician MD",
                Patient = "Veteran, One"
            };
            // Pending entries use the SearchForPatient and IndicationMismatch statuses.
            model.Pending.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/19/18 4:05:23 AM",
                RequestType = TalmevikRequestType.OneTimePrescription,
                Status = TalmevikRequestStatus.SearchForPatient,
                Prescriber = "Another, Physician MD",
                Patient = "Veteran, Two"
            };
            model.Pending.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/17/18 4:56:23 AM",
                RequestType = TalmevikRequestType.PreMedicationOnly,
                Status = TalmevikRequestStatus.IndicationMismatch,
                Prescriber = "Doctor, Three MD",
                Patient = "Two, Patient"
            };
            model.Pending.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/15/18 4:11:21 PM",
                RequestType = TalmevikRequestType.EmergenceSampleRequest,
                Status = TalmevikRequestStatus.IndicationMismatch,
                Prescriber = "Testing, Doctorino MD",
                Patient = "Veteran, Seven"
            };
            model.Pending.Requests.Add(request);
            model.Pending.Paging.TotalItems = 23;
            model.Pending.Paging.CurrentPage = 1;
            model.Pending.Paging.ItemsPerPage = 4;

            //Completed requests
            request = new TalmevikRequestViewModel {
                RequestDate = "10/21/18 12:12:23 AM",
                RequestType = TalmevikRequestType.Application,
                Status = TalmevikRequestStatus.Denied,
                Prescriber = "Testing, Physician MD",
                Patient = "Veteran, One"
            };
            // Completed entries mix the Denied, ProcessedInREMS and Completed statuses.
            model.Completed.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/19/18 4:05:23 AM",
                RequestType = TalmevikRequestType.OneTimePrescription,
                Status = TalmevikRequestStatus.ProcessedInREMS,
                Prescriber = "Another, Physician MD",
                Patient = "Veteran, Two"
            };
            model.Completed.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/17/18 4:56:23 AM",
                RequestType = TalmevikRequestType.PreMedicationOnly,
                Status = TalmevikRequestStatus.Completed,
                Prescriber = "Doctor, Three MD",
                Patient = "Two, Patient"
            };
            model.Completed.Requests.Add(request);
            request = new TalmevikRequestViewModel {
                RequestDate = "10/15/18 4:11:21 PM",
                RequestType = TalmevikRequestType.EmergenceSampleRequest,
                Status = TalmevikRequestStatus.Denied,
                Prescriber = "Testing, Doctorino MD",
                Patient = "Veteran, Seven"
            };
            model.Completed.Requests.Add(request);
            // After this call all three groups hold four rows each, with identical paging values.
            model.Completed.Paging.TotalItems = 23;
            model.Completed.Paging.CurrentPage = 1;
            model.Completed.Paging.ItemsPerPage = 4;
        }

        #endregion
    }
}
