namespace CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Pharmacies;
	using Rems;
	using RegistryUsers;

	/// <summary>
	/// REMS Pharmacy Enrollment POCO - a domain model representing a record in the REMS Pharmacy Enrollment database.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class RemsPharmacyEnrollment : IStampable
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
		/// Gets or sets the pharmacy.
		/// </summary>
		/// <value>
		/// The pharmacy.
		/// </value>
		[Required]
		public Pharmacy Pharmacy { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [outpatient].
		/// </summary>
		/// <value>
		///   <c>true</c> if [outpatient]; otherwise, <c>false</c>.
		/// </value>
		public bool Outpatient { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [online claims].
		/// </summary>
		/// <value>
		///   <c>true</c> if [online claims]; otherwise, <c>false</c>.
		/// </value>
		public bool OnlineClaims { get; set; }

		/// <summary>
		/// Gets or sets the name of the pharmacy.
		/// </summary>
		/// <value>
		/// The name of the pharmacy.
		/// </value>
		[Required]
		public string PharmacyName { get; set; }
		
		/// <summary>
		/// Gets or sets the address.
		/// </summary>
		/// <value>
		/// The address.
		/// </value>
		public Address Address { get; set; }

		/// <summary>
		/// Gets or sets the ncpdp.
		/// </summary>
		/// <value>
		/// The ncpdp.
		/// </value>
		public string Ncpdp { get; set; }

		/// <summary>
		/// Gets or sets the npi.
		/// </summary>
		/// <value>
		/// The npi.
		/// </value>
		public string Npi { get; set; }

		/// <summary>
		/// Gets or sets the dea.
		/// </summary>
		/// <value>
		/// The dea.
		/// </value>
		public string Dea { get; set; }

		/// <summary>
		/// Gets or sets the authorized representative first.
		/// </summary>
		/// <value>
		/// The authorized representative first.
		/// </value>
		public string AuthorizedRepresentativeFirst { get; set; }

		/// <summary>
		/// Gets or sets the authorized representative last.
		/// </summary>
		/// <value>
		/// The authorized representative last.
		/// </value>
		public string AuthorizedRepresentativeLast { get; set; }

		/// <summary>
		/// Gets or sets the authorized representative credentials.
		/// </summary>
		/// <value>
		/// The authorized representative credentials lookups.
		/// </value>
		public List<PharmacyRepresentativeCredentials> AuthorizedRepresentativeCredentials { get; set; }
		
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
