using System;

namespace CaldeRa.Talmevik.Registry.Models
{
    /// <summary>
    /// Pager state for list pages. Links are BaseUrl?{CurrentPageParameterName}=n&amp;
    /// {ItemsPerPageParameterName}=size followed by AdditionalParameters (which starts with '&amp;').
    /// </summary>
    public class Paging
    {
        public Paging()
        {
            CurrentPage = 1;
            ItemsPerPage = 10;
            CurrentPageParameterName = "page";
            ItemsPerPageParameterName = "pageSize";
            AdditionalParameters = string.Empty;
        }

        public string BaseUrl { get; set; }
        public string AdditionalParameters { get; set; }
        public int CurrentPage { get; set; }
        public int ItemsPerPage { get; set; }
        public int TotalItems { get; set; }
        public string CurrentPageParameterName { get; set; }
        public string ItemsPerPageParameterName { get; set; }

        public int TotalPages
        {
            get { return ItemsPerPage > 0 ? (int)Math.Ceiling(TotalItems / (double)ItemsPerPage) : 1; }
        }

        public void SetPagingData(int itemsPerPage, int page, int total)
        {
            ItemsPerPage = itemsPerPage;
            CurrentPage = page;
            TotalItems = total;
        }

        /// <summary>
        /// Link to the given page with the current page size and the additional parameters.
        /// </summary>
        public string PageUrl(int page)
        {
            return string.Format("{0}?{1}={2}&{3}={4}{5}", BaseUrl, CurrentPageParameterName, page,
                ItemsPerPageParameterName, ItemsPerPage, AdditionalParameters);
        }
    }
}
