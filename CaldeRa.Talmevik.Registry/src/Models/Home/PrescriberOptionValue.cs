/*
 * Prescriber choice values; None is zero, so unset fields read None.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Home
{
    public enum PrescriberOptionValue
    {
        None,
        Prescriber,
        NonPrescriber
    }
}
