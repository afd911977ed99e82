/*
 * Sets fixed integer codes for where a patient's file is kept.
 */
namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public enum FileLocationValue
    {
        Digitized = 0,
        PaperFile = 1,
        Archived = 2,
        UnknownTBD = 3
    }
}
