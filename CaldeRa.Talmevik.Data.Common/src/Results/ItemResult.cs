namespace CaldeRa.Talmevik.Data.Common.Results
{
	/// <summary>
	/// ItemResult of a single Model.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Results.OperationResult" />
	public class ItemResult<T> : OperationResult
	{
		/// <summary>
		/// Holds default(T) until set, which is null for reference types.
		/// </summary>
		public T Item { get; set; }
	}
}
