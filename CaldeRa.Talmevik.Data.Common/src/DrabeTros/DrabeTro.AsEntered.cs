/*
 * DrabeTro is a flat data record with no behavior, only settable properties. It keeps patient,
 * prescriber, pharmacy and contact details as plain strings and numbers. Beside them sit nullable
 * keys with navigation properties that can tie the record to stored Patient, Facility and Contact
 * rows. Lookup values such as gender, race, ethnicity and phone type are each held as an integer
 * id paired with its lookup object. A closing group of fields records whether a director reviewed
 * the record, who did so and when.
 */
using CaldeRa.Talmevik.Data.Common.Lookups;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.Services.Validation;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.OverrideCodes;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.Prescribers;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    /// <summary>
    /// The entity that IRepository exposes through its Applications property, read and written via
    /// IDrabeTrosRepository.
    /// </summary>
    public class DrabeTro
    {
        public int Id { get; set; }
        /// <summary>
        /// A text identifier held apart from the integer Id key, so the two can differ.
        /// </summary>
        public string ApplicationId { get; set; }

        // history
        public int ClozapineUsageHistoryId { get; set; }
        public ClozapineUsageHistory ClozapineUsageHistory { get; set; }

        // patient stuff
        public bool MailOrderRxPatient { get; set; }
        public string Ssn { get; set; }

        // patient
        public int? PatientId { get; set; }
        public Patients.Patient Patient { get; set; }

        public string PatientFirstName { get; set; }
        public string PatientLastName { get; set; }
        /// <summary>
        /// Gender, race and ethnicity ids are non-nullable ints, so a value is always present and
        /// is 0 when nothing is set, unlike the nullable phone type ids.
        /// </summary>
        public int PatientGenderId { get; set; }
        public Gender PatientGender { get; set; }
        public string PatientStreetAddress1 { get; set; }
        public string PatientStreetAddress2 { get; set; }
        public string PatientCity { get; set; }
        public string PatientState { get; set; }
        public string PatientZipCode { get; set; }

        public int? PatientHomePhoneTypeId { get; set; }
        public PhoneNumberType PatientHomePhoneType { get; set; }
        /// <summary>
        /// Stored as a number, so any formatting or leading zeros are not kept; a number written
        /// 0123456789 comes back as 123456789.
        /// </summary>
        public long? PatientHomePhoneNumber { get; set; }

        public int? PatientWorkPhoneTypeId { get; set; }
        public PhoneNumberType PatientWorkPhoneType { get; set; }
        public long? PatientWorkPhoneNumber { get; set; }

        public int PatientRaceId { get; set; }
        public Race PatientRace { get; set; }

        public int PatientEthnicityId { get; set; }
        public Ethnicity PatientEthnicity { get; set; }

        public bool Contract { get; set; }
        public string PrescriberFirstName { get; set; }
        public string PrescriberLastName { get; set; }
        public string PrescriberDea { get; set; }

        // facility
        public int? PrescriberLocationFacilityId { get; set; }
        /// <summary>
        /// Optional link to a stored facility, held next to the prescriber name and DEA text
        /// fields.
        /// </summary>
        public Facilities.Facility PrescriberLocationFacility { get; set; }

        // pharmacy        
        public string PharmacyName { get; set; }

        /// <summary>
        /// Phone numbers here are long? values while PharmacyFax is a string, so code that reads
        /// both must handle the two types differently.
        /// </summary>
        public long? PharmacyPhoneNumber { get; set; }
  
        public long? FacilityPhoneNumber { get; set; }
        public string PharmacyFax { get; set; }
        public string PharmacyAddress { get; set; }
        public string PharmacyCity { get; set; }
        public string PharmacyState { get; set; }
        public string PharmacyZip { get; set; }

        // contact
        public int? ContactId { get; set; }
        public Contacts.Contact Contact { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactLastName { get; set; }

        /// <summary>
        /// Separate from Contract above; the two flags are independent booleans.
        /// </summary>
        public bool PatientCurrentlyContracted { get; set; }

        // co-morbid stuff
        public string CoMorbidity1Dosage { get; set; }
        public string CoMorbidity2Dosage { get; set; }
        public string CoMorbidity3Dosage { get; set; }
        public string CoMorbidity4Dosage { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// A plain int with no enum type, so its values are not limited by the type system.
        /// </summary>
        public int Status { get; set; }

        #region Director Approval

        /// <summary>
        /// Nullable: null means no review decision has been stored, which differs from an explicit
        /// false.
        /// </summary>
        public bool? DirectorReviewed { get; set; }
        /// <summary>
        /// The reviewer's name is stored as text next to the DirectorReviewedById key, so it stays
        /// readable even when the DirectorReviewedBy navigation is not loaded.
        /// </summary>
        public string DirectorReviewedByFullName { get; set; }
        public int? DirectorReviewedById { get; set; }
        public RegistryUser DirectorReviewedBy { get; set; }
        public System.DateTime? DirectorReviewedDate { get; set; }

        #endregion
    }
}
