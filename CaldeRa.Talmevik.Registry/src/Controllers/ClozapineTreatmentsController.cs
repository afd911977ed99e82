/*
 * Serves the registry pages for a patient's clozapine treatments: a paged list, details, add, edit
 * and delete. Each read action checks the incoming id, loads the treatment and then its patient.
 * It finishes the page (breadcrumbs, title, lookup lists) only when a patient was loaded, so a
 * failed lookup renders the view with just the error. The post actions turn the edit model into a
 * treatment that carries only the patient's id and send it to the repository. On success they
 * redirect to the patient's details page; on failure they reload the patient and rebuild the
 * shared Edit form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Patients;
using CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class ClozapineTreatmentsController : RegistryController, IPatientRelatedController<ClozapineTreatmentEditViewModel>
    {
        public ClozapineTreatmentsController()
        {
        }

        public ClozapineTreatmentsController(IRepository repo) : base(repo)
        {
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadClozapineTreatments)]
        public async Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15)
        {
            var model = new ClozapineTreatmentListViewModel();
            // Ids below 1 are rejected before any repository call. The model then has no Patient,
            // so the breadcrumbs and title further down are skipped.
            if (patientId < 1)
            {
                Error("Invalid patient id");
            }
            else
            {
                var patientResult = await Repository.Patients.ReadAsync(patientId);
                if (!patientResult.Success)
                {
                    Error("Patient not found");
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                    // The treatments are requested in descending order. Page and size come
                    // straight from the query, for example page 2 with the default size of 15.
                    var treatmentsResult = await Repository.ClozapineTreatments.ReadPage(patientId, page, pageSize,
                        ListSortDirection.Descending);

                    if (!treatmentsResult.Success)
                    {
                        Error(treatmentsResult.Message);
                    }
                    else
                    {
                        model.Paging.CurrentPage = page;
                        model.Paging.ItemsPerPage = pageSize;
                        model.Paging.TotalItems = treatmentsResult.TotalResults;
                        // Paging links keep the patient filter by appending this fragment;
                        // patientId 42 gives "&patientId=42".
                        model.Paging.AdditionalParameters = "&patientId=" + patientId;
                        model.AddClozapineTreatments(treatmentsResult.List);
                    }
                }
            }

            // Patient is set only when the patient read succeeded, and both the breadcrumbs and
            // the title need it.
            if (model.Patient != null)
            {
                model.InitializeBreadcrumbs(BaseUrl, patientId);
                model.PageTitle = "Clozapine Treatments - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View(model);
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteClozapineTreatments)]
        public async Task<ActionResult> Edit(int id)
        {
            var model = new ClozapineTreatmentEditViewModel();

            if (id <= 0)
            {
                Error("Invalid treatment id");
            }
            else
            {
                var treatmentResult = await Repository.ClozapineTreatments.ReadAsync(id);
                if (!treatmentResult.Success)
                {
                    Error(treatmentResult.Message);
                }
                else
                {
                    model = new ClozapineTreatmentEditViewModel(treatmentResult.Item);
                    // The patient is read separately, using the id held by the treatment, so the
                    // form can show the patient's name and Last4 value.
                    var patientResult = await Repository.Patients.ReadAsync(treatmentResult.Item.Patient.Id);
                    if (!patientResult.Success)
                    {
                        Error(patientResult.Message);
                    }
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patientResult.Item);
                    }
                }
            }

            // PrepModel dereferences model.Patient, so it runs only after the patient was loaded.
            if (model.Patient != null)
            {
                PrepModel(model);

                model.PageTitle = "Edit Clozapine Treatment - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("Edit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteClozapineTreatments)]
        public async Task<ActionResult> Edit(ClozapineTreatmentEditViewModel model)
        {
            ActionResult result = null;

            // The treatment is linked to its patient by id alone; no other patient data is passed
            // to the repository.
            var treatment = model.ToClozapineTreatment();
            treatment.Patient = new Patient() {Id = model.Patient.Id};

            var updateResult = await Repository.ClozapineTreatments.Update(treatment);

            if (!updateResult.Success)
            {
                Error(updateResult.Message);

                // On failure the patient is read again, synchronously, so the redisplayed form has
                // current patient fields. If this read also fails, the posted Patient values stay
                // in the model and are used for the title.
                var patientResult = Repository.Patients.Read(model.Patient.Id);

                if (!patientResult.Success)
                {
                    Error(patientResult.Message);
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }

                // The lookup lists and breadcrumbs are refilled before the Edit view is rendered
                // again, because the posted model carries only the chosen values.
                PrepModel(model);
                model.PageTitle = "Edit Clozapine Treatment - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
                result = View("Edit", model);
            }
            else
            {
                Success("The treatment has been edited successfully");
                // On success the user is sent to the patient's details page rather than back to
                // this controller.
                result = RedirectToAction("Details", "Patients", new {id = model.Patient.Id});
            }

            return result;
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteClozapineTreatments)]
        public async Task<ActionResult> Create(int patientId)
        {
            var model = new ClozapineTreatmentEditViewModel();

            if (patientId < 1)
            {
                Error("Invalid patient id");
            }
            else
            {
                var patientResult = await Repository.Patients.ReadAsync(patientId);
                if (!patientResult.Success)
                {
                    Error("Patient not found");
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }
            }

            if (model.Patient != null)
            {
                PrepModel(model);

                model.PageTitle = "Add Clozapine Treatment - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            // The add form is the edit form with an Id of 0.
            return View("Edit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteClozapineTreatments)]
        public async Task<ActionResult> Create(ClozapineTreatmentEditViewModel model)
        {
            ActionResult result = null;

            var treatment = model.ToClozapineTreatment();
            // As in the Edit post, the new treatment refers to its patient by id only.
            treatment.Patient = new Patient() {Id = model.Patient.Id};

            var createResult = await Repository.ClozapineTreatments.Create(treatment);

            if (!createResult.Success)
            {
                Error(createResult.Message);

                // This is the same recovery as the Edit post: reload the patient, refill the lists
                // and show the Edit view again, here with the Add title.
                var patientResult = Repository.Patients.Read(model.Patient.Id);

                if (!patientResult.Success)
                {
                    Error(patientResult.Message);
                }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }

                PrepModel(model);
                model.PageTitle = "Add Clozapine Treatment - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
                result = View("Edit", model);
            }
            else
            {
                Success("The treatment has been added successfully");
                result = RedirectToAction("Details", "Patients", new {id = model.Patient.Id});
            }

            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.DeleteClozapineTreatments)]
        public async Task<ActionResult> Delete(int deleteId)
        {
            // -1 when the treatment cannot be read; Index then reports "Invalid patient id".
            int patientId = -1;
            if (deleteId < 1)
            {
                Error("Invalid treatment id");
            }
            else
            {
                // The treatment is read before deletion because its patient id is needed for the
                // redirect back to that patient's list.
                var readResult = await Repository.ClozapineTreatments.ReadAsync(deleteId);
                if (!readResult.Success)
                {
                    Error(readResult.Message);
                }
                else
                {
                    // A treatment without a Patient leaves patientId at -1 but is still deleted.
                    if (readResult.Item.Patient != null)
                    {
                        patientId = readResult.Item.Patient.Id;
                    }

                    var deleteResult = await Repository.ClozapineTreatments.Delete(deleteId);
                    if (!deleteResult.Success) { Error(deleteResult.Message); }
                    else { Success("The treatment has been deleted"); }
                }
            }

            // Every path ends in a redirect to Index with whatever patient id was found.
            return RedirectToAction("Index", new { patientId = patientId });
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadClozapineTreatments)]
        public async Task<ActionResult> Details(int id)
        {
            var model = new ClozapineTreatmentDetailsViewModel();

            if (id <= 0)
            {
                Error("Invalid treatment id");
            }
            else
            {
                var treatmentResult = await Repository.ClozapineTreatments.ReadAsync(id);
                if (!treatmentResult.Success)
                {
                    Error(treatmentResult.Message);
                }
                else
                {
                    model = new ClozapineTreatmentDetailsViewModel(treatmentResult.Item);
                    // This follows the Edit GET: the treatment is read first, then its patient,
                    // and the details model is built from both.
                    var patientResult = await Repository.Patients.ReadAsync(treatmentResult.Item.Patient.Id);
                    if (!patientResult.Success)
                    {
                        Error(patientResult.Message);
                    }
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patientResult.Item);
                    }
                }
            }

            if (model.Patient != null)
            {
                model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);

                model.PageTitle = "Clozapine Treatment Details - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("Details", model);
        }

        /// <summary>
        /// Requires model.Patient to be non-null; every caller reaches it only after a Patient has
        /// been set or checked.
        /// </summary>
        private void PrepModel(ClozapineTreatmentEditViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
            model.MonitoringFrequencies = GetLookupSelectList<MonitoringFrequency>();
            model.TreatmentStati = GetLookupSelectList<TreatmentStatus>();
            model.StopCodes = GetStopCodes();

        }

        /// <summary>
        /// Returns null when the stop codes cannot be read, after reporting the error, so the
        /// form's StopCodes list is null in that case.
        /// </summary>
        private SelectList GetStopCodes()
        {
            SelectList list = null;

            var stopCodeResult = Repository.StopCodes.ReadAll();
            if (stopCodeResult.Success)
            {
                List<StopCodeListItem> itemList = new List<StopCodeListItem>();

                // The leading entry with Id 0 and empty text gives the drop-down a blank choice.
                // With three stop codes the list holds four entries.
                itemList.Add(new StopCodeListItem() { Id = 0, Description = string.Empty });

                foreach (var stopCode in stopCodeResult.List)
                {
                    itemList.Add(new StopCodeListItem(stopCode));
                }

                list = new SelectList(itemList, "Id", "Description");
            }
            else
            {
                Error(stopCodeResult.Message);
            }

            return list;
        }
    }
}
