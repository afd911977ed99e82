/*
 * Extends DeaViewModel with a parent id, a controller name, the DeaVerificationStati select list
 * and a read-only flag.
 */
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class DeaModalViewModel : DeaViewModel
    {
        public int ParentId { get; set; }
        public string ControllerName { get; set; }
        public SelectList DeaVerificationStati { get; set; }
        public bool ReadOnly { get; set; }
    }
}
