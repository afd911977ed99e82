/*
 * Base MVC controller that, before each action, loads the signed-in user and the facility chosen
 * by cookie into the repository and adds user, facility and version to the NLog mapped diagnostics
 * context. After the action it copies user and facility onto any BaseViewModel returned in a
 * ViewResult. CurrentUser and CurrentFacility have no storage of their own; they read and write
 * the repository, so they hold request values only once OnActionExecuting has run. Exceptions are
 * logged, and anti-forgery failures become a 401. Helpers cover forms sign-in and sign-out, the
 * base URL and lookup select lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using System.Reflection;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Users;
using CaldeRa.Talmevik.Data.Common.Logging;
using NLog;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Lookups;

namespace CaldeRa.Talmevik.Registry.Controllers.Common
{
    /// <summary>
    /// NoStore with a zero duration keeps any response from being cached, so pages showing the
    /// current user and facility are rebuilt on each request.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, Location = OutputCacheLocation.None, VaryByParam = "*")]
    public class RegistryController : BootstrapBaseController
    {
        public const int DefaultPageSize = 10;

        public RegistryController()
        {
            this.Repository = Clozapine.Data.TalmevikRepositoryFactory.GetRepository();
        }

        public RegistryController(Data.Common.Repository.IRepository repo)
        {
            this.Repository = repo;
        }

        /// <summary>
        /// Kept on the repository instead of the controller, so the value is shared with that
        /// repository instance.
        /// </summary>
        public RegistryUser CurrentUser
        {
            get
            {
                return this.Repository.CurrentUser;
            }

            private set
            {
                this.Repository.CurrentUser = value;
            }
        }

        public Facility CurrentFacility
        {
            get { return this.Repository.CurrentFacility; }
            private set { this.Repository.CurrentFacility = value; }
        }

        internal IRepository Repository { get; set; }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Add the software version to ViewBag.
            base.OnActionExecuting(filterContext);
            this.ViewBag.AppVersion = string.Format("v{0}", this.GetSoftwareVersion());

            // The identity name is split on '|' and only its first part is read as the user id;
            // "42|name" loads user 42, while a name with no numeric first part loads no user but
            // is still logged.
            if (!string.IsNullOrWhiteSpace(this.User.Identity.Name))
            {
                // Read user info and add to viewbag.
                string[] identity = this.User.Identity.Name.Split('|');
                int userId = -1;
                if (int.TryParse(identity[0], out userId))
                {
                    ItemResult<RegistryUser> userResult = this.Repository.Users.Read(userId);
                    // A failed read is reported through Error and leaves CurrentUser as the
                    // repository already had it.
                    if (!userResult.Success)
                    {
                        this.Error(userResult.Message);
                    }
                    else
                    {
                        this.CurrentUser = userResult.Item;                        
                    }
                }

                // Set User in MappedDiagnosticContext so that logging has User info.
                MappedDiagnosticsContext.Set("user", this.User.Identity.Name);
            }

            // The Facility cookie is expected to hold a numeric facility id; a missing or
            // non-numeric cookie simply leaves no facility loaded.
            HttpCookie cookie = filterContext.RequestContext.HttpContext.Request.Cookies["Facility"];
            if (cookie != null)
            {
                int facilityId;
                if (int.TryParse(cookie.Value, out facilityId))
                {
                    ItemResult<Facility> facilityResult = this.Repository.Facilities.Read(facilityId);
                    if (!facilityResult.Success)
                    {
                        this.Error(facilityResult.Message);
                    }
                    else
                    {
                       this.CurrentFacility = facilityResult.Item;                        

                       // Set Facility in MappedDiagnosticContext so that logging has Facility info.
                       string facilityName = string.IsNullOrWhiteSpace(this.CurrentFacility.ShortName) ? this.CurrentFacility.StationName : this.CurrentFacility.ShortName;
                       MappedDiagnosticsContext.Set("facility", facilityName);
                    }
                }
            }

            // Set Version in MappedDiagnosticContext so that logging has Version info
            MappedDiagnosticsContext.Set("executableVersion", this.ViewBag.AppVersion);
        }

        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            base.OnActionExecuted(filterContext);

            // Add the signed in user to the viewmodel
            ViewResult result = filterContext.Result as ViewResult;
            if (result != null)
            {
                BaseViewModel model = result.Model as BaseViewModel;
                if (model != null)
                {
                    model.CurrentUser = new CurrentUserViewModel(this.CurrentUser);
                    // When no facility was loaded the model keeps whatever CurrentFacility it
                    // already had.
                    if (this.CurrentFacility != null)
                    {
                        model.CurrentFacility = this.CurrentFacility;
                    }
                }
            }
        }

        protected override void OnException(ExceptionContext filterContext)
        {
            // Anti-forgery failures are turned into a handled 401 response; every other exception
            // goes to the base handling.
            if (filterContext.Exception is HttpAntiForgeryException)
            {
                // Unauthorized() is not available, so returning HttpUnauthorizedResult
                filterContext.Result = new HttpUnauthorizedResult();
                filterContext.ExceptionHandled = true;
            }
            else
            {
                base.OnException(filterContext);
            }

            // Runs after either branch, so every exception is logged, including handled
            // anti-forgery ones.
            RegistryLogger.LogError(filterContext.Exception, "TALMEVIK Registry Error");
        }

        /// <summary>
        /// Executes when the user signs in.
        /// </summary>
        /// <param name="authorizedUser">User Id of user into the application.</param>
        protected void SignIn(string authorizedUser)
        {
            // Blank names are ignored, leaving the request unauthenticated.
            if (!string.IsNullOrWhiteSpace(authorizedUser))
            {
                var genericIdentity = new GenericIdentity(authorizedUser);
                var userRoles = new string[] { "Authorized User" };
                var genericPrincipal = new GenericPrincipal(genericIdentity, userRoles);
                // This principal applies only to the current request;
                // FormsAuthentication.SetAuthCookie stores just the name, so the role here is not
                // carried in the cookie.
                this.HttpContext.User = genericPrincipal;

                // Set User in MappedDiagnosticContext so that logging has User info.
                MappedDiagnosticsContext.Set("user", authorizedUser);

                // creates an authentication cookie for the logged in user...
                FormsAuthentication.SetAuthCookie(authorizedUser, false); //sticky = false
            }
        }

        /// <summary>
        /// Executes when the user signs out.
        /// </summary>
        internal void SignOut()
        {
            // Removes the forms ticket only; it does not clear CurrentUser, CurrentFacility or the
            // diagnostics context.
            FormsAuthentication.SignOut();
        }

        private string GetSoftwareVersion()
        {
            string version = string.Empty;
            //looking for something like: 1.0.5771.27048
            Assembly assem = Assembly.GetExecutingAssembly();
            AssemblyName name = assem.GetName();
            // CodeBase is a file URI, and LocalPath converts it into a file system path for
            // FileVersionInfo.
            string filePath = new Uri(name.CodeBase).LocalPath;

            // GetExecutingAssembly is the assembly holding this class, so derived controllers in
            // other assemblies still report this assembly's file version.
            FileVersionInfo osInfo = FileVersionInfo.GetVersionInfo(filePath);
            version = osInfo.FileVersion;

            return version;
        }

        /// <summary>
        /// Returns true if the user is authenticated and not null.
        /// </summary>
        /// <returns>True if the current user is authenticated, false otherwise.</returns>
        protected bool UserIsAuthenticated()
        {
            bool isAuthenticated = false;

            // Each part is checked for null before IsAuthenticated is read.
            if (this.User != null && this.User.Identity != null &&
                this.User.Identity.IsAuthenticated)
            {
                isAuthenticated = true;
            }

            return isAuthenticated;
        }

        protected string BaseUrl
        {
            get
            {
                string result = string.Empty;

                // Url is null when the controller has no request context, in which case the root
                // "/" is assumed; otherwise Content("~") gives the application's virtual root.
                if (this.Url != null)
                {
                    result = this.Url.Content("~");
                }
                else
                {
                    result = "/";
                }

                return result;
            }
        }

        protected SelectList GetLookupSelectList<T>() where T : Data.Common.Lookup
        {
            SelectList result = null;

            ILookupRepository<T> repo = this.Repository.GetLookupRepository<T>();
            ListResult<T> listResult = repo.ReadAll();
            if (!listResult.Success)
            {
                this.Error(listResult.Message);
            }
            else
            {
                // Each lookup's Id becomes the option value and its LookupName the display text.
                result = new SelectList(listResult.List, "Id", "LookupName");
            }

            // Null when the read fails, so callers must handle a missing list.
            return result;
        }
    }
}
