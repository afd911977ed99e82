namespace CaldeRa.Talmevik.Data.Common
{
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Security.Policy;

	/// <summary>
	/// Represents a person's name.
	/// </summary>
	[ComplexType]
	public class PersonName
	{
		/// <summary>
		/// Gets the first name.
		/// </summary>
		/// <value>
		/// The first.
		/// </value>
		[MaxLength(50)]
		public string First { get; set; }

		/// <summary>
		/// Gets the last name.
		/// </summary>
		/// <value>
		/// The last.
		/// </value>
		[MaxLength(50)]
		public string Last { get; set; }

		/// <summary>
		/// Gets the middle name.
		/// </summary>
		/// <value>
		/// The middle.
		/// </value>
		[MaxLength(50)]
		public string Middle { get; set; }

		/// <summary>
		/// Gets the initials.
		/// </summary>
		/// <value>
		/// The initials.
		/// </value>
		public string Initials
		{
			get
			{
				return $"";
			}
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// Each part is added only when it is non-blank, so null, empty and whitespace-only
			// names are all skipped. For example, Last "Doe", First "Jane", Middle "Q" gives "Doe,
			// Jane Q".
			var name = "";
			if (!string.IsNullOrWhiteSpace(Last))
			{
				name += Last;
			}

			// The comma is attached to First, not to Last, so a blank Last yields a leading ",
			// Jane".
			if (!string.IsNullOrWhiteSpace(First))
			{
				name += $", {First}";
			}

			if (!string.IsNullOrWhiteSpace(Middle))
			{
				name += $" {Middle}";
			}

			return name;
		}
	}
}
