/*
 * A tab numbered 8 that has no fields and always reports NoData, so it never blocks completion.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public class CommentsTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 8;

        public override TabStatus ValidationStatus
        {
            get
            {
                return TabStatus.NoData;
            }
        }
    }
}
