/*
 * Shows the permissions list one page at a time. It reads a page from the repository, wraps each
 * permission in a view model and sets paging and breadcrumbs. If the read fails, the list stays
 * empty and no error message is raised.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using CaldeRa.Talmevik.Data.Common.Repository;
using Models = CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Controllers
{
	public class PermissionsController : Controllers.Common.RegistryController
	{
		public PermissionsController() : base() { }
		public PermissionsController(IRepository repo) : base(repo) { }

		// GET: Permissions
		public ActionResult Index(int page = 1, int pageSize = 10)
		{
			var vm = new Models.Permissions.PermissionsListViewModel();
			vm.InitializeBreadcrumbs(BaseUrl);

			var permissions = this.Repository.Permissions.ReadPage(page, pageSize);
			if (permissions.Success)
			{
				foreach (var permission in permissions.List)
				{
					vm.Permissions.Add(new Models.Permissions.PermissionViewModel(permission));
				}
			}

			// Paging takes its page and size from the repository result rather than from the
			// arguments, and it is set even when the read fails.
			vm.Paging.SetPagingData(permissions.PageSize, permissions.Page, permissions.TotalResults);
			vm.PageTitle = "Permissions";

			return View(vm);
		}
	}
}
