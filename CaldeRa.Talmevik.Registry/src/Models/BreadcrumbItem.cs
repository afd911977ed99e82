namespace CaldeRa.Talmevik.Registry.Models
{
    /// <summary>
    /// One step of the breadcrumb trail; an empty Url marks the current page.
    /// </summary>
    public class BreadcrumbItem
    {
        public string ItemName { get; set; }
        public string Url { get; set; }
    }
}
