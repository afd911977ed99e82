namespace CaldeRa.Talmevik.Data.Common.Tags
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Contacts;
	using Facilities;
	using Patients;
	using Pharmacies;
	using Pharmacists;
	using Prescribers;
	using RegistryUsers;

	/// <summary>
	/// a tag POCO.
	/// </summary>
	public class Tag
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
		/// Gets or sets the type of the tag.
		/// </summary>
		/// <value>
		/// The type of the tag.
		/// </value>
		public TagTypeValue TagType { get; set; }

		/// <summary>
		/// Gets or sets the patient.
		/// </summary>
		/// <value>
		/// The patient.
		/// </value>
		public Patient Patient { get; set; }

		/// <summary>
		/// Gets or sets the pharmacy.
		/// </summary>
		/// <value>
		/// The pharmacy.
		/// </value>
		public Pharmacy Pharmacy { get; set; }

		/// <summary>
		/// Gets or sets the pharmacist.
		/// </summary>
		/// <value>
		/// The pharmacist.
		/// </value>
		public Pharmacist Pharmacist { get; set; }

		/// <summary>
		/// Gets or sets the prescriber.
		/// </summary>
		/// <value>
		/// The prescriber.
		/// </value>
		public Prescriber Prescriber { get; set; }

		/// <summary>
		/// Gets or sets the facility.
		/// </summary>
		/// <value>
		/// The facility.
		/// </value>
		public Facility Facility { get; set; }

		/// <summary>
		/// Gets or sets the contact.
		/// </summary>
		/// <value>
		/// The contact.
		/// </value>
		public Contact Contact { get; set; }

		/// <summary>
		/// Gets or sets the tag text.
		/// </summary>
		/// <value>
		/// The tag text.
		/// </value>
		public string TagText { get; set; }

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
