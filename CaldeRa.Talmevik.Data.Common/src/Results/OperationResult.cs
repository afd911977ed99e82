namespace CaldeRa.Talmevik.Data.Common.Results
{
	using System.Collections.Generic;

	/// <summary>
	///     Class enapsulating a wrapper response for MVC processes.
	/// </summary>
	public class OperationResult
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="OperationResult"/> class.
		/// </summary>
		public OperationResult()
		{
			// Starts as an empty list so messages can be appended directly. Success stays false
			// unless it is set explicitly.
			this.AdditionalMessages = new List<string>();
		}
		/// <summary>
		/// Gets or sets a value indicating whether the operation was a success.
		/// </summary>
		/// <value>
		/// <c>true</c> if success; otherwise, <c>false</c>.
		/// </value>
		public bool Success { get; set; }

		/// <summary>
		/// Gets or sets the result code.
		/// </summary>
		/// <value>
		/// The result code.
		/// </value>
		public string ResultCode { get; set; }

		/// <summary>
		///     Gets or sets the message.
		/// </summary>
		/// <value>
		///     The message.
		/// </value>
		public string Message { get; set; }

		/// <summary>
		///     Gets or sets the additional messages.
		/// </summary>
		/// <value>
		///     The additional messages.
		/// </value>
		public List<string> AdditionalMessages { get; set; }
	}
}
