namespace CaldeRa.Talmevik.Data.Common
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Base lookup table POCO.
	/// </summary>
	public abstract class Lookup
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		[Key]
		public int Id { get; set; }
						
		/// <summary>
		/// Gets or sets the name of the lookup.
		/// </summary>
		/// <value>
		/// The name of the lookup.
		/// </value>
		[Required]
		public virtual string LookupName { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[Required]
		public virtual string Description { get; set; }
	}
}
