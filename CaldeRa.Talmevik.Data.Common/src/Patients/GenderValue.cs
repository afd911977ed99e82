/*
 * Sets fixed gender codes; Unknown is 0, the default of an unset field.
 */
namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public enum GenderValue
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
