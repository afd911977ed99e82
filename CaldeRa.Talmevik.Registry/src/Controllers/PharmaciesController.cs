using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Pharmacies;
using RegistryPermissions = CaldeRa.Talmevik.Data.Common.RegistryPermissions.RegistryPermissionValue;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class PharmaciesController : RegistryController
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PharmaciesController()
        {
        }

        /// <summary>
        /// Constructor which allows for the injection of an IRepository.
        /// </summary>
        /// <param name="repo">The repository</param>
        public PharmaciesController(IRepository repo) : base(repo)
        {
        }

        #endregion

        #region Class Constants

        private const string InvalidPharmacyIdMessage = "Invalid Pharmacy ID";

        #endregion

        #region Action Methods

        /// <summary>
        /// Generates and, optionally, executes a report to create a list of pharmacies.
        /// </summary>
        /// <param name="page">The requested page, which defaults to the first page.</param>
        /// <param name="pageSize">The amount of items per page, which defaults to 10.</param>
        /// <param name="search">A string with which to filter the search results, defaults to no filter.</param>
        /// <returns>An HTML view of the resulting actions generated.</returns>
        [RequiresPermission(RegistryPermissions.ReadPharmacies)]
        public ActionResult Index(int page = 1, int pageSize = 10, string search = "")
        {
            PharmacyListViewModel viewModel = new PharmacyListViewModel();
            viewModel.InitializeBreadcrumbs(BaseUrl);
            viewModel.Search = search;

            // A failed read is not reported to the user; the view is shown with no pharmacies and
            // no paging data.
            var pageResults = Repository.Pharmacies.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            if (pageResults.Success)
            {
                viewModel.AddPharmacies(pageResults.List);
                // Paging data is set only on success, so a failed read leaves the paging at the
                // view model's defaults.
                viewModel.Paging.SetPagingData(pageSize, page, pageResults.TotalResults);

                viewModel.Paging.BaseUrl = BaseUrl + "Pharmacies/Index";

                if (!string.IsNullOrWhiteSpace(search))
                {
                    // The search text is appended to the paging links without URL encoding, so
                    // each page link carries the current filter.
                    viewModel.Paging.AdditionalParameters = "&search=" + search;
                }
            }

            viewModel.PageTitle = "Pharmacies";
            return View(viewModel);
        }


        /// <summary>
        /// Generates an action so that an HTML view can be created to allow a user to add a new pharmacy.
        /// </summary>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        public ActionResult Create()
        {
            // New pharmacies start out active in the form.
            PharmacyCreateViewModel model = new PharmacyCreateViewModel
            {
                Active = true
            };
            PrepCreateEditModel(model);
            model.PageTitle = "Add Pharmacy";
            return View("AddEdit", model);
        }


        /// <summary>
        /// Receives the model information from the AddPharmacy view. It then verifies the values of the model and if
        /// the values are verified, it then attempts to update the database with the new pharmacy entry. After
        /// determining success or failure, a view is generated, which will either be the AddPharmacy view with a
        /// message about the failure or a redirect to the now updated pharmacy's detail view.
        /// </summary>
        /// <param name="model">The value type is PharmacyCreateViewModel, which is the model from the AddPharmacy view.
        /// </param>
        /// <returns>An HTML view of the resulting actions generated.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        public async Task<ActionResult> Create(PharmacyCreateViewModel model)
        {
            ActionResult returnResult = null;
            if (model == null)
            {
                Error("Invalid Pharmacy");
            }
            else
            {
                Pharmacy pharm = model.ToPharmacy();
                ItemResult<Pharmacy> createResult = await Repository.Pharmacies.Create(pharm);
                if (createResult.Success)
                {
                    Success($"The pharmacy '{pharm.DbaName}' has been created successfully");
                    // ContinueEditing sends the user to the Edit page of the new record, using the
                    // ID the repository assigned, so that DEA and phone numbers, which need a
                    // saved pharmacy, can be added next.
                    if (model.ContinueEditing)
                    {
                        returnResult = RedirectToAction("Edit", new { id = createResult.Item.Id });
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

            // A null result here means the pharmacy was not created, either because the model was
            // null or the repository reported a failure; the form is shown again with the error
            // message set above.
            if (returnResult == null)
            {
                // A null model is replaced by an empty one so the view still has something to
                // render after the error.
                if (model == null)
                {
                    model = new PharmacyCreateViewModel();
                }
                // The verification-status list and breadcrumbs are not part of the posted form, so
                // they are rebuilt before the view is shown again.
                PrepCreateEditModel(model);
                model.PageTitle = "Add Pharmacy";
                returnResult = View("AddEdit", model);
            }

            return returnResult;
        }


        /// <summary>
        /// Generates an action so that an HTML view can be created to allow a user to edit an existing pharmacy.
        /// </summary>
        /// <param name="id">The identity value of the pharmacy being updated.</param>
        /// <returns>An HTML view of the resulting actions generated.</returns>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult;

            if (!id.HasValue || id < 0)
            {
                Error(InvalidPharmacyIdMessage);
                returnResult = RedirectToAction("Index");
            }
            else
            {
                // A failed read, for example for an ID that does not exist, sends the user back to
                // the list with the repository's message and never shows an empty form.
                ItemResult<Pharmacy> readResult = await Repository.Pharmacies.ReadAsync(id.Value);
                if (!readResult.Success)
                {
                    Error(readResult.Message);
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    PharmacyEditViewModel model = new PharmacyEditViewModel(readResult.Item);

                    // Failing to load contacts is not fatal: the error is shown and the edit form
                    // still opens, only without contacts.
                    var pharmContactsResult = await Repository.Contacts.ReadPharmacy(id.Value, false, null);
                    if (!pharmContactsResult.Success)
                    {
                        Error(pharmContactsResult.Message);
                    }
                    else
                    {
                        model.AddContacts(pharmContactsResult.List);
                    }

                    PrepCreateEditModel(model);
                    model.PageTitle = "Edit Pharmacy";
                    returnResult = View("AddEdit", model);
                }
            }

            return returnResult;
        }


        /// <summary>
        /// Receives the model information from the UpdatePharmacy view. It then verifies the values of the model and if
        /// the values are verified, it then attempts to update the database with the new pharmacy entry. After
        /// determining success or failure, a view is generated, which will either be the EditPharmacy view with a
        /// message about the failure or a redirect to the now updated pharmacy's detail view.
        /// </summary>
        /// <param name="model">The value type is PharmacyEditViewModel, which is the model from the EditPharmacy view.
        /// </param>
        /// <returns>An HTML view of the resulting actions generated.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        public async Task<ActionResult> Edit(PharmacyEditViewModel model)
        {
            ActionResult returnResult = null;
            if (model == null)
            {
                Error("Invalid Pharmacy data");
            }
            else
            {
                Pharmacy pharm = model.ToPharmacy();
                ItemResult<Pharmacy> updateResult = await Repository.Pharmacies.Update(pharm);
                if (!updateResult.Success)
                {
                    // When the update returns extra messages, only the first is shown, in place of
                    // the general message.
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
                    Success("The pharmacy has been updated successfully");
                    if (model.ContinueEditing)
                    {
                        returnResult = RedirectToAction("Edit", new { id = updateResult.Item.Id });
                    }
                    else
                    {
                        returnResult = RedirectToAction("Index");
                    }
                }
            }

            // Reached when the model was null or the update failed; the form is shown again with
            // the user's posted values rather than values reread from the database.
            if (returnResult == null)
            {
                if (model == null)
                {
                    model = new PharmacyEditViewModel();
                }
                PrepCreateEditModel(model);
                model.PageTitle = "Edit Pharmacy";
                returnResult = View("AddEdit", model);
            }

            return returnResult;
        }


        /// <summary>
        /// An action method for the Delete. It updates the database soft delete flag and sends the created delete
        /// item to the database, which returns a successful operation if the pharmacy can be deleted (if there are no
        /// database constraints pointing to it) or returns a failure.
        /// </summary>
        /// <param name="deleteId">This is the ID of the pharmacy being deleted.</param>
        /// <param name="search">A string with which to filter the search results, defaults to no filter.</param>
        /// <returns>An HTML view of the resulting actions generated.</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissions.DeletePharmacies)]
        public async Task<ActionResult> Delete(int deleteId, string search)
        {
            // IDs below 1 are rejected without reading the database, while Edit and Details reject
            // only negative IDs and let zero reach the repository.
            if (deleteId < 1)
            {
                Error("Invalid Pharmacy");
            }
            else
            {
                ItemResult<Pharmacy> pharmResult = await Repository.Pharmacies.ReadAsync(deleteId);
                if (!pharmResult.Success)
                {
                    Error(pharmResult.Message);
                }
                else
                {
                    // The archive record is created before the pharmacy is deleted; if creating it
                    // fails, the pharmacy is left untouched, so a deletion never happens without
                    // its record.
                    DeletedItem delItem = DeletedItemFactory.GetDeletedPharmacy(pharmResult.Item);
                    OperationResult deletedItemResult = await Repository.Deletes.Create(delItem);
                    if (!deletedItemResult.Success)
                    {
                        Error(deletedItemResult.Message);
                    }
                    else
                    {
                        OperationResult deletePharmResult;
                        try
                        {
                            deletePharmResult = await Repository.Pharmacies.Delete(deleteId);
                        }
                        catch (DataException ex)
                        {
                            // Rows that still point to the pharmacy fail the delete with an exception.
                            deletePharmResult = new OperationResult { Message = ex.GetBaseException().Message };
                        }
                        if (!deletePharmResult.Success)
                        {
                            // The archive record is removed again, so no deleted-item entry stays for a
                            // pharmacy that is still present. A new repository does it, as this one's
                            // context still holds the failed delete.
                            await Clozapine.Data.TalmevikRepositoryFactory.GetRepository().Deletes.Delete(delItem.Id);
                            Error(deletePharmResult.Message);
                        }
                        else
                        {
                            Success("The pharmacy has been deleted");
                        }
                    }
                }
            }
            // Every outcome, including an invalid ID, returns to the list with the caller's search
            // filter kept, so the user lands back on the same filtered results.
            return RedirectToAction("Index", new { search = search });
        }

        /// <summary>
        /// Determines if the new item already exists in the database.
        /// </summary>
        /// <param name="orig">Retrieved from the database using some of the same properties. This is compared to gnu</param>
        /// <param name="gnu">Similar to orig, but is not stored on the database. Basically, the new record to check for duplicates.</param>
        /// <returns>returns an operation result with a true/false value for success determination based on duplication.</returns>
        private async Task<OperationResult> IsDuplicate(Pharmacy orig, Pharmacy gnu)
        {
            // A new, default OperationResult is returned as-is when the existing record has the
            // same DbaName, so a rename is the only case that triggers the existence check.
            OperationResult returnResult = new OperationResult();

            // gnu is read without a null check, so it must not be null.
            if (orig == null || orig.DbaName != gnu.DbaName)
            {
                returnResult = await Repository.Pharmacies.Exists(gnu);
            }

            return returnResult;
        }


        /// <summary>
        /// Generates and action so that an HTML view can be created to allow for a read-only, detailed view of a
        /// pharmacy.
        /// </summary>
        /// <param name="id">A nullable int whose key, if not null, is the ID value of the pharmacy being read.</param>
        [RequiresPermission(RegistryPermissions.ReadPharmacies)]
        public async Task<ActionResult> Details(int? id)
        {
            if (!id.HasValue || id < 0)
            {
                Error("Invalid Pharmacy");
                return RedirectToAction("Index");
            }

            ItemResult<Pharmacy> readResult = await Repository.Pharmacies.ReadAsync(id.Value);
            if (!readResult.Success)
            {
                // A failed read shows the same generic message as an invalid ID, not the
                // repository's message.
                Error("Invalid Pharmacy");
                return RedirectToAction("Index");
            }

            PharmacyDetailsViewModel model = new PharmacyDetailsViewModel(readResult.Item);

            // As in Edit, a contacts failure only adds an error and the details page still
            // renders.
            var pharmContactsResult = await Repository.Contacts.ReadPharmacy(id.Value, false, null);
            if (!pharmContactsResult.Success)
            {
                Error(pharmContactsResult.Message);
            }
            else
            {
                model.AddContacts(pharmContactsResult.List);
            }

            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Pharmacy Details";
            return View("Details", model);
        }


        /// <summary>
        /// A POST method that takes in a Dea Model and generates a Dea from it. If everything checks out without 
        /// errors, it then calls the repository which talks directly to the DB and returns results.
        /// </summary>
        /// <param name="model">The Dea object from the model.</param>
        /// <returns>If both checks out, returns a success message. Else, a failure message.</returns>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SaveDea(DeaModalViewModel model)
        {
            // The result is sent back as JSON to the modal; Item holds alert HTML only when the
            // save failed.
            ItemResult<string> returnResult = new ItemResult<string>();
            if (model == null)
            {
                returnResult.Message = "Invalid DEA";
            }
            else
            {
                // Facility-level DEA validation runs before anything is written, and a failure
                // returns its message without touching the repository.
                OperationResult facilityOpResult = model.ValidateFacilityDea();
                if (!facilityOpResult.Success)
                {
                    returnResult.Message = facilityOpResult.Message;
                }
                else
                {
                    Dea dea = model.ToDea();
                    OperationResult createUpdateResult;
                    // An Id of 0 marks a DEA that is not yet stored, so it is created; any other
                    // Id updates the existing one under the same pharmacy.
                    if (model.Id == 0)
                    {
                        createUpdateResult = await Repository.Pharmacies.CreateDea(model.ParentId, dea);
                    }
                    else
                    {
                        createUpdateResult = await Repository.Pharmacies.UpdateDea(model.ParentId, dea);
                    }

                    if (!createUpdateResult.Success)
                    {
                        returnResult.Message = createUpdateResult.Message;
                    }
                    else
                    {
                        returnResult.Success = true;
                        // This message is used for both create and update.
                        returnResult.Message = "The DEA number has been added successfully";
                    }
                }
            }

            if (!returnResult.Success)
            {
                // On failure the alert markup is returned for the modal to display, and no
                // TempData message is queued.
                returnResult.Item = Common.Alerts.GetAlertHtml(returnResult.Message);
            }
            else
            {
                // On success the message is queued for the next full page load, since the client
                // is expected to reload or redirect.
                Success(returnResult.Message);
            }

            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// A POST method that deletes the given DEA associated to the specified pharmacy.
        /// </summary>
        /// <param name="parentId">The ID of the pharmacy being updated.</param>
        /// <param name="deaId">The ID of the dea associated with the parent being deleted.</param>
        /// <returns>A message on success or failure of deleting the given DEA number.</returns>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeleteDea(int parentId, int deaId)
        {
            // parentId and deaId are passed through unchecked; the repository decides whether the
            // DEA belongs to that pharmacy.
            OperationResult operationResult = await Repository.Pharmacies.DeleteDea(parentId, deaId);
            if (!operationResult.Success)
            {
                Error(operationResult.Message);
            }
            else
            {
                Information(operationResult.Message);
            }
            return RedirectToAction("Edit", new { id = parentId });
        }


        /// <summary>
        /// A POST method that takes in a model of type PharmacyEditViewModel and creates a PhoneNumber variable
        /// from it, which it uses to insert or update the PhoneNumber database, depending upon if the 
        /// PhoneNumbers.Id property equals 0.
        /// </summary>
        /// <param name="model">Of type PharmacyEditViewModel, contains a property for the PhoneNumber, which is used
        /// to create a PhoneNumber object.</param>
        /// <returns>Reroutes to the Edit action method.</returns>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SavePhoneNumber(PharmacyEditViewModel model)
        {
            ActionResult returnResult;
            // A missing phone number sends the user to the list rather than the Edit page, because
            // the pharmacy ID may not be available.
            if (model == null || model.NewPhoneNumber == null)
            {
                Error("Invalid Phone Number");
                returnResult = RedirectToAction("Index");
            }
            else
            {
                PhoneNumber phone = model.NewPhoneNumber.ToPhoneNumber();
                OperationResult createUpdateResult;
                // As with DEA numbers, an Id of 0 creates a new phone number and any other value
                // updates the existing one.
                if (model.NewPhoneNumber.Id == 0)
                {
                    createUpdateResult = await Repository.Pharmacies.CreatePhoneNumber(model.Id, phone);
                }
                else
                {
                    createUpdateResult = await Repository.Pharmacies.UpdatePhoneNumber(model.Id, phone);
                }

                if (!createUpdateResult.Success)
                {
                    Error(createUpdateResult.Message);
                }
                else
                {
                    Success(createUpdateResult.Message);
                }
                // Both outcomes return to the owning pharmacy's Edit page, where the message is
                // shown.
                returnResult = RedirectToAction("Edit", new { id = model.Id });
            }
            return returnResult;
        }


        /// <summary>
        /// An action method for the Delete. It is called from the modal pop-up and will only execute if the 
        /// user clicks the delete button on the modal box. The return is a redirect to the Edit view.
        /// </summary>
        /// <param name="pharmacyId">This is the ID of the pharmacy that owns the phone number.</param>
        /// <param name="phoneId">This is the ID of the PhoneNumber being deleted.</param>
        /// <returns>A redirect to the pharmacy's Edit view.</returns>
        [RequiresPermission(RegistryPermissions.WritePharmacies)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeletePhoneNumber(int pharmacyId, int phoneId)
        {
            // Both IDs are forwarded unchecked; ownership of the phone number is left to the
            // repository.
            OperationResult operationResult = await Repository.Pharmacies.DeletePhoneNumber(pharmacyId, phoneId);
            if (!operationResult.Success)
            {
                Error(operationResult.Message);
            }
            else
            {
                Information(operationResult.Message);
            }
            return RedirectToAction("Edit", new { id = pharmacyId });
        }


        /// <summary>
        /// This interface method allows for parent selection primarily for Health Care Providers, but may
        /// be used elsewhere as well.
        /// </summary>
        /// <param name="search">Optional search criteria</param>
        /// <param name="page">The page to start at (generally one).</param>
        /// <param name="pageSize">The page size (generally will be 8).</param>
        [RequiresPermission(RegistryPermissions.ReadPharmacies)]
        [HttpGet]
        public ActionResult Search(string search, int page = 1, int pageSize = 8)
        {
            // The public action always passes parentsOnly as false; the flag only changes which
            // action the paging links call.
            return Search(search, page, pageSize, false);
        }

        /// <summary>
        /// Bulk of the search method above, abstracted because it may be used with different parameters.
        /// </summary>
        /// <param name="parentsOnly">True if only parents should be listed.</param>
        private ActionResult Search(string search, int page = 1, int pageSize = 8, bool parentsOnly = false)
        {
            PharmacySelectViewModel model = new PharmacySelectViewModel
            {
                Search = search,
                SearchPlaceholder = "Enter Station Number or City to Search"
            };

            // The parentsOnly flag does not filter the query; every page comes from the same
            // ReadPage call as the list.
            var searchResults = Repository.Pharmacies.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
            if (searchResults.Success && searchResults.List != null)
            {
                model.AddParents(searchResults.List);
            }
            // Paging is set even when the search fails, using whatever TotalResults the failed
            // result carries.
            model.Paging.SetPagingData(pageSize, page, searchResults.TotalResults);
            model.Paging.Action = parentsOnly ? "SearchParents" : "Search";
            model.Paging.Controller = "Pharmacies";

            return PartialView("AjaxSelectModalBody", model);
        }


        /// <summary>
        /// A method that is used to combine operations needed when viewing the Create or Edit Views.
        /// </summary>
        private void PrepCreateEditModel(PharmacyBaseViewModel model)
        {
            // A failure to load verification statuses leaves the dropdown unset but still lets the
            // form render, with the error queued.
            var deaVerificationResult = Repository.DeaVerificationStatus.ReadAll();
            if (!deaVerificationResult.Success)
            {
                Error(deaVerificationResult.Message);
            }
            else
            {
                model.WorkingDea.DeaVerificationStati = new SelectList(deaVerificationResult.List, "Value", "LookupName");
            }

            // Breadcrumbs are set here for Create and Edit, and separately in Index and Details,
            // because those pages do not use this method.
            model.InitializeBreadcrumbs(BaseUrl);
        }
        #endregion
    }
}
