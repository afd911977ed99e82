/*
 * Registration choice values; None is zero, so unset fields read None.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Home
{
    public enum RegisterOptionValue
    {
        None,
        Facility,
        Talmevik
    }
}
