/*
 * Renders the facility administration pages and handles the posted changes to a facility's
 * administrators, reading everything through the inherited Repository. The list pages build a
 * breadcrumb trail, run one repository read, and copy the results into view models, adding paging
 * data only when the read succeeds. The edit page loads a single user and all roles into a view
 * shared with user creation. The posted action can remove one facility administrator, reads the
 * facility and its current administrators, and can add one more. It reports each outcome through
 * TempData and returns a partial view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.FacilityManagement;
using CaldeRa.Talmevik.Registry.Models.Permissions;
using CaldeRa.Talmevik.Registry.Models.Roles;
using CaldeRa.Talmevik.Registry.Models.Users;
using System.ComponentModel;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class SystemAdministrationController : RegistryController
    {
        private const string RoleRequiredMessage = "A user is required to have at least one role";
        /// <summary>
        /// Used by both early exits in EditFacilityUser, whether the id is missing or the user read
        /// fails.
        /// </summary>
        private const string InvalidUserIdMessage = "Invalid User ID";

        public SystemAdministrationController()
        {
            
        }
        /// <summary>
        /// Passes the given repository to the RegistryController base constructor instead of
        /// relying on the base's default setup.
        /// </summary>
        public SystemAdministrationController(IRepository repo) : base(repo) { }

        // GET: Admin
        public async Task<ActionResult> Index()
        {
            var model = new SystemAdministrationViewModel();
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Facility Administration";
            // The arguments 1 and 8 follow the page, page-size order used by the other list reads
            // here, with "Super Administrator" as the filter. At most that first page becomes
            // cards.
            var result = await Repository.Users.ReadAjaxAdmin(1, 8, string.Empty, "Super Administrator");
            var sysAdmin = result;
            var sysAdminModel = sysAdmin.List.ToArray();

            if (result.Success)
            {
                for (int i = 0; i < sysAdminModel.Length; i++)
                {
                    // A missing phone number becomes an empty string on these cards, while the
                    // facility administrator list below shows "Unknown Phone Number" instead.
                    var phoneNumber = sysAdminModel[i].PhoneNumber != null ? sysAdminModel[i].PhoneNumber.Number : string.Empty;
                    model.SystemAdminsPersonnelList.Add(new PersonnelCardViewModel
                    {
                        Title = PersonnelCardTitleValue.SystemAdmin,
                        UserId = sysAdminModel[i].Id, //pass the userid back to edit user text
                        Name = sysAdminModel[i].RegistryUserName.First + " " + sysAdminModel[i].RegistryUserName.Last,
                        Email = sysAdminModel[i].EmailAddress,
                        PhoneNumber = phoneNumber
                    });
                }
            }

            // If the read fails, the view still renders, just with no administrator cards.
            return View(model);

        }

        public async Task<ActionResult> EditFacilityUser(int? id, int facilityId)
        {
            // Null and negative ids are rejected here; zero is passed through to the repository
            // read.
            if (id == null || id < 0)
            {
                Error(InvalidUserIdMessage);
                return RedirectToAction("Index");
            }

            var result = await Repository.Users.ReadAsync(id.Value);
            if (!result.Success)
            {
                Error(InvalidUserIdMessage);
                return RedirectToAction("Index");
            }

            var model = new EditUserViewModel(result.Item);
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", BaseUrl, "Home", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            // The route segment is the user id and facilityId goes in the query. For example, a
            // BaseUrl of "/app/" with id 5 and facilityId 3 gives
            // "/app/SystemAdministration/FacilityUsers/5?facilityId=3".
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Users", Url = string.Format("{0}{1}/{2}/{3}?facilityId={4}", BaseUrl, "SystemAdministration", "FacilityUsers", id, facilityId) });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit Facility User", Url = string.Empty });
            // Every role is offered so the view can show which ones this user holds.
            model.User.AddAllRoles(GetAllRoles());
            model.PageTitle = "Edit Facility User";
            // Uses the view shared with user creation rather than a view named after this action.
            return View("CreateEditFacilityUser", model);
        }

        /// <summary>
        /// Wraps every role in a BasicRoleViewModel. If the read fails, the error is reported and
        /// an empty list is returned, so callers still render a page with no roles.
        /// </summary>
        private List<BasicRoleViewModel> GetAllRoles()
        {
            var roles = new List<BasicRoleViewModel>();
            var rolesResult = Repository.Roles.ReadAll();
            if (!rolesResult.Success)
            {
                Error(rolesResult.Message);
                return roles;
            }
            foreach (var role in rolesResult.List)
            {
                roles.Add(new BasicRoleViewModel(role));
            }
            return roles;
        }

        //get page on Load
        public ActionResult FacilityUsers(int facilityId, int page = 1, int pageSize = 10, UserSortOptions sort = UserSortOptions.Username, ListSortDirection sortDir = ListSortDirection.Ascending, bool includeInactive = false)
        {
            var model = new UsersListViewModel();
            model.IncludeInactive = includeInactive;
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", BaseUrl, "Home", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Users", Url = string.Empty });
            model.PrepSort(sort, sortDir);
            // The same sort, direction and inactive flag given to PrepSort drive the query, so the
            // sort shown matches the rows returned.
            var result = Repository.Users.ReadRegistryUsersByFacility(page, pageSize, sortDir, sort, includeInactive, facilityId);
            if (result.Success)
            {
                // The facility name is filled in only when both the user read and the facility
                // read succeed. Otherwise the heading has no name.
                var facilityResult = Repository.Facilities.Read(facilityId);
                if (facilityResult.Success)
                    model.FacilityName = facilityResult.Item.StationName;

                // Each result record wraps a user, and only that RegistryUser is passed to the
                // view.
                var users = result.List.Select(user => user.RegistryUser).ToList();
                model.AddUsers(users);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
                model.Paging.BaseUrl = BaseUrl + "SystemAdministration/FacilityUsers";
                // Carries the current sort and filter into every pager link. The enums are written
                // as integers and the bool as "True" or "False", so with sortDir Ascending (0), no
                // inactive users and facility 3 the string ends
                // "&sortDir=0&includeInactive=False&facilityId=3".
                model.Paging.AdditionalParameters = string.Format("&sort={0}&sortDir={1}&includeInactive={2}&facilityId={3}", (int)sort, (int)sortDir, includeInactive, facilityId);
            }
            // The title and FacilityId are set even when the user read fails, so the page still
            // renders with an empty list.
            model.PageTitle = "Facility Users";
            model.FacilityId = facilityId;
            return View(model);
        }

        /// <summary>
        /// Only users holding the WriteRoles permission reach this action.
        /// </summary>
        [RequiresPermission(RegistryPermissionValue.WriteRoles)]
        public ActionResult FacilityUsersRoles(bool? isFacilityRole, int page = 1, int pageSize = 10)
        {
            var model = new RolesListViewModel();
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", BaseUrl, "Home", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Administration", Url = string.Format("{0}{1}/{2}", BaseUrl, "SystemAdministration", "Index") });
            model.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Facility Users Roles", Url = string.Empty });

            // Facility roles are always read in ascending order for the requested page, and paging
            // is set only on success.
            var result = Repository.Roles.ReadFacilityRoles(true, page, pageSize, ListSortDirection.Ascending);
            if (result.Success)
            {
                model.AddRoles(result.List);
                model.Paging.SetPagingData(pageSize, page, result.TotalResults);
            }
            model.PageTitle = "Facility Roles";
            return View(model);
        }

        /// <summary>
        /// Works the same way as GetAllRoles but for permissions: on failure it reports the
        /// repository message and returns an empty list.
        /// </summary>
        private List<Models.Permissions.PermissionViewModel> GetAllPermissions()
        {
            var permissions = new List<PermissionViewModel>();
            var permissionsResult = Repository.Permissions.ReadAll();
            if (!permissionsResult.Success)
            {
                Error(permissionsResult.Message);
                return permissions;
            }
            foreach (var perm in permissionsResult.List)
            {
                permissions.Add(new PermissionViewModel(perm));
            }
            return permissions;
        }

        /// <summary>
        /// A form post with an anti-forgery token and the WriteUsers permission is required,
        /// because this action can remove and add administrators.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteUsers)]
        public async Task<ActionResult> LoadFacilitiesAdmins(int facilityParentId, int userId, int deleteId)
        {
            var model = new SystemAdministrationViewModel();
            // A positive deleteId removes that administrator before the read below, so the list is
            // read after the removal. For example, facilityParentId 4 and deleteId 12 remove user
            // 12 from facility 4. A deleteId of 0 skips removal.
            if (deleteId > 0)
            {
                model.FacilityParentId = deleteId;

                if (deleteId < 1)
                {
                    Error("Invalid Facility Administrator");
                }
                else
                {
                    var resultDelete = await Repository.FacilityRegistryUsers.Removeadministrator(facilityParentId, deleteId);
                    if (!resultDelete.Success)
                        TempData["Error"] = resultDelete.Message;
                    else
                    {
                        TempData["Success"] = "The facility administrator has been removed from this facility";
                    }
                }
            }
            // This sets the facility the partial view works with, and it is what the reads and the
            // add below use.
            model.FacilityParentId = facilityParentId;

            var facility = await Repository.Facilities.ReadAsync(facilityParentId);
            var facilitiesAdmins = Repository.FacilityRegistryUsers.ReadAllUsers(facilityParentId);
            var facilitiesAdminsModel = facilitiesAdmins.List.ToArray();

            if (facility.Success)
            {
                // The facility's own card goes into its own list, ahead of the administrator
                // cards.
                model.FacilityAdminsPersonnelList.Add(new PersonnelCardViewModel
                {
                    Title = PersonnelCardTitleValue.Facility,
                    Name = facility.Item.ShortName,
                    StationNumber = facility.Item.StationNumber,
                    City = facility.Item.Address.City,
                    State = facility.Item.Address.State
                });

                for (int i = 0; i < facilitiesAdminsModel.Length; i++)
                {
                    var phoneNumber = facilitiesAdminsModel[i].RegistryUser.PhoneNumber != null ? facilitiesAdminsModel[i].RegistryUser.PhoneNumber.Number : "Unknown Phone Number";
                    model.FacilityManagersPersonnelList.Add(new PersonnelCardViewModel
                    {
                        Title = PersonnelCardTitleValue.FacilityAdmin,
                        UserId = facilitiesAdminsModel[i].RegistryUser.Id,
                        Name = facilitiesAdminsModel[i].RegistryUser.RegistryUserName.First + " " + facilitiesAdminsModel[i].RegistryUser.RegistryUserName.Last,
                        Email = facilitiesAdminsModel[i].RegistryUser.EmailAddress,
                        PhoneNumber = phoneNumber,
                        City = facilitiesAdminsModel[i].Facility.Address.City,
                        State = facilitiesAdminsModel[i].Facility.Address.State
                    });
                }
            }
            // A positive userId adds that user as an administrator after the list has been read.
            // Their card is appended directly so it appears in this response.
            if (userId > 0)
            {
                var addToFacilitiesAdmin = await Repository.FacilityRegistryUsers.Createadmin(facilityParentId, userId);
                if (addToFacilitiesAdmin.Success)
                {
                    var phoneNumber = addToFacilitiesAdmin.Item.RegistryUser.PhoneNumber != null ? addToFacilitiesAdmin.Item.RegistryUser.PhoneNumber.Number : "";
                    model.FacilityManagersPersonnelList.Add(new PersonnelCardViewModel
                    {
                        Title = PersonnelCardTitleValue.FacilityAdmin,
                        UserId = addToFacilitiesAdmin.Item.RegistryUser.Id,
                        Name = addToFacilitiesAdmin.Item.RegistryUser.UserName,
                        City = addToFacilitiesAdmin.Item.Facility.Address.City,
                        Email = addToFacilitiesAdmin.Item.RegistryUser.EmailAddress,
                        PhoneNumber = phoneNumber,
                        State = addToFacilitiesAdmin.Item.Facility.Address.State,
                    });
                    // Replaces the repository's message with one naming the user and the
                    // facility's station.
                    addToFacilitiesAdmin.Message = string.Concat(
                        "The user ", addToFacilitiesAdmin.Item.RegistryUser.UserName, " has successfully been added"
                        , " as a Facility Administrator for ", addToFacilitiesAdmin.Item.Facility.StationName);
                    TempData["Success"] = addToFacilitiesAdmin.Message;
                }
                else
                {
                    TempData["Error"] = addToFacilitiesAdmin.Message;
                }
            }
            // Returns only the fragment, not a full page, and it carries the TempData messages set
            // above.
            return PartialView("LoadFacilitiesAdmins", model);
        }

        /// <summary>
        /// Sets up a role view model's breadcrumbs and gives its role every permission, using the
        /// empty-list behaviour of GetAllPermissions on failure.
        /// </summary>
        private void PrepViewModel(BaseRoleViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl);
            model.Role.AddAllPermissions(GetAllPermissions());
        }
    }
}
