/*
 * Request list page model whose breadcrumb override adds no crumbs.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Dashboard
{
    public class RequestListViewModel : BaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            
        }
    }
}
