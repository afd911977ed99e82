/*
 * These tests cover sign-in, the current-user and current-facility filters, permission checks,
 * anti-forgery coverage and sign-out. Most tests take the cookies that SignIn returns and build a
 * fresh controller from them with NextRequest. RunFilters then runs the filters on that
 * controller, and a null result means no filter stopped the request. The reflection test scans the
 * controllers' assembly and needs no request.
 */
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Filters;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    public class RegistryWebTests
    {
        public RegistryWebTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public void SignIn_PickedUserAndFacilityBecomeCurrentOnTheNextRequest()
        {
            // The first cookie is the forms authentication ticket, and the second holds the chosen
            // facility's id.
            var cookies = SignIn(TestDatabase.AdminId, TestDatabase.FacilityId);

            Assert.NotNull(cookies[0]);
            // The ticket's name begins with the user id followed by "|".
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
        public void UnknownFacilityCookie_ShowsTheErrorAndTheRequestGoesOnWithoutAFacility()
        {
            var cookies = SignIn(TestDatabase.AdminId, 0);
            // An id with no facility row replaces the facility cookie.
            cookies[1] = new HttpCookie("Facility", "987654");

            var home = NextRequest(cookies);

            Assert.Null(WebTestHelper.RunFilters(home, null));
            Assert.Null(home.CurrentFacility);
            Assert.Equal("admin", home.CurrentUser.UserName);
            // The bad cookie is reported to the user, and the request continues signed in without
            // a facility.
            Assert.Equal("Item not found", home.TempData["danger"]);
        }

        [Fact]
        public void PostActions_AllValidateTheAntiForgeryToken()
        {
            // Lists every public instance method declared on a Controller type in the registry
            // assembly that has HttpPost but lacks ValidateAntiForgeryToken, as "Type.Method", so
            // a failure names each one.
            var unguarded = typeof(HomeController).Assembly.GetTypes()
                .Where(t => typeof(Controller).IsAssignableFrom(t))
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                .Where(m => m.IsDefined(typeof(HttpPostAttribute)) && !m.IsDefined(typeof(ValidateAntiForgeryTokenAttribute)))
                .Select(m => m.DeclaringType.Name + "." + m.Name);

            Assert.Empty(unguarded);
        }

        [Fact]
        public void RequiresPermission_LetsAPermittedUserThrough()
        {
            var home = NextRequest(SignIn(TestDatabase.AdminId, 0));

            // The admin holds every permission in the seed data.
            var result = WebTestHelper.RunFilters(home, new RequiresPermissionAttribute(RegistryPermissionValue.ReadUsers));

            Assert.Null(result);
            Assert.Null(home.CurrentFacility);
        }

        [Fact]
        public void RequiresPermission_RefusesAUserWithoutThePermission()
        {
            var cookies = SignIn(TestDatabase.ClerkId, 0);

            // The clerk's only role holds ReadPatients; this also exercises the constructor that
            // takes an int.
            var allowed = WebTestHelper.RunFilters(NextRequest(cookies), new RequiresPermissionAttribute((int)RegistryPermissionValue.ReadPatients));
            Assert.Null(allowed);

            // A fresh request is used so that TempData holds only the refusal's message.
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

            // With no cookies the user is anonymous and gets 401 rather than a redirect to Home.
            Assert.IsType<HttpUnauthorizedResult>(result);
        }

        [Fact]
        public void SignOut_ExpiresTheAuthenticationCookie()
        {
            var home = NextRequest(SignIn(TestDatabase.AdminId, TestDatabase.FacilityId), "Logout");

            var result = home.Logout();

            Assert.IsType<RedirectToRouteResult>(result);
            var authCookie = home.Response.Cookies[FormsAuthentication.FormsCookieName];
            // The response cookie is emptied and dated in the past, so the browser drops the
            // ticket.
            Assert.True(string.IsNullOrEmpty(authCookie.Value));
            Assert.True(authCookie.Expires < System.DateTime.Now);
        }
    }
}
