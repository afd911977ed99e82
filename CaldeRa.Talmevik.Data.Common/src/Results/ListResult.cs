namespace CaldeRa.Talmevik.Data.Common.Results
{
	using System.Collections.Generic;

	/// <summary>
	/// ListResult of Models.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Results.OperationResult" />
	public class ListResult<T> : OperationResult
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ListResult{T}"/> class.
		/// </summary>
		public ListResult()
		{
			// Starts as an empty list, so callers can Add without a null check; the public setter
			// can still replace it with null.
			List = new List<T>();
		}
		/// <summary>
		/// Gets or sets the list.
		/// </summary>
		/// <value>
		/// The list.
		/// </value>
		public List<T> List { get; set; }
	}
}
