/*
 * Common contract for every tab: its position number and its current validation status.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public abstract class ApplicationTabViewModel
    {
        public abstract int TabNumber { get; }
        public abstract TabStatus ValidationStatus { get; }
    }
}
