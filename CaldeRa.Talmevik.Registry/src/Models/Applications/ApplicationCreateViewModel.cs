/*
 * Screen model for the add page. It reuses all mapping from ApplicationBaseViewModel and only
 * appends an "Add" breadcrumb with an empty Url after the base class's Home and Applications
 * crumbs.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationCreateViewModel : ApplicationBaseViewModel
    {
        #region Constructors
        public ApplicationCreateViewModel() { }

        public ApplicationCreateViewModel(DrabeTro app) : base(app) { }

        #endregion

        #region methods

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Add",
                Url = ""
            });

        }

        #endregion
    }
}
