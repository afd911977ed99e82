/*
 * Handles adding, editing, deleting and listing a patient's special conditions through
 * permission-gated MVC actions. Each action checks its input, calls the repository and records the
 * outcome with Error or Success messages. It then either renders the shared "AddEdit" view or
 * redirects to Index for the patient. The Add and Edit posts follow the same path: an "Other"
 * condition needs a description, otherwise the item is tied to the posted patient id and saved;
 * when that fails, the patient is read again so the form can be shown again with breadcrumbs and a
 * title. Delete stores a deleted-item copy first and removes the condition only after that copy is
 * saved.
 */
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Registry.Models.Patients;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class SpecialConditionsController : RegistryController
    {
        public SpecialConditionsController() { }
        public SpecialConditionsController(IRepository repo) : base(repo) { }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteSpecialConditions)]
        public async Task<ActionResult> Add(int patientId)
        {
            // New conditions start with Active set to true, so the blank form shows the condition
            // as active by default.
            var model = new SpecialConditionAddViewModel();
            model.Item = new SpecialConditionViewModel()
            {
                Active = true
            };
            // A non-positive id skips the patient lookup; the error is recorded and the view is
            // still rendered.
            if (patientId <= 0) { Error("Invalid patient id"); }
            else
            {
                var patientResult = await Repository.Patients.ReadAsync(patientId);
                if (!patientResult.Success) { Error(patientResult.Message); }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                } 
            }
            model.InitializeBreadcrumbs(BaseUrl, patientId);
            // The title is built from the patient's name and Last4 as loaded above.
            model.PageTitle = $"Add Special Condition - {model.Patient.PatientName} ({model.Patient.Last4})";
            return View("AddEdit", model);
        }

        [HttpPost]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteSpecialConditions)]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Add(SpecialConditionAddViewModel model)
        {
            ActionResult result = null;
            // The posted view model is converted before validation, but the patient is attached to
            // it only when validation passes.
            var item = model.Item.ToCondition();
            var success = false;

            // A condition of "Other" needs a non-blank description; a whitespace-only value such
            // as " " counts as missing, so nothing is saved and the form is shown again.
            if (model.Item.Condition == "Other" && string.IsNullOrWhiteSpace(model.Item.OtherDescription))
            {
                Error("Description is required");
                success = false;
            }
            else
            {
                // Only the patient's Id is set, so ownership of the new condition comes from the
                // posted Patient.Id.
                item.Patient = new Patient { Id = model.Patient.Id };
                var createResult = await Repository.SpecialConditions.Create(item);
                if (!createResult.Success) { Error(createResult.Message); }
                else { success = true; }   
            }

            if (success)
            {
                Success("The special condition has been added successfully");
                // On success the user is redirected to the patient's list instead of getting a
                // rendered view, so a page refresh does not post the form again.
                result = RedirectToAction("Index", new { patientId = model.Patient.Id });
            }
            else
            {
                // The posted Patient is replaced with a fresh read, so the redisplayed form has
                // the name and Last4 it needs for the title.
                var patientResult = Repository.Patients.Read(model.Patient.Id);
                if (!patientResult.Success) { Error(patientResult.Message); }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }
                model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
                model.PageTitle = $"Add Special Condition - {model.Patient.PatientName} ({model.Patient.Last4})";
                result = View("AddEdit", model);
            }
            
            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.DeleteSpecialConditions)]
        public async Task<ActionResult> Delete(int deleteId)
        {
            ActionResult result = null;
            // The id stays at -1 when deleteId is below 1 or the read fails, and the redirect
            // below still passes that value.
            int patientId = -1;
            if (deleteId < 1)
            {
                Error("Invalid Special Condition Id");
            }
            else
            {
                // The condition is read first so that its patient id is known for the redirect and
                // a deleted-item record can be built from it.
                var readResult = await Repository.SpecialConditions.ReadAsync(deleteId);
                if (!readResult.Success)
                {
                    Error(readResult.Message);
                }
                else
                {
                    patientId = readResult.Item.Patient.Id;
                    var deletedItem = DeletedItemFactory.GetDeletedSpecialCondition(readResult.Item);
                    // The deleted-item copy is stored before the delete; if storing it fails, the
                    // condition is left in place.
                    var deleteResult = await Repository.Deletes.Create(deletedItem);
                    if (!deleteResult.Success) { Error(deleteResult.Message); }
                    else
                    {
                        var result2 = await Repository.SpecialConditions.Delete(deleteId);
                        if (!result2.Success) { Error(result2.Message); }
                        else { Success("The special condition has been deleted"); }
                    }
                    
                }
            }
            // The redirect happens whatever the outcome; the Error or Success message set above
            // tells the user what happened.
            result = RedirectToAction("Index", new { patientId = patientId });
            return result;
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteSpecialConditions)]
        public async Task<ActionResult> Edit(int id)
        {
            var model = new SpecialConditionEditViewModel();
            if (id <= 0) { Error("Invalid treatment id"); }
            else
            {
                // The condition is loaded first, and its Patient.Id then drives the patient
                // lookup, because the action receives only the condition id.
                var result = await Repository.SpecialConditions.ReadAsync(id);
                if (!result.Success) { Error(result.Message); }
                else
                {
                    model.Item = new SpecialConditionViewModel(result.Item);
                    var patientResult = await Repository.Patients.ReadAsync(result.Item.Patient.Id);
                    if (!patientResult.Success) { Error(patientResult.Message); }
                    else
                    {
                        model.Patient = new PatientListItemViewModel(patientResult.Item);
                    }
                }
            }
            model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
            model.PageTitle = $"Edit Special Condition - {model.Patient.PatientName} ({model.Patient.Last4})";
            return View("AddEdit", model);
        }

        [HttpPost]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteSpecialConditions)]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Edit(SpecialConditionEditViewModel model)
        {
            ActionResult result = null;
            // This mirrors the Add post, but it calls Update and keeps the id carried by the
            // posted item.
            var item = model.Item.ToCondition();
            var success = false;

            if (model.Item.Condition == "Other" && string.IsNullOrWhiteSpace(model.Item.OtherDescription))
            {
                Error("Description is required");
                success = false;
            }
            else
            {
                // As in Add, the condition's patient is taken from the posted model and not from
                // the stored record.
                item.Patient = new Patient {  Id = model.Patient.Id };
                var updateResult = await Repository.SpecialConditions.Update(item);
                if (!updateResult.Success) { Error(updateResult.Message); }
                else { success = true; }
            }

            if (success)
            {
                Success("The special condition has been updated successfully");
                result = RedirectToAction("Index", new { patientId = model.Patient.Id });
            }
            else
            {
                // The patient is read again on failure so the redisplayed edit form has current
                // name and Last4 values for its title.
                var patientResult = Repository.Patients.Read(model.Patient.Id);
                if (!patientResult.Success) { Error(patientResult.Message); }
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                }
                model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
                model.PageTitle = $"Edit Special Condition - {model.Patient.PatientName} ({model.Patient.Last4})";
                result = View("AddEdit", model);
            }
            
            return result;
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadSpecialConditions)]
        public async Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15)
        {
            var model = new SpecialConditionsListViewModel();
            if (patientId < 1) { Error("Invalid patient id"); }
            else
            {
                var patientResult = await Repository.Patients.ReadAsync(patientId);
                if (!patientResult.Success) { Error("Patient not found");}
                else
                {
                    model.Patient = new PatientListItemViewModel(patientResult.Item);
                    // One page of this patient's conditions is requested in descending order,
                    // using the page and pageSize from the query, which default to 1 and 15.
                    var result = await Repository.SpecialConditions.ReadPage(patientId, page, pageSize, ListSortDirection.Descending);
                    if (!result.Success) { Error(result.Message); }
                    else
                    {
                        model.Paging.CurrentPage = page;
                        model.Paging.ItemsPerPage = pageSize;
                        // TotalResults, not the number of items in List, is given to the pager, so
                        // it can count pages across the whole result.
                        model.Paging.TotalItems = result.TotalResults;
                        model.Paging.BaseUrl = BaseUrl + "SpecialConditions";
                        // Page links are built from BaseUrl plus "SpecialConditions", with
                        // patientId appended so every page link stays on the same patient.
                        model.Paging.AdditionalParameters = "&patientId=" + patientId;

                        model.AddConditions(result.List);
                    }  
                }
                
            }
            model.InitializeBreadcrumbs(BaseUrl, patientId);
            // The title is set only when the patient was loaded; after an invalid id or a failed
            // read the view keeps its default title.
            if (model.Patient != null)
            {
                model.PageTitle = $"Special Conditions - {model.Patient.PatientName} ({model.Patient.Last4})";
            }
            return View(model);
        }
    }
}
