namespace CaldeRa.Talmevik.Data.Common.LogEntries
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// a log entry POCO.
	/// </summary>
	public class LogEntry
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the level.
		/// </summary>
		/// <value>
		/// The level.
		/// </value>
		[StringLength(5)]
		public string Level { get; set; }

		/// <summary>
		/// Gets or sets the logged.
		/// </summary>
		/// <value>
		/// The logged.
		/// </value>
		[Column(TypeName = "datetime2")]
		public DateTime Logged { get; set; }

		#region API, REST properties

		/// <summary>
		/// Gets or sets the controller.
		/// </summary>
		/// <value>
		/// The controller.
		/// </value>
		[StringLength(100)]
		public string Controller { get; set; }

		/// <summary>
		/// Gets or sets the action.
		/// </summary>
		/// <value>
		/// The action.
		/// </value>
		[StringLength(100)]
		public string Action { get; set; }

		/// <summary>
		/// Gets or sets the request method.
		/// </summary>
		/// <value>
		/// The request method.
		/// </value>
		[StringLength(10)]
		public string RequestMethod { get; set; }

		/// <summary>
		/// Gets or sets the remote address.
		/// </summary>
		/// <value>
		/// The remote address.
		/// </value>
		[StringLength(100)]
		public string RemoteAddress { get; set; }

		/// <summary>
		/// Gets or sets the executable version.
		/// </summary>
		/// <value>
		/// The executable version.
		/// </value>
		[StringLength(10)]
		public string ExecutableVersion { get; set; }

		/// <summary>
		/// Gets or sets the URL.
		/// </summary>
		/// <value>
		/// The URL.
		/// </value>
		[StringLength(2000)]
		public string Url { get; set; }

		/// <summary>
		/// Gets or sets the facility.
		/// </summary>
		/// <value>
		/// The facility.
		/// </value>
		[StringLength(100)]
		public string Facility { get; set; }

		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		/// <value>
		/// The user.
		/// </value>
		[StringLength(100)]
		public string User { get; set; }
		#endregion

		/// <summary>
		/// Gets or sets the method.
		/// </summary>
		/// <value>
		/// The method.
		/// </value>
		public string Method { get; set; }

		/// <summary>
		/// Gets or sets the message.
		/// </summary>
		/// <value>
		/// The message.
		/// </value>
		public string Message { get; set; }

		/// <summary>
		/// Gets or sets the elapsed.
		/// </summary>
		/// <value>
		/// The elapsed.
		/// </value>
		public long Elapsed { get; set; }

		/// <summary>
		/// Gets or sets the result data.
		/// </summary>
		/// <value>
		/// The result data.
		/// </value>
		public string ResultData { get; set; }

		/// <summary>
		/// Gets or sets the exception.
		/// </summary>
		/// <value>
		/// The exception.
		/// </value>
		public string ExceptionDetails { get; set; }
	}
}
