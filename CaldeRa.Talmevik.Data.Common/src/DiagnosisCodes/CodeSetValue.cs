namespace CaldeRa.Talmevik.Data.Common.DiagnosisCodes
{
    /*
     * This is a set of codes to identify the diagnosis
     */
    public enum CodeSetValue
    {
        /// <summary>
        /// None is 0; the other numbers are explicit and must stay stable.
        /// </summary>
        None = 0,
        Icd10 = 1,
        Snomed = 2,
        Loinc = 3,
        Talmevik = 4,
    }
}
