/*
 * Runs the contact pages: a filtered, paged list; add, edit and details forms; deletion; and
 * sub-actions that link a contact to facilities and pharmacies or save its email addresses and
 * phone numbers. Each action goes through the shared repository and reports its outcome with
 * Error, Success or Information messages before redirecting or rendering. Add and Edit share the
 * "AddEdit" view. PrepViewModel must run before that view renders so the contact-type list and
 * breadcrumbs are filled in. Sub-actions redirect back to the contact's Edit page. Add has a
 * special path for pharmacy representatives: when a pharmacy id is posted, the pharmacy's existing
 * links returned by ReadPharmacy are removed before the new contact is attached.
 */
namespace CaldeRa.Talmevik.Registry.Controllers
{
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using CaldeRa.Talmevik.Data.Common.Contacts;
    using CaldeRa.Talmevik.Data.Common.EmailAddresses;
    using CaldeRa.Talmevik.Data.Common.Facilities;
    using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
    using CaldeRa.Talmevik.Data.Common.Pharmacies;
    using CaldeRa.Talmevik.Data.Common.Repository;
    using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
    using CaldeRa.Talmevik.Data.Common.Results;
    using CaldeRa.Talmevik.Registry.Controllers.Common;
    using CaldeRa.Talmevik.Registry.Filters;
    using CaldeRa.Talmevik.Registry.Models.Contacts;
    using CaldeRa.Talmevik.Data.Common.DeletedItems;

    /// <summary>
    /// Controller for the contacts pages
    /// </summary>
    public class ContactsController : RegistryController
    {
        /// <summary>
        /// Used by Edit and Details for both a bad id and a failed read, so the two cases look the
        /// same to the user.
        /// </summary>
        private const string InvalidContactIdMessage = "Invalid Contact ID";
        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsController" /> class.
        /// </summary>
        public ContactsController()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsController" /> class.
        /// </summary>
        /// <param name="repo">The reference to the repository object.</param>
        public ContactsController(IRepository repo)
            : base(repo)
        {
        }

        /// <summary>
        /// Gets the contact list page
        /// </summary>
        /// <param name="page">the page to start with</param>
        /// <param name="pageSize">the number of records per page</param>
        /// <param name="searchLast">The search term for last name</param>
        /// <param name="searchStation">The search term for the station number</param>
        /// <param name="searchContactType">The search term for the contactType ID</param>
        /// <returns>An action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadContacts)]
        public async Task<ActionResult> Index(int page = 1, int pageSize = 10, string searchLast = "", string searchStation = "", string searchContactType = "")
        {
            // The search terms are copied onto the model before the read, so the filter boxes keep
            // their values even when the read fails.
            ContactListViewModel model = new ContactListViewModel();
            model.InitializeBreadcrumbs(this.BaseUrl);
            model.SearchLast = searchLast;
            model.SearchStation = searchStation;
            model.SearchContactType = searchContactType;
            // The filters are passed to the repository as given, and the sort direction is always
            // ascending. With the defaults, page 1 holds up to 10 records.
            var results = await this.Repository.Contacts.ReadPage(page, pageSize, searchLast, searchStation, searchContactType, ListSortDirection.Ascending);
            // When the read fails, the list stays empty, no paging data is set and no error
            // message is shown.
            if (results.Success)
            {
                model.AddContacts(results.List);
                // Paging is computed from the requested page size, the current page and the total
                // match count from the repository. For example, 25 matches with a pageSize of 10
                // fill pages of 10, 10 and 5.
                model.Paging.SetPagingData(pageSize, page, results.TotalResults);
                model.Paging.BaseUrl = this.BaseUrl + "Contacts/Index";
                // Each non-blank filter is appended as a query pair so the paging links keep the
                // active filter. For example, searchLast "Smith" adds "&searchLast=Smith". Blank
                // or whitespace-only terms are left out.
                if (!string.IsNullOrWhiteSpace(searchLast))
                {
                    model.Paging.AdditionalParameters += "&searchLast=" + searchLast;
                }

                if (!string.IsNullOrWhiteSpace(searchStation))
                {
                    model.Paging.AdditionalParameters += "&searchStation=" + searchStation;
                }

                if (!string.IsNullOrWhiteSpace(searchContactType))
                {
                    model.Paging.AdditionalParameters += "&searchContactType=" + searchContactType;
                }
            }

            model.PageTitle = "Contacts";

            return View(model);
        }

        /// <summary>
        /// Gets the add contact page
        /// </summary>
        /// <param name="REMSAuthorizedRepPharmacyId">The pharmacy ID (optional)</param>
        /// <returns>an action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> Add(int? REMSAuthorizedRepPharmacyId = null)
        {
            ContactAddViewModel model = new ContactAddViewModel();
            // PrepViewModel fills the contact-type list and breadcrumbs, which the AddEdit view
            // needs for a new contact.
            this.PrepViewModel(model);
            // The optional pharmacy id is carried on the model into the POST. There it switches
            // Add into the path that attaches the new contact to that pharmacy.
            if (REMSAuthorizedRepPharmacyId.HasValue)
            {
                model.REMSAuthorizedRepPharmacyId = REMSAuthorizedRepPharmacyId.Value;
            }
            model.PageTitle = "Add Contact";
            return View("AddEdit", model);
        }

        /// <summary>
        /// Handles the POST for the add page
        /// </summary>
        /// <param name="model">The model</param>
        /// <returns>An action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> Add(ContactBaseViewModel model)
        {
            ActionResult returnResult = null;
            if(model == null)
            {
                this.Error("Invalid Contact");
            }
            else
            {
                // The contact is created first. The pharmacy steps below need the id the
                // repository assigns, taken from createResult.Item.
                Contact contact = model.ToContact();
                var createResult = await Repository.Contacts.Create(contact);
                if (createResult.Success)
                {
                    if (model.REMSAuthorizedRepPharmacyId.HasValue)
                    {
                        // Remove the current REMS Authorized Representative
                        var existingResults = await this.Repository.Contacts.ReadPharmacy(model.REMSAuthorizedRepPharmacyId.Value, false, true);
                        // Before the new representative is linked, every contact returned by
                        // ReadPharmacy for this pharmacy is unlinked. The result of each unlink is
                        // not checked, and the loop does nothing if the list is empty.
                        if (existingResults != null)
                        {
                            if (existingResults.List.Count > 0)
                            {
                                foreach (var item in existingResults.List)
                                {
                                    await this.Repository.Contacts.DisassociateREMSAuthorizedRepresentative(item.Id, model.REMSAuthorizedRepPharmacyId.Value);
                                }
                            }
                        }

                        // For pharmacies, adding a contact precess is different and we need to add the contact directly to the pharmacy as the REMSAuthorizedRepresentative
                        var addResult = await Repository.Contacts.AssociatePharmacy(createResult.Item.Id, model.REMSAuthorizedRepPharmacyId.Value, true);
                        // If the link fails, the contact has already been created and stays. The
                        // error is shown, and the redirect below still happens.
                        if (addResult.Success)
                        {
                            this.Success(string.Format("The REMS Authorized Representative '{0}', has been created successfully", contact.ContactName.ToString()));
                        }
                        else
                        {
                            this.Error(addResult.Message);
                        }

                        // ContinueEditing goes to the new contact's Edit page. Otherwise the user
                        // returns to the pharmacy's Edit page in the Pharmacies controller, not to
                        // the contact list.
                        if (model.ContinueEditing)
                        {
                            this.PrepViewModel(model);
                            returnResult = this.RedirectToAction("Edit", new { id = createResult.Item.Id });
                        }
                        else
                        {
                            returnResult = RedirectToAction("Edit", "Pharmacies", new { id = model.REMSAuthorizedRepPharmacyId.Value });
                        }
                    }
                    else
                    {
                        // Without a pharmacy id, this is the ordinary create path: a success
                        // message, then either the new contact's Edit page or the list.
                        this.Success(string.Format("The contact '{0}' has been created successfully", contact.ContactName.ToString()));

                        // continue editing
                        if (model.ContinueEditing)
                        {
                            this.PrepViewModel(model);
                            returnResult = this.RedirectToAction("Edit", new { id = createResult.Item.Id });
                        }
                        else
                        {
                            returnResult = this.RedirectToAction("Index");
                        }
                    }
                }
                else
                {
                    // A failed create leaves returnResult null, so the form is shown again below
                    // with the posted values and the repository's message.
                    this.Error(createResult.Message);
                }
            }

            if (returnResult == null)
            {
                if(model == null)
                {
                    // A null post is replaced by an empty add model. The parameter is declared as
                    // the base view model, so either the add or edit form model can flow through
                    // here.
                    model = new ContactAddViewModel();
                }

                this.PrepViewModel(model);
                model.PageTitle = "Add Contact";
                returnResult = this.View("AddEdit", model);
            }

            return returnResult;
        }

        /// <summary>
        /// Adds a facility to the contact
        /// </summary>
        /// <param name="contactId">the contact ID</param>
        /// <param name="facilityId">The facility ID to add</param>
        /// <returns>a redirect action result</returns>
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> AddFacility(int contactId, int facilityId)
        {
            ActionResult returnResult = null;
            // A contact id below 1 returns to the list, because there is no contact page to return
            // to. Note that Edit accepts 0 while this check does not.
            if (contactId < 1)
            {
                this.Error("Invalid contact Id");
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                // A bad facility id still returns to the contact's Edit page, with only an error
                // message and no repository call.
                if(facilityId < 1)
                {
                    this.Error("Invalid facility Id");
                }
                else
                {
                    // The success or failure text comes from the repository's own message, not
                    // from fixed text here.
                    var addResult = await Repository.Contacts.AssociateFacility(contactId, facilityId);
                    if (addResult.Success)
                    {
                        this.Success(addResult.Message);
                    }
                    else
                    {
                        this.Error(addResult.Message);
                    }
                }

                returnResult = this.RedirectToAction("Edit", new { id = contactId });
            }

            return returnResult;
        }

        /// <summary>
        /// Removes a facility from the contact
        /// </summary>
        /// <param name="id">the ID of the contact</param>
        /// <param name="deleteContactFacId">the ID of the facility</param>
        /// <returns>a redirect action result</returns>
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> RemoveFacility(int id, int deleteContactFacId)
        {
            ActionResult returnResult = null;
            // Unlike AddFacility, an invalid contact id does not go to Index. Every path ends at
            // the Edit redirect, so an id of 0 leads to Edit with id 0.
            if (id < 1)
            {
                this.Error("Invalid contact Id");
            }
            else if(deleteContactFacId < 1)
            {
                this.Error("Invalid facility Id");
            }
            else
            {
                var removeResult = await Repository.Contacts.DisassociateFacility(id, deleteContactFacId);
                if (removeResult.Success)
                {
                    // Removals report through Information rather than Success, which is consistent
                    // across the facility, pharmacy, email and phone removals.
                    this.Information(removeResult.Message);
                }
                else
                {
                    this.Error(removeResult.Message);
                }
            }

            returnResult = this.RedirectToAction("Edit", new { id = id });

            return returnResult;
        }

        /// <summary>
        /// Adds a pharmacy to the contact
        /// </summary>
        /// <param name="contactId">the contact ID</param>
        /// <param name="pharmacyId">the pharmacy ID to add</param>
        /// <returns>a redirect action result</returns>
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> AddPharmacy(int contactId, int pharmacyId)
        {
            ActionResult returnResult = null;
            if (contactId < 1)
            {
                this.Error("Invalid contact Id");
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                // Same shape as AddFacility: a bad pharmacy id skips the repository but still
                // returns to the contact's Edit page.
                if (pharmacyId < 1)
                {
                    this.Error("Invalid pharmacy Id");
                }
                else
                {
                    var addResult = await Repository.Contacts.AssociatePharmacy(contactId, pharmacyId, false);
                    if (addResult.Success)
                    {
                        this.Success(addResult.Message);
                    }
                    else
                    {
                        this.Error(addResult.Message);
                    }
                }

                returnResult = this.RedirectToAction("Edit", new { id = contactId });
            }

            return returnResult;
        }

        /// <summary>
        /// Removes a pharmacy from the contact
        /// </summary>
        /// <param name="id">the ID of the contact</param>
        /// <param name="deleteContactPharmId">the ID of the pharmacy</param>
        /// <returns>a redirect action result</returns>
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> RemovePharmacy(int id, int deleteContactPharmId)
        {
            ActionResult returnResult = null;
            // Same rules as RemoveFacility: both ids must be at least 1 for the repository to be
            // called, and the user always lands on Edit.
            if (id < 1)
            {
                this.Error("Invalid contact Id");
            }
            else if (deleteContactPharmId < 1)
            {
                this.Error("Invalid pharmacy Id");
            }
            else
            {
                var removeResult = await Repository.Contacts.DisassociatePharmacy(id, deleteContactPharmId);
                if (removeResult.Success)
                {
                    this.Information(removeResult.Message);
                }
                else
                {
                    this.Error(removeResult.Message);
                }
            }

            returnResult = this.RedirectToAction("Edit", new { id = id });

            return returnResult;
        }

        /// <summary>
        /// Gets the edit page for the given contact
        /// </summary>
        /// <param name="id">The contact ID</param>
        /// <returns>An action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult = null;

            // Only null or negative ids are rejected. An id of 0 is sent to the repository, and a
            // failed read also sends the user to the list.
            if (!id.HasValue || id < 0)
            {
                this.Error(InvalidContactIdMessage);
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                var result = await Repository.Contacts.ReadAsync(id.Value);
                if (!result.Success)
                {
                    this.Error(InvalidContactIdMessage);
                    returnResult = this.RedirectToAction("Index");
                }
                else
                {
                    // The edit model is built from the stored contact and then given the lookup
                    // list and breadcrumbs before the shared view renders.
                    ContactEditViewModel model = new ContactEditViewModel(result.Item);
                    this.PrepViewModel(model);
                    model.PageTitle = "Edit Contact";
                    returnResult = this.View("AddEdit", model);
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Handles the POST to the edit page
        /// </summary>
        /// <param name="model">The model from the view</param>
        /// <returns>An action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> Edit(ContactBaseViewModel model)
        {
            ActionResult returnResult = null;
            if (model == null)
            {
                this.Error("Invalid Contact data");
            }
            else
            {
                Contact currentContact = model.ToContact();
                // The posted form is converted to a domain contact, and the whole record is sent
                // to the repository update.
                var updateResult = await Repository.Contacts.Update(currentContact);
                if (!updateResult.Success)
                {
                    // Only the first extra message is shown here and the main message is dropped,
                    // unlike the settings controller, which shows both.
                    if (updateResult.AdditionalMessages.Count > 0)
                    {
                        this.Error(updateResult.AdditionalMessages[0]);
                    }
                    else
                    {
                      this.Error(updateResult.Message);
                    }
                }
                else
                {
                    this.Success("The contact has been updated successfully");
                    if (model.ContinueEditing)
                    {
                        // The redirect id comes from the item returned by the update, not from the
                        // posted model.
                        returnResult = this.RedirectToAction("Edit", new { id = updateResult.Item.Id });
                    }
                    else
                    {
                        returnResult = this.RedirectToAction("Index");
                    }
                }
            }

            // Reached on a null post or a failed update. The form is re-rendered with the posted
            // data, and a new empty edit model is used when nothing was posted.
            if (returnResult == null)
            {
                if(model == null)
                {
                    model = new ContactEditViewModel();
                }

                this.PrepViewModel(model);
                model.InitializeBreadcrumbs(this.BaseUrl);
                model.PageTitle = "Edit Contact";
                returnResult = this.View("AddEdit", model);
            }

            return returnResult;
        }

        /// <summary>
        /// Attempts to delete a contact
        /// </summary>
        /// <param name="deleteId">The ID of the contact to delete</param>
        /// <param name="search">the search item that resulted in the this deletion (optional)</param>
        /// <returns>A redirect result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.DeleteContacts)]
        public async Task<ActionResult> Delete(int deleteId, string search)
        {
            ActionResult returnResult = null;
            // Ids below 1 are rejected without any repository call, but the method still falls
            // through to the redirect at the end.
            if(deleteId < 1)
            {
                this.Error("Invalid Contact");
            }
            else
            {
                // get the contact
                var contactResult = await Repository.Contacts.ReadAsync(deleteId);
                if (!contactResult.Success)
                {
                    // if there is no contact, error
                    this.Error(contactResult.Message);
                }
                else
                {
                    // create the deleted item
                    DeletedItem item = DeletedItemFactory.GetDeletedContact(contactResult.Item);

                    // save the deleted item
                    var deleteResult = await this.Repository.Deletes.Create(item);
                    if (!deleteResult.Success)
                    {
                        // if the item was not save, error
                        this.Error(deleteResult.Message);
                    }
                    else
                    {
                        // delete the contact
                        var actualDeleteResult = await Repository.Contacts.Delete(deleteId);
                        // If this delete fails, the deleted-item record saved above is not removed
                        // by this method.
                        if (!actualDeleteResult.Success)
                        {
                            // contact was not deleted, error
                            this.Error(actualDeleteResult.Message);
                        }
                        else
                        {
                            // success
                            this.Success("The contact has been deleted");
                        }
                    }
                }
            }

            // Every outcome, including an invalid id, ends with a redirect to the list carrying
            // the search value.
            returnResult = this.RedirectToAction("Index", new { search = search});
            return returnResult;
        }

        /// <summary>
        /// Gets the details page for the given contact
        /// </summary>
        /// <param name="id">The contact ID</param>
        /// <returns>An action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadContacts)]
        public async Task<ActionResult> Details(int? id)
        {
            ActionResult returnResult = null;

            // Follows the same id and read rules as Edit, but renders the read-only "Details"
            // view.
            if (!id.HasValue || id < 0)
            {
                this.Error(InvalidContactIdMessage);
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                var result = await Repository.Contacts.ReadAsync(id.Value);
                if (!result.Success)
                {
                    this.Error(InvalidContactIdMessage);
                    returnResult = this.RedirectToAction("Index");
                }
                else
                {
                    ContactDetailsViewModel model = new ContactDetailsViewModel(result.Item);
                    this.PrepViewModel(model);
                    model.PageTitle = "Contact Details";
                    returnResult = this.View("Details", model);
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Saves an email address record
        /// </summary>
        /// <param name="model">The model from the edit page</param>
        /// <returns>an action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> SaveEmailAddress(ContactEditViewModel model)
        {
            ActionResult returnResult = null;
            // A missing model or a missing email section sends the user to the list, since no
            // contact id can be relied on.
            if (model == null || model.WorkingEmailAddress == null)
            {
                this.Error("Invalid Email Address");
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                var email = model.WorkingEmailAddress.ToEmailAddress();
                OperationResult result;
                // An email Id of 0 marks a new address and is created. Any other value updates the
                // existing one. For example, Id 0 calls CreateEmailAddress and Id 7 calls
                // UpdateEmailAddress.
                if (model.WorkingEmailAddress.Id == 0)
                {
                    result = await this.Repository.Contacts.CreateEmailAddress(model.Id, email);
                }
                else
                {
                    result = await this.Repository.Contacts.UpdateEmailAddress(model.Id, email);
                }

                if (!result.Success)
                {
                    this.Error(result.Message);
                }
                else
                {
                    this.Success(result.Message);
                }

                // model.Id is the contact's id, so both outcomes return to that contact's Edit
                // page.
                returnResult = this.RedirectToAction("Edit", new { id = model.Id });
            }

            return returnResult;
        }

        /// <summary>
        /// Attempts to delete an email address
        /// </summary>
        /// <param name="contactId">the ID of the contact</param>
        /// <param name="emailId">the ID of the email address</param>
        /// <returns>a redirect action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> DeleteEmailAddress(int contactId, int emailId)
        {
            ActionResult returnResult = null;
            // No id checks are made here. Whether the pair of ids is valid is left to the
            // repository, and its message is shown either way.
            var result = await this.Repository.Contacts.DeleteEmailAddress(contactId, emailId);
            if (!result.Success)
            {
                this.Error(result.Message);
            }
            else
            {
                this.Information(result.Message);
            }

            returnResult = this.RedirectToAction("Edit", new { id = contactId });
            return returnResult;
        }

        /// <summary>
        /// Saves a phone number record
        /// </summary>
        /// <param name="model">The model from the edit page</param>
        /// <returns>an action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> SavePhoneNumber(ContactEditViewModel model)
        {
            ActionResult returnResult = null;
            // The phone form uses NewPhoneNumber. A missing model or section sends the user to the
            // list.
            if (model == null || model.NewPhoneNumber == null)
            {
                this.Error("Invalid Phone Number");
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                var phoneNumber = model.NewPhoneNumber.ToPhoneNumber();
                OperationResult result;
                // The same rule as email: Id 0 creates a number and any other Id updates the
                // matching one for this contact.
                if (model.NewPhoneNumber.Id == 0)
                {
                    result = await this.Repository.Contacts.CreatePhoneNumber(model.Id, phoneNumber);
                }
                else
                {
                    result = await this.Repository.Contacts.UpdatePhoneNumber(model.Id, phoneNumber);
                }

                if (!result.Success)
                {
                    this.Error(result.Message);
                }
                else
                {
                    this.Success(result.Message);
                }

                returnResult = this.RedirectToAction("Edit", new { id = model.Id });
            }

            return returnResult;
        }

        /// <summary>
        /// Attempts to delete a phone number
        /// </summary>
        /// <param name="contactId">the ID of the contact</param>
        /// <param name="phoneId">the ID of the phone number</param>
        /// <returns>a redirect action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteContacts)]
        public async Task<ActionResult> DeletePhoneNumber(int contactId, int phoneId)
        {
            ActionResult returnResult = null;
            // Like DeleteEmailAddress, there is no local validation. The repository result decides
            // whether an error or information message appears before returning to Edit.
            var result = await this.Repository.Contacts.DeletePhoneNumber(contactId, phoneId);
            if (!result.Success)
            {
                this.Error(result.Message);
            }
            else
            {
                this.Information(result.Message);
            }

            returnResult = this.RedirectToAction("Edit", new { id = contactId });

            return returnResult;
        }


        /// <summary>
        /// Fills the contact-type choices from the lookup helper and sets the breadcrumbs. Every
        /// render of the AddEdit and Details views calls it first, because posted models do not
        /// carry the list.
        /// </summary>
        private void PrepViewModel(ContactBaseViewModel model)
        {
            model.ContactTypes = this.GetLookupSelectList<ContactType>();
            model.InitializeBreadcrumbs(this.BaseUrl);
        }
    }
}
