/*
 * Contact type codes that match ContactType Ids, explicitly numbered: Unknown is 0 and the defined
 * types run from 1 to 10.
 */
namespace CaldeRa.Talmevik.Data.Common.Contacts
{
    /*
    contact types
    */
    public enum ContactTypeValue
    {
        Unknown = 0,
        ClinicalPharmacySpecialist = 1,
        ClinicalPharmacist = 2,
        PharmacyInformaticist = 3,
        Physician = 4,
        PhysicianAssistant = 5,
        NurseClinician = 6,
        ClozMedicalLead = 7,
        ClozAdminLead = 8,
        AdminSupport = 9,
        Other = 10,
    }
}
