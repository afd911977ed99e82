/*
 * Three tab states; NoData is zero, so an unset status reads NoData.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public enum TabStatus
    {
        NoData,
        Invalid,
        Valid
    }
}
