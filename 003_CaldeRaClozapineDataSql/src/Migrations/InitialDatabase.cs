namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialDatabase : DbMigration
    {
        /// <summary>
        /// Reverses this migration. EF6 runs it when the database is moved back below this
        /// migration, for example with Update-Database -TargetMigration:$InitialDatabase. Every
        /// table listed here is dropped along with its rows, and nothing here copies or keeps that
        /// data. The steps run in three phases: foreign keys first, then indexes, then tables. SQL
        /// Server will not drop a table while another table's constraint still references it, so
        /// the phases cannot be swapped.
        /// </summary>
        public override void Down()
        {
            // EF6 rebuilds each constraint name from its three arguments as
            // FK_<dependent>_<principal>_<column>. This call targets
            // "FK_dbo.Tags_dbo.Prescribers_Prescriber_Id". If a constraint was created or renamed
            // by hand under another name, the call fails and the rollback stops there. Keep the
            // arguments exactly as the columns were created.
            DropForeignKey("dbo.Tags", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Tags", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Tags", "Pharmacist_Id", "dbo.Pharmacists");
            DropForeignKey("dbo.Tags", "Patient_Id", "dbo.Patients");
            // Tags holds two separate links to RegistryUsers, through CreatedBy_Id and
            // LastModifiedBy_Id. Each link is its own constraint and needs its own drop. Most
            // tables below repeat this audit pair, so each pair shows up as two calls.
            DropForeignKey("dbo.Tags", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Tags", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Tags", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Tags", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.SystemAdministrators", "User_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SystemAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SystemAdministrators", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SecurityEvents", "TargetUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SecurityEvents", "SecurityEventType_Id", "dbo.SecurityEventTypes");
            DropForeignKey("dbo.SecurityEvents", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.SecurityEvents", "ActingUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ReleaseNotes", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ReleaseNotes", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PharmacistCertifications", "Pharmacist_Id", "dbo.Pharmacists");
            DropForeignKey("dbo.PharmacistCertifications", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PharmacistCertifications", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "User_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.FacilityAdministrators", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.FacilityAdministrators", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DeletedItems", "DeletedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineSettings", "SettingName_Id", "dbo.ClozapineSettingNames");
            DropForeignKey("dbo.ClozapineSettings", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineSettings", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ClozapineSettings", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "SelectedDea_Id", "dbo.Deas");
            DropForeignKey("dbo.DrabeTros", "PrimaryDiagnosis_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.DrabeTros", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.DrabeTros", "PatientSex_Id", "dbo.Genders");
            // Patients.TreatmentStatus_Id is dropped here, well before the other Patients keys.
            // Within this first phase the order of calls does not matter for correctness. Only the
            // end state matters: no constraint may survive into the table phase.
            DropForeignKey("dbo.Patients", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.TestResults", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.SpecialConditions", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.SpecialConditions", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.SpecialConditions", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentRationale_Id", "dbo.TreatmentRationales");
            DropForeignKey("dbo.RemsAncLabReports", "TreatmentDetail_Id", "dbo.ClozapineTreatments");
            DropForeignKey("dbo.RemsAncLabReports", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsAncLabReports", "TestResult_Id", "dbo.TestResults");
            DropForeignKey("dbo.TestResults", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.TestResults", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.TestResults", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.RemsAncLabReports", "PatientGender_Id", "dbo.Genders");
            DropForeignKey("dbo.RemsAncLabReports", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.RemsAncLabReports", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.RemsAncLabReports", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsAncLabReports", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPatientEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsPatientEnrollments", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.RemsPatientEnrollments", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.RemsPatientEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPatientEnrollments", "Gender_Id", "dbo.Genders");
            DropForeignKey("dbo.RemsPatientEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.Prescriptions", "PrescriberOverrideCode_Id", "dbo.PrescriberOverrideCodes");
            DropForeignKey("dbo.Prescriptions", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Prescriptions", "OverrideCode_Id", "dbo.OverrideCodes");
            DropForeignKey("dbo.Prescriptions", "Medication_Id", "dbo.Medications");
            DropForeignKey("dbo.Medications", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Medications", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Prescriptions", "DispensedBy_Id", "dbo.Pharmacists");
            DropForeignKey("dbo.Pharmacists", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Pharmacists", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Pharmacists", "Dea_Id", "dbo.Deas");
            DropForeignKey("dbo.Pharmacists", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescriptions", "DispensedAt_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Prescriptions", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Patients", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Patients", "Gender_Id", "dbo.Genders");
            DropForeignKey("dbo.Patients", "FileLocation_Id", "dbo.FileLocations");
            DropForeignKey("dbo.PatientDiagnosis", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.PatientDiagnosis", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PatientDiagnosis", "DiagnosedBy_Id", "dbo.Prescribers");
            DropForeignKey("dbo.PatientDiagnosis", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PatientDiagnosis", "Code_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.Patients", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineTreatments", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentStatus_Id", "dbo.TreatmentStatus");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentRationale_Id", "dbo.TreatmentRationales");
            DropForeignKey("dbo.ClozapineTreatments", "TreatmentContinuation_Id", "dbo.TreatmentContinuations");
            DropForeignKey("dbo.ClozapineTreatments", "StopCode_Id", "dbo.StopCodes");
            DropForeignKey("dbo.ClozapineTreatments", "PrimaryDiagnosis_Id", "dbo.DiagnosisCodes");
            DropForeignKey("dbo.DiagnosisCodes", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DiagnosisCodes", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DiagnosisCodes", "CodeSet_Id", "dbo.CodeSets");
            DropForeignKey("dbo.ClozapineTreatments", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.ClozapineTreatments", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.ClozapineTreatments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ClozapineTreatments", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ClozapineTreatments", "CreatedBy_Id", "dbo.RegistryUsers");
            // ClozapineTreatments points at DrabeTros, and DrabeTros points at Patients.
            // ClozapineTreatments also points at Patients directly. Both paths have to be cut
            // before Patients or DrabeTros can be dropped.
            DropForeignKey("dbo.ClozapineTreatments", "Application_Id", "dbo.DrabeTros");
            DropForeignKey("dbo.DrabeTros", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.DrabeTros", "MonitoringFrequency_Id", "dbo.MonitoringFrequencies");
            DropForeignKey("dbo.DrabeTros", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "HistoricalFacility_Id", "dbo.Facilities");
            DropForeignKey("dbo.DrabeTros", "HistoricalDurationUnits_Id", "dbo.DurationUnits");
            DropForeignKey("dbo.DrabeTros", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.DrabeTros", "DirectorReviewedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTroComments", "Application_Id", "dbo.DrabeTros");
            DropForeignKey("dbo.DrabeTroComments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTroComments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.DrabeTros", "ClozapineHistory_Id", "dbo.ClozapineUsageHistories");
            DropForeignKey("dbo.DrabeTros", "Brand_Id", "dbo.Brands");
            DropForeignKey("dbo.Alerts", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Alerts", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.AdHocReports", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.AdHocReportFilters", "AdHocReport_Id", "dbo.AdHocReports");
            DropForeignKey("dbo.AdHocReports", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RegistryUserRoles", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.RegistryUserRoles", "RegistryUser_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RoleRegistryPermissions", "RegistryPermission_Id", "dbo.RegistryPermissions");
            DropForeignKey("dbo.RoleRegistryPermissions", "Role_Id", "dbo.Roles");
            DropForeignKey("dbo.Roles", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Roles", "CreatedBy_Id", "dbo.RegistryUsers");
            // RegistryUsers references PhoneNumbers, and PhoneNumbers references RegistryUsers
            // back through CreatedBy_Id and LastModifiedBy_Id. That makes a cycle. No order of
            // table drops alone could remove these two tables, so every key in the cycle must be
            // dropped here first.
            DropForeignKey("dbo.RegistryUsers", "PhoneNumber_Id", "dbo.PhoneNumbers");
            DropForeignKey("dbo.PhoneNumbers", "PhoneNumberType_Id", "dbo.PhoneNumberTypes");
            DropForeignKey("dbo.PhoneNumbers", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PhoneNumbers", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PhoneNumbers", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.ContactPharmacies", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.ContactPharmacies", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.Contacts", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.ContactFacilities", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.ContactFacilities", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.EmailAddresses", "Contact_Id", "dbo.Contacts");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "Prescriber_Id", "dbo.Prescribers");
            // PhoneNumbers is owned by several parents: Contacts, RemsPrescriberEnrollments,
            // Prescribers and Pharmacies. Each owner link is a separate nullable-style key column
            // and is dropped on its own.
            DropForeignKey("dbo.PhoneNumbers", "RemsPrescriberEnrollment_Id", "dbo.RemsPrescriberEnrollments");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPrescriberEnrollments", "ContactPreferenceLookup_Id", "dbo.ContactPreferences");
            DropForeignKey("dbo.PhoneNumbers", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Prescribers", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.PrescriberFacilities", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.PrescriberFacilities", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.EmailAddresses", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Deas", "Prescriber_Id", "dbo.Prescribers");
            DropForeignKey("dbo.Deas", "Verification_Id", "dbo.DeaVerificationStatus");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "TransmissionDetails_Id", "dbo.TransmissionDetails");
            DropForeignKey("dbo.TransmissionDetails", "TransmittedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.TransmissionDetails", "TransmissionStatus_Id", "dbo.RemsTransmissionStatus");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.RemsPharmacyEnrollments", "CreatedBy_Id", "dbo.RegistryUsers");
            // PharmacyRepresentativeCredentials depends on RemsPharmacyEnrollments. This key must
            // go before RemsPharmacyEnrollments can be dropped.
            DropForeignKey("dbo.PharmacyRepresentativeCredentials", "RemsPharmacyEnrollment_Id", "dbo.RemsPharmacyEnrollments");
            DropForeignKey("dbo.PhoneNumbers", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Pharmacies", "ParentFacility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Pharmacies", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "Pharmacy_Id", "dbo.Pharmacies");
            DropForeignKey("dbo.Pharmacies", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "LastModifiedBy_Id", "dbo.RegistryUsers");
            // FacilityPhoneNumbers links Facilities and PhoneNumbers as a join table. Both of its
            // keys are dropped here.
            DropForeignKey("dbo.FacilityPhoneNumbers", "PhoneNumber_Id", "dbo.PhoneNumbers");
            DropForeignKey("dbo.FacilityPhoneNumbers", "Facility_Id", "dbo.Facilities");
            // Facilities references itself through Parent_Id. Dropping the table would otherwise
            // be blocked by its own constraint, so this key has to be removed as well.
            DropForeignKey("dbo.Facilities", "Parent_Id", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Facilities", "FacilityType_Id", "dbo.FacilityTypes");
            DropForeignKey("dbo.Deas", "Facility_Id", "dbo.Facilities");
            DropForeignKey("dbo.Facilities", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Deas", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Prescribers", "Credentials_Id", "dbo.Credentials");
            DropForeignKey("dbo.Prescribers", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.EmailAddresses", "LastModifiedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.EmailAddresses", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Contacts", "CreatedBy_Id", "dbo.RegistryUsers");
            DropForeignKey("dbo.Contacts", "ContactType_Id", "dbo.ContactTypes");
            DropForeignKey("dbo.AdHocReportColumns", "AdHocReport_Id", "dbo.AdHocReports");
            // EF6 derives each index name from the column list as IX_<col1>_<col2>…, so this call
            // drops "IX_Role_Id". The table comes from the first argument and is not part of the
            // name. An index that was named explicitly when created will not be matched by this
            // form.
            DropIndex("dbo.RegistryUserRoles", new[] { "Role_Id" });
            DropIndex("dbo.RegistryUserRoles", new[] { "RegistryUser_Id" });
            DropIndex("dbo.RoleRegistryPermissions", new[] { "RegistryPermission_Id" });
            DropIndex("dbo.RoleRegistryPermissions", new[] { "Role_Id" });
            DropIndex("dbo.ContactPharmacies", new[] { "Pharmacy_Id" });
            DropIndex("dbo.ContactPharmacies", new[] { "Contact_Id" });
            DropIndex("dbo.ContactFacilities", new[] { "Facility_Id" });
            DropIndex("dbo.ContactFacilities", new[] { "Contact_Id" });
            DropIndex("dbo.FacilityPhoneNumbers", new[] { "PhoneNumber_Id" });
            DropIndex("dbo.FacilityPhoneNumbers", new[] { "Facility_Id" });
            DropIndex("dbo.Tags", new[] { "Prescriber_Id" });
            DropIndex("dbo.Tags", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Tags", new[] { "Pharmacist_Id" });
            DropIndex("dbo.Tags", new[] { "Patient_Id" });
            DropIndex("dbo.Tags", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Tags", new[] { "Facility_Id" });
            DropIndex("dbo.Tags", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Tags", new[] { "Contact_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "User_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.SystemAdministrators", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "TargetUser_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "SecurityEventType_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "Facility_Id" });
            DropIndex("dbo.SecurityEvents", new[] { "ActingUser_Id" });
            DropIndex("dbo.ReleaseNotes", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ReleaseNotes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "Pharmacist_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PharmacistCertifications", new[] { "CreatedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "User_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "Facility_Id" });
            DropIndex("dbo.FacilityAdministrators", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DeletedItems", new[] { "DeletedBy_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "SettingName_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "Facility_Id" });
            DropIndex("dbo.ClozapineSettings", new[] { "CreatedBy_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "Patient_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.SpecialConditions", new[] { "CreatedBy_Id" });
            DropIndex("dbo.TestResults", new[] { "Patient_Id" });
            DropIndex("dbo.TestResults", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.TestResults", new[] { "Facility_Id" });
            DropIndex("dbo.TestResults", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentRationale_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TreatmentDetail_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "TestResult_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "PatientGender_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "Patient_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsAncLabReports", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Patient_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "Gender_Id" });
            DropIndex("dbo.RemsPatientEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Medications", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Medications", new[] { "CreatedBy_Id" });
            // Medications.NdcPackageCode is the first index here on a plain data column rather
            // than a key column. Patients.Ssn, Roles.RoleName, Facilities.StationName, Deas.Number
            // and RegistryUsers.UserName follow the same pattern further down.
            DropIndex("dbo.Medications", new[] { "NdcPackageCode" });
            DropIndex("dbo.Pharmacists", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Pharmacists", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Pharmacists", new[] { "Dea_Id" });
            DropIndex("dbo.Pharmacists", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Patient_Id" });
            DropIndex("dbo.Prescriptions", new[] { "PrescriberOverrideCode_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Prescriber_Id" });
            DropIndex("dbo.Prescriptions", new[] { "OverrideCode_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Medication_Id" });
            DropIndex("dbo.Prescriptions", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "Facility_Id" });
            DropIndex("dbo.Prescriptions", new[] { "DispensedBy_Id" });
            DropIndex("dbo.Prescriptions", new[] { "DispensedAt_Id" });
            DropIndex("dbo.Prescriptions", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Patient_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "DiagnosedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PatientDiagnosis", new[] { "Code_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DiagnosisCodes", new[] { "CodeSet_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Patient_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentRationale_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "TreatmentContinuation_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "StopCode_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "PrimaryDiagnosis_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Prescriber_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Facility_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.ClozapineTreatments", new[] { "Application_Id" });
            DropIndex("dbo.Patients", new[] { "TreatmentStatus_Id" });
            DropIndex("dbo.Patients", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Patients", new[] { "Gender_Id" });
            DropIndex("dbo.Patients", new[] { "FileLocation_Id" });
            DropIndex("dbo.Patients", new[] { "CreatedBy_Id" });
            // This index is on Patients.Ssn, a data column rather than a key column. Its name
            // follows the same IX_ rule and becomes "IX_Ssn".
            DropIndex("dbo.Patients", new[] { "Ssn" });
            DropIndex("dbo.DrabeTroComments", new[] { "Application_Id" });
            DropIndex("dbo.DrabeTroComments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DrabeTroComments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "SelectedDea_Id" });
            DropIndex("dbo.DrabeTros", new[] { "PrimaryDiagnosis_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Prescriber_Id" });
            DropIndex("dbo.DrabeTros", new[] { "PatientSex_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Patient_Id" });
            DropIndex("dbo.DrabeTros", new[] { "MonitoringFrequency_Id" });
            DropIndex("dbo.DrabeTros", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "HistoricalFacility_Id" });
            DropIndex("dbo.DrabeTros", new[] { "HistoricalDurationUnits_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Facility_Id" });
            DropIndex("dbo.DrabeTros", new[] { "DirectorReviewedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "CreatedBy_Id" });
            DropIndex("dbo.DrabeTros", new[] { "ClozapineHistory_Id" });
            DropIndex("dbo.DrabeTros", new[] { "Brand_Id" });
            DropIndex("dbo.Alerts", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Alerts", new[] { "CreatedBy_Id" });
            DropIndex("dbo.AdHocReportFilters", new[] { "AdHocReport_Id" });
            DropIndex("dbo.Roles", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Roles", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Roles", new[] { "RoleName" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "Prescriber_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.RemsPrescriberEnrollments", new[] { "ContactPreferenceLookup_Id" });
            DropIndex("dbo.PrescriberFacilities", new[] { "Prescriber_Id" });
            DropIndex("dbo.PrescriberFacilities", new[] { "Facility_Id" });
            DropIndex("dbo.TransmissionDetails", new[] { "TransmittedBy_Id" });
            DropIndex("dbo.TransmissionDetails", new[] { "TransmissionStatus_Id" });
            DropIndex("dbo.PharmacyRepresentativeCredentials", new[] { "RemsPharmacyEnrollment_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "TransmissionDetails_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "Pharmacy_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.RemsPharmacyEnrollments", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Pharmacies", new[] { "ParentFacility_Id" });
            DropIndex("dbo.Pharmacies", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Pharmacies", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "Parent_Id" });
            DropIndex("dbo.Facilities", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "FacilityType_Id" });
            DropIndex("dbo.Facilities", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Facilities", new[] { "StationName" });
            DropIndex("dbo.Deas", new[] { "Prescriber_Id" });
            DropIndex("dbo.Deas", new[] { "Verification_Id" });
            DropIndex("dbo.Deas", new[] { "Pharmacy_Id" });
            DropIndex("dbo.Deas", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Deas", new[] { "Facility_Id" });
            DropIndex("dbo.Deas", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Deas", new[] { "Number" });
            DropIndex("dbo.Prescribers", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Prescribers", new[] { "Credentials_Id" });
            DropIndex("dbo.Prescribers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "Contact_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "Prescriber_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.EmailAddresses", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "CreatedBy_Id" });
            DropIndex("dbo.Contacts", new[] { "ContactType_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "PhoneNumberType_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "CreatedBy_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Contact_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "RemsPrescriberEnrollment_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Prescriber_Id" });
            DropIndex("dbo.PhoneNumbers", new[] { "Pharmacy_Id" });
            DropIndex("dbo.RegistryUsers", new[] { "PhoneNumber_Id" });
            // This index is on RegistryUsers.UserName, a data column. It is removed here before
            // the table itself is dropped.
            DropIndex("dbo.RegistryUsers", new[] { "UserName" });
            DropIndex("dbo.AdHocReportColumns", new[] { "AdHocReport_Id" });
            DropIndex("dbo.AdHocReports", new[] { "LastModifiedBy_Id" });
            DropIndex("dbo.AdHocReports", new[] { "CreatedBy_Id" });
            // From here every foreign key is already gone, so no table blocks another and any drop
            // order would succeed. Join tables and leaf tables come first, and the widely
            // referenced tables such as RegistryUsers come near the end. If a key is added to this
            // migration without a matching drop above, this ordering becomes load-bearing.
            DropTable("dbo.RegistryUserRoles");
            DropTable("dbo.RoleRegistryPermissions");
            DropTable("dbo.ContactPharmacies");
            DropTable("dbo.ContactFacilities");
            DropTable("dbo.FacilityPhoneNumbers");
            DropTable("dbo.Tags");
            DropTable("dbo.SystemAdministrators");
            DropTable("dbo.SecurityEventTypes");
            DropTable("dbo.SecurityEvents");
            DropTable("dbo.ReleaseNotes");
            // Races, Ethnicities, PrescriptionStatus, LogEntries and the two Hl7 message tables
            // have no foreign keys or indexes dropped above. For those tables the drop is the only
            // step.
            DropTable("dbo.Races");
            DropTable("dbo.PrescriptionStatus");
            DropTable("dbo.PharmacistCertifications");
            DropTable("dbo.LogEntries");
            DropTable("dbo.Hl7LabPharmacyMessage");
            DropTable("dbo.Hl7DemographicsMessage");
            DropTable("dbo.FacilityAdministrators");
            DropTable("dbo.Ethnicities");
            DropTable("dbo.DeletedItems");
            // ClozapineSettingNames is dropped before ClozapineSettings, which referenced it. That
            // is only allowed because the SettingName_Id key was removed in the first phase.
            DropTable("dbo.ClozapineSettingNames");
            DropTable("dbo.ClozapineSettings");
            DropTable("dbo.SpecialConditions");
            DropTable("dbo.TestResults");
            DropTable("dbo.RemsAncLabReports");
            DropTable("dbo.RemsPatientEnrollments");
            DropTable("dbo.PrescriberOverrideCodes");
            DropTable("dbo.OverrideCodes");
            DropTable("dbo.Medications");
            DropTable("dbo.Pharmacists");
            DropTable("dbo.Prescriptions");
            DropTable("dbo.Genders");
            DropTable("dbo.FileLocations");
            DropTable("dbo.PatientDiagnosis");
            DropTable("dbo.TreatmentStatus");
            DropTable("dbo.TreatmentRationales");
            DropTable("dbo.TreatmentContinuations");
            DropTable("dbo.StopCodes");
            DropTable("dbo.CodeSets");
            DropTable("dbo.DiagnosisCodes");
            DropTable("dbo.ClozapineTreatments");
            DropTable("dbo.Patients");
            DropTable("dbo.MonitoringFrequencies");
            DropTable("dbo.DurationUnits");
            DropTable("dbo.DrabeTroComments");
            DropTable("dbo.ClozapineUsageHistories");
            DropTable("dbo.Brands");
            DropTable("dbo.DrabeTros");
            DropTable("dbo.Alerts");
            DropTable("dbo.AdHocReportFilters");
            DropTable("dbo.RegistryPermissions");
            DropTable("dbo.Roles");
            DropTable("dbo.PhoneNumberTypes");
            DropTable("dbo.ContactPreferences");
            DropTable("dbo.RemsPrescriberEnrollments");
            DropTable("dbo.PrescriberFacilities");
            DropTable("dbo.DeaVerificationStatus");
            DropTable("dbo.RemsTransmissionStatus");
            DropTable("dbo.TransmissionDetails");
            DropTable("dbo.PharmacyRepresentativeCredentials");
            DropTable("dbo.RemsPharmacyEnrollments");
            DropTable("dbo.Pharmacies");
            DropTable("dbo.FacilityTypes");
            DropTable("dbo.Facilities");
            DropTable("dbo.Deas");
            DropTable("dbo.Credentials");
            DropTable("dbo.Prescribers");
            DropTable("dbo.EmailAddresses");
            DropTable("dbo.ContactTypes");
            DropTable("dbo.Contacts");
            DropTable("dbo.PhoneNumbers");
            // RegistryUsers was the principal of almost every CreatedBy_Id, LastModifiedBy_Id and
            // user key above. Dropping it without the earlier key drops would fail on the first
            // remaining reference.
            DropTable("dbo.RegistryUsers");
            DropTable("dbo.AdHocReportColumns");
            // AdHocReports is dropped last, after AdHocReportColumns and AdHocReportFilters, whose
            // keys into it were dropped earlier. Once this runs, the schema created by this
            // migration is fully removed. The migrations history table is not one of the tables
            // dropped here.
            DropTable("dbo.AdHocReports");
        }
    }
}
