namespace CaldeRa.Talmevik.Data.Common
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Address POCO.
	/// </summary>
	[ComplexType]
	public class Address
	{
		/// <summary>
		/// Gets or sets the line1.
		/// </summary>
		/// <value>
		/// The line1.
		/// </value>
		public string Line1 { get; set; }

		/// <summary>
		/// Gets or sets the line2.
		/// </summary>
		/// <value>
		/// The line2.
		/// </value>
		public string Line2 { get; set; }

		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		/// <value>
		/// The city.
		/// </value>
		public string City { get; set; }

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>
		/// The state.
		/// </value>
		public string State { get; set; }

		/// <summary>
		/// Gets or sets the zip code.
		/// </summary>
		/// <value>
		/// The zip code.
		/// </value>
		public string ZipCode { get; set; }
	}
}
