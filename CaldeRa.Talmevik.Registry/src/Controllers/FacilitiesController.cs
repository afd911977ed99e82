/*
 * Serves the facility pages of the registry. These are a paged, searchable list; add and edit
 * forms that share the AddEdit view; details; deletion; DEA number save and removal; JSON lookups
 * by id or station; and modal picker bodies for choosing facilities. Every action works through
 * the Repository supplied by RegistryController, checks the Success flag of each result, and
 * reports the outcome through Error, Success or Information before it renders a view or redirects.
 * The create and edit actions call PrepCreateEditModel before every AddEdit render, including the
 * re-render after a failed post, so the dropdowns and breadcrumbs are always filled. Deletion runs
 * a fixed chain of checks and stores a deleted-item record before the facility itself is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Applications.Tabs;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Facilities;
using OperationResult = CaldeRa.Talmevik.Data.Common.Results.OperationResult;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Repository;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    /// <summary>
    /// Actions are guarded by three separate permissions: ReadFacilities for viewing and lookups,
    /// WriteFacilities for create, edit and DEA changes, and DeleteFacilities for removal.
    /// </summary>
    public class FacilitiesController : RegistryController
    {

        public FacilitiesController()
            : base()
        {
        }

        /// <summary>
        /// Hands the given repository to the base class, so every action here uses it as
        /// Repository.
        /// </summary>
        public FacilitiesController(IRepository repo) :
            base(repo)
        {

        }

        /// <summary>
        /// Shared by both Edit GET failure paths, so a bad id and a failed read give the user the
        /// same message.
        /// </summary>
        private const string InvalidFacilityIdMessage = "Invalid Facility ID";
        
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public ActionResult Index(int page = 1, int pageSize = 10, string search="")
        {
            FacilityListViewModel model = new FacilityListViewModel();
            model.InitializeBreadcrumbs(BaseUrl);

            model.Search = search;
            PagedListResult<Facility> result = Repository.Facilities.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            if (result.Success)
            {
                model.AddFacilities(result.List);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
                model.Paging.BaseUrl = BaseUrl + "Facilities/Index";
                // The search term is added to pager links only when it has non-whitespace content.
                // A link such as Facilities/Index?page=2&search=abc then keeps the same filter
                // from page to page.
                if (!string.IsNullOrWhiteSpace(search))
                {
                    model.Paging.AdditionalParameters = "&search=" + search;
                    model.Search = search;
                }
            }
            else
            {
                // On a failed read, paging is never set and no facilities are added, but the view
                // is still rendered alongside the error.
                Error(result.Message);
            }

            model.PageTitle = "Facilities";


            return View(model);

        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        public ActionResult Create()
        {
            FacilityCreateViewModel model = new FacilityCreateViewModel();
            PrepCreateEditModel(model);
            model.PageTitle = "Add Facility";
            return View("AddEdit", model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        public async Task<ActionResult> Create(FacilityCreateViewModel model)
        {
            ActionResult returnResult = null;
            if (model == null)
            {
                Error("Invalid Facility");
            }
            else
            {
                // The repository result carries the stored item, and its Id is used for the
                // continue-editing redirect.
                Facility fac = model.ToFacility();
                var result = await Repository.Facilities.Create(fac);
                if (result.Success)
                {
                    Success($"The facility '{fac.StationName}' has been created successfully");
                    if (model.ContinueEditing)
                    {
                        returnResult = RedirectToAction("Edit", new { id = result.Item.Id });
                    }
                    else
                    {
                        returnResult = RedirectToAction("Index");
                    }
                }
                else
                {
                    // Only the first additional message is shown and any others are dropped. The
                    // general Message is used only when the list is empty.
                    if (result.AdditionalMessages.Count > 0)
                    {
                        Error(result.AdditionalMessages[0]);
                    }
                    else
                    {
                        Error(result.Message);
                    }
                }
            }

            // Failure re-render: a null model is replaced with a blank one so the view has
            // something to bind. The dropdown lists are rebuilt because PrepCreateEditModel fills
            // them anew on each request.
            if (returnResult == null)
            {

                if (model == null)
                {
                    model = new FacilityCreateViewModel();
                }

                PrepCreateEditModel(model);
                model.PageTitle = "Add Facility";
                return View("AddEdit", model);
            }

            return returnResult;
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        public async Task<ActionResult> Edit(int? id)
        {
            if (!id.HasValue || id < 0)
            {
                Error(InvalidFacilityIdMessage );
                return RedirectToAction("Index");
            }
            else
            {
                var result = await Repository.Facilities.ReadAsync(id.Value);
                if (!result.Success)
                {
                    Error(InvalidFacilityIdMessage);
                    return RedirectToAction("Index");
                }
                else
                {
                    FacilityEditViewModel model = new FacilityEditViewModel(result.Item);
                    PrepCreateEditModel(model);
                    model.PageTitle = "Edit Facility";
                    return View("AddEdit", model);
                }

            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        public async Task<ActionResult> Edit(FacilityEditViewModel model)
        {
            ActionResult returnResult = null;
            if (model == null)
            {
                Error("Invalid facility data");
            }
            else
            {

                Facility fac = model.ToFacility();


                var updateResult = await Repository.Facilities.Update(fac);

                if (!updateResult.Success)
                {
                    if (updateResult.AdditionalMessages.Count > 0)
                    {
                        Error(updateResult.AdditionalMessages[0]);
                    }
                    else
                    {
                        Error(updateResult.Message);
                    }
                }
                else
                {
                    Success("The facility has been updated successfully");
                    if (model.ContinueEditing)
                    {
                        // The redirect takes its Id from the update result, not from the posted
                        // model.
                        returnResult = RedirectToAction("Edit", new { id = updateResult.Item.Id });
                    }
                    else
                    {
                        returnResult = RedirectToAction("Index");
                    }
                }
            }

            if (returnResult == null)
            {
                if (model == null)
                {
                    model = new FacilityEditViewModel();
                }

                PrepCreateEditModel(model);
                model.PageTitle = "Edit Facility";
                return View("AddEdit", model);
            }

            return returnResult;
        }


        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public ActionResult SearchParents(string search, int page = 1, int pageSize = 8)
        {
            return this.Search(search, page, pageSize, true, false);
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public ActionResult SearchParentsMulti(string search, int page = 1, int pageSize = 8)
        {
            return this.Search(search, page, pageSize, true, true);
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public ActionResult Search(string search, int page = 1, int pageSize = 8)
        {
            return this.Search(search, page, pageSize, false, false);
        }


        
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SaveDea(DeaModalViewModel model)
        {

            // Only the branch where the repository call succeeds sets Success to true. Every other
            // path leaves it as constructed and fills in just Message.
            ItemResult<string> returnResult = new ItemResult<string>();

            if (model == null)
            {
                returnResult.Message = "Invalid DEA";
            }
            else
            {

                var deaValidateResult = model.ValidateFacilityDea();
                if (!deaValidateResult.Success)
                {
                    returnResult.Message = deaValidateResult.Message;
                }
                else
                {
                   
                    Dea dea = model.ToDea();

                    OperationResult deasResult;
                    if (model.Id == 0)
                    {
                        deasResult = await Repository.Facilities.CreateDea(model.ParentId, dea);
                    }
                    else
                    {
                        deasResult = await Repository.Facilities.UpdateDea(model.ParentId, dea);
                    }

                    if (!deasResult.Success)
                    {
                        returnResult.Message = deasResult.Message;
                    }
                    else
                    {
                        returnResult.Success = true;

                        returnResult.Message = "The DEA number has been added successfully";
                    }
                }
            }

            // On failure, the alert HTML is returned in Item for the caller to place in the modal.
            // On success, the message is passed to Success and Item is not set.
            if (!returnResult.Success)
            {
                returnResult.Item = Alerts.GetAlertHtml(returnResult.Message);
            }
            else
            {
                Success(returnResult.Message);
            }

           
            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

     
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WriteFacilities)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeleteDea(int parentId, int deaId)
        {
            ActionResult returnResult;
            var deas = await Repository.Facilities.DeleteDea(parentId, deaId);
            if (!deas.Success)
            {
                Error(deas.Message);
            }
            else
            {
                Information(deas.Message);
            }

            returnResult = RedirectToAction("Edit", new { id = parentId });


            return returnResult;
        }
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.DeleteFacilities)]
        public async Task<ActionResult> Delete(int deleteId, string search)
        {
            ActionResult returnResult;
            if (deleteId < 1)
            {
                Error("Invalid facility");
            } else
            {
                var getResult = await Repository.Facilities.ReadAsync(deleteId);
                if (!getResult.Success)
                {
                    Error(getResult.Message);
                } else
                {
                    // A facility with dependents is refused before pharmacies are checked, so only
                    // one reason is reported.
                    var anyDependents = await Repository.Facilities.AnyDependents(deleteId);
                    if (anyDependents)
                    {
                        Error("This facility cannot be deleted because there are dependents attached to this facility");
                    } else
                    {
                        var pharmanciesWithParent = await Repository.Pharmacies.AnyWithParent(deleteId);
                        if ( pharmanciesWithParent )
                        {
                            Error("This parent facility cannot be deleted because there are pharmacies attached to this facility");
                        } else
                        {
                            // A deleted-item record is built from the facility just read and
                            // stored first. If that store fails, the facility row is left in
                            // place.
                            var deletedItem = DeletedItemFactory.GetDeletedFacility(getResult.Item);
                            var deletedItemResult = await Repository.Deletes.Create(deletedItem);
                            if ( !deletedItemResult.Success )
                            {
                                Error(deletedItemResult.Message);
                            } else
                            {
                                // The facility itself is deleted only after its deleted-item
                                // record was saved.
                                var deleteResult = await Repository.Facilities.Delete(deleteId);
                                if (!deleteResult.Success)
                                {
                                    Error(deleteResult.Message);
                                } else
                                {
                                    Success("The facility has been deleted");
                                }
                            }
                        }

                    }
                }
            }

            // Every outcome, success or failure, returns to Index with the same search term so the
            // user's filter survives.
            returnResult = RedirectToAction("Index", new { search = search });


            return returnResult;
        }

        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public async Task<ActionResult> Details(int? id)
        {
            if (!id.HasValue || id < 0)
            {
                Error("Invalid Facility");
                return RedirectToAction("Index");
            }
            else
            {
                var result = await Repository.Facilities.ReadAsync(id.Value);
                if (!result.Success)
                {
                    Error("Invalid Facility");
                    return RedirectToAction("Index");
                }
                else
                {

                    var model = new FacilityDetailsViewModel(result.Item);
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.PageTitle = "Facility Details";


                    return View("Details", model);
                }
            }
        }


        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public async Task<ActionResult> Get(int id)
        {
            ItemResult<FacilityTabViewModel> returnResult = new ItemResult<FacilityTabViewModel>();

            var result = await Repository.Facilities.ReadAsync(id);
            returnResult.Success = result.Success;
            returnResult.Message = result.Message;
            if (result.Success)
            {
                returnResult.Item = new FacilityTabViewModel(result.Item);
            }

            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        [RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadFacilities)]
        public async  Task<ActionResult> GetByStation(string station)
        {
            ItemResult<FacilityTabViewModel> returnResult = new ItemResult<FacilityTabViewModel>();

            var result = await Repository.Facilities.ReadAsync(station);
            returnResult.Success = result.Success;
            returnResult.Message = result.Message;
            if (result.Success)
            {
                returnResult.Item = new FacilityTabViewModel(result.Item);
            }

            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        private async Task<OperationResult> IsDuplicate(Facility orig, Facility gnu)
        {
            var returnResult = new OperationResult();
            if (orig == null || orig.StationName != gnu.StationName)
            {
                returnResult = await Repository.Facilities.Exists(gnu);
            }

            return returnResult;

        }



        

        /// <summary>
        /// Fills the dropdowns shared by the create and edit forms. Each lookup is independent: a
        /// failed facility-type read still lets the DEA status list load, and breadcrumbs are set
        /// either way. Expects model.WorkingDea to exist already.
        /// </summary>
        private void PrepCreateEditModel(FacilityBaseViewModel model)
        {
            ListResult<FacilityType> facTypesResult = Repository.FacilityTypes.ReadAll();
            if (!facTypesResult.Success)
            {
                Error(facTypesResult.Message);
            }
            else
            {
                // Facility types are listed with Id as the option value and NamePlusDescription as
                // the shown text.
                model.FacilityTypes = new SelectList(facTypesResult.List, "Id", "NamePlusDescription");
            }

            ListResult<DeaVerificationStatus> deaVerifyStatiResult = Repository.DeaVerificationStatus.ReadAll();
            if (!deaVerifyStatiResult.Success)
            {
                Error(deaVerifyStatiResult.Message);
            }
            else
            {
                // DEA verification statuses use Value as the option value and LookupName as the
                // shown text.
                model.WorkingDea.DeaVerificationStati = new SelectList(deaVerifyStatiResult.List, "Value", "LookupName");
            }

            model.InitializeBreadcrumbs(BaseUrl);
        }

        /// <summary>
        /// Builds the body of a facility picker modal. parentsOnly chooses between the parent-only
        /// read and the general paged read, and multiSelect chooses the partial view and the
        /// pager's action.
        /// </summary>
        private ActionResult Search(string search, int page = 1, int pageSize = 8, bool parentsOnly = false, bool multiSelect = false)
        {
            ActionResult returnResult;
            FacilitySelectViewModel model = new FacilitySelectViewModel()
            {
                Search = search
            };

            PagedListResult<Facility> stationResult;
            if (parentsOnly)
            {
                model.SearchPlaceholder = "Enter Station Number or City to Search";
                stationResult = Repository.Facilities.ReadParents(search, page, pageSize);
            }
            else
            {
                model.SearchPlaceholder = "Enter Station Number or City to Search";
                stationResult = Repository.Facilities.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            }
            // List is checked for null as well, so a success that returns no list leaves the
            // picker empty.
            if (stationResult.Success && stationResult.List != null)
            {
                model.AddParents(stationResult.List);
            }

            // Paging is set even when the read failed, using whatever TotalResults holds.
            model.Paging.SetPagingData(pageSize, page, stationResult.TotalResults);
            model.Paging.Controller = "Facilities";
            // The pager's Action names the public endpoint that matches the flags, so page links
            // return through the same entry point. For example, parentsOnly with multiSelect gives
            // SearchParentsMulti and the AjaxMultiSelectModalBody partial.
            if (multiSelect)
            {
                model.Paging.Action = (parentsOnly ? "SearchParentsMulti" : "Search");
                returnResult = PartialView("AjaxMultiSelectModalBody", model);
            }
            else
            {
                model.Paging.Action = (parentsOnly ? "SearchParents" : "Search");
                returnResult = PartialView("AjaxSelectModalBody", model);
            }

            return returnResult;
        }




    }
}
