using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Models.Home;
using Xunit;

namespace Registry.Tests
{
    /// <summary>
    /// Runs controllers on a real (unhosted) System.Web.HttpContext, as MVC would for one request.
    /// </summary>
    public static class WebTestHelper
    {
        /// <summary>The administrator signed in at the test facility, once for the test run.</summary>
        /// <summary>The route of each controller given by Open, by its ViewData (which its view results carry).</summary>
        private static readonly ConditionalWeakTable<ViewDataDictionary, RouteData> Routes = new ConditionalWeakTable<ViewDataDictionary, RouteData>();

        private static readonly Lazy<HttpCookie[]> AdminCookies =
            new Lazy<HttpCookie[]>(() => SignIn(TestDatabase.AdminId, TestDatabase.FacilityId));

        /// <summary>
        /// A request to the url carrying the given cookies; a forms authentication cookie among them
        /// signs the user in, as FormsAuthenticationModule does.
        /// </summary>
        public static HttpContext NewRequest(string url, params HttpCookie[] cookies)
        {
            var context = new HttpContext(new HttpRequest("", url, ""), new HttpResponse(new StringWriter()));
            context.User = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
            foreach (var cookie in cookies)
            {
                if (cookie == null)
                {
                    continue;
                }
                context.Request.Cookies.Add(new HttpCookie(cookie.Name, cookie.Value));
                if (cookie.Name == FormsAuthentication.FormsCookieName)
                {
                    var ticket = FormsAuthentication.Decrypt(cookie.Value);
                    context.User = new GenericPrincipal(new FormsIdentity(ticket), new string[0]);
                }
            }

            HttpContext.Current = context;
            return context;
        }

        /// <summary>
        /// Gives the controller the request, as the MVC pipeline does before an action.
        /// </summary>
        public static T Attach<T>(T controller, HttpContext context, string action) where T : Controller
        {
            var routeData = new RouteData();
            routeData.Values["controller"] = controller.GetType().Name.Replace("Controller", "");
            routeData.Values["action"] = action;
            var wrapper = new HttpContextWrapper(context);
            controller.ControllerContext = new ControllerContext(wrapper, routeData, controller);
            // No UrlHelper: an unhosted request has no application path, and BaseUrl then gives "/".
            controller.Url = null;
            return controller;
        }

        /// <summary>
        /// Runs the controller's own OnActionExecuting (which loads CurrentUser and CurrentFacility), then
        /// the given filter, and returns the filter's result (null: the action may run).
        /// </summary>
        public static ActionResult RunFilters(Controller controller, IActionFilter filter)
        {
            var executing = new ActionExecutingContext
            {
                Controller = controller,
                HttpContext = controller.ControllerContext.HttpContext,
                RouteData = controller.ControllerContext.RouteData
            };
            ((IActionFilter)controller).OnActionExecuting(executing);
            if (executing.Result == null && filter != null)
            {
                filter.OnActionExecuting(executing);
            }
            return executing.Result;
        }

        /// <summary>
        /// Signs the user in through Home/Login at the facility (0: none) and returns the cookies the
        /// browser would keep: the forms authentication cookie and the "Facility" one.
        /// </summary>
        public static HttpCookie[] SignIn(int userId, int facilityId)
        {
            var context = NewRequest("http://localhost/Home/Login");
            var home = Attach(new HomeController(), context, "Login");

            var result = home.Login(new LoginViewModel { LoginUserId = userId.ToString(), FacilityId = facilityId });

            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("Index", redirect.RouteValues["action"]);
            return new[] { context.Response.Cookies[FormsAuthentication.FormsCookieName], context.Response.Cookies["Facility"] };
        }

        /// <summary>
        /// A request of the browser holding the cookies to Home/action, its filters not yet run.
        /// </summary>
        public static HomeController NextRequest(HttpCookie[] cookies, string action = "Index")
        {
            var context = NewRequest("http://localhost/Home/" + action, cookies);
            return Attach(new HomeController(), context, action);
        }

        /// <summary>
        /// A request of the administrator, signed in at the test facility, to the controller's action.
        /// </summary>
        public static T Open<T>(T controller, string action) where T : Controller
        {
            return Open(controller, AdminCookies.Value, action);
        }

        /// <summary>
        /// A request of the signed-in browser to the controller's action: the controller's own
        /// OnActionExecuting has run (CurrentUser and CurrentFacility are loaded) and let it through.
        /// </summary>
        public static T Open<T>(T controller, HttpCookie[] cookies, string action) where T : Controller
        {
            var name = typeof(T).Name.Replace("Controller", "");
            Attach(controller, NewRequest($"http://localhost/{name}/{action}", cookies), action);
            Routes.Add(controller.ViewData, controller.ControllerContext.RouteData);
            Assert.Null(RunFilters(controller, null));
            return controller;
        }

        /// <summary>
        /// Binds a posted form (url-encoded) to the action's model as MVC does, validation into the
        /// controller's ModelState. Values are read in the invariant culture (dates as MM/dd/yyyy).
        /// </summary>
        public static T Bind<T>(Controller controller, string form)
        {
            var bindingContext = new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(T)),
                ModelState = controller.ModelState,
                ValueProvider = new NameValueCollectionValueProvider(HttpUtility.ParseQueryString(form), CultureInfo.InvariantCulture)
            };
            return (T)new DefaultModelBinder().BindModel(controller.ControllerContext, bindingContext);
        }

        /// <summary>
        /// The model of a view result, the view's name checked unless null. The view the result names
        /// (the action's when unnamed) must exist in the registry's Views/controller or Views/Shared.
        /// </summary>
        public static object View(ActionResult result, string viewName = null)
        {
            var view = Assert.IsType<ViewResult>(result);
            if (viewName != null)
            {
                Assert.Equal(viewName, view.ViewName);
            }
            Assert.True(Routes.TryGetValue(view.ViewData, out var route), "The result's controller was not opened by Open");
            var name = string.IsNullOrEmpty(view.ViewName) ? route.Values["action"] : view.ViewName;
            var views = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../CaldeRa.Talmevik.Registry/Views");
            Assert.True(File.Exists(Path.Combine(views, (string)route.Values["controller"], name + ".cshtml")) || File.Exists(Path.Combine(views, "Shared", name + ".cshtml")),
                $"No view {route.Values["controller"]}/{name}");
            return view.Model;
        }

        /// <summary>A redirect to the action (of whichever controller).</summary>
        public static RedirectToRouteResult Redirect(ActionResult result, string action)
        {
            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal(action, redirect.RouteValues["action"]);
            return redirect;
        }
    }
}
