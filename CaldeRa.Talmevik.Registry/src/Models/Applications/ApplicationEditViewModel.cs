/*
 * Screen model for the edit page. It reuses all mapping from ApplicationBaseViewModel and only
 * appends an "Edit" breadcrumb with an empty Url after the base Home and Applications crumbs.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationEditViewModel : ApplicationBaseViewModel
    {
        #region Constructors
        public ApplicationEditViewModel() {}

        public ApplicationEditViewModel(DrabeTro app) : base(app) {}
        #endregion

        #region methods
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Edit",
                Url = ""
            });

        }

        #endregion
    }
}
