/*
 * Builds DeletedItem records for several entity types. Each public method passes a fixed table
 * label, the entity and its Id to GetDeletedItem, which serializes the whole reachable object
 * graph to JSON with Newtonsoft.Json. The returned record lacks Deleted and DeletedBy, so the
 * caller has to fill them before saving, since DeletedBy carries [Required].
 */
using Newtonsoft.Json;
using CaldeRa.Talmevik.Data.Common.DeletedItems;

namespace CaldeRa.Talmevik.Data.Common.DeletedItems
{
    public static class DeletedItemFactory
    {
        /// <summary>
        /// A null argument fails with a NullReferenceException when its Id is read, before any
        /// record is built.
        /// </summary>
        public static DeletedItem GetDeletedPatient(Patients.Patient patient)
        {
            return GetDeletedItem("Patients", patient, patient.Id);
        }

        public static DeletedItem GetDeletedFacility(Facilities.Facility facility)
        {
            return GetDeletedItem("Facilities", facility, facility.Id);
        }

        public static DeletedItem GetDeletedPharmacy(Pharmacies.Pharmacy item)
        {
            return GetDeletedItem("Pharmacies", item, item.Id);
        }

        public static DeletedItem GetDeletedMedication(Medications.Medication item)
        {
            return GetDeletedItem("Medications", item, item.Id);
        }

        public static DeletedItem GetDeletedPrescriber(Prescribers.Prescriber item)
        {
            return GetDeletedItem("Prescribers", item, item.Id);
        }
        
        public static DeletedItem GetDeletedContact(Contacts.Contact item)
        {
            return GetDeletedItem("Contacts", item, item.Id);
        }
        
        public static DeletedItem GetDeletedDiagnosis(PatientDiagnoses.PatientDiagnosis item)
        {
            return GetDeletedItem("PatientDiagnoses", item, item.Id);
        }

        public static DeletedItem GetDeletedApplication(DrabeTros.DrabeTro item)
        {
            return GetDeletedItem("Applications", item, item.Id);
        }

        /// <summary>
        /// The table argument is stored exactly as given, so the labels written in the public
        /// methods are the only link back to the source table, with OriginalId keeping the row's
        /// key.
        /// </summary>
        private static DeletedItem GetDeletedItem(string table,object item, int id)
        {
            DeletedItem deleted = new DeletedItem()
            {
                Table = table,
                OriginalId = id
            };

            JsonSerializerSettings settings = new JsonSerializerSettings();
            // Entities point back at each other through navigation properties, such as a Facility
            // listing Deas whose Facility is that same Facility. Ignore skips a property whose
            // object is already being serialized higher up, instead of throwing on the loop.
            settings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            deleted.Details = JsonConvert.SerializeObject(item,settings);
            return deleted;
        }

        public static DeletedItem GetDeletedTestResult(TestResults.TestResult item)
        {
            return GetDeletedItem("TestResults", item, item.Id);
        }

        public static DeletedItem GetDeletedPrescription(Prescriptions.Prescription item)
        {
            return GetDeletedItem("Prescriptions", item, item.Id);
        }

        public static DeletedItem GetDeletedSpecialCondition(SpecialConditions.SpecialCondition item)
        {
            return GetDeletedItem("SpecialConditions", item, item.Id);
        }
    }
}
