namespace CaldeRa.Talmevik.Data.Common.Results
{
	/// <summary>
	/// A paged ListResult of Models.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Results.ListResult{T}" />
	public class PagedListResult<T> : ListResult<T>
	{
		/// <summary>
		/// Gets or sets the total results.
		/// </summary>
		/// <value>
		/// The total results.
		/// </value>
		public int TotalResults { get; set; }

		/// <summary>
		/// Gets or sets the page.
		/// </summary>
		/// <value>
		/// The page.
		/// </value>
		public int Page { get; set; }

		/// <summary>
		/// Gets or sets the size of the page.
		/// </summary>
		/// <value>
		/// The size of the page.
		/// </value>
		public int PageSize { get; set; }
	}
}
