namespace CaldeRa.Talmevik.Data.Common.RemsPatientEnrollments
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Patients;
	using Prescribers;
	using Rems;
	using RegistryUsers;

	/// <summary>
	/// REMS patient enrollment
	///  </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class RemsPatientEnrollment : IStampable
	{
		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the patient.
		/// </summary>
		/// <value>
		/// The patient.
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

		#region Patient Information
		/// <summary>
		/// Gets or sets first name.
		/// </summary>
		/// <value>
		/// The first.
		/// </value>
		[Required]
		public string FirstName { get; set; }

		/// <summary>
		/// Gets or sets last name.
		/// </summary>
		/// <value>
		/// The last.
		/// </value>
		[Required]
		public string LastName { get; set; }

		/// <summary>
		/// Gets or sets the gender.
		/// </summary>
		/// <value>
		/// The gender.
		/// </value>
		[Required]
		public Gender Gender { get; set; }

		/// <summary>
		/// Gets or sets the race.
		/// </summary>
		/// <value>
		/// The race.
		/// </value>
		[Required]
		public string Race { get; set; }

		/// <summary>
		/// Gets or sets the date of birth.
		/// </summary>
		/// <value>
		/// The date of birth.
		/// </value>
		[Required]
		[Column(TypeName="datetime2")]
		public DateTime DateOfBirth { get; set; }

		/// <summary>
		/// Gets or sets the zip code.
		/// </summary>
		/// <value>
		/// The zip code.
		/// </value>
		[Required]
		public string ZipCode { get; set; }
		#endregion

		#region Treatment Information

		/// <summary>
		/// Gets or sets a value indicating whether this instance is currently on clozapine.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is currently on clozapine; otherwise, <c>false</c>.
		/// </value>
		public bool? OnClozapine { get; set; }

		/// <summary>
		/// Gets or sets the absolute neutrophil count blood draw date.
		/// </summary>
		/// <value>
		/// The anc blood draw date.
		/// </value>
		[Column(TypeName="datetime2")]
		public DateTime AncBloodDrawDate { get; set; }

		/// <summary>
		/// Gets or sets the absolute neutrophil count.
		/// </summary>
		/// <value>
		/// The anc.
		/// </value>
		public int Anc { get; set; }
		#endregion

		#region Prescriber Information
		/// <summary>
		/// Gets or sets the name of the prescriber.
		/// </summary>
		/// <value>
		/// The name of the prescriber.
		/// </value>
		[Required]
		public string PrescriberName { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's npi.
		/// </summary>
		/// <value>
		/// The NPI.
		/// </value>
		[Required]
		public string PrescriberNpi { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's dea.
		/// </summary>
		/// <value>
		/// The DEA.
		/// </value>
		[Required]
		public string PrescriberDea { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's phone.
		/// </summary>
		/// <value>
		/// The Phone.
		/// </value>
		[Required]
		public string PrescriberPhone { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's email.
		/// </summary>
		/// <value>
		/// The email.
		/// </value>
		[Required]
		public string PrescriberEmail { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's fax.
		/// </summary>
		/// <value>
		/// The fax.
		/// </value>
		[Required]
		public string PrescriberFax { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is designee.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is designee; otherwise, <c>false</c>.
		/// </value>
		[Required]
		public bool Designee { get; set; }
		/// <summary>
		/// Gets or sets the beneficary attestation date.
		/// </summary>
		/// <value>
		/// The ben attestation date.
		/// </value>
		[Required]
		public DateTime BenAttestationDate { get; set; }
		#endregion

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
