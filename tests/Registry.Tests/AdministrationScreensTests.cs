/*
 * Drives the administration controllers as an administrator would, building a fresh controller for
 * each step, binding a posted form string into its view model and calling the action. Each result
 * is then read back through a list screen. The first test is a chain: reference data, then a role,
 * then a user holding that role, then that user's permission checks, then facility membership.
 * Later steps there reuse ids and names created earlier. The other tests check that user changes
 * record security events, and that duplicate names, an in-use role and an invalid model are
 * refused.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.ClozapineSettings;
using CaldeRa.Talmevik.Registry.Models.DiagnosisCodes;
using CaldeRa.Talmevik.Registry.Models.FacilityManagement;
using CaldeRa.Talmevik.Registry.Models.Medications;
using CaldeRa.Talmevik.Registry.Models.Roles;
using CaldeRa.Talmevik.Registry.Models.SecurityEvents;
using CaldeRa.Talmevik.Registry.Models.Users;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    /// <summary>
    /// The reference data and administration screens, driven through their controllers (each built by its
    /// parameterless constructor, so over TalmevikRepositoryFactory and the test database) with the
    /// posted forms bound by MVC's model binder from the field names the views use.
    /// </summary>
    public class AdministrationScreensTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test. The tests rely
        /// on the database's first data, such as the administrator, the facility, role 1 and role
        /// 2.
        /// </summary>
        public AdministrationScreensTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public async Task Administrator_AddsReferenceData_ARoleAndAUserHoldingIt_AndAFacilityUser()
        {
            // SignIn's cookies are passed with every request in this test, while each request
            // still gets its own new controller.
            var admin = SignIn(TestDatabase.AdminId, 0);

            var meds = Open(new MedicationsController(), admin, "Create");
            // The query-style string is bound by MVC's model binder, so every key must match a
            // property path on the view model.
            var created = await meds.Create(Bind<MedicationCreateViewModel>(meds,
                "NdcPackageCode=0078-0126-05&ProprietaryName=Clozaril&LabelerName=Acme&Strength=100 mg&DosageForm=Tablet" +
                "&PackageDescription=100 tablets in 1 bottle&StartMarketingDate=01/15/2020"));
            // A redirect is the success path here; a refused create returns the CreateEdit view
            // instead, as the refusal tests below show.
            Assert.IsType<RedirectToRouteResult>(created);
            // A separate controller reads the list, so the check sees what was stored; the search
            // by package code narrows it to the one new row.
            var medList = Model<MedicationListViewModel>(Open(new MedicationsController(), admin, "Index").Index(search: "0078-0126-05"));
            Assert.Equal("Clozaril", Assert.Single(medList.Medications).ProprietaryName);

            var codes = Open(new DiagnosisCodesController(), admin, "Create");
            // Code.CodeSetId=1 is listed back under the code set name Icd10, which the Contains
            // check below relies on.
            Assert.IsType<RedirectToRouteResult>(await codes.Create(Bind<DiagnosisCodeCreateViewModel>(codes,
                "Code.CodeSetId=1&Code.Code=F20.9&Code.Description=Schizophrenia, unspecified")));
            var codeList = Model<DiagnosisCodeListViewModel>(Open(new DiagnosisCodesController(), admin, "Index").Index(1, 100));
            Assert.Contains(codeList.Codes, c => c.Code == "F20.9" && c.CodeSet == "Icd10");

            // Edits the existing setting with id 1 rather than adding one, then reads the new
            // value back from the settings list.
            var settings = Open(new ClozapineSettingsController(), admin, "Edit");
            Assert.IsType<RedirectToRouteResult>(await settings.Edit(Bind<ClozapineSettingsEditViewModel>(settings,
                "Settings.Id=1&Settings.SettingValue=Down for maintenance on Sunday")));
            var settingList = Model<ClozapineSettingsListViewModel>(await Open(new ClozapineSettingsController(), admin, "Index").Index());
            Assert.Equal("Down for maintenance on Sunday", settingList.Settings.Single(s => s.Id == 1).SettingValue);

            // A role with two permissions, ticked as the role form posts them.
            var roles = Open(new RolesController(), admin, "Create");
            // Each permission posts true or false as its checkbox does; ReadUsers is posted as
            // false and must be left off the role.
            Assert.IsType<RedirectToRouteResult>(await roles.Create(Bind<CreateRoleViewModel>(roles,
                "Role.RoleName=Settings Editor&Role.Description=Reads master lists, edits settings" +
                "&PermissionsMap.ReadMasterListItems=true&PermissionsMap.WriteSettings=true&PermissionsMap.ReadUsers=false")));
            var role = Model<RolesListViewModel>(Open(new RolesController(), admin, "Index").Index(1, 100)).Roles.Single(r => r.RoleName == "Settings Editor");
            // DisplayPermissions lists only the granted permissions joined by a comma and space,
            // so the two true boxes give "ReadMasterListItems, WriteSettings".
            Assert.Equal("ReadMasterListItems, WriteSettings", role.DisplayPermissions);

            var users = Open(new UsersController(), admin, "Create");
            // Roles are posted as an indexed list: the new role's id from the list above, with
            // Selected=true, ties the user to that role.
            Assert.IsType<RedirectToRouteResult>(await users.Create(Bind<CreateUserViewModel>(users,
                "User.UserName=seditor&User.FirstName=Sam&User.LastName=Editor&User.Active=true" +
                "&User.Roles[0].Id=" + role.Id + "&User.Roles[0].Selected=true")));
            var user = Model<UsersListViewModel>(Open(new UsersController(), admin, "Index").Index(1, 100)).Users.Single(u => u.UserName == "seditor");
            Assert.Equal("Settings Editor", user.DisplayRoles);

            // The new user passes the checks of the role's two permissions and no other.
            var editor = SignIn(user.Id, 0);
            // A null result means the RequiresPermission filter let the request through; a
            // redirect means it refused, as for ReadUsers, which the role does not grant.
            Assert.Null(Check(editor, RegistryPermissionValue.ReadMasterListItems));
            Assert.Null(Check(editor, RegistryPermissionValue.WriteSettings));
            Assert.IsType<RedirectToRouteResult>(Check(editor, RegistryPermissionValue.ReadUsers));

            // System administration makes the user an administrator of the facility, and so one of its users.
            var sysAdmin = Open(new SystemAdministrationController(), admin, "LoadFacilitiesAdmins");
            // The action adds the user as a facility administrator and returns the refreshed
            // partial; its manager list and the Success message in TempData both confirm the
            // addition.
            var partial = Assert.IsType<PartialViewResult>(await sysAdmin.LoadFacilitiesAdmins(TestDatabase.FacilityId, user.Id, 0));
            Assert.Equal("LoadFacilitiesAdmins", partial.ViewName);
            Assert.Contains(((SystemAdministrationViewModel)partial.Model).FacilityManagersPersonnelList, c => c.UserId == user.Id);
            Assert.StartsWith("The user seditor has successfully been added", (string)sysAdmin.TempData["Success"]);
            // FacilityUsers then lists the same user, showing the administrator assignment also
            // made them a user of the facility.
            var facilityUsers = Model<UsersListViewModel>(Open(new SystemAdministrationController(), admin, "FacilityUsers").FacilityUsers(TestDatabase.FacilityId));
            Assert.Contains(facilityUsers.Users, u => u.UserName == "seditor");
        }

        [Fact]
        public async Task AdministrationRules_SeededAdministratorListed_RoleKeepsDeleteUsers_UserEventNamesTheUser()
        {
            var admin = SignIn(TestDatabase.AdminId, 0);

            // The administration screens list the holders of the role the first data give the administrator.
            var sysAdmin = Model<SystemAdministrationViewModel>(await Open(new SystemAdministrationController(), admin, "Index").Index());
            // The administrator is expected among the holders of the system-administration role
            // from the first data.
            Assert.Contains(sysAdmin.SystemAdminsPersonnelList, c => c.UserId == TestDatabase.AdminId);

            var roles = Open(new RolesController(), admin, "Create");
            Assert.IsType<RedirectToRouteResult>(await roles.Create(Bind<CreateRoleViewModel>(roles,
                "Role.RoleName=User Remover&Role.Description=Removes users&PermissionsMap.DeleteUsers=true")));
            // A role granting only DeleteUsers is expected to keep exactly that one permission.
            var role = Model<RolesListViewModel>(Open(new RolesController(), admin, "Index").Index(1, 100)).Roles.Single(r => r.RoleName == "User Remover");
            Assert.Equal("DeleteUsers", role.DisplayPermissions);

            // The security event of a new user names that user as its target and the administrator as its actor.
            var users = Open(new UsersController(), admin, "Create");
            Assert.IsType<RedirectToRouteResult>(await users.Create(Bind<CreateUserViewModel>(users,
                "User.UserName=remover&User.FirstName=Rita&User.LastName=Remover&User.Active=true&User.Roles[0].Id=" + role.Id + "&User.Roles[0].Selected=true")));
            var events = Model<SecurityEventListViewModel>(await Open(new SecurityEventsController(), admin, "Index").Index(1, 100)).SecurityEvents;
            // The event is found by its EventDetails text, "User " + user name + " Created";
            // Single fails if no event or more than one has that text.
            var created = events.Single(e => e.EventDetails == "User remover Created");
            Assert.Equal("remover", created.TargetUser);
            Assert.Equal("admin", created.ActingUser);

            // The administrator edits their own account, and that event names them as both.
            var self = Open(new UsersController(), admin, "Edit");
            // The administrator is both the signed-in user and the edited user, with role 1 kept
            // selected; the result is expected to redirect to Index.
            Redirect(await self.Edit(Bind<EditUserViewModel>(self, "User.Id=" + TestDatabase.AdminId +
                "&User.UserName=admin&User.FirstName=System&User.LastName=Administrator&User.Active=true&User.Roles[0].Id=1&User.Roles[0].Selected=true")), "Index");
            events = Model<SecurityEventListViewModel>(await Open(new SecurityEventsController(), admin, "Index").Index(1, 100)).SecurityEvents;
            Assert.Contains(events, e => e.EventDetails == "User admin Edited" && e.TargetUser == "admin" && e.ActingUser == "admin");
        }

        [Fact]
        public async Task UsersCreate_RefusesATakenUserName()
        {
            // Posting the administrator's existing user name must return the CreateEdit view with
            // a danger message instead of a redirect.
            var users = Open(new UsersController(), SignIn(TestDatabase.AdminId, 0), "Create");

            var result = await users.Create(Bind<CreateUserViewModel>(users, "User.UserName=admin&User.Active=true&User.Roles[0].Id=1&User.Roles[0].Selected=true"));

            Assert.Equal("CreateEdit", Assert.IsType<ViewResult>(result).ViewName);
            Assert.Equal("A user with this name already exists.  Please enter a unique name", users.TempData["danger"]);
        }

        [Fact]
        public async Task RolesCreate_RefusesATakenRoleName()
        {
            var roles = Open(new RolesController(), SignIn(TestDatabase.AdminId, 0), "Create");

            // The role name belongs to a role in the first data, so the create is refused with the
            // form shown again.
            var result = await roles.Create(Bind<CreateRoleViewModel>(roles, "Role.RoleName=Super Administrator&Role.Description=Again&PermissionsMap.ReadRoles=true"));

            Assert.Equal("CreateEdit", Assert.IsType<ViewResult>(result).ViewName);
            Assert.Equal("A role with this name already exists.  Please enter a unique name", roles.TempData["danger"]);
        }

        [Fact]
        public async Task RolesDelete_KeepsARoleThatAUserHolds()
        {
            var admin = SignIn(TestDatabase.AdminId, 0);
            // Role 2 is held by a user in the first data, so Delete redirects with a danger
            // message and the role is still listed afterwards.
            var roles = Open(new RolesController(), admin, "Delete");

            // Role 2 ("Reader") is the clerk's role.
            Assert.IsType<RedirectToRouteResult>(await roles.Delete(2));

            Assert.Equal("This role cannot be deleted because there are users which have this role", roles.TempData["danger"]);
            Assert.Contains(Model<RolesListViewModel>(Open(new RolesController(), admin, "Index").Index(1, 100)).Roles, r => r.Id == 2);
        }

        [Fact]
        public async Task UsersCreate_ReturnsAnInvalidModelWithItsErrors()
        {
            var users = Open(new UsersController(), SignIn(TestDatabase.AdminId, 0), "Create");
            // The empty UserName makes the model invalid while the other fields still bind.
            var posted = Bind<CreateUserViewModel>(users, "User.UserName=&User.FirstName=Nameless&User.Roles[0].Id=1&User.Roles[0].Selected=true");

            var view = Assert.IsType<ViewResult>(await users.Create(posted));

            Assert.Equal("CreateEdit", view.ViewName);
            // The action returns the posted model object itself, with its error under
            // User.UserName and its role list still filled, so the form can be shown again as
            // entered.
            Assert.Same(posted, view.Model);
            Assert.Equal("Nameless", posted.User.FirstName);
            Assert.False(view.ViewData.ModelState.IsValid);
            Assert.NotEmpty(view.ViewData.ModelState["User.UserName"].Errors);
            Assert.NotEmpty(posted.User.Roles);
        }

        /// <summary>
        /// Runs the RequiresPermission filter for one permission on a next request carrying the
        /// given cookies; callers read null as allowed and a redirect as refused.
        /// </summary>
        private static ActionResult Check(HttpCookie[] cookies, RegistryPermissionValue permission)
        {
            return WebTestHelper.RunFilters(NextRequest(cookies), new RequiresPermissionAttribute(permission));
        }

        /// <summary>
        /// Assert.IsType fails the test unless the object View returns for the result is exactly T,
        /// and it returns that object typed.
        /// </summary>
        private static T Model<T>(ActionResult result)
        {
            return Assert.IsType<T>(View(result));
        }
    }
}
