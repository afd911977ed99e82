namespace CaldeRa.Talmevik.Data.Common.PhoneNumbers
{
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// PhoneNumber POCO.
    /// </summary>
    /// <seealso cref="CaldeRa.Talmevik.Data.Common.Lookup" />
    /// <seealso cref="CaldeRa.Talmevik.Data.Common.Lookup" />
    public class PhoneNumberType : Lookup
    {
		/// <summary>
		/// Gets or sets the name of the phone number type.
		/// </summary>
		/// <value>
		/// The name of the phone number type.
		/// </value>
		[Column("PhoneNumberTypeName")]
		public override string LookupName
		{
			// Overridden only so the column attribute can map the name to PhoneNumberTypeName; get
			// and set pass straight through to the base property.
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
		public new PhoneNumberTypeValue Value
		{
			get
			{
				// Value is a cast of Id, so each enum member's number must equal the Id of its
				// lookup row.
				return (PhoneNumberTypeValue)Id;
			}
			set
			{
				// Assigning Value changes Id, which is the key; only Id is persisted because Value
				// is not mapped.
				Id = (int)value;
			}
		}
    }
}
