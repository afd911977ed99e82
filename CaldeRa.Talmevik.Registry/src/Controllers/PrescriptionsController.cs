/*
 * An MVC controller that lists, creates, shows, edits and deletes a patient's prescriptions/orders
 * through the shared Repository. Each action reports failures with Error and outcomes with
 * Success, then either renders a view or redirects to Index for the patient. The patient is read
 * separately from the prescription to fill the PatientListItemViewModel. Breadcrumbs, page title
 * and override code lists are set only once model.Patient is non-null, because those helpers
 * dereference it. Create and Edit share the "AddEdit" view and PrepModelAddEdit, and Delete saves
 * a DeletedItem record before removing the prescription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.OverrideCodes;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Patients;
using CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class PrescriptionsController : RegistryController
    {
        public PrescriptionsController() : base() { }
        /// <summary>
        /// Passes the given repository to the base class, where the Repository property used by
        /// every action here lives.
        /// </summary>
        public PrescriptionsController(IRepository repo) : base(repo) { }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPrescriptions)]
        public async Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15)
        {
            var model = new PrescriptionListViewModel();

            // Ids below 1 skip all reads, so model.Patient stays null and the view renders with no
            // title or breadcrumbs.
            if (patientId < 1)
                Error("Invalid patient id");
            else
            {
                var patientResult = Repository.Patients.Read(patientId);
                if (!patientResult.Success)
                    Error("Patient not found");
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);

                    // Prescriptions are only read once the patient exists, so a missing patient
                    // never produces a prescription query.
                    var prescriptionsResult = await Repository.Prescriptions
                        .ReadPage(patientId, page, pageSize, ListSortDirection.Descending);
                    if (!prescriptionsResult.Success)
                        Error(prescriptionsResult.Message);
                    else
                    {
                        // >>>>>>>>>>>>>>>>>  Paging  <<<<<<<<<<<<<<<<<<<<<<
                        model.Paging.CurrentPage = page;
                        model.Paging.ItemsPerPage = pageSize;
                        model.Paging.TotalItems = prescriptionsResult.TotalResults;
                        model.Paging.BaseUrl = BaseUrl + "Prescriptions";
                        // Appended to every paging link so the patient filter survives page
                        // changes; for patientId 42 this yields "&patientId=42".
                        model.Paging.AdditionalParameters = "&patientId=" + patientId;

                        // >>>>>>>>>>>>>>>>  Prescriptions  <<<<<<<<<<<<<<<<<<<<<<
                        model.AddPrescriptions(prescriptionsResult.List);
                    }
                }
            }

            // Patient is set before the prescription read, so a failed page read still gets a
            // title and breadcrumbs alongside the error message.
            if(model.Patient != null)
            {
                model.InitializeBreadcrumbs(BaseUrl, patientId);
                model.PageTitle = "Clozapine Prescriptions/Orders - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }
            
            return View(model);
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePrescriptions)]
        public ActionResult Create(int patientId)
        {
            var model = new PrescriptionCreateViewModel();

            // For an int this matches the "< 1" test used in Index and Delete.
            if (patientId <= 0)
                Error("Invalid patient id");
            else
            {
                var patientResult = Repository.Patients.Read(patientId);

                if (!patientResult.Success)
                    Error(patientResult.Message);
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }
            }

            if(model.Patient != null)
            {
                // Guarded by the null check because PrepModelAddEdit reads model.Patient.Id for
                // the breadcrumbs.
                PrepModelAddEdit(model);
                model.PageTitle = "Add Prescription/Order - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("AddEdit", model);
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePrescriptions)]
        public async Task<ActionResult> Create(PrescriptionCreateViewModel model)
        {
            ActionResult result = null;

            // No id check here: the posted form must include Patient with its Id, since
            // model.Patient.Id is read on the next line.
            var p = model.ToPrescription();
            // Only the patient's Id is attached, as a bare reference for the repository rather
            // than a fully loaded patient.
            p.Patient = new Data.Common.Patients.Patient { Id = model.Patient.Id };

            var response = await Repository.Prescriptions.Create(p);
            if (!response.Success)
            {
                Error(response.Message);

                // On failure the patient is re-read so the redisplayed form can show patient
                // details; if this read also fails, the posted Patient remains and
                // PrepModelAddEdit can still use its Id.
                var patientResponse = Repository.Patients.Read(model.Patient.Id);
                if (!patientResponse.Success)
                    Error(patientResponse.Message);
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResponse.Item);
                }

                PrepModelAddEdit(model);
                // Unlike the GET form, this title omits the patient name and last four.
                model.PageTitle = "Add Prescription/Order";

                result = View("AddEdit", model);
            }
            else
            {
                Success("The prescription/order has been added successfully");
                // The redirect sends the user to the patient's list.
                result = RedirectToAction("Index", new { patientId = model.Patient.Id });
            }

            return result;
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPrescriptions)]
        public async Task<ActionResult> Details(int id)
        {
            var model = new PrescriptionDetailsViewModel();

            if (id <= 0)
                Error("Invalid prescription id");
            else
            {
                var response = await Repository.Prescriptions.ReadAsync(id);
                if (!response.Success)
                    Error("Prescription not found");
                else
                {
                    // Replaces the empty model only when the read succeeds, so a missing
                    // prescription leaves Patient null and skips the header setup below.
                    model = new PrescriptionDetailsViewModel(response.Item);

                    var patientResponse = await Repository.Patients.ReadAsync(response.Item.Patient.Id);
                    if (!patientResponse.Success)
                        Error(patientResponse.Message);
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patientResponse.Item);
                    }
                }
            }
            if(model.Patient != null)
            {
                PrepViewModel(model);
                model.PageTitle = "Details Prescription/Order - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            // Finds the display text whose Value equals the stored code string; FirstOrDefault
            // with ?. gives null when no code matches.
            model.OverrideCodesIdNameString = model.OverrideCodes.Where(o => o.Value == model.OverrideCodeString).FirstOrDefault()?.Text;
            model.PrescriberOverrideCodesIdNameString = model.PrescriberOverrideCodes.Where(o => o.Value == model.PrescriberOverrideCodeString).FirstOrDefault()?.Text;

            return View("Details", model);
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePrescriptions)]
        public async Task<ActionResult> Edit(int id)
        {
            var model = new PrescriptionEditViewModel();

            if (id <= 0)
                Error("Invalid prescription id");
            else
            {
                var response = await Repository.Prescriptions.ReadAsync(id);
                if (!response.Success)
                    Error(response.Message);
                else
                {
                    // Same pattern as Details: the patient comes from the prescription's own
                    // Patient.Id, not from the query string.
                    model = new PrescriptionEditViewModel(response.Item);

                    var patientResponse = await Repository.Patients.ReadAsync(response.Item.Patient.Id);
                    if (!patientResponse.Success)
                        Error(patientResponse.Message);
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patientResponse.Item);
                    }
                }
            }

            if (model.Patient != null)
            {
                PrepModelAddEdit(model);
                model.PageTitle = "Edit Prescription/Order - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
            }

            return View("AddEdit", model);
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePrescriptions)]
        public async Task<ActionResult> Edit(PrescriptionCreateViewModel model)
        {
            ActionResult result = null;

            var p = model.ToPrescription();
            p.Patient = new Data.Common.Patients.Patient { Id = model.Patient.Id };

            var response = await Repository.Prescriptions.Update(p);
            if (!response.Success)
            {
                Error(response.Message);

                // Re-reads the patient synchronously so the form can be redisplayed with patient
                // details after a failed update.
                var patientResponse = Repository.Patients.Read(model.Patient.Id);
                if (!patientResponse.Success)
                    Error(patientResponse.Message);
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResponse.Item);
                }

                PrepModelAddEdit(model);
                model.PageTitle = "Edit Prescription/Order";

                result = View("AddEdit", model);
            }
            else
            {
                Success("The prescription/order has been edited successfully");
                result = RedirectToAction("Index", new { patientId = model.Patient.Id });
            }

            return result;
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.DeletePrescriptions)]
        public async Task<ActionResult> Delete(int deleteId)
        {
            ActionResult result = null;

            // Stays -1 when the id is invalid or the read fails, so the redirect below lands on
            // Index with patientId=-1, which Index reports as an invalid patient id.
            int patientId = -1;

            if (deleteId < 1)
                Error("Invalid Prescription/Order Id");
            else
            {
                var prescriptionResult = await Repository.Prescriptions.ReadAsync(deleteId);
                if (!prescriptionResult.Success)
                    Error(prescriptionResult.Message);
                else
                {
                    // Save this in case delete fails.
                    patientId = prescriptionResult.Item.Patient.Id;

                    // The prescription is archived as a DeletedItem first; if saving that record
                    // fails, the prescription itself is left in place.
                    DeletedItem d = DeletedItemFactory.GetDeletedPrescription(prescriptionResult.Item);
                    OperationResult saveDeleteResult = await Repository.Deletes.Create(d);

                    if (!saveDeleteResult.Success)
                    {
                        Error(saveDeleteResult.Message);
                    }
                    else
                    {
                        // Runs only after the deleted-item record was stored, so every successful
                        // delete has an archived copy.
                        var responseDelete = await Repository.Prescriptions.Delete(deleteId);
                        if (!responseDelete.Success)
                            Error(responseDelete.Message);
                        else
                        {
                            Success("The prescription/order has been deleted");
                        }
                    }
                }
            }

            // Every path redirects, whatever happened, with Error or Success carrying the outcome
            // to the next page.
            result = RedirectToAction("Index", new { patientId });

            return result;
        }

        /// <summary>
        /// Sets breadcrumbs and loads both code lists for the AddEdit view; model.Patient must be
        /// non-null.
        /// </summary>
        private void PrepModelAddEdit(PrescriptionBaseViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);

            LoadOverrideCodes(model);
            LoadPrescriberOverrideCodes(model);     
        }

        /// <summary>
        /// Same steps as PrepModelAddEdit, used for the Details view; it also needs a non-null
        /// model.Patient.
        /// </summary>
        private void PrepViewModel(PrescriptionBaseViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);

            LoadOverrideCodes(model);
            LoadPrescriberOverrideCodes(model);     
        }

        /// <summary>
        /// Loads every override code into the model; on a failed read it reports the error and
        /// leaves the model's list untouched, and the view still renders.
        /// </summary>
        private void LoadOverrideCodes(PrescriptionBaseViewModel model)
        {
            var ocResult = Repository.OverrideCodes.ReadAll();
            if (!ocResult.Success)
            {
                Error(ocResult.Message);
                return;
            }

            model.AddOverrideCodes(ocResult.List);
        }

        /// <summary>
        /// Works like LoadOverrideCodes but for prescriber override codes; the two loads are
        /// independent, so one can fail while the other fills its list.
        /// </summary>
        private void LoadPrescriberOverrideCodes(PrescriptionBaseViewModel model)
        {
            var pcResult = Repository.PrescriberOverrideCodes.ReadAll();
            if (!pcResult.Success)
            {
                Error(pcResult.Message);
                return;
            }

            model.AddPrescriberOverrideCodes(pcResult.List);
        }

    }
}
