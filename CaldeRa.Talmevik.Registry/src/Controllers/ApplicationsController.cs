/*
 * Runs the registry's application screens: a paged list, the add/edit form, a read-only details
 * page, deletion, comments, an SSN lookup, and completion. Every action uses the Repository
 * inherited from RegistryController. Outcomes are reported through the base alerts (Error,
 * Success, Information, Attention), never thrown. Create and Edit first copy stored patient
 * demographics into the application with GetExistingPatientData, then save. Every AddEdit or
 * Details render first goes through PrepViewModel to fill its dropdowns. Complete assigns a
 * TalmevikId, stamps CompleteDate, saves, and then calls PushApplicationData. That method builds
 * patient, diagnosis, test result, treatment and special condition records from the saved
 * application.
 */
namespace CaldeRa.Talmevik.Registry.Controllers {
    using CaldeRa.Talmevik.Registry.Models.Applications;
    using CaldeRa.Talmevik.Registry.Models.Applications.Tabs;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using CaldeRa.Talmevik.Registry.Controllers.Common;
    using CaldeRa.Talmevik.Registry.Models;
    using CaldeRa.Talmevik.Data.Common.DrabeTros;
    using CaldeRa.Talmevik.Data.Common.Results;
    using CaldeRa.Talmevik.Data.Common.Patients;
    using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
    using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
    using CaldeRa.Talmevik.Data.Common;
    using CaldeRa.Talmevik.Data.Common.TestResults;
    using CaldeRa.Talmevik.Data.Common.Repository;
    using CaldeRa.Talmevik.Registry.Filters;
    using static CaldeRa.Talmevik.Data.Common.RegistryPermissions.RegistryPermissionValue;
    using System;
    using CaldeRa.Talmevik.Registry.Models.Patients;
    using CaldeRa.Talmevik.Data.Common.DeletedItems;
    using CaldeRa.Talmevik.Data.Common.Brands;
    using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
    using CaldeRa.Talmevik.Data.Common.SpecialConditions;
    using System.Threading.Tasks;

    /// <summary>
    /// Most actions start with a null result and fill it in only on specific branches, then fall
    /// back to a default view or redirect. The controller keeps no state of its own between
    /// requests.
    /// </summary>
    public class ApplicationsController : RegistryController {
        public ApplicationsController() : base() { }
        /// <summary>
        /// Lets a caller supply the IRepository that every action will read from and write to.
        /// </summary>
        public ApplicationsController(IRepository repo) : base(repo) { }

        /// <summary>Gets the initial Application List View page</summary>
        public ActionResult Index3() {
            // Makes no repository call: the view gets an empty list model whose only set value is
            // the title.
            var vm = new ApplicationListViewModel();
            vm.PageTitle = "Applications";
            return View(vm);
        }

        /// <summary>Gets the Application List View page</summary>
        [RequiresPermission(ReadApplications)]
        public ActionResult Index(int page = 1, int pageSize = 10, string search = "") {
            var vm = new ApplicationListViewModel();
            vm.InitializeBreadcrumbs(BaseUrl);
            vm.Search = search;
            // Sorting is always ascending. Only the requested page comes back, along with
            // TotalResults, which counts matches across all pages.
            var pagedResult = Repository.Applications.ReadAppPage(
                page: page,
                pageSize: pageSize,
                sortDirection: System.ComponentModel.ListSortDirection.Ascending,
                search: search);

            if (pagedResult.Success) {
                foreach (var a in pagedResult.List) {
                    vm.List.Add(new ApplicationListItemViewModel(a));
                }
                // Paging is built from the total, not from the size of this page. For example,
                // pageSize 10 on page 2 with 35 matches passes (10, 2, 35) to SetPagingData.
                vm.Paging.SetPagingData(pageSize, page, pagedResult.TotalResults);
                vm.Paging.BaseUrl = BaseUrl + "Applications/Index";
                if (!string.IsNullOrWhiteSpace(search)) {
                    // Pager links carry the search term so other pages stay filtered. UrlEncode
                    // turns "a&b" into "a%26b", so the ampersand cannot split the query string.
                    vm.Paging.AdditionalParameters = "&search=" + System.Web.HttpUtility.UrlEncode(search);
                }
            }
            else {
                // On a failed read the list stays empty and paging is never set, but the page
                // still renders with the error alert.
                Error(pagedResult.Message);
            }
            vm.PageTitle = "Applications";
            return View(vm);
        }

        /// <summary>Gets the Application page</summary>
        [HttpGet]
        [RequiresPermission(WriteApplications)]
        public async Task<ActionResult> Create() {
            var model = new ApplicationCreateViewModel();
            // PrepViewModel must run before rendering, because the AddEdit form needs its dropdown
            // lists and breadcrumbs.
            await PrepViewModel(model);
            model.CurrentTab = 1;
            model.PageTitle = "Add Application";
            return View("AddEdit", model);
        }

        /// <summary>Posts the Application page</summary>
        [HttpPost]
        [RequiresPermission(WriteApplications)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> Create(ApplicationBaseViewModel model) {
            ActionResult returnVal = null;
            // SSN is the only field this action checks itself. If it is blank, nothing is saved
            // and the form is shown again with an error.
            if (string.IsNullOrWhiteSpace(model.Patient.Ssn)) {
                Error("SSN is required");
            }
            else {
                DrabeTro application = model.ToApplication();
                // When the posted patient Id is above zero, that stored patient's demographics
                // replace what was posted. The OperationResult returned here is ignored.
                GetExistingPatientData(application, model.Patient.Id);
                var result = await Repository.Applications.Create(application);
                if (result.Success) {
                    // AutoSave comes from the posted form and changes only the wording of the
                    // alert, not what is saved.
                    if(model.AutoSave) {
                        Information($"Application was automatically saved after {model.AutoSaveSeconds} seconds of inactivity");
                    }
                    else {
                        Success("Application saved successfully");
                    }
                    // Redirects to the Edit GET for the new Id and keeps the tab the user was on.
                    // A browser refresh then reloads the page instead of posting again.
                    returnVal = RedirectToAction("Edit", new { id = result.Item.Id, tab = model.CurrentTab });
                }
                else {
                    Error(result.Message);
                }
            }
            // A null result means the SSN was missing or the create failed. The posted model is
            // shown again after PrepViewModel rebuilds its lists, and the tab is reset to 1.
            if(returnVal == null) {
                await PrepViewModel(model);
                model.CurrentTab = 1;
                model.PageTitle = "Add Application";
                returnVal = View("AddEdit", model);
            }
            return returnVal;
        }

        /// <summary>Gets the Application page</summary>
        [HttpGet]
        [RequiresPermission(WriteApplications)]
        public async Task<ActionResult> Edit(int id, int tab = 1) {
            ActionResult returnVal = null;
            var model = new ApplicationEditViewModel();
            // ReadAsync returns an ItemResult: on failure the user is sent to the list, otherwise
            // Item holds the stored application.
            var result = await Repository.Applications.ReadAsync(id);
            if (!result.Success) {
                returnVal = RedirectToAction("Index");
                Error("Application not found");
            }
            else if (result.Item.CompleteDate != DateTime.MinValue) {
                returnVal = RedirectToAction("Details", new { id = id });
                Attention("Application has already been completed");
            }
            else {
                model = new ApplicationEditViewModel(result.Item);
                await PrepViewModel(model);
                model.CurrentTab = tab;
                // NewComment.View tells AddComment where to redirect: "Edit" returns to tab 8 of
                // this page.
                model.AppHistory.NewComment.View = "Edit";
                model.PageTitle = "Edit Application";
                return View("AddEdit", model);
            }
            return returnVal;
        }

        /// <summary>Posts the Application page</summary>
        [HttpPost]
        [RequiresPermission(WriteApplications)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> Edit(ApplicationBaseViewModel model) {
            ActionResult returnVal = null;
            // Completion is checked on the stored record by Id, so a form posted after completion
            // still cannot change the application.
            if (Repository.Applications.ApplicationIsComplete(model.Id)) {
                Attention("The application has already been completed");
                returnVal = RedirectToAction("Details", new { id = model.Id });
            }
            else {
                var application = model.ToApplication();
                // As in Create, stored patient demographics overwrite the posted ones before the
                // update.
                GetExistingPatientData(application, model.Patient.Id);
                var updateResult = await Repository.Applications.Update(application);
                if (!updateResult.Success) {
                    Error(updateResult.Message);
                }
                else {
                    // The application is read again after saving, so the form shows the stored
                    // state rather than what was posted.
                    var result = await Repository.Applications.ReadAsync(model.Id);
                    if (!result.Success) {
                        Error("Application not found");
                    }
                    else {
                        if (model.AutoSave) {
                            Information($"Application was automatically saved after {model.AutoSaveSeconds} seconds of inactivity");
                        }
                        else {
                            Success("The application has been saved successfully");
                        }
                        // The model is rebuilt from the stored item, and only CurrentTab is
                        // carried over from the post.
                        model = new ApplicationEditViewModel(result.Item) {
                            CurrentTab = model.CurrentTab
                        };
                        model.AppHistory.NewComment.View = "Edit";

                    }
                }
                // If the update or the re-read failed, the posted model is shown as it came in,
                // after its lists are reloaded.
                await PrepViewModel(model);
                model.PageTitle = "Edit Application";
                // Clearing ModelState makes the MVC HTML helpers render values from the rebuilt
                // model. Without it they would show the posted values that ModelState still holds.
                ModelState.Clear();
                returnVal = View("AddEdit", model);
            }
            return returnVal;
        }

        /// <summary>Completes the Application by transferring data to the POS</summary>
        [HttpPost]
        [RequiresPermission(WriteApplications)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> Complete(int appId) {
            ActionResult returnResult = null;
            // An Id of 0 matches no earlier branch, so it ends in the redirect to Edit with id 0.
            if (appId == 0) {
                Error("Invalid Application Id");
            }
            else if (Repository.Applications.ApplicationIsComplete(appId)) {
                Attention("Application has already been completed");
                returnResult = RedirectToAction("Details", new { id = appId });
            }
            else {
                var getResult = await Repository.Applications.ReadAsync(appId);
                if (!getResult.Success) {
                    Error(getResult.Message);
                }
                else {
                    // Readiness is judged on a model built from the stored application, so changes
                    // not yet saved in the form do not count.
                    var model = new ApplicationBaseViewModel(getResult.Item);
                    if (!model.ReadyToComplete) {
                        Error("This application is not ready to be completed.  Check required fields.");
                    }
                    else {
                        // The repository picks the next TalmevikId, and whether any special
                        // condition is set is passed to it as input.
                        var idResult = await Repository.Applications.ReadNextId(model.Conditions.AnySpecialConditions);
                        if (!idResult.Success) {
                            Error(idResult.Message);
                        }
                        else {
                            getResult.Item.TalmevikId = idResult.Item;
                            // The timestamp is UTC. Once saved, it is the CompleteDate that the
                            // Edit GET checks.
                            getResult.Item.CompleteDate = System.DateTime.UtcNow;
                            // The application is saved as completed before any records are pushed.
                            // If the push then fails, it stays completed and the user still lands
                            // on Index with the error.
                            var updateResult = await Repository.Applications.Update(getResult.Item);
                            if (!updateResult.Success) {
                                Error(updateResult.Message);
                            }
                            else {
                                // Pushing works from the item returned by Update, which already
                                // carries the new TalmevikId and CompleteDate.
                                var pushResult = await PushApplicationData(updateResult.Item);
                                if (!pushResult.Success) {
                                    Error(pushResult.Message);
                                }
                                else {
                                    Information("The application has been completed");
                                }
                                returnResult = RedirectToAction("Index");
                            }
                        }
                    }
                }
            }
            // Every failure before the completion update returns the user to the Edit page so they
            // can correct the application.
            if (returnResult == null) {
                returnResult = RedirectToAction("Edit", new { id = appId });
            }
            return returnResult;
        }

        /// <summary>Gets the Application Information page (read-only)</summary>
        [HttpGet]
        [RequiresPermission(ReadApplications)]
        public async Task<ActionResult> Details(int id) {
            var model = new ApplicationDetailsViewModel();
            var result = await Repository.Applications.ReadAsync(id);
            // A failed read still renders Details with an empty model and an error alert, not a
            // redirect.
            if (!result.Success) {
                Error("Application not found");
            }
            else {
                model = new ApplicationDetailsViewModel(result.Item);
            }
            // Details runs the same PrepViewModel as the edit form, so its dropdown lists are also
            // filled.
            await PrepViewModel(model);
            model.PageTitle = "Application Details";
            model.AppHistory.NewComment.View = "Details";

            return View("Details", model);
        }

        /// <summary>Deletes the Application posted to this method</summary>
        [HttpPost]
        [ValidateAntiForgeryToken()]
        [RequiresPermission(DeleteApplications)]
        public async Task<ActionResult> Delete(int deleteId) {
            ActionResult returnResult = null;
            // Ids below 1 are rejected without touching the repository.
            if (deleteId < 1) {
                Error("Invalid Application Id");
            }
            else {
                var getResult = await Repository.Applications.ReadAsync(deleteId);
                if (!getResult.Success) {
                    Error(getResult.Message);
                }
                else {
                    // A copy is saved to the deleted items store first. The application is deleted
                    // only after that copy is saved, so a failed copy leaves it in place.
                    var deletedApplication = DeletedItemFactory.GetDeletedApplication(getResult.Item);
                    var deleteResult = await Repository.Deletes.Create(deletedApplication);
                    if (!deleteResult.Success) {
                        Error(deleteResult.Message);
                    }
                    else {
                        var applicationDeleteResult = await Repository.Applications.Delete(deleteId);
                        if (!applicationDeleteResult.Success) {
                            Error(applicationDeleteResult.Message);
                        }
                        else {
                            Success("The application has been deleted");
                        }
                    }
                }
            }
            // Every outcome, success or any failure, ends on the list page. The alerts carry the
            // result.
            returnResult = RedirectToAction("Index");
            return returnResult;
        }

        /// <summary>Posts the ApplicationHistory page</summary>
        [HttpPost]
        [RequiresPermission(WriteApplications)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> Comment(int appId, string comment) {
            ActionResult returnVal = null;
            // Returns an HTML fragment instead of a full page: either one history row or an alert.
            var commentResult = await Repository.Applications.AddComment(appId, comment);
            if (commentResult.Success) {
                // The row is built from the stored comment, so the user and time shown come from
                // the repository, not from the request.
                var eventModel = new ApplicationEventViewModel() {
                    User = commentResult.Item.CreatedBy.RegistryUserName.ToString(),
                    Comment = commentResult.Item.Comment,
                    EventDateTime = commentResult.Item.Created,
                    EventType = ApplicationHistoryEventType.Commented
                };
                returnVal = PartialView("ApplicationCommentRow", eventModel);
            }
            else {
                // On failure the response is the alert markup from Alerts.GetAlertHtml, returned
                // as raw content.
                returnVal = Content(Alerts.GetAlertHtml(commentResult.Message));
            }
            return returnVal;
        }

        /// <summary>Posts the ApplicationHistory page</summary>
        [HttpPost]
        [RequiresPermission(WriteApplications)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> AddComment(ApplicationCommentViewModel model) {
            ActionResult returnVal = null;
            var result = await Repository.Applications.AddComment(model.AppId, model.Comment);
            // Any failure is reported as an empty comment, whatever message the repository gave.
            if (!result.Success) {
                Error("You must add text to the comment box to save the comment.");
            }
            // Redirects to whichever action the form named in View. "Edit" also passes tab "8",
            // which model binding turns into Edit's int tab parameter.
            if (model.View == "Edit") {
                returnVal = RedirectToAction(model.View, new { id = model.AppId, tab = "8" });
            }
            else {
                returnVal = RedirectToAction(model.View, new { id = model.AppId });
            }
            return returnVal;
        }

        #region Private Methods
        /// <summary>Pushes the Application data to the POS</summary>
        private async Task<OperationResult> PushApplicationData(DrabeTro item) {
            // The six push steps run in a fixed order, and each one runs even if earlier ones
            // failed. Every failure's Message and AdditionalMessages are gathered into one result.
            var returnResult = new OperationResult();
            var anyErrors = false;
            // Patient goes first because PushPatient can set item.Patient, which the diagnosis,
            // test result and special condition steps then read.
            var patientResult = await PushPatient(item);
            if (!patientResult.Success) {
                returnResult.AdditionalMessages.Add(patientResult.Message);
                returnResult.AdditionalMessages.AddRange(patientResult.AdditionalMessages);
                anyErrors = true;
            }
            //Now push the Diagnosis
            var dxResult = await PushDx(item);
            if (!dxResult.Success) {
                returnResult.AdditionalMessages.Add(dxResult.Message);
                returnResult.AdditionalMessages.AddRange(dxResult.AdditionalMessages);
                anyErrors = true;
            }
            //Now push the Rx
            var rxResult = await PushRx(item);
            if (!rxResult.Success) {
                returnResult.AdditionalMessages.Add(rxResult.Message);
                returnResult.AdditionalMessages.AddRange(rxResult.AdditionalMessages);
                anyErrors = true;
            }
            //Now push the Test Results
            var resultsResult = await PushTestResults(item);
            if (!resultsResult.Success) {
                returnResult.AdditionalMessages.Add(resultsResult.Message);
                returnResult.AdditionalMessages.AddRange(resultsResult.AdditionalMessages);
                anyErrors = true;
            }
            //Now create the Clozapine Treatment
            var treatmentResult = await PushClozapineTreatment(item);
            if (!treatmentResult.Success) {
                returnResult.AdditionalMessages.Add(treatmentResult.Message);
                returnResult.AdditionalMessages.AddRange(treatmentResult.AdditionalMessages);
                anyErrors = true;
            }
            //Now do the Special Conditions
            var specialConditionResult = await PushSpecialCondition(item);
            if (!specialConditionResult.Success) {
                returnResult.AdditionalMessages.Add(specialConditionResult.Message);
                returnResult.AdditionalMessages.AddRange(specialConditionResult.AdditionalMessages);
                anyErrors = true;
            }
            // Success is set only when no step failed. Complete shows only the general Message, so
            // the details of each step stay in AdditionalMessages.
            if (anyErrors) {
                returnResult.Message = "An error has occurred while creating the patient data";
            }
            else {
                returnResult.Success = true;
                returnResult.Message = "The patient data has been created successfully";
            }
            return returnResult;
        }

        /// <summary>Pushes the Patient data to the POS</summary>
        private async Task<OperationResult> PushPatient(DrabeTro app) {
            var returnResult = new OperationResult();
            var anyErrors = false;
            // An application with no linked patient creates one from its own fields. The new
            // patient is Active, its file location is UnknownTBD, and it gets the TalmevikId just
            // assigned.
            if (app.Patient == null) {
                var patient = new Patient {
                    PatientName = app.PatientName,
                    DateOfBirth = app.PatientDateOfBirth,
                    ZipCode = app.PatientZipCode,
                    Ssn = app.PatientSsn,
                    Race = app.PatientRace,
                    Ethnicity = app.PatientEthnicity,
                    TreatmentStatus = new TreatmentStatus { Value = TreatmentStatusValue.Active },
                    FileLocation = new FileLocation { Value = FileLocationValue.UnknownTBD },
                    TalmevikId = app.TalmevikId
                };
                // Gender is set only when the application has a sex, and only its Id is carried
                // over.
                if (app.PatientSex != null)
                    patient.Gender = new Gender {
                        Id = app.PatientSex.Id
                    };
                var createResult = await Repository.Patients.Create(patient);
                if (!createResult.Success) {
                    returnResult.Message = "The patient could not be created";
                    returnResult.AdditionalMessages.Add(createResult.Message);
                    anyErrors = true;
                }
                else {
                    // Setting app.Patient in memory lets the later push steps use the new patient.
                    // UpdatePatientId then links the stored application to that patient.
                    app.Patient = createResult.Item;
                    var updateResult = await Repository.Applications.UpdatePatientId(app.Id, createResult.Item.Id);
                    if (!updateResult.Success) {
                        returnResult.Message = "The application could not be updated with the new patient";
                        returnResult.AdditionalMessages.Add(updateResult.Message);
                        anyErrors = true;
                    }
                }
            }
            else {
                // For an existing patient only ZipCode and TalmevikId are overwritten. The other
                // demographics were already copied from this patient into the application by
                // GetExistingPatientData.
                var readResult = await Repository.Patients.ReadAsync(app.Patient.Id);
                if (!readResult.Success) {
                    returnResult.Message = "Patient not found";
                    anyErrors = true;
                }
                else {
                    readResult.Item.ZipCode = app.PatientZipCode;
                    readResult.Item.TalmevikId = app.TalmevikId;
                    var updateResult = await Repository.Patients.Update(readResult.Item);
                    if (!updateResult.Success) {
                        returnResult.Message = "The patient could not be updated";
                        returnResult.AdditionalMessages.Add(updateResult.Message);
                        anyErrors = true;
                    }
                }
            }
            // Success covers both the create and the update branch, but the message always says
            // "created".
            if (!anyErrors) {
                returnResult.Success = true;
                returnResult.Message = "The patient data has been created successfully";
            }
            return returnResult;
        }

        /// <summary>Pushes the Test Results data to the POS</summary>
        private async Task<OperationResult> PushTestResults(DrabeTro app) {
            var returnResult = new OperationResult();
            var anyErrors = false;
            // Creates exactly one test result from the application's single ANC/WBC entry, dated
            // with TestResultDate.
            var test = new TestResult() {
                Patient = app.Patient,
                CollectionDate = app.TestResultDate,
                AncResult = app.TestResultAnc,
                WbcResult = app.TestResultWbc
            };
            var createResult = await Repository.TestResults.Create(test);
            if (!createResult.Success) {
                returnResult.Message = "The test result could not be created";
                returnResult.AdditionalMessages.Add(createResult.Message);
                anyErrors = true;
            }
            if (!anyErrors) {
                returnResult.Success = true;
                returnResult.Message = "The patient test results have been created successfully";
            }
            return returnResult;
        }

        /// <summary>Pushes the Diagnosis data to the POS</summary>
        private async Task<OperationResult> PushDx(DrabeTro app) {
            var returnResult = new OperationResult();
            var anyErrors = false;
            // Creates one active diagnosis from the primary code, credited to the prescriber. It
            // is dated with TestResultDate, not the completion date.
            var patientDx = new PatientDiagnosis() {
                Patient = app.Patient,
                Active = true,
                Code = app.PrimaryDiagnosis,
                DiagnosedBy = app.Prescriber,
                DiagnosisDate = app.TestResultDate
            };
            var createResult = await Repository.PatientDiagnoses.Create(patientDx);
            if (!createResult.Success) {
                returnResult.Message = "The patient diagnosis could not be created";
                returnResult.AdditionalMessages.Add(createResult.Message);
                anyErrors = true;
            }
            if (!anyErrors) {
                returnResult.Success = true;
                returnResult.Message = "The patient diagnosis has been created successfully";
            }
            return returnResult;
        }

        /// <summary>Pushes the Psychotropic Prescription data to the POS</summary>
        private async Task<OperationResult> PushRx(DrabeTro app) {
            var returnResult = new OperationResult();
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>Pushes the Clozapine Treatment data to the POS</summary>
        private async Task<OperationResult> PushClozapineTreatment(DrabeTro app) {
            var returnResult = new OperationResult();
            var anyErrors = false;
            // The mapping from application to treatment is done by DrabeTro.ToClozapineTreatment.
            var clozTreatment = app.ToClozapineTreatment();
            var createResult = await Repository.ClozapineTreatments.Create(clozTreatment);
            if (!createResult.Success) {
                returnResult.Message = "The clozapine treatment could not be created";
                returnResult.AdditionalMessages.Add(createResult.Message);
                anyErrors = true;
            }
            if (!anyErrors) {
                returnResult.Success = true;
                returnResult.Message = "The clozapine treatment has been created successfully";
            }
            return returnResult;
        }

        /// <summary>Pushes the Special Condition data to the POS</summary>
        private async Task<OperationResult> PushSpecialCondition(DrabeTro app) {
            var returnResult = new OperationResult();
            var anyErrors = false;
            // Up to four conditions can be built. Each is active and dated with CompleteDate,
            // which Complete set before the push started.
            var scList = new List<SpecialCondition>();
            if (app.SpecialConditionBenignEthnicNeutropenia)
                scList.Add(new SpecialCondition { ConditionDate = app.CompleteDate, Description = "Benign Ethnic Neutropenia", Active = true });
            if (app.SpecialConditionChemotherapy)
                scList.Add(new SpecialCondition { ConditionDate = app.CompleteDate, Description = "Chemotherapy", Active = true });
            if (app.SpecialConditionHospice)
                scList.Add(new SpecialCondition { ConditionDate = app.CompleteDate, Description = "Hospice", Active = true });
            // A non-blank free-text "Other" entry becomes a condition with that text as its
            // description.
            if (!string.IsNullOrWhiteSpace(app.SpecialConditionOther))
                scList.Add(new SpecialCondition { ConditionDate = app.CompleteDate, Description = app.SpecialConditionOther, Active = true });
            // If no condition is set, the loop does nothing and the step succeeds. One failed
            // create does not stop the rest, and Message is left by the last failure.
            foreach (var sc in scList) {
                // The patient is referenced by a new object that carries only its Id.
                sc.Patient = new Patient { Id = app.Patient.Id };
                var createResult = await Repository.SpecialConditions.Create(sc);
                if (!createResult.Success) {
                    returnResult.Message = "The special condition could not be created";
                    returnResult.AdditionalMessages.Add(createResult.Message);
                    anyErrors = true;
                }
            }
            if (!anyErrors) {
                returnResult.Success = true;
                returnResult.Message = "The special condition has been created successfully";
            }
            return returnResult;
        }

        /// <summary>Gets the Patient data, if exists, and copies it into the Application</summary>
        private OperationResult GetExistingPatientData(DrabeTro app, int id) {
            var returnVal = new OperationResult();
            // For ids of 0 or less nothing is read: the application is left as posted and the
            // result is unsuccessful with no message.
            if (id > 0) {
                var patientResult = Repository.Patients.Read(id);
                if (!patientResult.Success) {
                    returnVal.Message = "The patient id is incorrect";
                }
                else {
                    // Six demographic fields are copied over. ZipCode is not among them, so the
                    // posted zip code is kept.
                    app.PatientDateOfBirth = patientResult.Item.DateOfBirth;
                    app.PatientEthnicity = patientResult.Item.Ethnicity;
                    app.PatientName = patientResult.Item.PatientName;
                    app.PatientRace = patientResult.Item.Race;
                    app.PatientSex = patientResult.Item.Gender;
                    app.PatientSsn = patientResult.Item.Ssn;
                    returnVal.Success = true;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Sets up the basic information on the view
        /// </summary>
        private async Task PrepViewModel(ApplicationBaseViewModel model) {
            // Fills the breadcrumbs and each tab's dropdowns. The posted form carries only the
            // selected values, so every render has to rebuild these lists.
            model.InitializeBreadcrumbs(BaseUrl);

            //Patient tab
            LoadEthnicities(model);
            // Races follow the same rule as ethnicities: a stored value missing from the lookup is
            // added at the top.
            LoadRaces(model);
            model.Patient.Genders = GetLookupSelectList<Gender>();

            //Status tab
            model.Status.UsageOptions = GetLookupSelectList<ClozapineUsageHistory>();
            model.Status.MonitoringFrequencies = GetLookupSelectList<MonitoringFrequency>();
            model.Status.Brands = GetLookupSelectList<Brand>();

            //Diagnosis tab
            var codeResult = await Repository.DiagnosisCodes.Read(CodeSetValue.Icd10);
            // Only ICD-10 codes are offered. If the read fails, the diagnosis list is left unset
            // and an error alert is added.
            if (!codeResult.Success) {
                Error(codeResult.Message);
            }
            else {
                // The option value is the code's Id and the visible text is CodeAndDescription.
                model.Status.Diagnoses = new SelectList(codeResult.List, "Id", "CodeAndDescription");
            }

            //History tab
            model.History.Units = GetLookupSelectList<DurationUnit>();
        }

        /// <summary>Loads the Ethnicty dropdown</summary>
        private void LoadEthnicities(ApplicationBaseViewModel model) {
            var readResult = Repository.Ethnicities.ReadAll();
            if (!readResult.Success) {
                Error(readResult.Message);
                return;
            }
            // A stored ethnicity that is not in the lookup table is inserted at the top so it
            // still appears. For example, a saved "X" that the table lacks becomes the first
            // option.
            if (!string.IsNullOrWhiteSpace(model.Patient.Ethnicity) && !readResult.List.Any(e => e.Description == model.Patient.Ethnicity)) {
                readResult.List.Insert(0, new Ethnicity { Description = model.Patient.Ethnicity });
            }
            // With no current value, the list is built with nothing preselected. Otherwise the
            // current description is selected.
            if (string.IsNullOrWhiteSpace(model.Patient.Ethnicity)) {
                model.Patient.Ethnicities = new SelectList(readResult.List, "Description", "Description");
            }
            else {
                model.Patient.Ethnicities = new SelectList(readResult.List, "Description", "Description", model.Patient.Ethnicity);
            }
        }

        /// <summary>Loads the Race dropdown</summary>
        private void LoadRaces(ApplicationBaseViewModel model) {
            var readResult = Repository.Races.ReadAll();
            if (!readResult.Success) {
                Error(readResult.Message);
                return;
            }
            // Same as ethnicity: an unknown stored race is added at the top of the list so it can
            // stay selected.
            if (!string.IsNullOrWhiteSpace(model.Patient.Race) && !readResult.List.Any(e => e.Description == model.Patient.Race)) {
                readResult.List.Insert(0, new Race { Description = model.Patient.Race });
            }
            if (string.IsNullOrWhiteSpace(model.Patient.Race)) {
                model.Patient.Races = new SelectList(readResult.List, "Description", "Description");
            }
            else {
                model.Patient.Races = new SelectList(readResult.List, "Description", "Description", model.Patient.Race);
            }
        }
        #endregion

        /// <summary>Check for existing Patients and Applications by SSN</summary>
        [HttpGet]
        [RequiresPermission(ReadApplications)]
        public async Task<ActionResult> Get(string ssn) {
            var existsResult = new OperationResult();
            var returnResult = new ItemResult<PatientTabViewModel>();
            // Dashes are removed before both lookups, so "123-45-6789" and "123456789" find the
            // same records.
            ssn = ssn.Replace("-", "");
            var patResult = await Repository.Patients.ReadItem(ssn);
            // When a patient with this SSN exists, its data is returned for the patient tab with
            // the repository's success and message.
            if (patResult.Success) {
                returnResult.Success = patResult.Success;
                returnResult.Message = patResult.Message;
                if (patResult.Success) {
                    returnResult.Item = new PatientTabViewModel(patResult.Item);
                }
            }
            else {
                // Otherwise existing applications are searched. A match sets ResultCode to "DUP"
                // while the returned Success stays false.
                existsResult = Repository.Applications.SsnExists(ssn);
                if (existsResult.Success) {
                    returnResult.ResultCode = "DUP";
                }
                returnResult.Message = existsResult.Message;
            }
            // AllowGet is required because MVC's JsonResult refuses GET requests by default.
            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }
    }
}
