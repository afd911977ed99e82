namespace CaldeRa.Talmevik.Data.Common.TestResults
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Facilities;
	using Patients;
	using RegistryUsers;

	/// <summary>
	/// Test Result POCO. Represents record of a blood test kit.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class TestResult : IStampable
	{
		/// <summary>
		/// Gets or sets the Id of the blood drawing.
		/// </summary>
		/// <value>
		/// The Id.
		/// </value>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the patient enrollment.
		/// </summary>
		/// <value>
		/// The patient enrollment.
		/// </value>
		public Patient Patient { get; set; }

		/// <summary>
		/// Gets or sets the collection date.
		/// </summary>
		/// <value>
		/// The collection date.
		/// </value>
		[Column(TypeName="datetime2")]
		public DateTime CollectionDate { get; set; }

		/// <summary>
		/// Gets or sets the absolute neutrophil count.
		/// </summary>
		/// <value>
		/// The anc result.
		/// </value>
		public int? AncResult { get; set; }

		/// <summary>
		/// Gets or sets the white blood cell count.
		/// </summary>
		/// <value>
		/// The WBC result.
		/// </value>
		public int? WbcResult { get; set; }

		/// <summary>
		/// Gets or sets the facility.
		/// </summary>
		/// <value>
		/// The facility.
		/// </value>
		public Facility Facility { get; set; }

		#region Audit fields

		/// <summary>
		/// Gets or sets the created.
		/// </summary>
		/// <value>
		/// The created.
		/// </value>
		[Required]
		[Column(TypeName="datetime2")]
		public DateTime Created { get; set; }

		/// <summary>
		/// Gets the last modified.
		/// </summary>
		/// <value>
		/// The last modified.
		/// </value>
		[Column(TypeName="datetime2")]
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
