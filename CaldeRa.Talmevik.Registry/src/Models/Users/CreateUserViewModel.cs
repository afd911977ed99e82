namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Add-user page; its trail ends with an "Add" crumb.
    /// </summary>
    public class CreateUserViewModel : BaseUserViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add", Url = "" });
        }
    }
}
