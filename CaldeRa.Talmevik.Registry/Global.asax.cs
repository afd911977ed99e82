using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using CaldeRa.Clozapine.Data.Sql;
using CaldeRa.Talmevik.Data.Common.Logging;
using NLog;

namespace CaldeRa.Talmevik.Registry
{
    /// <summary>
    /// The web application: global filters, routes, the database's first schema and data, and the
    /// Mono fix for async actions.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // |DataDirectory| in the connection strings is the App_Data folder.
            if (AppDomain.CurrentDomain.GetData("DataDirectory") == null)
            {
                AppDomain.CurrentDomain.SetData("DataDirectory", Server.MapPath("~/App_Data"));
            }
            Directory.CreateDirectory(Server.MapPath("~/App_Data"));

            // A new (empty) database gets the schema and the seed data; an existing one is left alone.
            DatabaseInitializer.EnsureCreated();

            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new RazorViewEngine());

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }

        protected void Application_BeginRequest()
        {
            // RegistryController sets the user and facility that log rows carry only when they are
            // known, so those of an earlier request on this thread are cleared first.
            MappedDiagnosticsContext.Remove("user");
            MappedDiagnosticsContext.Remove("facility");
        }

        protected void Application_Error()
        {
            Exception ex = Server.GetLastError();
            if (ex != null)
            {
                RegistryLogger.LogError(ex, "Unhandled application error");
            }
        }

        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
            // Every action needs a signed-in user unless it carries [AllowAnonymous].
            filters.Add(new AuthorizeAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional });

            if (Type.GetType("Mono.Runtime") != null)
            {
                foreach (Route route in routes.OfType<Route>().Where(r => r.RouteHandler is MvcRouteHandler))
                {
                    route.RouteHandler = new MonoMvcRouteHandler();
                }
            }
        }
    }

    /// <summary>
    /// Mono loses HttpContext.Current across an await, so an async action may resume without it
    /// (the view is then "not found"). The handler puts the request's context back before MVC's
    /// completion callback runs.
    /// </summary>
    public class MonoMvcHandler : MvcHandler
    {
        public MonoMvcHandler(RequestContext requestContext)
            : base(requestContext)
        {
        }

        protected override IAsyncResult BeginProcessRequest(HttpContext httpContext, AsyncCallback callback, object state)
        {
            AsyncCallback wrapped = null;
            if (callback != null)
            {
                wrapped = asyncResult =>
                {
                    HttpContext.Current = httpContext;
                    callback(asyncResult);
                };
            }

            return base.BeginProcessRequest(httpContext, wrapped, state);
        }
    }

    /// <summary>
    /// Route handler returning MonoMvcHandler.
    /// </summary>
    public class MonoMvcRouteHandler : MvcRouteHandler
    {
        protected override IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            requestContext.HttpContext.SetSessionStateBehavior(GetSessionStateBehavior(requestContext));
            return new MonoMvcHandler(requestContext);
        }
    }
}
