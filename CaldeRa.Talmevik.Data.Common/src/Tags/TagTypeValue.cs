/*
 * Tag types numbered by declaration order, so Text is 0 and Prescriber is 5.
 */
namespace CaldeRa.Talmevik.Data.Common.Tags
{
    public enum TagTypeValue
    {
        Text, Pharmacist, Pharmacy, Facility, Patient, Prescriber
    }
}
