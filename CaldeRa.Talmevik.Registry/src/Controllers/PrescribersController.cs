/*
 * MVC controller for prescriber records: paged listing and search, create/edit/delete forms, child
 * records (phone numbers, email addresses, DEA numbers, facility links), and JSON or partial-view
 * lookups used by modals and tabs. Most actions call Repository.Prescribers, queue a user message
 * through Error, Success or Information, and then redirect, usually to Edit for the same
 * prescriber or to Index. The Create and Edit actions share the "AddEdit" view, and PrepViewModel
 * fills that view's drop-down lists each time it is rendered. Facility activation spreads to
 * linked facilities through GetRelatedPrescriberFacilities, which intersects the facilities
 * related to one facility with those already linked to the prescriber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.EmailAddresses;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Applications.Tabs;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Prescribers;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class PrescribersController : RegistryController
    {
        /// <summary>
        /// Shared by both Edit actions when the id is missing, negative or not found.
        /// </summary>
        private const string InvalidPrescriberIdMessage = "Invalid Prescriber ID";

        public PrescribersController()
        {
        }

        /// <summary>
        /// Passes the repository to the base constructor.
        /// </summary>
        public PrescribersController(IRepository repo) : base(repo)
        {
        }

        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> Index(int page = 1, int pageSize = 10, string searchLast = "", string searchStation = "")
        {
            var model = new PrescriberListViewModel();
            // The model's breadcrumbs are built from BaseUrl before any data is loaded, so the
            // page renders its navigation even when the read below fails.
            model.InitializeBreadcrumbs(BaseUrl);
            model.SearchLast = searchLast;
            model.SearchStation = searchStation;

            // Reads one page sorted ascending, filtered by last name and station; empty strings
            // are passed straight through to ReadPage.
            var result = await Repository.Prescribers.ReadPage(page, pageSize, searchLast, searchStation, ListSortDirection.Ascending);
            // On failure the model stays empty and no error message is queued, so the view shows
            // an empty list with the page title.
            if (result.Success)
            {
                model.AddPrescribers(result.List);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
                model.Paging.BaseUrl = BaseUrl + "Prescribers/Index";
                // Builds the query string the pager appends to its links so the filters survive
                // page changes. For example, searchLast "Ng" with searchStation "5" gives
                // "&searchLast=Ng&searchStation=5". With only the station set, += on a null string
                // yields "&searchStation=5".
                if (!String.IsNullOrWhiteSpace(searchLast))
                {
                    model.Paging.AdditionalParameters = "&searchLast=" + searchLast;
                }
                if (!String.IsNullOrWhiteSpace(searchStation))
                {
                    model.Paging.AdditionalParameters += "&searchStation=" + searchStation;
                }
            }

            model.PageTitle = "Prescribers";
            return View(model);
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        public ActionResult Create()
        {
            // New prescribers start out active.
            var model = new PrescriberCreateViewModel
            {
                Active = true
            };

            // Fills breadcrumbs and the drop-down lists the AddEdit view needs.
            PrepViewModel(model);

            model.PageTitle = "Add Prescriber";

            return View("AddEdit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        public async Task<ActionResult> Create(PrescriberCreateViewModel model)
        {
            // Stays null unless a redirect is chosen; a null value at the end means the form is
            // shown again.
            ActionResult returnResult = null;

            // A null model queues an error, then falls through to the re-render below with a fresh
            // model.
            if (model == null)
            {
                Error("Invalid Prescriber");
            }
            else
            {
                var prescriber = model.ToPrescriber();
                var createResult = await Repository.Prescribers.Create(prescriber);
                if (createResult.Success)
                {
                    Success($"The prescriber '{prescriber.PrescriberName}' has been created successfully");

                    // ContinueEditing sends the user to the edit page of the newly stored record,
                    // using the Id returned by the repository rather than the posted one.
                    if (model.ContinueEditing)
                    {
                        returnResult = RedirectToAction("Edit", new {id = createResult.Item.Id});
                    }
                    else
                    {
                        returnResult = RedirectToAction("Index");
                    }
                }
                else
                {
                    Error(createResult.Message);
                }
            }

            // Select lists are not part of the posted form data, so on any failure PrepViewModel
            // must run again before the form is rendered with the user's entered values.
            if (returnResult == null)
            {
                if (model == null)
                {
                    model = new PrescriberCreateViewModel();
                }

                PrepViewModel(model);

                model.PageTitle = "Add Prescriber";

                returnResult = View("AddEdit", model);
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult = null;

            // Only null and negative ids are rejected here; zero is passed on and ReadAsync
            // decides whether it exists.
            if (id == null || id < 0)
            {
                Error(InvalidPrescriberIdMessage);
                returnResult = RedirectToAction("Index");
            }

            // Splitting validation and loading this way keeps id.Value from being read when id is
            // null.
            if (returnResult == null)
            {
                var result = await Repository.Prescribers.ReadAsync(id.Value);
                if (!result.Success)
                {
                    Error(InvalidPrescriberIdMessage);
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    // The edit model is built from the stored prescriber, then given the same
                    // lists the create form gets.
                    var model = new PrescriberEditViewModel(result.Item);
                    PrepViewModel(model);
                    model.PageTitle = "Edit Prescriber";
                    returnResult = View("AddEdit", model);
                }
            }

            return returnResult;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        public async Task<ActionResult> Edit(PrescriberEditViewModel model)
        {
            ActionResult returnResult;

            if (model == null)
            {
                Error("Invalid Prescriber data");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                var prescriber = model.ToPrescriber();

                var updateResult = await Repository.Prescribers.Update(prescriber);
                if (!updateResult.Success)
                {
                    // When the repository supplies detailed messages, only the first one is shown;
                    // otherwise the general message is shown.
                    if (updateResult.AdditionalMessages.Count > 0)
                    {
                        Error(updateResult.AdditionalMessages[0]);
                    }
                    else
                    {
                        Error(updateResult.Message);
                    }
                    // On failure the user is redirected to the Edit GET action, which reloads the
                    // stored record, so the values just posted are not shown again.
                    returnResult = RedirectToAction("Edit", new {id = model.Id});
                }
                else
                {
                    Success("The prescriber has been updated successfully");
                    if (model.ContinueEditing)
                    {
                        // The redirect id comes from the updated item the repository returned.
                        returnResult = RedirectToAction("Edit", new { id = updateResult.Item.Id });
                    }
                    else
                    {
                        returnResult = RedirectToAction("Index");
                    }
                }

            }

            return returnResult;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.DeletePrescribers)]
        public async Task<ActionResult> Delete(int deleteId, string search)
        {
            ActionResult returnResult;

            // Ids below 1 are rejected without touching the repository.
            if (deleteId < 1)
            {
                Error("Invalid Prescriber");
            }
            else
            {
                var getResult = await Repository.Prescribers.ReadAsync(deleteId);
                if (!getResult.Success)
                {
                    Error(getResult.Message);
                }
                else
                {
                    // A prescriber with dependent records is never deleted; the user only sees an
                    // error.
                    var anyDependents = await Repository.Prescribers.AnyDependents(deleteId);
                    if (anyDependents)
                    {
                        Error("This prescriber cannot be deleted because of dependencies");
                    }
                    else
                    {
                        // A deleted-item snapshot is written before anything is removed; if that
                        // write fails, the prescriber and its facility links are left untouched.
                        var item = DeletedItemFactory.GetDeletedPrescriber(getResult.Item);
                        var createDeletedItemResult = await Repository.Deletes.Create(item);
                        if (!createDeletedItemResult.Success)
                        {
                            Error(createDeletedItemResult.Message);
                        }
                        else
                        {
                            // Loops over a copy made with ToList and removes each facility link
                            // before the prescriber row itself is deleted. The result of each
                            // DisassociateFacility call is not checked, and the delete runs after
                            // the loop either way.
                            foreach (var facility in getResult.Item.Facilities.ToList())
                            {
                                await Repository.Prescribers.DisassociateFacility(getResult.Item.Id, facility.Facility.Id);
                            }

                            var deleteResult = await Repository.Prescribers.Delete(deleteId);
                            if (!deleteResult.Success)
                            {
                                Error(deleteResult.Message);
                            }
                            else
                            {
                                Success("The prescriber has been deleted");
                            }
                        }
                    }
                }
            }

            // Every outcome, including validation errors, ends with a redirect to Index that
            // carries the search value as a route value.
            returnResult = RedirectToAction("Index", new {search});

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> Details(int? id)
        {
            ActionResult returnResult = null;

            // Same id rules as Edit: null or negative ids redirect to Index with an error, and
            // zero is left to ReadAsync.
            if (id == null || id < 0)
            {
                Error("Invalid Prescriber");
                returnResult = RedirectToAction("Index");
            }

            if (returnResult == null)
            {
                var result = await Repository.Prescribers.ReadAsync(id.Value);
                if (!result.Success)
                {
                    Error("Invalid Prescriber");
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    var model = new PrescriberDetailsViewModel(result.Item);
                    // The details view uses breadcrumbs but not the drop-down lists, so
                    // PrepViewModel is not called here.
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.PageTitle = "Prescriber Details";
                    returnResult = View("Details", model);
                }
            }

            return returnResult;
        }

        #region Prescriber Child Virtual Resources

        #region Phone Numbers

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SavePhoneNumber(PrescriberEditViewModel model)
        {
            ActionResult returnResult;

            // Both the model and its NewPhoneNumber must be present; otherwise the user goes back
            // to the list, not to the edit page.
            if (model == null || model.NewPhoneNumber == null)
            {
                Error("Invalid Phone Number");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                var phoneNumber = model.NewPhoneNumber.ToPhoneNumber();
                OperationResult result;

                // An Id of 0 marks a phone number that has not been stored yet; any other value is
                // treated as an update of an existing number under prescriber model.Id.
                if (model.NewPhoneNumber.Id == 0)
                {
                    result = await Repository.Prescribers.CreatePhoneNumber(model.Id, phoneNumber);
                }
                else
                {
                    result = await Repository.Prescribers.UpdatePhoneNumber(model.Id, phoneNumber);
                }

                if (!result.Success)
                {
                    Error(result.Message);
                }
                else
                {
                    // The repository's own message is shown on success as well as on failure.
                    Success(result.Message);
                }

                // Both success and failure return to the prescriber's edit page, where the updated
                // number list is read again.
                returnResult = RedirectToAction("Edit", new { id = model.Id });
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeletePhoneNumber(int prescriberId, int phoneId)
        {
            ActionResult returnResult;

            // The ids are passed to the repository unchecked; a successful delete is reported as
            // Information rather than Success.
            var result = await Repository.Prescribers.DeletePhoneNumber(prescriberId, phoneId);
            if (!result.Success)
            {
                Error(result.Message);
            }
            else
            {
                Information(result.Message);
            }
            returnResult = RedirectToAction("Edit", new { id = prescriberId });

            return returnResult;
        }

        #endregion

        #region Email Addresses

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SaveEmailAddress(PrescriberEditViewModel model)
        {
            ActionResult returnResult;

            // Uses WorkingEmailAddress, not a New property; a missing model or address sends the
            // user to Index.
            if (model == null || model.WorkingEmailAddress == null)
            {
                Error("Invalid Email Address");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                var emailAddress = model.WorkingEmailAddress.ToEmailAddress();
                OperationResult result;

                // Id 0 creates a new address; any other Id updates that address under prescriber
                // model.Id.
                if (model.WorkingEmailAddress.Id == 0)
                {
                    result = await Repository.Prescribers.CreateEmailAddress(model.Id, emailAddress);
                }
                else
                {
                    result = await Repository.Prescribers.UpdateEmailAddress(model.Id, emailAddress);
                }

                if (!result.Success)
                {
                    Error(result.Message);
                }
                else
                {
                    Success(result.Message);
                }

                returnResult = RedirectToAction("Edit", new { id = model.Id });
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeleteEmailAddress(int prescriberId, int emailId)
        {
            ActionResult returnResult;

            // Same pattern as DeletePhoneNumber: no local id checks, the repository's message is
            // shown, and the user returns to Edit.
            var result = await Repository.Prescribers.DeleteEmailAddress(prescriberId, emailId);
            if (!result.Success)
            {
                Error(result.Message);
            }
            else
            {
                Information(result.Message);
            }
            returnResult = RedirectToAction("Edit", new { id = prescriberId });

            return returnResult;
        }

        #endregion

        #region Dea

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SaveDea(DeaModalViewModel model)
        {
            // Answers with JSON instead of redirecting, because the DEA form is posted from a
            // modal; Message collects the outcome and Success is set true only in the final
            // success branch.
            var returnResult = new ItemResult<string>();

            if (model == null)
            {
                returnResult.Message = "Invalid DEA";
            }
            else
            {

                // Model-level DEA validation runs first, and its message goes back to the modal
                // without calling the repository.
                var validateResult = model.ValidatePrescriberDea();
                if (!validateResult.Success)
                {
                    returnResult.Message = validateResult.Message;
                }
                else
                {
                    var dea = model.ToDea();
                    OperationResult result;

                    // Id 0 creates a DEA under ParentId (the prescriber); any other Id updates the
                    // existing DEA.
                    if (model.Id == 0)
                    {
                        result = await Repository.Prescribers.CreateDea(model.ParentId, dea);
                    }
                    else
                    {
                        result = await Repository.Prescribers.UpdateDea(model.ParentId, dea);
                    }

                    if (!result.Success)
                    {
                        returnResult.Message = result.Message;
                    }
                    else
                    {
                        returnResult.Success = true;
                        returnResult.Message = "The DEA number has been added successfully";
                    }
                }
            }

            // On failure the client gets ready-made alert HTML in Item to show inside the modal.
            // On success the message is queued through Success like the redirecting actions, so it
            // shows after the page reloads.
            if (!returnResult.Success)
            {
                returnResult.Item = Common.Alerts.GetAlertHtml(returnResult.Message);
            }
            else
            {
                Success(returnResult.Message);
            }

            // AllowGet lets this JSON also be served to GET requests, which MVC otherwise refuses
            // for JsonResult.
            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeleteDea(int prescriberId, int deaId)
        {
            ActionResult returnResult;

            // Ids are not checked locally; the repository result decides the message, and the user
            // always returns to Edit.
            var result = await Repository.Prescribers.DeleteDea(prescriberId, deaId);
            if (!result.Success)
            {
                Error(result.Message);
            }
            else
            {
                Information(result.Message);
            }
            returnResult = RedirectToAction("Edit", new { id = prescriberId });

            return returnResult;
        }

        #endregion

        #region Facilities

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> AddFacility(int prescriberId, int facilityId)
        {
            ActionResult returnResult;

            // A bad prescriber id goes to Index because there is no edit page to return to; a bad
            // facility id only queues an error and still returns to Edit.
            if (prescriberId < 1)
            {
                Error("Invalid prescriber Id");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                if (facilityId < 1)
                {
                    Error("Invalid facility Id");
                }
                else
                {
                    // Starts as success and is turned to failure by any failed step below; all the
                    // individual results are kept so that every failure gets reported.
                    var opResult = new OperationResult { Success = true };
                    var opResultList = new List<OperationResult>();

                    // The new link is made before related facilities are looked up, so the lookup
                    // below already sees it among the prescriber's facilities.
                    opResultList.Add(await Repository.Prescribers.AssociateFacility(prescriberId, facilityId));

                    var relatedFacilities = new List<Facility>();
                    relatedFacilities = await GetRelatedPrescriberFacilities(prescriberId, facilityId);

                    // Each facility related to the added one that the prescriber is linked to is
                    // set active; a failure does not stop the remaining updates.
                    foreach (var facility in relatedFacilities)
                        opResultList.Add(await Repository.Prescribers.EditFacility(prescriberId, facility.Id, true));
                    
                    // Failure messages are joined with "; ". For example, failures "A" and "B"
                    // give "A; B; ", because the first += turns the null Message into "A; ".
                    foreach (var result in opResultList)
                    {
                        if (!result.Success)
                        {
                            opResult.Success = false;
                            opResult.Message += result.Message + "; ";
                        }
                    }

                    if (!opResult.Success)
                    {
                        Error(opResult.Message);
                    }
                    else
                    {
                        // On success the message is replaced with a fixed summary covering the
                        // association and the activation.
                        opResult.Message = "The facility has been added and all related, associated facilities active flag have been updated successfully";
                        Success(opResult.Message);
                    }
                }

                returnResult = RedirectToAction("Edit", new { id = prescriberId });
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> RemoveFacility(int prescriberId, int facilityId)
        {
            ActionResult returnResult;

            if (prescriberId < 1)
            {
                Error("Invalid prescriber Id");
            }
            else
            {
                if (facilityId < 1)
                {
                    Error("Invalid facility Id");
                }
                else
                {
                    // Only this one link is removed; unlike AddFacility and EditFacility, related
                    // facilities are not changed.
                    var result = await Repository.Prescribers.DisassociateFacility(prescriberId, facilityId);
                    if (!result.Success)
                    {
                        Error(result.Message);
                    }
                    else
                    {
                        Information(result.Message);
                    }
                }
            }

            // Every path, including an invalid prescriber id, redirects to Edit with the given
            // prescriberId.
            returnResult = RedirectToAction("Edit", new { id = prescriberId });

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WritePrescribers)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> EditFacility(int prescriberId, int facilityId, bool facActive)
        {
            ActionResult returnResult;

            if (prescriberId < 1)
            {
                Error("Invalid prescriber Id");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                if (facilityId < 1)
                    Error("Invalid facility Id");
                else
                {
                    var opResult = new OperationResult { Success = true };
                    var opResultList = new List<OperationResult>();
                    var relatedFacilities = new List<Facility>();

                    // The active flag is applied to every facility that is both related to
                    // facilityId and linked to the prescriber. If that set is empty, no update
                    // runs and the success message is still shown.
                    relatedFacilities = await GetRelatedPrescriberFacilities(prescriberId, facilityId);

                    // Each update runs in turn, and a failure does not stop the ones after it; the
                    // failures are collected below the same way as in AddFacility.
                    foreach (var facility in relatedFacilities)
                        opResultList.Add(await Repository.Prescribers.EditFacility(prescriberId, facility.Id, facActive));

                    foreach (var result in opResultList)
                    {
                        if (!result.Success)
                        {
                            opResult.Success = false;
                            opResult.Message += result.Message + "; ";
                        }
                    }

                    if (!opResult.Success)
                    {
                        Error(opResult.Message);
                    }
                    else
                    {
                        opResult.Message = "The facility and all related, associated facilities active flag have been updated successfully";
                        Success(opResult.Message);
                    }
                }
                returnResult = RedirectToAction("Edit", new { id = prescriberId });
            }

            return returnResult;
        }

        /// <summary>
        /// Public helper with no permission attribute, used by AddFacility and EditFacility to
        /// choose the facility links whose active flag should change together.
        /// </summary>
        public async Task<List<Facility>> GetRelatedPrescriberFacilities(int prescriberId, int facilityId)
        {
            // The Success flags of both reads are not checked before their List values are used
            // below.
            var relatedFacilities = await Repository.Facilities.GetAllRelatedFacilitiesAsync(facilityId);
            var allPrescriberFacilities = await Repository.Facilities.GetAllPrescribersFacilitiesAsync(prescriberId);

            var relatedPrescriberFacilities = new List<Facility>();
            // Keeps each related facility whose Id also appears among the prescriber's facilities,
            // in the order of the related list. For example, related {3, 5, 8} and prescriber
            // facilities {5, 8, 9} give {5, 8}. Each related item scans the whole prescriber list.
            relatedPrescriberFacilities =
                relatedFacilities.List.Where(r => allPrescriberFacilities.List.Any(a => r.Id == a.Id)).ToList();

            return relatedPrescriberFacilities;
        }
        #endregion

        #endregion

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> Search(string search, int page = 1, int pageSize = 8)
        {
            var model = new PrescriberSelectViewModel {Search = search};
            model.SearchPlaceholder = "Enter Prescriber Name to Search";

            ActionResult returnResult;

            // The search text is used as the last-name filter, and the station filter is left
            // empty.
            var result = await Repository.Prescribers.ReadPage(page, pageSize, search, string.Empty, ListSortDirection.Ascending);
            if (result.Success && result.List != null)
            {
                model.AddPrescribers(result.List);
            }
            // Paging is set from TotalResults even when the read failed or returned no list, so
            // the modal still shows its paging state.
            model.Paging.SetPagingData(pageSize, page, result.TotalResults);
            // Action and Controller point the pager links back at this action, so paging inside
            // the select modal reloads only this partial view.
            model.Paging.Action = "Search";
            model.Paging.Controller = "Prescribers";

            returnResult = PartialView("AjaxSelectModalBody", model);

            return returnResult;
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> SearchDea(string search, int page = 1, int pageSize = 8)
        {
            var model = new DeaSelectViewModel { Search = search };
            model.SearchPlaceholder = "Enter DEA Number to Search";

            ActionResult returnResult;
            // A blank search skips the query, and paging data is left unset, so the modal opens
            // empty until something is typed.
            if (!string.IsNullOrWhiteSpace(search))
            {
                var result = await Repository.Prescribers.ReadDea(page, pageSize, search);
                if (result.Success && result.List != null)
                {
                    model.AddDeas(result.List);
                }
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
            }
            // The pager targets SearchDea, so page links in the DEA modal repeat the DEA search.
            model.Paging.Action = "SearchDea";
            model.Paging.Controller = "Prescribers";

            returnResult = PartialView("AjaxSelectModalBody", model);

            return returnResult;
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> Get(int id, int facilityId = -1, int deaId = -1)
        {
            var returnResult = new ItemResult<PrescriberTabViewModel>();

            // Success and Message are copied from the read whatever its outcome, so a caller can
            // show the failure message; Item is set only on success.
            var getResult = await Repository.Prescribers.ReadAsync(id);
            returnResult.Success = getResult.Success;
            returnResult.Message = getResult.Message;
            if (getResult.Success)
            {
                // facilityId and deaId default to -1 when not supplied and are passed to the tab
                // model as given.
                returnResult.Item = new PrescriberTabViewModel(getResult.Item, facilityId,deaId);
            }

            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadPrescribers)]
        public async Task<ActionResult> GetByDea(string dea, int facilityId = -1, int deaId = -1)
        {
            var returnResult = new ItemResult<PrescriberTabViewModel>();

            // The search value is upper-cased before both the repository read and the exact Number
            // comparison below; a null dea would throw here.
            dea = dea.ToUpper();

            var getResult = await Repository.Prescribers.Read(dea);
            returnResult.Success = getResult.Success;
            returnResult.Message = getResult.Message;
            if (getResult.Success)
            {
                // When the caller did not choose a DEA (deaId is -1), the DEA whose number matched
                // the search is selected. For example, searching "ab123" on a prescriber with DEAs
                // {Id 4 "AB123", Id 7 "CD9"} sets deaId to 4.
                if (getResult.Item != null && getResult.Item.Deas != null && deaId == -1)
                {
                    var selectedDea =
                        getResult.Item.Deas.FirstOrDefault(
                            d => d.Number == dea);
                    if (selectedDea != null)
                    {
                        deaId = selectedDea.Id;
                    }
                }
                returnResult.Item = new PrescriberTabViewModel(getResult.Item, facilityId, deaId);
            }

            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Used by both Create actions and by the Edit GET action. It reads the lookup tables
        /// synchronously, and a failed read queues an error but does not stop the remaining lists
        /// from being filled.
        /// </summary>
        private void PrepViewModel(PrescriberBaseViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl);

            var statiResult = Repository.DeaVerificationStatus.ReadAll();
            if (!statiResult.Success)
            {
                Error(statiResult.Message);
            }
            else
            {
                // Verification statuses are offered with Value as the option value and LookupName
                // as the shown text; on failure this list is left unset.
                model.WorkingDea.DeaVerificationStati = new SelectList(statiResult.List, "Value", "LookupName");
            }

            var phoneNumberTypesResult = Repository.PhoneNumberTypes.ReadAll();
            if (!phoneNumberTypesResult.Success)
            {
                Error(phoneNumberTypesResult.Message);
            }
            else
            {
                // Phone number types use the same Value/LookupName mapping; a failed read leaves
                // the list unset while the credential list is still filled.
                model.PhoneNumberTypes = new SelectList(phoneNumberTypesResult.List, "Value", "LookupName");
            }

            // Credentials come from the generic lookup helper rather than a repository read.
            model.Credentials = GetLookupSelectList<Credential>();
        }
    }
}
