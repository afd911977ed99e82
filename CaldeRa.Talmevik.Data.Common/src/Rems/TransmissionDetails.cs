namespace CaldeRa.Talmevik.Data.Common.Rems
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using RegistryUsers;

	/// <summary>
	/// Transmission Details POCO.
	/// </summary>
	public class TransmissionDetails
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
		/// Gets or sets the transmission status.
		/// </summary>
		/// <value>
		/// The transmission status.
		/// </value>
		public RemsTransmissionStatus TransmissionStatus { get; set; }

		/// <summary>
		/// Gets or sets the transmitted by.
		/// </summary>
		/// <value>
		/// The transmitted by.
		/// </value>
		public RegistryUser TransmittedBy { get; set; }

		/// <summary>
		/// Gets or sets the transmitted on.
		/// </summary>
		/// <value>
		/// The transmitted on.
		/// </value>
		[Column(TypeName="datetime2")]
		public DateTime TransmittedOn { get; set; }
	}
}
