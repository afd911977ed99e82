/*
 * Serves the web pages for viewing, adding, editing and deleting one patient's test results, with
 * each action gated by a read, write or delete permission. Every action checks its id, loads the
 * patient or result through the shared Repository and reports problems with Error, Success or
 * Attention messages, while still returning a view or redirect. The two list actions fill a
 * TestResultListViewModel for the "Index" view. Add and edit share the "AddEdit" view and redirect
 * to IndexByDate once a write succeeds. Delete first stores a copy of the result through
 * Repository.Deletes and removes the original only after that copy is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.TestResults;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Patients;
using CaldeRa.Talmevik.Registry.Models.Patients.TestResults;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class TestResultsController : RegistryController
    {
        /// <summary>
        /// Leaves the repository to the base class's own default constructor.
        /// </summary>
        public TestResultsController() { }

        /// <summary>
        /// Passes the given repository to the base constructor; every action reaches data through
        /// the inherited Repository.
        /// </summary>
        public TestResultsController(IRepository repo) : base(repo) { }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadTestResults)]
        public async Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15)
        {
            var model = new TestResultListViewModel();
            // Rejects zero and negative ids; the empty model is still rendered, with breadcrumbs
            // but no patient or title.
            if (patientId < 1)
            {
                Error("Invalid patient id");
            }
            else
            {
                var patient = Repository.Patients.Read(patientId);
                if (!patient.Success)
                {
                    Error("Patient not found");
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patient.Item);
                    // The patient is assigned before this call, so the title still shows if
                    // reading the results fails.
                    var result = await Repository.TestResults.ReadPage(patientId, page, pageSize, ListSortDirection.Descending);
                    if (!result.Success)
                    {
                        Error(result.Message);
                    }
                    else
                    {
                        model.Paging.CurrentPage = page;
                        model.Paging.ItemsPerPage = pageSize;
                        model.Paging.TotalItems = result.TotalResults;
                        // With patientId 42 the pager gets the base URL plus "TestResults" and the
                        // extra text "&patientId=42", so page links stay on the same patient.
                        model.Paging.BaseUrl = BaseUrl + "TestResults";
                        model.Paging.AdditionalParameters = "&patientId=" + patientId;
                        model.AddResults(result.List);
                    }
                }
            }

            // Runs on every path, including the error paths, so the view always has breadcrumbs.
            model.InitializeBreadcrumbs(BaseUrl, patientId);
            if (model.Patient != null)
            {
                // Built only when the patient loaded, for example "Test Results - name (last4)".
                model.PageTitle = "Test Results - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }
            return View(model);
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadTestResults)]
        public async Task<ActionResult> IndexByDate(int patientId, string startDate = "", string endDate = "")
        {
            var model = new TestResultListViewModel();
            if (patientId < 1)
            {
                Error("Invalid patient id");
            }
            else
            {
                var patient = Repository.Patients.Read(patientId);
                if (!patient.Success)
                {
                    Error("Patient not found");
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patient.Item);
                    DateTime dtStartDate, dtEndDate;
                    // An empty or unparseable string leaves the value at DateTime.MinValue, which
                    // is then passed to the repository as it is.
                    DateTime.TryParse(startDate, out dtStartDate);
                    DateTime.TryParse(endDate, out dtEndDate);

                    var result = await Repository.TestResults.Read(patientId, dtStartDate, dtEndDate);
                    if (!result.Success)
                    {
                        Error(result.Message);
                    }
                    else
                    {
                        //Show the full date range, when none specified
                        if (string.IsNullOrWhiteSpace(startDate) && string.IsNullOrWhiteSpace(endDate))
                        {
                            // When neither date was given, the last item supplies the start date
                            // and the first the end date, which yields the full range when the
                            // list comes newest first.
                            var last = result.List.LastOrDefault();
                            if (last != null) { model.StartDate = last.CollectionDate.ToShortDateString(); }
                            var first = result.List.FirstOrDefault();
                            if (first != null) { model.EndDate = first.CollectionDate.ToShortDateString(); }
                        }

                        model.Paging.BaseUrl = BaseUrl + "TestResults";
                        model.Paging.TotalItems = result.TotalResults;
                        model.Paging.AdditionalParameters = "&patientId=" + patientId;
                        model.AddResults(result.List);

                        //Chart data
                        if (result.List.GroupBy(t => t.CollectionDate).Count() > 25)
                        {
                            // Counts distinct CollectionDate values rather than results: 30
                            // results spread over 25 dates are still charted, but 26 dates hide
                            // the chart.
                            Attention(string.Format("The chart was hidden because there are more than {0} test result dates.  Please reduce the date range to allow a chart to display", 25));
                        }
                        else
                        {
                            model.ChartData.AddResults(result.List);
                        }
                    }
                }
            }

            model.InitializeBreadcrumbs(BaseUrl, patientId);
            if (model.Patient != null)
            {
                model.PageTitle = "Test Results - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }
            // Reuses the Index view, so both list actions share one page layout.
            return View("Index", model);
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteTestResults)]
        public ActionResult Create(int patientId)
        {
            var model = new TestResultCreateViewModel();
            // Here, as in Index, the check turns away zero and negative ids.
            if (patientId <= 0)
            {
                Error("Invalid patient id");
            }
            else
            {
                var patient = Repository.Patients.Read(patientId);
                if (!patient.Success)
                {
                    Error(patient.Message);
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patient.Item);
                }
            }

            // PrepModelAddEdit reads model.Patient.Id, so it and the title run only when the
            // patient loaded.
            if (model.Patient != null)
            {
                PrepModelAddEdit(model);
                model.PageTitle = "Add Test Result - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("AddEdit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteTestResults)]
        public async Task<ActionResult> Create(TestResultCreateViewModel model)
        {
            ActionResult action = null;
            var newResult = model.ToResult();
            // Attaches the patient as a stub that carries only its id, since the form holds no
            // other patient data.
            newResult.Patient = new Patient { Id = model.Patient.Id };
            var result = await Repository.TestResults.Create(newResult);
            if (!result.Success)
            {
                Error(result.Message);
                // After a failed save the patient is read again to refresh its display details; if
                // that read fails, the posted model.Patient is kept for the title and breadcrumbs.
                var patient = Repository.Patients.Read(model.Patient.Id);
                if (!patient.Success)
                {
                    Error(patient.Message);
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patient.Item);
                }

                PrepModelAddEdit(model);
                model.PageTitle = "Add Test Result - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
                action = View("AddEdit", model);
            }
            else
            {
                Success("The test result has been added successfully");
                // Redirects without dates, so IndexByDate shows the full range that now includes
                // the new result.
                action = RedirectToAction("IndexByDate", new { patientId = model.Patient.Id });
            }

            return action;
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteTestResults)]
        public async Task<ActionResult> Edit(int id)
        {
            // A default model is kept for a bad id or a failed read, so the view still renders
            // with no patient or title.
            var model = new TestResultEditViewModel();
            if (id <= 0)
            {
                Error("Invalid test result id");
            }
            else
            {
                var item = await Repository.TestResults.ReadAsync(id);
                if (!item.Success)
                {
                    Error(item.Message);
                }
                else
                {
                    model = new TestResultEditViewModel(item.Item);
                    // The patient is looked up through the id stored on the result, not one taken
                    // from the request.
                    var patient = await Repository.Patients.ReadAsync(item.Item.Patient.Id);
                    if (!patient.Success)
                    {
                        Error(patient.Message);
                    }
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patient.Item);
                    }
                }
            }

            if (model.Patient != null)
            {
                PrepModelAddEdit(model);
                model.PageTitle = "Edit Test Result - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("AddEdit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteTestResults)]
        public async Task<ActionResult> Edit(TestResultCreateViewModel model)
        {
            ActionResult action = null;
            var editResult = model.ToResult();
            editResult.Patient = new Patient { Id = model.Patient.Id };
            // On failure the form is shown again, with the patient reloaded as in Create.
            var result = await Repository.TestResults.Update(editResult);
            if (!result.Success)
            {
                Error(result.Message);
                var patient = Repository.Patients.Read(model.Patient.Id);
                if (!patient.Success)
                {
                    Error(patient.Message);
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patient.Item);
                }

                PrepModelAddEdit(model);
                model.PageTitle = "Edit Test Result - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
                action = View("AddEdit", model);
            }
            else
            {
                Success("The test result has been updated successfully");
                action = RedirectToAction("IndexByDate", new { patientId = model.Patient.Id });
            }

            return action;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.DeleteTestResults)]
        public async Task<ActionResult> Delete(int deleteId)
        {
            ActionResult action = null;
            /* Assume we need to go somewhere and show an error, until we know otherwise */
            var patientId = -1;
            if (deleteId < 1)
            {
                Error("Invalid Test Result Id");
            }
            else
            {
                var readItem = await Repository.TestResults.ReadAsync(deleteId);
                if (!readItem.Success)
                {
                    Error(readItem.Message);
                }
                else
                {
                    patientId = readItem.Item.Patient.Id;
                    // The copy is built from the result as read from the repository; if storing it
                    // fails, the delete is skipped and the result stays in place.
                    var deletedItem = DeletedItemFactory.GetDeletedTestResult(readItem.Item);
                    var copyResult = await Repository.Deletes.Create(deletedItem);
                    if (!copyResult.Success)
                    {
                        Error(copyResult.Message);
                    }
                    else
                    {
                        var result = await Repository.TestResults.Delete(deleteId);
                        if (!result.Success)
                        {
                            Error(result.Message);
                        }
                        else
                        {
                            Success("The test result has been deleted");
                        }
                    }
                }
            }
            // Every outcome redirects to the list, and the success or error message set above is
            // left for that page.
            action = RedirectToAction("IndexByDate", new { patientId = patientId });
            return action;
        }

        /// <summary>
        /// Sets the breadcrumbs for the add/edit view; the caller must have set model.Patient
        /// first.
        /// </summary>
        private void PrepModelAddEdit(TestResultBaseViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
        }
    }
}
