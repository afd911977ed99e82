/*
 * Wraps a LoginViewModel for the home page and forwards AddUsers to it. The constructor creates
 * Login before any call can forward to it, and the breadcrumb trail stays empty.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Registry.Models.Home;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Home
{
    public class HomeViewModel : BaseViewModel
    {
        public LoginViewModel Login { get; set; }
        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        public HomeViewModel() : base()
        {
            Login = new LoginViewModel();
        }

        internal void AddUsers(List<RegistryUser> list)
        {
            Login.AddUsers(list);
        }
    }
}
