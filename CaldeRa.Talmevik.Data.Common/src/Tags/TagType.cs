namespace CaldeRa.Talmevik.Data.Common.Tags
{
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Lookup POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Lookup" />
	public class TagType : Lookup
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		[NotMapped]
		public TagTypeValue Value { get; set; }
	}
}
