/*
 * An MVC controller for managing roles: it lists roles a page at a time, shows a shared
 * "CreateEdit" form for adding and editing, and deletes roles, each action gated by a
 * RequiresPermission attribute. Create and Edit posts build a role from the posted role fields and
 * permission map and reject it if it has no permissions or its name clashes with an existing role.
 * On any failure they redisplay the form, rebuilt through PrepViewModel, and report through Error.
 * After each successful create, edit or delete, a security event is first built with
 * SecurityEvents.Log and then stored with SecurityEvents.Create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Permissions;
using CaldeRa.Talmevik.Registry.Models.Roles;


namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class RolesController : RegistryController
    {
        #region Messages

        /// <summary>
        /// Shared by both Create and Edit posts when the posted permission map turns into an empty
        /// permission list.
        /// </summary>
        private const string PermissionRequiredMessage = "A role is required to have at least one permission";
        /// <summary>
        /// Used by the Edit form action both when the id is missing or negative and when the role
        /// cannot be read.
        /// </summary>
        private const string InvalidRoleIdMessage = "Invalid Role ID";

        #endregion

        #region Constructors

        public RolesController()
        {
        }

        public RolesController(IRepository repo) : base(repo)
        {
        }

        #endregion

        #region Actions


        /// <summary>
        /// Defaults to the first page of ten, sorted ascending. Example: page 3, pageSize 10 and 25
        /// total results are passed to SetPagingData as (10, 3, 25).
        /// </summary>
        [RequiresPermission(RegistryPermissionValue.ReadRoles)]
        public ActionResult Index(int page = 1, int pageSize = 10)
        {
            var viewModel = new RolesListViewModel();
            viewModel.InitializeBreadcrumbs(BaseUrl);

            var result = Repository.Roles.ReadPage(page, pageSize, ListSortDirection.Ascending);

            // A failed read is not reported; the view still renders with its title, but with no
            // roles and no paging data.
            if (result.Success)
            {
                viewModel.AddRoles(result.List);
                viewModel.Paging.SetPagingData(pageSize, page, result.TotalResults);

                // hack - we have to manually set the base url for paging because the url is technically whatever the route thinks it is
                viewModel.Paging.BaseUrl = BaseUrl + "Roles/Index";
            }

            viewModel.PageTitle = "Roles";

            return View(viewModel);
        }

        /// <summary>
        /// Every known permission is attached to the new, empty role so the form can offer each of
        /// them.
        /// </summary>
        [RequiresPermission(RegistryPermissionValue.WriteRoles)]
        public ActionResult Create()
        {
            var viewModel = new CreateRoleViewModel();
            viewModel.InitializeBreadcrumbs(BaseUrl);
            viewModel.PageTitle = "Add Role";

            viewModel.Role.AddAllPermissions(GetAllPermissions());

            return View("CreateEdit", viewModel);
        }

        /// <summary>
        /// Model-binding failures skip straight to redisplaying the form; no repository calls are
        /// made in that case.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteRoles)]
        public async Task<ActionResult> Create(CreateRoleViewModel viewModel)
        {
            ActionResult returnResult = null;

            if (ModelState.IsValid)
            {
                var role = viewModel.Role.ToRole();
                role.Permissions = viewModel.PermissionsMap.ToPermissions();
                role.IsFacilityRole = viewModel.Role.IsFacilityRole;

                // A role with zero permissions is refused before any repository call, so no
                // duplicate check or insert happens.
                if (role.Permissions.Count < 1)
                {
                    Error(PermissionRequiredMessage);
                }
                else
                {
                    // A successful Exists result means a matching role was found, so Success here
                    // is treated as a conflict and its Message is shown.
                    var exists = await Repository.Roles.Exists(role);

                    if (exists.Success)
                    {
                        Error(exists.Message); 
                    }
                    else
                    {
                        var createResult = await Repository.Roles.Create(role);

                        if (!createResult.Success)
                        {
                            Error(createResult.Message);
                        }
                        else
                        {
                            Success("Role added successfully");

                            // The event text uses the name from createResult.Item, the role as
                            // returned by the repository; Log builds the event and the following
                            // Create call stores it.
                            var eventResult = await Repository.SecurityEvents.Log(
                                (int)SecurityEventTypeValue.RoleCreated,
                                "RoleCreated",
                                "Role Created",
                                "Role " + createResult.Item.RoleName + " Created",
                                CurrentUser);

                            await Repository.SecurityEvents.Create(eventResult.Item);

                            returnResult = RedirectToAction("Index");
                        }
                    }
                }
            }

            // returnResult is still null on every failure path above, which is what triggers
            // redisplaying the form.
            if (returnResult == null)
            {
                // Replaced with an empty model so PrepViewModel and the view have an object to
                // work on.
                if (viewModel == null)
                {
                    viewModel = new CreateRoleViewModel();
                }

                // Breadcrumbs and the full permission list are rebuilt on every redisplay.
                PrepViewModel(viewModel);
                viewModel.PageTitle = "Add Role";
                returnResult = View("CreateEdit", viewModel);
            }

            return returnResult;
        }

        /// <summary>
        /// Only a missing or negative id is rejected here, so an id of 0 still reaches ReadAsync; a
        /// failed read also redirects to the list.
        /// </summary>
        [RequiresPermission(RegistryPermissionValue.WriteRoles)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult result = null;

            if (!id.HasValue || id < 0)
            {
                Error(InvalidRoleIdMessage);
                result = RedirectToAction("Index");
            }
            else
            {
                var getResult = await Repository.Roles.ReadAsync(id.Value);

                if (!getResult.Success)
                {
                    Error(InvalidRoleIdMessage);
                    result = RedirectToAction("Index");
                }
                else
                {
                    var viewModel = new EditRoleViewModel();
                    viewModel.InitializeBreadcrumbs(BaseUrl);
                    viewModel.Role = new RoleViewModel(getResult.Item);
                    viewModel.Role.AddAllPermissions(GetAllPermissions());

                    // Built from the stored permissions so the form reflects what the role
                    // currently has.
                    viewModel.PermissionsMap = new PermissionsMapViewModel(getResult.Item.Permissions);
                    viewModel.PageTitle = "Edit Role";

                    result = View("CreateEdit", viewModel);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates the role read from the repository rather than the posted object, so stored
        /// fields not copied below keep their values.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteRoles)]
        public async Task<ActionResult> Edit(EditRoleViewModel roleViewModel)
        {
            ActionResult returnResult = null;

            if (roleViewModel == null)
            {
                Error("Invalid role data");
            }
            else if (roleViewModel.Role == null)
            {
                Error("Invalid role data");
            }
            else if (ModelState.IsValid)
            {
                // Get existing role
                var getResult = await Repository.Roles.ReadAsync(roleViewModel.Role.Id);

                if (!getResult.Success)
                {
                    Error("An error has occurred saving the role");
                    // When the existing role cannot be read, this redirects back to the Edit form
                    // for the same id instead of redisplaying the posted data.
                    returnResult = RedirectToAction("Edit", new { id = roleViewModel.Role.Id });
                }
                else
                {
                    var newRole = roleViewModel.Role.ToRole();
                    newRole.Permissions = roleViewModel.PermissionsMap.ToPermissions();

                    if (newRole.Permissions.Count < 1)
                    {
                        Error(PermissionRequiredMessage);
                    }
                    else
                    {
                        // only check for a duplicate role if the name has changed
                        var existingFound = false; 

                        // The comparison uses the current culture and ignores case. Example:
                        // renaming "Admin" to "admin" skips the duplicate check, while renaming it
                        // to "Auditor" runs it.
                        if (!String.Equals(getResult.Item.RoleName, newRole.RoleName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            var existsResult = await Repository.Roles.Exists(newRole);
                            existingFound = existsResult.Success; 

                            if (existsResult.Success)
                            {
                                Error(existsResult.Message);
                            }
                        }

                        // existingFound is false both when the name was unchanged and when the
                        // duplicate check found nothing.
                        if (!existingFound)
                        {
                            getResult.Item.RoleName = newRole.RoleName;
                            getResult.Item.Description = newRole.Description;
                            getResult.Item.Permissions = newRole.Permissions;
                            // IsFacilityRole comes straight from the posted role, not from
                            // newRole, matching how Create sets it.
                            getResult.Item.IsFacilityRole = roleViewModel.Role.IsFacilityRole;

                            var updateResult = await Repository.Roles.Update(getResult.Item);

                            if (!updateResult.Success)
                            {
                                Error(updateResult.Message);
                            }
                            else
                            {
                                Success("The role has been updated successfully");

                                var eventData = await Repository.SecurityEvents.Log(
                                    (int)SecurityEventTypeValue.RoleEdited,
                                    "RoleEdited",
                                    "Role Edited",
                                    "Role " + updateResult.Item.RoleName + " Edited",
                                    CurrentUser);

                                await Repository.SecurityEvents.Create(eventData.Item);

                                returnResult = RedirectToAction("Index");
                            }
                        }
                    }
                }
            }

            // A null model or null Role is replaced because PrepViewModel calls
            // Role.AddAllPermissions and would fail on null.
            if (returnResult == null)
            {
                if (roleViewModel == null) { roleViewModel = new EditRoleViewModel(); }
                else if (roleViewModel.Role == null) { roleViewModel.Role = new RoleViewModel(); }

                PrepViewModel(roleViewModel);
            
                roleViewModel.PageTitle = "Edit Role";
                returnResult = View("CreateEdit", roleViewModel);
            }

            return returnResult;
        }

        /// <summary>
        /// Always ends with a redirect to the list, whatever happened; outcomes are only reported
        /// through Error or Success.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.DeleteRoles)]
        public async Task<ActionResult> Delete(int deleteId)
        {
            ActionResult returnResult = null;
            
            // Rejects 0 as well as negative ids.
            if (deleteId < 1)
            {
                Error("Invalid role");
            }
            else
            {
                var anyUsersResult = await Repository.Users.AnyWithRole(deleteId);

                // Only the Item flag of the check is read; the role is refused while any user
                // still holds it.
                if (anyUsersResult.Item)
                {
                    Error("This role cannot be deleted because there are users which have this role");
                }
                else
                {
                    var roleResult = await Repository.Roles.ReadAsync(deleteId);

                    if (!roleResult.Success)
                    {
                        Error(roleResult.Message);
                    }
                    else
                    {

                        // Clear permissions and update record
                        roleResult.Item.Permissions.Clear();
                        // The actual Delete runs only after this update succeeds; a failed update
                        // leaves the role in place with its permissions cleared.
                        var updateResult = await Repository.Roles.Update(roleResult.Item);

                        if (!updateResult.Success)
                        {
                            Error(updateResult.Message);
                        }
                        else
                        {
                            var deleteResult = await Repository.Roles.Delete(deleteId);

                            if (!deleteResult.Success)
                            {
                                Error(deleteResult.Message);
                            }
                            else
                            {
                                Success("The role has been deleted");

                                // The role name in the event comes from the update result, since
                                // the delete result is used only for its Success and Message.
                                var eventData = await Repository.SecurityEvents.Log(
                                    (int)SecurityEventTypeValue.RoleDeleted,
                                    "RoleDeleted",
                                    "Role Deleted",
                                    "Role " + updateResult.Item.RoleName + " Deleted",
                                    CurrentUser);

                                await Repository.SecurityEvents.Create(eventData.Item);
                            }
                        }
                    }
                }
            }

            returnResult = RedirectToAction("Index");
            return returnResult;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Accepts the base view model so both create and edit models can be prepared; model.Role
        /// must not be null, which both callers ensure beforehand.
        /// </summary>
        private void PrepViewModel(BaseRoleViewModel model)
        {
            model.InitializeBreadcrumbs(BaseUrl);
            model.Role.AddAllPermissions(GetAllPermissions());
        }

        /// <summary>
        /// Reads all permissions synchronously on each call. If the read fails, it reports the
        /// error and returns an empty list, so the form shows no permissions rather than failing.
        /// </summary>
        private List<PermissionViewModel> GetAllPermissions()
        {
            var permissions = new List<PermissionViewModel>();
            var repoResult = Repository.Permissions.ReadAll();

            if (!repoResult.Success)
            {
                Error(repoResult.Message);
            }
            else
            {
                foreach (var permission in repoResult.List)
                {
                    permissions.Add(new PermissionViewModel(permission));
                }
            }


            return permissions;
        }

        #endregion
    }
}
