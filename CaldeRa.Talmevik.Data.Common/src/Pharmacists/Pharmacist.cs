namespace CaldeRa.Talmevik.Data.Common.Pharmacists
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Deas;
	using Pharmacies;
	using RegistryUsers;

	/// <summary>
	/// Pharmacist POCO.
	/// </summary>
    public class Pharmacist : IStampable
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
		/// Gets or sets the Pharmacist name.
		/// </summary>
		/// <value>
		/// The Pharmacist name.
		/// </value>
		[Required]
		public PersonName PharmacistName { get; set; }

		/// <summary>
		/// Gets or sets the pharmacy.
		/// </summary>
		/// <value>
		/// The pharmacy.
		/// </value>
		[Required]
		public Pharmacy Pharmacy { get; set; }
		
		/// <summary>
		/// Gets or sets the DEA.
		/// </summary>
		/// <value>
		/// The DEA.
		/// </value>
		public Dea Dea { get; set; }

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
