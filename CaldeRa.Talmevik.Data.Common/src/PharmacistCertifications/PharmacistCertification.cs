namespace CaldeRa.Talmevik.Data.Common.PharmacistCertifications
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using Pharmacists;
	using RegistryUsers;

	/// <summary>
	/// PharmacistCertification POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.IStampable" />
	public class PharmacistCertification : IStampable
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
		/// Gets or sets the Pharmacist.
		/// </summary>
		/// <value>
		/// The Pharmacist.
		/// </value>
		[Required]
		public Pharmacist Pharmacist { get; set; }

        /// <summary>
        /// Gets or sets the certification date.
        /// </summary>
        /// <value>
        /// The certification date.
        /// </value>
        public DateTime CertificationDate { get; set; }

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
