/*
 * Serves the user administration pages: a paged, sortable list, create and edit forms that share
 * the CreateEdit view, a details page, and two AJAX searches that return a partial view for a
 * selection modal. Each action carries a RequiresPermission attribute for reading or writing
 * users, and all data goes through the inherited Repository. The save actions reject a user with
 * no roles or with a user name that Exists reports as taken, log a security event after a
 * successful save, and then redirect to Index. Any other outcome falls through to redisplay the
 * form, with messages queued through Error and Success.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Web.Mvc;

using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Roles;
using CaldeRa.Talmevik.Registry.Models.Users;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class UsersController : RegistryController
    {
        #region Constants

        /// <summary>
        /// Defines the role required message.
        /// </summary>
        private const string RoleRequiredMessage = "A user is required to have at least one role";

        /// <summary>
        /// Defines the invalid userID message.
        /// </summary>
        private const string InvalidUserIdMessage = "Invalid User ID";

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="UsersController"/> class.
        /// </summary>
        public UsersController()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UsersController"/> class.
        /// </summary>
        public UsersController(IRepository repo)
            : base(repo)
        {
        }

        #endregion


        [RequiresPermission(RegistryPermissionValue.ReadUsers)]
        /// <summary>
        /// GET /Users
        /// </summary>
        /// <returns>
        /// ActionResult
        /// </returns>
        public ActionResult Index(int page = 1, int pageSize = 10,
            UserSortOptions sort = UserSortOptions.Username, ListSortDirection sortDir = ListSortDirection.Ascending,
            bool includeInactive = false)
        {
            // The inactive filter is kept on the model so the rendered page carries the current
            // choice along with the sort state set next.
            var viewModel = new UsersListViewModel {IncludeInactive = includeInactive};
            viewModel.InitializeBreadcrumbs(BaseUrl);

            viewModel.PrepSort(sort, sortDir);

            // Page, size, direction, sort key and the inactive flag go straight to the repository,
            // which returns one page plus TotalResults for paging.
            var users = Repository.Users.ReadPage(page, pageSize, sortDir, sort, includeInactive);

            // On a failed read the view still renders with its title and sort state, but with no
            // users and no paging data.
            if (users.Success)
            {
                viewModel.AddUsers(users.List);
                viewModel.Paging.SetPagingData(pageSize, page, users.TotalResults);
                viewModel.Paging.BaseUrl = BaseUrl + "Users/Index";
                // Sort and direction are written as their integer enum values so page links keep
                // the current order and filter; for example, Ascending becomes 0 and
                // includeInactive true becomes "True".
                viewModel.Paging.AdditionalParameters = string.Format("&sort={0}&sortDir={1}&includeInactive={2}",
                    (int) sort, (int) sortDir, includeInactive);
            }

            viewModel.PageTitle = "Users";
            return View(viewModel);
        }

        [RequiresPermission(RegistryPermissionValue.WriteUsers)]
        /// <summary>
        /// Defines the <see cref="CreateUserViewModel"/> GET
        /// </summary>
        public ActionResult Create()
        {
            var newUser = new CreateUserViewModel();

            newUser.User.Active = true; // User is active by default

            // Adds breadcrumbs and the full role list so the empty form can offer every role.
            PrepViewModel(newUser);

            newUser.PageTitle = "Add User";

            return View("CreateEdit", newUser);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteUsers)]
        /// <summary>
        /// Defines the <see cref="CreateUserViewModel"/> POST
        /// </summary>
        public async Task<ActionResult> Create(CreateUserViewModel viewModel)
        {
            // This stays null until a redirect is chosen, and any path that leaves it null ends by
            // redisplaying the form below.
            ActionResult returnResult = null;

            // Removing the User.Roles entry means role binding cannot make IsValid fail, and the
            // one-role rule is enforced below with its own message instead.
            ModelState.Remove("User.Roles");

            if (ModelState.IsValid)
            {
                var user = viewModel.User.ToUser();

                // A converted user with zero roles is not saved, and the form comes back with
                // RoleRequiredMessage.
                if (user.Roles.Count < 1)
                {
                    Error(RoleRequiredMessage);
                }
                else
                {
                    var existsResult = await Repository.Users.Exists(user);

                    // Success from Exists means a matching user was found, so it is handled as a
                    // conflict and its Message is shown.
                    if (existsResult.Success)
                    {
                        Error(existsResult.Message);
                    }
                    else
                    {
                        var itemResult = await Repository.Users.Create(user);

                        // Database Error?
                        if (!itemResult.Success) Error(itemResult.Message);
                        // User Created
                        else
                        {
                            Success("User added successfully");
                            //security event
                            var log = await Repository.SecurityEvents.Log((int)SecurityEventTypeValue.UserCreated, SecurityEventTypeValue.UserCreated.ToString(), "User Created", "User " + itemResult.Item.UserName + " Created", itemResult.Item);
                            var logCreate = await Repository.SecurityEvents.Create(log.Item);
                            if (!logCreate.Success) Error(logCreate.Message);
                            returnResult = RedirectToAction("Index");
                        }
                    }
                }
            }

            if (returnResult == null)
            {
                // This guards against a null bound model so that PrepViewModel and the view always
                // get an instance.
                viewModel = viewModel ?? new CreateUserViewModel();
                // Breadcrumbs and the full role list are rebuilt for the redisplayed form.
                PrepViewModel(viewModel);
                viewModel.PageTitle = "Add User";
                returnResult = View("CreateEdit", viewModel);
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.WriteUsers)]
        /// <summary>
        /// GET /Users/Edit/{id}
        /// </summary>
        /// <returns>
        /// ActionResult
        /// </returns>
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult = null;
            // A null or negative id is rejected without a database call, while an id of 0 still
            // goes to the repository.
            if (id == null || id < 0)
            {
                Error(InvalidUserIdMessage);
                returnResult = RedirectToAction("Index");
            }
            else
            {
                // Any failed read, including a missing user, gets the same invalid-id message and
                // a redirect back to the list.
                var getResult = await Repository.Users.ReadAsync(id.Value);

                // Fail - Redirect to index
                if (!getResult.Success)
                {
                    Error(InvalidUserIdMessage);
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    // Else build and return view model
                    var viewModel = new EditUserViewModel(getResult.Item);
                    viewModel.InitializeBreadcrumbs(BaseUrl);
                    // This action builds its model directly instead of calling PrepViewModel, so
                    // breadcrumbs and all roles are added here.
                    viewModel.User.AddAllRoles(GetAllRoles());
                    viewModel.PageTitle = "Edit User";
                    returnResult = View("CreateEdit", viewModel);
                }
            }
            return returnResult;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteUsers)]
        /// <summary>
        /// Defines the <see cref="EditUserViewModel"/> POST
        /// </summary>
        public async Task<ActionResult> Edit(EditUserViewModel userViewModel)
        {
            ActionResult returnResult = null;

            // These null and blank checks run before ModelState so that a missing model, user or
            // user name gets a specific message, and each one leaves returnResult null so the form
            // is redisplayed.
            if (userViewModel == null)
            {
                Error("Invalid user data");
            }
            else if (userViewModel.User == null)
            {
                Error("Invalid user data");
            }
            else if (string.IsNullOrWhiteSpace(userViewModel.User.UserName))
            {
                Error("UserName cannot be empty");
            }
            else
            {
                if (ModelState.IsValid)
                {

                    // The stored record is read again and edited in place, and a failed read
                    // redirects to the Edit GET for the same id instead of redisplaying.
                    var getResult = await Repository.Users.ReadAsync(userViewModel.User.Id);

                    // Fail to grab user, must have been deleted by another manager
                    if (!getResult.Success)
                    {
                        Error("An error has occurred saving the user");
                        returnResult = RedirectToAction("Edit", new { id = userViewModel.User.Id });
                    }
                    else
                    {
                        // Ensure at least one role selected and matching username does not already exist
                        var newUser = userViewModel.User.ToUser();

                        if (newUser.Roles.Count < 1)
                        {
                            Error(RoleRequiredMessage);
                        }
                        else
                        {
                            // Skip dup check if username did not change
                            var duplicateName = false;
                            // The CurrentCultureIgnoreCase comparison means a change of letter
                            // case only, such as "jdoe" to "JDoe", skips Exists, while any other
                            // rename is blocked if Exists finds a match.
                            if (!string.Equals(getResult.Item.UserName, newUser.UserName, System.StringComparison.CurrentCultureIgnoreCase))
                            {
                                var existsResult = await Repository.Users.Exists(newUser);

                                if (existsResult.Success)
                                {
                                    Error(existsResult.Message);
                                    duplicateName = true;
                                }
                            }

                            // With no conflict, only the fields below are copied from the form
                            // onto the stored entity, so every other stored field is passed to
                            // Update as it was read.
                            if (!duplicateName)
                            {
                                // Update User
                                getResult.Item.UserName = newUser.UserName;
                                getResult.Item.RegistryUserName.First = newUser.RegistryUserName.First;
                                getResult.Item.RegistryUserName.Middle = newUser.RegistryUserName.Middle;
                                getResult.Item.RegistryUserName.Last = newUser.RegistryUserName.Last;
                                getResult.Item.Active = newUser.Active;
                                getResult.Item.SecId = newUser.SecId;
                                // The role list is replaced as a whole with the form's selection
                                // rather than merged with the stored roles.
                                getResult.Item.Roles = newUser.Roles;
                                getResult.Item.PhoneNumber = newUser.PhoneNumber;

                                var itemResult = await Repository.Users.Update(getResult.Item);

                                // Database Error?
                                if (!itemResult.Success) Error(itemResult.Message);
                                // User Updated
                                else
                                {
                                    Success("The user has been updated successfully");
                                    var log = await Repository.SecurityEvents.Log((int)SecurityEventTypeValue.UserEdited, SecurityEventTypeValue.UserEdited.ToString(), "User Edited", "User " + itemResult.Item.UserName + " Edited", itemResult.Item);
                                    var logCreate = await Repository.SecurityEvents.Create(log.Item);
                                    returnResult = RedirectToAction("Index");
                                }
                            }
                        }
                    }
                }
            }

            if (returnResult == null)
            {
                // This uses the same null guard and re-preparation as the Create POST, but with
                // the Edit title.
                userViewModel = userViewModel ?? new EditUserViewModel();
                PrepViewModel(userViewModel);
                userViewModel.PageTitle = "Edit User";
                returnResult = View("CreateEdit", userViewModel);
            }

            return returnResult;
        }

        [RequiresPermission(RegistryPermissionValue.ReadUsers)]
        /// <summary>
        /// GET /Users/Details/{id}
        /// </summary>
        /// <returns>
        /// ActionResult
        /// </returns>
        public async Task<ActionResult> Details(int? id)
        {
            ActionResult returnResult = null;
            // Id checks match the Edit GET: a null or negative id goes back to Index with an
            // error.
            if (id == null || id < 0)
            {
                Error(InvalidUserIdMessage);
                returnResult = RedirectToAction("Index");
            }
            else
            {
                var getResult = await Repository.Users.ReadAsync(id.Value);
                if (!getResult.Success)
                {
                    Error(InvalidUserIdMessage);
                    returnResult = RedirectToAction("Index");
                }
                else
                {
                    var viewModel = new UserDetailsViewModel(getResult.Item);
                    viewModel.InitializeBreadcrumbs(BaseUrl);
                    viewModel.PageTitle = "User Details";
                    // The details page uses its own view and needs no role list.
                    returnResult = View("Details", viewModel);
                }
            }

            return returnResult;
        }


        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadUsers)]
        public ActionResult SearchUsers(string search, int page = 1, int pageSize = 8)
        {
            // Calls the synchronous Search helper with the caller's paging, which defaults to 8
            // per page.
            return Search(search, page, pageSize);
        }

        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadUsers)]
        public async Task<ActionResult> SearchUserByRoleType(string search, string usersRoleType, int page = 1, int pageSize = 8)
        {
            // The partial modal body comes back from SearchAdmins with its paging already pointed
            // at this action.
            var returnResult = await SearchAdmins(search, "Facility Manager", page, pageSize);

            return returnResult;

        }


        private ActionResult Search(string search, int page = 1, int pageSize = 8)
        {
            ActionResult returnResult = null;

            var viewModel = new UsersSelectViewModel {Search = search};
            viewModel.SearchPlaceholder = "Enter UserName to Search";

            // ReadAjax filters by the search text, and users are added only when the call succeeds
            // and its list is not null.
            var parents = Repository.Users.ReadAjax(page, pageSize, search);

            if (parents.Success && parents.List != null)
            {
                viewModel.AddParents(parents.List);
            }

            // Paging is set even after a failed read, using the result's TotalResults, and it
            // targets SearchUsers so page links load this same modal body.
            viewModel.Paging.SetPagingData(pageSize, page, parents.TotalResults);
            viewModel.Paging.Controller = "Users";
            viewModel.Paging.Action = "SearchUsers";

            returnResult = PartialView("AjaxSelectModalBody", viewModel);

            return returnResult;
        }

        private async Task<ActionResult> SearchAdmins(string search, string usersRoleType,  int page = 1, int pageSize = 8)
        {
            ActionResult returnResult = null;

            var viewModel = new UsersSelectViewModel { Search = search };
            viewModel.SearchPlaceholder = "Enter UserName to Search";

            // This follows the same flow as Search, but the awaited repository call also filters
            // by the role type string passed in.
            var parents = await Repository.Users.ReadAjaxAdmin(page, pageSize, search, usersRoleType);

            if (parents.Success && parents.List != null)
            {
                viewModel.AddParents(parents.List);
            }

            viewModel.Paging.SetPagingData(pageSize, page, parents.TotalResults);
            viewModel.Paging.Controller = "Users";
            // Page links here go to SearchUserByRoleType, not SearchUsers.
            viewModel.Paging.Action = "SearchUserByRoleType";

            returnResult = PartialView("AjaxSelectModalBody", viewModel);

            return returnResult;
        }



        /// <summary>
        /// Preps UserView Model for Create and Edit actions
        /// </summary>
        private void PrepViewModel(BaseUserViewModel model)
        {
            // Called by Create GET and by both POST redisplays; a null User is replaced so that
            // AddAllRoles has a target.
            model.InitializeBreadcrumbs(BaseUrl);

            if (model.User == null)
            {
                model.User = new UserViewModel();
            }

            model.User.AddAllRoles(GetAllRoles());
        }

        private List<BasicRoleViewModel> GetAllRoles()
        {
            var roles = new List<BasicRoleViewModel>();

            // Roles are read fresh on each call; if the read fails, the error is queued and an
            // empty list is returned, so the form shows no roles to choose.
            var result = Repository.Roles.ReadAll();

            if (!result.Success)
            {
                Error(result.Message);
            }
            else
            {
                foreach (var role in result.List)
                {
                    roles.Add(new BasicRoleViewModel(role));
                }
            }

            return roles;
        }
    }
}
