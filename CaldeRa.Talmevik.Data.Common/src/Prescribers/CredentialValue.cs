namespace CaldeRa.Talmevik.Data.Common.Prescribers
{
    /// <summary>
    /// Unknown is 0; the other values are persisted credential codes.
    /// </summary>
    public enum CredentialValue
    {

        Unknown = 0,
        MD = 1, // Doctor of Medicine
        DO = 2, // Doctor of Osteopathic Medicine
        RPh = 3, // Registered Pharmacist 
        NP = 4, // Nurse Practitioner
        PA = 5, // Physician Assistant 
        PharmD = 6, // Doctor of Pharmacy 
    }
}
