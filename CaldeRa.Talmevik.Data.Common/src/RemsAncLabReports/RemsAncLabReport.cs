namespace CaldeRa.Talmevik.Data.Common.RemsAncLabReports
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using ClozapineTreatments;
	using Patients;
	using Prescribers;
	using Rems;
	using RegistryUsers;
	using TestResults;

	/// <summary>
	/// REMS ANC Lab Report POCO - a domain model representing a record in the REMS ANC Lab Report database.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class RemsAncLabReport : IStampable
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

		/// <summary>
		/// Gets or sets the test result.
		/// </summary>
		/// <value>
		/// The test result.
		/// </value>
		[Required]
		public TestResult TestResult { get; set; }

		/// <summary>
		/// Gets or sets the treatment detail.
		/// </summary>
		/// <value>
		/// The treatment detail.
		/// </value>
		[Required]
		public ClozapineTreatment TreatmentDetail { get; set; }

		#region Prescriber demographics

		/// <summary>
		/// Gets or sets the name of the prescriber.
		/// </summary>
		/// <value>
		/// The name of the prescriber.
		/// </value>
		[Required]
		public string PrescriberName { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's NPI.
		/// </summary>
		/// <value>
		/// The NPI.
		/// </value>
		public string PrescriberNpi { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's DEA.
		/// </summary>
		/// <value>
		/// The DEA.
		/// </value>
		public string PrescriberDea { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's phone.
		/// </summary>
		/// <value>
		/// The Phone.
		/// </value>
		[Required]
		public string PresciberPhone { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's email.
		/// </summary>
		/// <value>
		/// The prescriber email.
		/// </value>
		[Required]
		public string PrescriberEmail { get; set; }

		/// <summary>
		/// Gets or sets the prescriber's fax.
		/// </summary>
		/// <value>
		/// The prescriber fax.
		/// </value>
		[Required]
		public string PrescriberFax { get; set; }

		/// <summary>
		/// Required like the other prescriber contact fields. RequiredAttribute rejects null and,
		/// by default, empty strings, so validation fails unless a submitter value is supplied.
		/// </summary>
		[Required]
		public string Submitter { get; set; }
		#endregion

		#region Patient demographics

		/// <summary>
		/// Gets or sets the REMS pat.
		/// </summary>
		/// <value>
		/// The rem pat.
		/// </value>
		[Required]
		public string RemsPat { get; set; }

		/// <summary>
		/// Gets or sets the name of the patient.
		/// </summary>
		/// <value>
		/// The name of the patient.
		/// </value>
		[Required]
		public string PatientName { get; set; }

		/// <summary>
		/// Gets or sets the patient's date of birth.
		/// </summary>
		/// <value>
		/// The patient date of birth.
		/// </value>
		[Required]
		[Column(TypeName="datetime2")]
		public DateTime PatientDateOfBirth { get; set; }

		/// <summary>
		/// Gets or sets the patient's zip code.
		/// </summary>
		/// <value>
		/// The patient's zip code.
		/// </value>
		[Required]
		public string PatientZipCode { get; set; }

		/// <summary>
		/// Gets or sets the patient's gender.
		/// </summary>
		/// <value>
		/// The patient gender.
		/// </value>
		[Required]
		public Gender PatientGender { get; set; }
		#endregion

		#region Blood information

		/// <summary>
		/// Gets or sets the blood draw date.
		/// </summary>
		/// <value>
		/// The blood draw date.
		/// </value>
		[Required]
		[Column(TypeName="datetime2")]
		public DateTime BloodDrawDate { get; set; }

		/// <summary>
		/// Gets or sets the anc.
		/// </summary>
		/// <value>
		/// The anc.
		/// </value>
		[Required]
		public int Anc { get; set; }
		#endregion

		#region Treatment details

		/// <summary>
		/// Gets or sets the pharmacy ncpdp.
		/// </summary>
		/// <value>
		/// The pharmacy ncpdp.
		/// </value>
		[Required]
		public string PharmacyNcpdp { get; set; }
		
		/// <summary>
		/// Gets or sets the dose per day.
		/// </summary>
		/// <value>
		/// The dose per day.
		/// </value>
		[Required]
		public int DosePerDay { get; set; }

		/// <summary>
		/// Gets or sets the treatment status.
		/// </summary>
		/// <value>
		/// The treatment status.
		/// </value>
		[Required]
		public TreatmentStatus TreatmentStatus { get; set; }

		/// <summary>
		/// Gets or sets the monitoring frequency.
		/// </summary>
		/// <value>
		/// The monitoring frequency.
		/// </value>
		[Required]
		public MonitoringFrequency MonitoringFrequency { get; set; }

		/// <summary>
		/// Gets or sets the treatment rationale.
		/// </summary>
		/// <value>
		/// The treatment rationale.
		/// </value>
		public TreatmentRationale TreatmentRationale { get; set; }
		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether [benefits outweigh until next anc lab].
		/// </summary>
		/// <value>
		///   <c>true</c> if [benefits outweigh until next anc lab]; otherwise, <c>false</c>.
		/// </value>
		public bool BenefitsOutweighUntilNextAncLab { get; set; }

		/// <summary>
		/// Gets or sets the benefits outweigh until date.
		/// </summary>
		/// <value>
		/// The benefits outweigh until date.
		/// </value>
		[Column(TypeName="datetime2")]
		public DateTime BenefitsOutweighUntilDate { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [hospice patient].
		/// </summary>
		/// <value>
		///   <c>true</c> if [hospice patient]; otherwise, <c>false</c>.
		/// </value>
		public bool HospicePatient { get; set; }

		#region Authorizing prescriber
		/// <summary>
		/// Gets or sets name of the authorizing prescriber.
		/// </summary>
		/// <value>
		/// The name of the authorizing prescriber.
		/// </value>
		[Required]
		public string AuthorizingPrescriberName { get; set; }

		/// <summary>
		/// Gets or sets the authorizing prescriber's NPI.
		/// </summary>
		/// <value>
		/// The authorizing prescriber NPI.
		/// </value>
		public string AuthorizingPrescriberNpi { get; set; }

		/// <summary>
		/// Gets or sets the authorizing prescriber's DEA.
		/// </summary>
		/// <value>
		/// The authorizing prescriber DEA.
		/// </value>
		public string AuthorizingPrescriberDea { get; set; }
		#endregion

		/// <summary>
		/// Gets or sets the authorized date.
		/// </summary>
		/// <value>
		/// The authorized date.
		/// </value>
		public DateTime AuthorizedDate { get; set; }

		/// <summary>
		/// Gets or sets the medication ndc.
		/// </summary>
		/// <value>
		/// The medication ndc.
		/// </value>
		[Required]
		public string MedicationNdc { get; set; }
		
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
