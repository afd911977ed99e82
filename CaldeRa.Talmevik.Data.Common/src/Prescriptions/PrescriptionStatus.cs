namespace CaldeRa.Talmevik.Data.Common.Prescriptions
{
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// PrescriptionStatus POCO.
	/// </summary>
	/// <seealso cref="CaldeRa.Talmevik.Data.Common.Lookup" />
	public class PrescriptionStatus : Lookup
	{
		/// <summary>
		/// Gets or sets the name of the status.
		/// </summary>
		/// <value>
		/// The name of the status.
		/// </value>
		[Column("StatusName")]
		public override string LookupName
		{
			// Overridden only so the column attribute can map this lookup's name to StatusName;
			// the value itself is stored in the base property.
			get
			{
				return base.LookupName;
			}

			set
			{
				base.LookupName = value;
			}
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		[NotMapped]
		public new PrescriptionStatusValue Value
		{
			get
			{
				// The enum is the Id reinterpreted, so the enum's numeric values must match the
				// row keys in the lookup table.
				return (PrescriptionStatusValue)Id;
			}
			set
			{
				// Setting Value rewrites the key, and Value itself is not mapped, so only Id
				// reaches the database.
				Id = (int)value;
			}
		}
	}
}
