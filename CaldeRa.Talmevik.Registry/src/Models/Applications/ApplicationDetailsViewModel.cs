/*
 * Screen model for the details page. It reuses all mapping from ApplicationBaseViewModel and only
 * appends a "Details" breadcrumb with an empty Url after the base class's Home and Applications
 * crumbs.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationDetailsViewModel : ApplicationBaseViewModel
    {
        #region Constructors
        public ApplicationDetailsViewModel() {}

        public ApplicationDetailsViewModel(DrabeTro app) : base(app) { }
        #endregion

        #region methods 
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = ""
            });
        }

        #endregion
    }
}
