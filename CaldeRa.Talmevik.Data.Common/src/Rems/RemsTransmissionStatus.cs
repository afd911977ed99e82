namespace CaldeRa.Talmevik.Data.Common.Rems
{
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Lookup POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Lookup" />
	public class RemsTransmissionStatus : Lookup
	{
		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		[NotMapped]
		public RemsTransmissionStatusValue Value
		{
			get { return (RemsTransmissionStatusValue) Id; }
			set { Id = (int) value; }
		}
	}
}
