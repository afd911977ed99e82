/*
 * Page model for the applications list, holding the row items, search text, paging state and a
 * DeleteId value. The constructor makes List and Paging non-null so the page can render with no
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationListViewModel : BaseViewModel
    {
        #region Properties
        public List<ApplicationListItemViewModel> List { get; set; }

        public string Search { get; set; }

        public CaldeRa.Talmevik.Registry.Models.Paging Paging { get; set; }

        public int DeleteId { get; set; }

        #endregion

        #region Constructors

        public ApplicationListViewModel() : base()
        {
            List = new List<ApplicationListItemViewModel>();
            Paging = new CaldeRa.Talmevik.Registry.Models.Paging();
        }

        #endregion

        #region methods

        /// <summary>
        /// Home links to Home/Index under baseUrl; Applications is the current page and gets an
        /// empty Url.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Applications",
                Url = ""
            });


        }

        #endregion
    }
}
