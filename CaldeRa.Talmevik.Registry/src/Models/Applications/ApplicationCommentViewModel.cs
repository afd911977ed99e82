/*
 * Holds the form fields for adding one comment to an application, keyed by AppId.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationCommentViewModel
    {
        public string PatientNameLast4 { get; set; }
        public int AppId { get; set; }
        public string Comment { get; set; }
        public string View { get; set; }
    }
}
