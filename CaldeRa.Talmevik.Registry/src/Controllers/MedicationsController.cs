/*
 * Serves the medication master-list pages: a paged list, a details page, a shared add/edit form,
 * delete, and a modal search partial, all backed by Repository.Medications. GET actions load or
 * build a view model and render a view. POST actions convert the posted view model to a Medication
 * and call the repository. On success they queue a Success message and redirect to Index; on
 * failure they queue an Error message and re-render the AddEdit form with the same model. Delete
 * first writes a deleted-item record to Repository.Deletes and removes the medication only after
 * that succeeds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Medications;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    /// <summary>
    /// Repository, BaseUrl, Error and Success are not declared here; they come from
    /// RegistryController.
    /// </summary>
    public class MedicationsController : RegistryController
    {
        const string InvalidMedicationIdMessage = "Invalid Medication ID";

        public MedicationsController()
        {
        }

        /// <summary>
        /// Hands an explicit IRepository to the base class; the parameterless constructor above
        /// leaves that to the base.
        /// </summary>
        public MedicationsController(IRepository repo) : base(repo)
        {
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadMasterListItems)]
        public ActionResult Index(int page = 1, int pageSize = 10, string search = "")
        {
            var model = new MedicationListViewModel();

            model.InitializeBreadcrumbs(BaseUrl);
            model.Search = search;
            var result = Repository.Medications.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            if (result.Success == true)
            {
                model.AddMedications(result.List);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
                // Paging links go back to this action. A non-blank search is appended so later
                // pages keep the filter; for example, search "abc" gives "&search=abc".
                model.Paging.BaseUrl = BaseUrl + "Medications/Index";
                if(string.IsNullOrWhiteSpace(search) == false)
                {
                    model.Paging.AdditionalParameters = @"&search=" + search;
                }
            }
            model.PageTitle = "Medications";
            return View(model);
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteMasterListItems)]
        public ActionResult Create()
        {
            var model = new MedicationCreateViewModel();
            
           
            // Create and Edit share the AddEdit view, so PageTitle is what tells the two forms
            // apart.
            PrepCreateEditModel(model);
            model.PageTitle = "Add Medication";
            
            return View("AddEdit", model);
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteMasterListItems)]
        public async Task<ActionResult> Create(MedicationCreateViewModel model)
        {            
            // A null returnResult means "show the form again". Every failure below leaves it null,
            // and only a successful create sets a redirect.
            ActionResult returnResult = null;
            // Null here means model binding produced no object from the posted form.
            if(model == null)
            {
                Error("Invalid Medication");
            }
            else
            {
                var med = model.ToMedication();
                var result = await Repository.Medications.Create(med);
                if (result.Success == false)
                {
                    Error(result.Message);
                }
                else
                {
                    // The confirmation names the medication by the NDC package code of the object
                    // that was sent to Create.
                    Success($"The medication '{med.NdcPackageCode}' has been created successfully");
                    returnResult = RedirectToAction("Index");
                }              
            }

            // This is the single re-render path for both failures. When the model was null, a
            // fresh empty one is created so the AddEdit view still has a model to bind.
            if(returnResult == null)
            {
                if (model == null)
                {
                    model = new MedicationCreateViewModel();
                }
                PrepCreateEditModel(model);
                model.PageTitle = "Add Medication";
                returnResult = View("AddEdit", model);
            }

            return returnResult;
            
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteMasterListItems)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult = null;
            // A null id or a negative id is rejected before any read. Zero passes through to
            // ReadAsync, and if nothing is found the result is the same error and redirect.
            if (id.HasValue == false || id < 0)
            {
                Error(InvalidMedicationIdMessage);
                returnResult = RedirectToAction("Index");              
            }
            else
            {
                // For example, id 5 with no matching row gives Success false, which shows the same
                // message as a bad id and sends the user back to Index.
                var getResult = await Repository.Medications.ReadAsync(id.Value);
                if (getResult.Success == false)
                {
                    Error(InvalidMedicationIdMessage);
                    returnResult = RedirectToAction("Index");
                    
                }               
                else
                {
                    // The edit model is built from the stored Medication, so the form opens
                    // prefilled with its current values.
                    var model = new MedicationEditViewModel(getResult.Item);
                    PrepCreateEditModel(model);                   
                    model.PageTitle = "Edit Medication";
                    returnResult = View("AddEdit", model);
                }
            }
            return returnResult;
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteMasterListItems)]
        public async Task<ActionResult> Edit(MedicationEditViewModel model)
        {
            ActionResult returnResult = null;
            if(model == null)
            {
                Error("Invalid Medication data");
            }
            else
            {
                var med = model.ToMedication();
                var result = await Repository.Medications.Update(med);
                if (result.Success == false)
                {
                    // When the update fails, the first of AdditionalMessages is shown if there are
                    // any. Otherwise the general Message is used.
                    if (result.AdditionalMessages.Count > 0)
                    {
                        Error(result.AdditionalMessages[0]);
                    }
                    else
                    {
                        Error(result.Message);
                    }
                }
                else
                {
                    Success($"The medication has been updated successfully");
                    returnResult = RedirectToAction("Index");
                }               
            }

            // Same re-render path as Create. The posted model goes back to the form, so the user's
            // edits are kept after a failed update.
            if (returnResult == null)
            {
                if (model == null)
                {
                    model = new MedicationEditViewModel();
                }
                PrepCreateEditModel(model);
                model.PageTitle = "Edit Medication";
                returnResult = View("AddEdit", model);
            }

            return returnResult;
        }

        [HttpPost, ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.DeleteMasterListItems)]
        public async Task<ActionResult> Delete(int deleteId, string search)
        {
            ActionResult returnResult = null;
            // Ids of zero or below are rejected without a repository call.
            if (deleteId < 1)
            {
                Error("Invalid Medication");
            }
            else
            {
                var getResult = await Repository.Medications.ReadAsync(deleteId);
                if (getResult.Success == false)
                {
                    Error(getResult.Message);
                }
                else
                {
                    // A medication with dependents is never deleted, and no deleted-item record is
                    // written for it.
                    var anyDependents = await Repository.Medications.AnyDependents(deleteId);
                    if(anyDependents == true)
                    {
                        Error("This parent medication cannot be deleted because of dependencies");
                    }
                    else
                    {
                        
                        // A copy of the loaded medication goes to the deletes store first. If
                        // writing it fails, the medication is left in place.
                        var deleted = DeletedItemFactory.GetDeletedMedication(getResult.Item);
                        var createResult = await Repository.Deletes.Create(deleted);
                        if (createResult.Success == false)
                        {
                            Error(createResult.Message);
                        }
                        else
                        {
                            var deleteResult = await Repository.Medications.Delete(deleteId);
                            if (deleteResult.Success == false)
                            {
                                Error(deleteResult.Message);
                            }
                            else
                            {                               
                                Success("The medication has been deleted");
                            }
                        }
                    }
                }
            }
            // Every outcome, success or any error, redirects to Index with the caller's search
            // text, so the list comes back filtered the same way.
            returnResult = RedirectToAction("Index", new { search = search});
            return returnResult;
        }

        private async Task<OperationResult> IsDuplicate(Medication orig, Medication gnu)
        {
            var result = new OperationResult();
            if(orig == null || orig.NdcPackageCode != gnu.NdcPackageCode)
            {
                result = await Repository.Medications.Exists(gnu);
            }
            return result;
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadMasterListItems)]
        public async Task<ActionResult> Details(int? id)
        {
            ActionResult returnResult = null;
            if (id.HasValue == false || id < 0)
            {
                Error("Invalid Medication");
                returnResult = RedirectToAction("Index");               
            }
            else
            {
                var getResult = await Repository.Medications.ReadAsync(id.Value);
                if (getResult.Success == false)
                {
                    Error("Invalid Medication");
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    var model = new MedicationDetailsViewModel(getResult.Item);
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.PageTitle = "Medication Details";
                    returnResult = View("Details", model);
                }
            }
            return returnResult;
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadMasterListItems)]
        public ActionResult Search(string search, int page = 1, int pageSize = 8)
        {
            ActionResult returnResult = null;
            var model = new MedicationSelectViewModel();
            model.Search = search;
            model.SearchPlaceholder = @"Enter NDC Code to Search";
            var result = Repository.Medications.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            // Rows are added only when the read succeeds and returns a non-null list.
            if(result.Success == true && result.List != null)
            {
                model.AddMedications(result.List);
            }
            model.Paging.SetPagingData(pageSize, page, result.TotalResults);
            // Paging here is routed by Action and Controller back to this Search action, not by a
            // BaseUrl string as in Index.
            model.Paging.Action = @"Search";
            model.Paging.Controller = @"Medications";
            returnResult = PartialView("AjaxSelectModalBody", model);
            return returnResult;
        }

        /// <summary>
        /// This is the shared setup for the AddEdit view. It runs for the Create and Edit GET
        /// actions and for every failed POST re-render, so anything added here reaches all four
        /// paths.
        /// </summary>
        private void PrepCreateEditModel(MedicationBaseViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl);
        }
    }
}
