/*
 * Serves the facility management pages. It shows a landing page of super administrator cards and a
 * partial view that removes, lists and adds a facility's managers in one request. It also has a
 * user edit page and paged lists of users and facility roles. Every action reads through the
 * Repository inherited from RegistryController and checks each result's Success before using Item
 * or List. Feedback reaches the user through TempData["Success"], TempData["Error"] or the base
 * Error helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.FacilityManagement;
using CaldeRa.Talmevik.Registry.Models.Permissions;
using CaldeRa.Talmevik.Registry.Models.Roles;
using CaldeRa.Talmevik.Registry.Models.Users;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System.ComponentModel;
using CaldeRa.Talmevik.Data.Common.Roles;
namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class FacilityManagementController : RegistryController
    {

        private const string PermissionRequiredMessage = "A role is required to have at least one permission";
        private const string RoleRequiredMessage = "A user is required to have at least one role";
        /// <summary>
        /// EditFacilityUser shows this text both when the id is missing or negative and when the
        /// repository cannot read the user, so the two cases look the same to the user.
        /// </summary>
        private const string InvalidUserIdMessage = "Invalid User ID";
        
        /// <summary>
        /// Leaves the repository to whatever the base RegistryController sets up without arguments;
        /// the other constructor lets a caller supply one.
        /// </summary>
        public FacilityManagementController()
            : base()
        { }

        /// <summary>
        /// Injection constructor
        /// </summary>
        /// <param name="repo">Repository to inject</param>
        public FacilityManagementController(IRepository repo)
            : base(repo)
        { }

        /// <summary>
        /// Builds the landing page. If the admin read fails, the page still renders with an empty
        /// administrator list.
        /// </summary>
        public async Task<ActionResult> Index()
        {
            FacilityManagementViewModel model = new FacilityManagementViewModel();

            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Facility Management";
            // Only the first page of eight, with no search text, is requested, so a ninth super
            // administrator gets no card here.
            var systemAdmins = await Repository.Users.ReadAjaxAdmin(page: 1, pageSize: 8, search: string.Empty, usersRoleType: "Super Administrator");
            List<RegistryUser> systemAdminsList = new List<RegistryUser>();

            systemAdminsList = systemAdmins.List;
            RegistryUser[] systemAdminsArray = systemAdminsList.ToArray();
            if (systemAdmins.Success)
            {
                for (int i = 0; i < systemAdminsArray.Length; i++)
                {
                    string phoneNumber;
                    // A user with no phone record gets placeholder text instead of a number.
                    if (systemAdminsArray[i].PhoneNumber != null)
                        phoneNumber = systemAdminsArray[i].PhoneNumber.Number;
                    else
                        phoneNumber = "Unknown Phone Number";

                    // The card name joins first and last name with one space, so "Ana" and "Lind"
                    // give "Ana Lind"; City and State are left empty for system admins.
                    model.SystemAdminsPersonnelList.Add(new PersonnelCardViewModel() { Title=PersonnelCardTitleValue.SystemAdmin , UserId = systemAdminsArray[i].Id, Name = systemAdminsArray[i].RegistryUserName.First + " " + systemAdminsArray[i].RegistryUserName.Last, Email = systemAdminsArray[i].EmailAddress, City="", State="" });
                }
            }

            return View(model);
        }

        /// <summary>
        /// Handles a removal, then the facility's manager list, then an addition, in that order,
        /// and returns all of it as one partial view. For example, facilityParentId 5, userId 0 and
        /// deleteId 12 removes user 12 from facility 5 and then lists facility 5's remaining
        /// managers.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        [Filters.RequiresPermission(RegistryPermissionValue.WriteUsers)]
        public async Task<ActionResult> LoadFacilitiesAdmin(int facilityParentId, int userId,int deleteId)
        {

            FacilityManagementViewModel model = new FacilityManagementViewModel();
            // A deleteId of zero or below means no removal is requested.
            if(deleteId > 0)//if remove, remove then continue loading list 
            {
                model.FacilityParentId = deleteId;
                if(deleteId < 1)
                {
                    Error("Invalid Facility Manager");
                }
                else
                {
                   
                    // Removal runs before the list is read, so a removed manager no longer appears
                    // in the returned cards.
                    OperationResult remove = await Repository.FacilityRegistryUsers.Removeadministrator(facilityParentId, deleteId);
                    if (!remove.Success)
                    {
                        TempData["Error"] = remove.Message;
                    }
                    else
                    {
                        TempData["Success"] = "The facility manager has been removed from this facility";
                    }
                }
            }
            // Overwrites the deleteId stored above, so the view always receives the id of the
            // facility being shown.
            model.FacilityParentId = facilityParentId;
            var facility = await Repository.Facilities.ReadAsync(model.FacilityParentId);
            // This read is synchronous, unlike the facility read before it.
            var FacilitiyAdminsList = Repository.FacilityRegistryUsers.ReadAllUsers(facilityID: facilityParentId);
            FacilityRegistryUser[] FacilityAdminsArry = FacilitiyAdminsList.List.ToArray();
            // If the facility cannot be read, neither the facility card nor any manager card is
            // added, but the addition below still runs.
            if (facility.Success)
            {
                // The first card in FacilityAdminsPersonnelList describes the facility itself,
                // using its station name and address.
                model.FacilityAdminsPersonnelList.Add(new PersonnelCardViewModel()
                {
                    Title = PersonnelCardTitleValue.Facility,
                    Name = facility.Item.StationName,
                    City = facility.Item.Address.City,
                    State = facility.Item.Address.State
                });
                for (int i = 0; i < FacilityAdminsArry.Length; i++)
                {
                    string phoneNumber;
                    if (FacilityAdminsArry[i].RegistryUser.PhoneNumber != null)
                        phoneNumber = FacilityAdminsArry[i].RegistryUser.PhoneNumber.Number;
                    else
                        phoneNumber = "Unknown Phone Number";

                    // Each manager card takes City and State from the linked facility's address,
                    // not from the user.
                    model.FacilityManagersPersonnelList.Add(new PersonnelCardViewModel()
                    {
                        Title = PersonnelCardTitleValue.FacilityAdmin,
                        UserId = FacilityAdminsArry[i].RegistryUser.Id,
                        Name = FacilityAdminsArry[i].RegistryUser.RegistryUserName.First + " " + FacilityAdminsArry[i].RegistryUser.RegistryUserName.Last,
                        Email = FacilityAdminsArry[i].RegistryUser.EmailAddress,
                        City = FacilityAdminsArry[i].Facility.Address.City,
                        State = FacilityAdminsArry[i].Facility.Address.State
                    });
                }
            }
            // The addition happens after the list was read, so the new manager is appended once at
            // the end rather than also appearing in the list above.
            if (userId > 0)
            {
                var facilityManager = await Repository.FacilityRegistryUsers.Createadmin(facilityParentId: facilityParentId, userId: userId);
                if (facilityManager.Success)
                {
                    model.FacilityManagersPersonnelList.Add(new PersonnelCardViewModel()
                    {
                        Title = PersonnelCardTitleValue.FacilityAdmin,
                        UserId = facilityManager.Item.RegistryUser.Id,
                        Name = facilityManager.Item.RegistryUser.UserName,
                        City = facilityManager.Item.Facility.Address.City,
                        Email = facilityManager.Item.RegistryUser.EmailAddress,
                        PhoneNumber = "232-232-232",
                        State = facilityManager.Item.Facility.Address.State
                    });
                    // Replaces the repository's message with one that names the user and the
                    // station.
                    facilityManager.Message = "The user " + facilityManager.Item.RegistryUser.UserName + " has successfully been added as a Facility Manager for " + facilityManager.Item.Facility.StationName;
                    TempData["Success"] = facilityManager.Message;
                }
                else
                {
                    TempData["Error"] = facilityManager.Message;
                }
            }


            // Names the partial view explicitly, so the markup is returned without a layout for
            // the page to insert.
            return PartialView("LoadFacilitiesAdmin", model);
        }

        /// <summary>
        /// Sends the user back to Index with an error when the id is null or negative, or when the
        /// read fails. An id of 0 passes the check and goes to the repository.
        /// </summary>
        public async Task<ActionResult> EditFacilityUser(int? id)
        {
            ActionResult result = null;
            if (!id.HasValue || id < 0)
            {
                Error(InvalidUserIdMessage);
                result = RedirectToAction("Index");
            }
            else
            {
                var itemResult = await Repository.Users.ReadAsync(id ?? -1);

                if (!itemResult.Success)
                {
                    Error(InvalidUserIdMessage);
                    result = RedirectToAction("Index");
                }
                else
                {
                    // On success the model is built from the read user, and all roles are attached
                    // so the form can offer every role.
                    var model = new EditUserViewModel(itemResult.Item);
                    model.InitializeBreadcrumbs(BaseUrl);
                    model.User.AddAllRoles(GetAllRoles());
                    model.PageTitle = "Edit Facility User";
                    // Uses the view shared with user creation rather than a view named after this
                    // action.
                    result = View("CreateEditFacilityUser", model);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns an empty list if reading fails, after reporting the repository's message through
        /// Error, so callers can use the result without a null check.
        /// </summary>
        private List<BasicRoleViewModel> GetAllRoles()
        {
            var roles = new List<BasicRoleViewModel>();
            var readAllResult = Repository.Roles.ReadAll();

            if (!readAllResult.Success)
            {
                Error(readAllResult.Message);
            }
            else
            {
                foreach (var role in readAllResult.List)
                {
                    roles.Add(new BasicRoleViewModel(role));
                }
            }

            return roles;
        }
        /// <summary>
        /// GET: FacilityManagement/FacilityUsers
        /// </summary>
        /// <param name="page">Page to retrieve</param>
        /// <param name="pageSize">Number of Users to include on each page</param>
        /// <param name="sort">Sort to apply to records</param>
        /// <param name="sortDir">Sort Direction</param>
        /// <returns>Users Paged List View</returns>
        public ActionResult FacilityUsers(int page = 1, int pageSize = 10, UserSortOptions sort = UserSortOptions.Username, ListSortDirection sortDir = ListSortDirection.Ascending, bool includeInactive = false)
        {
            var model = new UsersListViewModel();
            model.IncludeInactive = includeInactive;
            // Each breadcrumb URL is BaseUrl followed by controller and action, for example
            // BaseUrl + "Home/Index". The last item has an empty URL and stands for the current
            // page.
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", BaseUrl, "Home", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Facility Management", Url = string.Format("{0}{1}/{2}", BaseUrl, "FacilityManagement", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Facility Users", Url = string.Empty });

            model.PrepSort(sort, sortDir);
            var readPageResult = Repository.Users.ReadPage(page, pageSize, sortDir, sort, includeInactive);

            if (readPageResult.Success)
            {
                model.AddUsers(readPageResult.List);
                model.Paging.SetPagingData(pageSize, page, readPageResult.TotalResults);
            }

            model.PageTitle = "Facility Users";
            return View(model);
        }

        /// <summary>
        /// Needs the ReadRoles permission and reads facility roles with a fixed true flag and
        /// ascending order; only page and pageSize come from the request.
        /// </summary>
        [Filters.RequiresPermission(RegistryPermissionValue.ReadRoles)]
        public ActionResult FacilityUsersRoles(bool? isFacilityRole, int page = 1, int pageSize = 10)
        {
            var model = new RolesListViewModel();
            
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", BaseUrl, "Home", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Facility Management", Url = string.Format("{0}{1}/{2}", BaseUrl, "FacilityManagement", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Facility Users", Url = string.Empty });

            var readPageResult = Repository.Roles.ReadFacilityRoles(true, page, pageSize, ListSortDirection.Ascending);

            if (readPageResult.Success)
            {
                model.AddRoles(readPageResult.List);
                // Paging uses the repository's total count together with the requested page and
                // size.
                model.Paging.SetPagingData(pageSize, page, readPageResult.TotalResults);
            }

            model.PageTitle = "Facility Roles";
            return View(model);
        }


        #region Local  Methods

        /// <summary>
        /// Sets up breadcrumbs and then attaches every permission to the role, so the role form can
        /// list all permissions.
        /// </summary>
        private void PrepViewModel(BaseRoleViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl);
            model.Role.AddAllPermissions(GetAllPermissions());
        }

        /// <summary>
        /// Follows the same pattern as GetAllRoles: on failure it reports through Error and returns
        /// an empty list, and otherwise it wraps each permission in a view model.
        /// </summary>
        private List<PermissionViewModel> GetAllPermissions()
        {
            var permissions = new List<PermissionViewModel>();
            var readAllResult = Repository.Permissions.ReadAll();

            if (!readAllResult.Success)
            {
                Error(readAllResult.Message);
            }
            else
            {
                foreach (var permission in readAllResult.List)
                {
                    permissions.Add(new PermissionViewModel(permission));
                }
            }

            return permissions;
        }
        #endregion
    }
}
