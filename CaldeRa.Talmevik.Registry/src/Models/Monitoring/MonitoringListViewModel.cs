/*
 * Page model for a monitoring list that adds no breadcrumbs and holds no data of its own.
 */
namespace CaldeRa.Talmevik.Registry.Models.Monitoring
{
    public class MonitoringListViewModel : BaseViewModel
    {
        public MonitoringListViewModel()
        {

        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            
        }
    }
}
