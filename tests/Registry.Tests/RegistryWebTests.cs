using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using CaldeRa.Clozapine.Data;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.Home;
using Xunit;

namespace Registry.Tests
{
    public class RegistryWebTests
    {
        public RegistryWebTests()
        {
            TestDatabase.EnsureCreated();
        }

        /// <summary>
        /// Signs the user in through Home/Login and returns the cookies the browser would keep.
        /// </summary>
        private static HttpCookie[] SignIn(int userId, int facilityId)
        {
            var context = WebTestHelper.NewRequest("http://localhost/Home/Login");
            var home = WebTestHelper.Attach(new HomeController(TalmevikRepositoryFactory.GetRepository()), context, "Login");

            var result = home.Login(new LoginViewModel { LoginUserId = userId.ToString(), FacilityId = facilityId });

            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("Index", redirect.RouteValues["action"]);
            return new[] { context.Response.Cookies[FormsAuthentication.FormsCookieName], context.Response.Cookies["Facility"] };
        }

        private static HomeController NextRequest(HttpCookie[] cookies, string action = "Index")
        {
            var context = WebTestHelper.NewRequest("http://localhost/Home/" + action, cookies);
            return WebTestHelper.Attach(new HomeController(TalmevikRepositoryFactory.GetRepository()), context, action);
        }

        [Fact]
        public void SignIn_PickedUserAndFacilityBecomeCurrentOnTheNextRequest()
        {
            var cookies = SignIn(TestDatabase.AdminId, TestDatabase.FacilityId);

            Assert.NotNull(cookies[0]);
            Assert.StartsWith(TestDatabase.AdminId + "|", FormsAuthentication.Decrypt(cookies[0].Value).Name);
            Assert.Equal(TestDatabase.FacilityId.ToString(), cookies[1].Value);

            var home = NextRequest(cookies);
            Assert.Null(WebTestHelper.RunFilters(home, null));

            Assert.True(home.User.Identity.IsAuthenticated);
            Assert.NotNull(home.CurrentUser);
            Assert.Equal("admin", home.CurrentUser.UserName);
            Assert.NotNull(home.CurrentFacility);
            Assert.Equal(TestDatabase.FacilityId, home.CurrentFacility.Id);
        }

        [Fact]
        public void RequiresPermission_LetsAPermittedUserThrough()
        {
            var home = NextRequest(SignIn(TestDatabase.AdminId, 0));

            var result = WebTestHelper.RunFilters(home, new RequiresPermissionAttribute(RegistryPermissionValue.ReadUsers));

            Assert.Null(result);
            Assert.Null(home.CurrentFacility);
        }

        [Fact]
        public void RequiresPermission_RefusesAUserWithoutThePermission()
        {
            var cookies = SignIn(TestDatabase.ClerkId, 0);

            var allowed = WebTestHelper.RunFilters(NextRequest(cookies), new RequiresPermissionAttribute((int)RegistryPermissionValue.ReadPatients));
            Assert.Null(allowed);

            var home = NextRequest(cookies);
            var refused = WebTestHelper.RunFilters(home, new RequiresPermissionAttribute(RegistryPermissionValue.ReadUsers));

            var redirect = Assert.IsType<RedirectToRouteResult>(refused);
            Assert.Equal("Home", redirect.RouteValues["controller"]);
            Assert.Equal(RequiresPermissionAttribute.DeniedMessage, home.TempData["danger"]);
        }

        [Fact]
        public void RequiresPermission_SendsAnonymousRequestsToSignIn()
        {
            var home = NextRequest(new HttpCookie[0]);

            var result = WebTestHelper.RunFilters(home, new RequiresPermissionAttribute(RegistryPermissionValue.ReadUsers));

            Assert.IsType<HttpUnauthorizedResult>(result);
        }

        [Fact]
        public void SignOut_ExpiresTheAuthenticationCookie()
        {
            var home = NextRequest(SignIn(TestDatabase.AdminId, TestDatabase.FacilityId), "Logout");

            var result = home.Logout();

            Assert.IsType<RedirectToRouteResult>(result);
            var authCookie = home.Response.Cookies[FormsAuthentication.FormsCookieName];
            Assert.True(string.IsNullOrEmpty(authCookie.Value));
            Assert.True(authCookie.Expires < System.DateTime.Now);
        }
    }
}
