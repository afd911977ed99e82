namespace CaldeRa.Talmevik.Data.Common.AdHocReports
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using RegistryUsers;

	/// <summary>
	/// an ad-hoc report POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class AdHocReport : IStampable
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
		/// Gets or sets the name of the report.
		/// </summary>
		/// <value>
		/// The name of the report.
		/// </value>
		public string ReportName { get; set; }

		/// <summary>
		/// Gets or sets the columns.
		/// </summary>
		/// <value>
		/// The columns.
		/// </value>
		public List<AdHocReportColumn> Columns { get; set; }

		/// <summary>
		/// Gets or sets the filters.
		/// </summary>
		/// <value>
		/// The filters.
		/// </value>
		public List<AdHocReportFilter> Filters { get; set; }

		#region Audit fields

		/// <summary>
		/// Gets or sets the created.
		/// </summary>
		/// <value>
		/// The created.
		/// </value>
		[Required]
		[Column(TypeName = "datetime2")]
		public DateTime Created { get; set; }

		/// <summary>
		/// Gets the last modified.
		/// </summary>
		/// <value>
		/// The last modified.
		/// </value>
		[Column(TypeName = "datetime2")]
		public DateTime LastModified { get; set; }

		/// <summary>
		/// Gets or sets the created by.
		/// </summary>
		/// <value>
		/// The user.
		/// </value>
		[Required]
		public RegistryUser CreatedBy { get; set; }

		/// <summary>
		/// Gets the last modified by.
		/// </summary>
		/// <value>
		/// The last modified by.
		/// </value>
		public RegistryUser LastModifiedBy { get; set; }
		#endregion
	}
}
