namespace CaldeRa.Talmevik.Data.Common.RemsPrescriberEnrollments
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using PhoneNumbers;
	using Prescribers;
	using Rems;
	using RegistryUsers;

	/// <summary>
	/// REMS Prescriber Enrollment POCO - a domain model representing a record in the REMS Prescriber Enrollment database.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class RemsPrescriberEnrollment : IStampable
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
		/// Gets or sets the prescriber.
		/// </summary>
		/// <value>
		/// The prescriber.
		/// </value>
		[Required]
		public Prescriber Prescriber { get; set; }

		/// <summary>
		/// Gets or sets the name of the prescriber.
		/// </summary>
		/// <value>
		/// The name of the prescriber.
		/// </value>
		[Required]
		public PersonName PrescriberName { get; set; }

		/// <summary>
		/// Gets or sets the NPI.
		/// </summary>
		/// <value>
		/// The NPI.
		/// </value>
		[Required]
		public string Npi { get; set; }

		/// <summary>
		/// Gets or sets the dea.
		/// </summary>
		/// <value>
		/// The dea.
		/// </value>
		[Required]
		public string Dea { get; set; }

		/// <summary>
		/// Gets or sets the email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		[Required]
		public string Email { get; set; }

		/// <summary>
		/// Gets or sets the credentials.
		/// </summary>
		/// <value>
		/// The credentials.
		/// </value>
		[Required]
		public string Credentials { get; set; }

		/// <summary>
		/// Gets or sets the clinic address.
		/// </summary>
		/// <value>
		/// The clinic address.
		/// </value>
		[Required]
		public Address ClinicAddress { get; set; }

		/// <summary>
		/// Gets or sets the phone numbers.
		/// </summary>
		/// <value>
		/// The phone numbers.
		/// </value>
		[Required]
		public List<PhoneNumber> PhoneNumbers { get; set; }

		/// <summary>
		/// Gets or sets the contact preference lookup.
		/// </summary>
		/// <value>
		/// The contact preference lookup.
		/// </value>
		public ContactPreference ContactPreferenceLookup { get; set; }

		/// <summary>
		/// Gets or sets the signed on.
		/// </summary>
		/// <value>
		/// The signed on.
		/// </value>
		[Column(TypeName = "datetime2")]
		public DateTime SignedOn { get; set; }

		/// <summary>
		/// Gets the transmission details.
		/// </summary>
		/// <value>
		/// The transmission details.
		/// </value>
        public TransmissionDetails TransmissionDetails { get; set; }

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
