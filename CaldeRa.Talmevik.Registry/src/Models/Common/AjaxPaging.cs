/*
 * Adds action and controller name strings to the shared Paging model.
 */
namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class AjaxPaging : CaldeRa.Talmevik.Registry.Models.Paging
    {
        public string Action { get; set; }
        public string Controller { get; set; }

        public AjaxPaging()
        {

        }
    }
}
