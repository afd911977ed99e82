/*
 * Lists four history event kinds; Started is zero, the default value.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models
{
    public enum ApplicationHistoryEventType
    {
        Started,
        Completed,
        Reviewed,
        Commented
    }
}
