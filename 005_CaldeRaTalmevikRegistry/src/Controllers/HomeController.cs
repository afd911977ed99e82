using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.LogEntries;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Home;
using CaldeRa.Talmevik.Registry.Models.LoginHistory;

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
    }
}
