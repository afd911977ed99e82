namespace CaldeRa.Talmevik.Data.Common.Prescriptions
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Facilities;
	using OverrideCodes;
	using Medications;
	using Patients;
	using PrescriberOverrideCodes;
	using Prescribers;
	using Pharmacies;
	using Pharmacists;
	using RegistryUsers;

	/// <summary>
	/// Prescription POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class Prescription : IStampable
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
		/// Gets or sets the patient enrollment.
		/// </summary>
		/// <value>
		/// The patient enrollment.
		/// </value>
		[Required]
		public Patient Patient { get; set; }

		/// <summary>
		/// Gets or sets the prescriber.
		/// </summary>
		/// <value>
		/// The prescriber.
		/// </value>
		[Required]
		public Prescriber Prescriber { get; set; }

		/// <summary>
		/// Gets or sets the prescription date.
		/// </summary>
		/// <value>
		/// The prescription date.
		/// </value>
		[Required]
		[Column(TypeName="datetime2")]
		public DateTime PrescriptionDate { get; set; }

		/// <summary>
		/// Gets or sets the drug.
		/// </summary>
		/// <value>
		/// The drug.
		/// </value>
		[Required]
		public Medication Medication { get; set; }

		/// <summary>
		/// Gets or sets the daily dose.
		/// </summary>
		/// <value>
		/// The daily dose.
		/// </value>
		[Required]
		public int DailyDose { get; set; }

		/// <summary>
		/// Gets or sets the dispensed date.
		/// </summary>
		/// <value>
		/// The dispensed date.
		/// </value>
		[Column(TypeName="datetime2")]
		public DateTime DispensedOn { get; set; }

		/// <summary>
		/// Gets or sets the dispensed at.
		/// </summary>
		/// <value>
		/// The dispensed at.
		/// </value>
		public Pharmacy DispensedAt { get; set; }

		/// <summary>
		/// Gets or sets the dispensed by.
		/// </summary>
		/// <value>
		/// The dispensed by.
		/// </value>
		public Pharmacist DispensedBy { get; set; }

		/// <summary>
		/// Gets or sets the override code.
		/// </summary>
		/// <value>
		/// The override code.
		/// </value>
		public OverrideCode OverrideCode { get; set; }

		/// <summary>
		/// Gets or sets the prescriber override code.
		/// </summary>
		/// <value>
		/// The prescriber override code.
		/// </value>
		public PrescriberOverrideCode PrescriberOverrideCode { get; set; }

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
