using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Home;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    /// <summary>
    /// Controller responsible for pages under the /Home controller path.
    /// </summary>
    public class HomeController : RegistryController
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public HomeController()
            : base()
        { }

        /// <summary>
        /// Injection constructor
        /// </summary>
        /// <param name="repo">Repository to inject</param>
        public HomeController(IRepository repo)
            : base(repo)
        { }

        /// <summary>
        /// GET: Home/CustomErrorMsg
        /// </summary>
        /// <returns>Custom Error View</returns>
        [System.Web.Mvc.AllowAnonymous]
        public ActionResult CustomErrorMsg()
        {
            var model = new HomeViewModel();
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Error";
            return View(model);
        }

        public ActionResult CustomErrorExample()
        {
            return View();
        }
        /// <summary>
        /// GET: Home
        /// </summary>
        /// <returns>Home Index View</returns>
        [AllowAnonymous]
        public async Task<ActionResult> Index()
        {
            var model = new HomeViewModel();

            // Only load list of users if user is not authenticated
            if (!UserIsAuthenticated())
            {
                var userList = Repository.Users.ReadAll();
                if (!userList.Success)
                {
                    Error(userList.Message);
                }
                else
                {
                    if (userList.List.Count > 0)
                    {
                        model.Login.LoginUserId = userList.List[0].Id.ToString();
                    }
                    model.AddUsers(userList.List);
                }

                var facilities = Repository.Facilities.ReadParents(string.Empty, 1, 1000);

                if (!facilities.Success)
                {
                    Error(facilities.Message);
                }
                else
                {

                    model.Login.AddFacilities(facilities.List);
                }
            }
            else
            {
                #region  LOGIN HISTORY
                model.Login.RecentErrorsCnt = await Repository.LogEntries.RecentErrorCnt();
                #endregion
            }            
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Home";
            
            return View(model);
        }

        /// <summary>
        /// POST: Home/Login. Signs the picked user in (identity name "id|userName") and keeps the
        /// picked facility in the "Facility" cookie, which RegistryController reads on each request.
        /// </summary>
        /// <param name="login">The sign-in form (LoginUserId, FacilityId)</param>
        /// <returns>Redirect to Home/Index</returns>
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult Login([Bind(Prefix = "Login")] LoginViewModel login)
        {
            int userId;
            if (login == null || !int.TryParse(login.LoginUserId, out userId))
            {
                Error("Please pick a user");
                return RedirectToAction("Index");
            }

            var userResult = Repository.Users.Read(userId);
            if (!userResult.Success || userResult.Item == null || !userResult.Item.Active)
            {
                Error(userResult.Success ? "This user cannot sign in" : userResult.Message);
                return RedirectToAction("Index");
            }

            SignIn(string.Format("{0}|{1}", userResult.Item.Id, userResult.Item.UserName));

            if (login.FacilityId > 0 && Repository.Facilities.Read(login.FacilityId).Success)
            {
                Response.Cookies.Add(new HttpCookie("Facility", login.FacilityId.ToString()) { HttpOnly = true });
            }
            else
            {
                Response.Cookies.Add(new HttpCookie("Facility", string.Empty) { Expires = DateTime.Now.AddDays(-1) });
            }

            return RedirectToAction("Index");
        }

        /// <summary>
        /// GET: Home/Logout. Signs out, forgets the facility and goes back to sign-in.
        /// </summary>
        /// <returns>Redirect to Home/Index</returns>
        [AllowAnonymous]
        public ActionResult Logout()
        {
            SignOut();
            Response.Cookies.Add(new HttpCookie("Facility", string.Empty) { Expires = DateTime.Now.AddDays(-1) });
            return RedirectToAction("Index");
        }
    }
}
