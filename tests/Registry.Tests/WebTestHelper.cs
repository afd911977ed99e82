using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;

namespace Registry.Tests
{
    /// <summary>
    /// Runs controllers on a real (unhosted) System.Web.HttpContext, as MVC would for one request.
    /// </summary>
    public static class WebTestHelper
    {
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
    }
}
