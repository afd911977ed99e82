-- Schema of the registry database (SQLite), as the TalmevikContext model maps it: tables, columns,
-- keys, foreign keys, link tables and indexes named as Entity Framework expects them.
-- DatabaseInitializer.EnsureCreated runs this script, then SeedData.sql, on a database with no tables.

CREATE TABLE "AdHocReports" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "ReportName" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "AdHocReportColumns" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "AdHocReport_Id" int,
    FOREIGN KEY ("AdHocReport_Id") REFERENCES "AdHocReports" ("Id")
);

CREATE TABLE "RegistryUsers" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "SecId" nvarchar,
    "UserName" nvarchar(100) NOT NULL,
    "RegistryUserName_First" nvarchar(50),
    "RegistryUserName_Last" nvarchar(50),
    "RegistryUserName_Middle" nvarchar(50),
    "Active" bit NOT NULL,
    "EmailAddress" nvarchar,
    "IsPrescriber" bit,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy" nvarchar,
    "LastModifiedBy" nvarchar,
    "PhoneNumber_Id" int,
    "RegistryUserStatus_Id" int,
    FOREIGN KEY ("PhoneNumber_Id") REFERENCES "PhoneNumbers" ("Id"),
    FOREIGN KEY ("RegistryUserStatus_Id") REFERENCES "RegistryUserStatus" ("Id")
);

CREATE TABLE "PhoneNumbers" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Number" nvarchar NOT NULL,
    "Extension" nvarchar(20),
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "Prescriber_Id" int,
    "RemsPrescriberEnrollment_Id" int,
    "Pharmacy_Id" int,
    "Contact_Id" int,
    "CreatedBy_Id" int,
    "LastModifiedBy_Id" int,
    "PhoneNumberType_Id" int NOT NULL,
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("RemsPrescriberEnrollment_Id") REFERENCES "RemsPrescriberEnrollments" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id"),
    FOREIGN KEY ("Contact_Id") REFERENCES "Contacts" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("PhoneNumberType_Id") REFERENCES "PhoneNumberTypes" ("Id")
);

CREATE TABLE "Contacts" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "ContactName_First" nvarchar(50),
    "ContactName_Last" nvarchar(50),
    "ContactName_Middle" nvarchar(50),
    "Active" bit NOT NULL,
    "PharmacySecurityKeyPsoClozLock" bit NOT NULL,
    "PharmacySecurityKeyYsclAuthorize" bit NOT NULL,
    "ContactTypeOtherDescription" nvarchar(100),
    "Comments" nvarchar(1000),
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "ContactType_Id" int,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("ContactType_Id") REFERENCES "ContactTypes" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "ContactPharmacies" (
    "Contact_Id" int NOT NULL,
    "Pharmacy_Id" int NOT NULL,
    "IsREMSAuthorizedRepresentative" bit,
    "IsDeleted" bit NOT NULL,
    PRIMARY KEY ("Contact_Id", "Pharmacy_Id"),
    FOREIGN KEY ("Contact_Id") REFERENCES "Contacts" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id")
);

CREATE TABLE "Pharmacies" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "DbaName" nvarchar(100) NOT NULL,
    "Address_Line1" nvarchar,
    "Address_Line2" nvarchar,
    "Address_City" nvarchar,
    "Address_State" nvarchar,
    "Address_ZipCode" nvarchar,
    "Npi" nvarchar(10),
    "Ncpdp" nvarchar(20),
    "Active" bit NOT NULL,
    "InactiveDate" datetime NOT NULL,
    "Comment" nvarchar(255),
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "ParentFacility_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("ParentFacility_Id") REFERENCES "Facilities" ("Id")
);

CREATE TABLE "Deas" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Number" nvarchar(20) NOT NULL,
    "Expiration" datetime NOT NULL,
    "VerifiedOn" datetime NOT NULL,
    "Comment" nvarchar(60),
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "Prescriber_Id" int,
    "Verification_Id" int,
    "Pharmacy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("Verification_Id") REFERENCES "DeaVerificationStatus" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id") ON DELETE CASCADE
);

CREATE TABLE "Facilities" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "StationName" nvarchar(255) NOT NULL,
    "ShortName" nvarchar,
    "StationNumber" int NOT NULL,
    "Suffix" nvarchar(5),
    "Visn" nvarchar(5) NOT NULL,
    "Region" nvarchar(5),
    "Address_Line1" nvarchar,
    "Address_Line2" nvarchar,
    "Address_City" nvarchar,
    "Address_State" nvarchar,
    "Address_ZipCode" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "FacilityType_Id" int,
    "LastModifiedBy_Id" int,
    "Parent_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("FacilityType_Id") REFERENCES "FacilityTypes" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Parent_Id") REFERENCES "Facilities" ("Id")
);

CREATE TABLE "FacilityTypes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "FacilityTypeName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Prescribers" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PrescriberName_First" nvarchar(50),
    "PrescriberName_Last" nvarchar(50),
    "PrescriberName_Middle" nvarchar(50),
    "Npi" nvarchar(10),
    "RemsId" nvarchar,
    "DateRegistered" datetime NOT NULL,
    "Comments" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Credentials_Id" int,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Credentials_Id") REFERENCES "Credentials" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "Credentials" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "CredentialName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "EmailAddresses" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Address" nvarchar(100) NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Prescriber_Id" int,
    "Contact_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("Contact_Id") REFERENCES "Contacts" ("Id") ON DELETE CASCADE
);

CREATE TABLE "PrescriberFacilities" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Active" bit NOT NULL,
    "Facility_Id" int,
    "Prescriber_Id" int NOT NULL,
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id")
);

CREATE TABLE "RemsPrescriberEnrollments" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PrescriberName_First" nvarchar(50),
    "PrescriberName_Last" nvarchar(50),
    "PrescriberName_Middle" nvarchar(50),
    "Npi" nvarchar NOT NULL,
    "Dea" nvarchar NOT NULL,
    "Email" nvarchar NOT NULL,
    "Credentials" nvarchar NOT NULL,
    "ClinicAddress_Line1" nvarchar,
    "ClinicAddress_Line2" nvarchar,
    "ClinicAddress_City" nvarchar,
    "ClinicAddress_State" nvarchar,
    "ClinicAddress_ZipCode" nvarchar,
    "SignedOn" datetime NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "ContactPreferenceLookup_Id" int,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Prescriber_Id" int NOT NULL,
    "TransmissionDetails_Id" int,
    FOREIGN KEY ("ContactPreferenceLookup_Id") REFERENCES "ContactPreferences" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("TransmissionDetails_Id") REFERENCES "TransmissionDetails" ("Id")
);

CREATE TABLE "ContactPreferences" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "TransmissionDetails" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "TransmittedOn" datetime NOT NULL,
    "TransmissionStatus_Id" int,
    "TransmittedBy_Id" int,
    FOREIGN KEY ("TransmissionStatus_Id") REFERENCES "RemsTransmissionStatus" ("Id"),
    FOREIGN KEY ("TransmittedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "RemsTransmissionStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "DeaVerificationStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Verification" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "RemsPharmacyEnrollments" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Outpatient" bit NOT NULL,
    "OnlineClaims" bit NOT NULL,
    "PharmacyName" nvarchar NOT NULL,
    "Address_Line1" nvarchar,
    "Address_Line2" nvarchar,
    "Address_City" nvarchar,
    "Address_State" nvarchar,
    "Address_ZipCode" nvarchar,
    "Ncpdp" nvarchar,
    "Npi" nvarchar,
    "Dea" nvarchar,
    "AuthorizedRepresentativeFirst" nvarchar,
    "AuthorizedRepresentativeLast" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Pharmacy_Id" int NOT NULL,
    "TransmissionDetails_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id"),
    FOREIGN KEY ("TransmissionDetails_Id") REFERENCES "TransmissionDetails" ("Id")
);

CREATE TABLE "PharmacyRepresentativeCredentials" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL,
    "RemsPharmacyEnrollment_Id" int,
    FOREIGN KEY ("RemsPharmacyEnrollment_Id") REFERENCES "RemsPharmacyEnrollments" ("Id")
);

CREATE TABLE "ContactTypes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "PhoneNumberTypes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PhoneNumberTypeName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "RegistryUserStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "RegistryUserStatus" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Roles" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "RoleName" nvarchar(100) NOT NULL,
    "Description" nvarchar NOT NULL,
    "IsFacilityRole" bit NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "RegistryPermissions" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "RegistryPermissionName" nvarchar NOT NULL,
    "RegistryPermissionDescription" nvarchar NOT NULL
);

CREATE TABLE "AdHocReportFilters" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "AdHocReport_Id" int,
    FOREIGN KEY ("AdHocReport_Id") REFERENCES "AdHocReports" ("Id")
);

CREATE TABLE "Alerts" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Description" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "DrabeTroes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "CompleteDate" datetime NOT NULL,
    "PatientName_First" nvarchar(50),
    "PatientName_Last" nvarchar(50),
    "PatientName_Middle" nvarchar(50),
    "PatientSsn" nvarchar(10),
    "PatientRace" nvarchar,
    "PatientEthnicity" nvarchar,
    "PatientDateOfBirth" datetime NOT NULL,
    "PatientZipCode" nvarchar,
    "DailyDose" int NOT NULL,
    "HistoricalStartDate" datetime NOT NULL,
    "HistoricalDuration" int NOT NULL,
    "HistoricalStopReason" nvarchar,
    "TestResultDate" datetime NOT NULL,
    "TestResultWbc" int NOT NULL,
    "TestResultAnc" int NOT NULL,
    "SpecialConditionHospice" bit NOT NULL,
    "SpecialConditionChemotherapy" bit NOT NULL,
    "SpecialConditionBenignEthnicNeutropenia" bit NOT NULL,
    "SpecialConditionOther" nvarchar,
    "TalmevikId" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "DirectorReviewed" datetime NOT NULL,
    "Brand_Id" int,
    "ClozapineHistory_Id" int,
    "CreatedBy_Id" int NOT NULL,
    "DirectorReviewedBy_Id" int,
    "Facility_Id" int,
    "HistoricalDurationUnits_Id" int,
    "HistoricalFacility_Id" int,
    "LastModifiedBy_Id" int,
    "MonitoringFrequency_Id" int,
    "Patient_Id" int,
    "PatientSex_Id" int,
    "Prescriber_Id" int,
    "PrimaryDiagnosis_Id" int,
    "SelectedDea_Id" int,
    FOREIGN KEY ("Brand_Id") REFERENCES "Brands" ("Id"),
    FOREIGN KEY ("ClozapineHistory_Id") REFERENCES "ClozapineUsageHistories" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("DirectorReviewedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("HistoricalDurationUnits_Id") REFERENCES "DurationUnits" ("Id"),
    FOREIGN KEY ("HistoricalFacility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("MonitoringFrequency_Id") REFERENCES "MonitoringFrequencies" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE,
    FOREIGN KEY ("PatientSex_Id") REFERENCES "Genders" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("PrimaryDiagnosis_Id") REFERENCES "DiagnosisCodes" ("Id"),
    FOREIGN KEY ("SelectedDea_Id") REFERENCES "Deas" ("Id")
);

CREATE TABLE "Brands" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "BrandName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "ClozapineUsageHistories" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "UsageName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "DrabeTroComments" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Comment" nvarchar NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Application_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Application_Id") REFERENCES "DrabeTroes" ("Id") ON DELETE CASCADE
);

CREATE TABLE "DurationUnits" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "UnitName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "MonitoringFrequencies" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Patients" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "RemsId" nvarchar(10),
    "TalmevikId" nvarchar(10),
    "Ssn" nvarchar(10),
    "PatientName_First" nvarchar(50),
    "PatientName_Last" nvarchar(50),
    "PatientName_Middle" nvarchar(50),
    "Race" nvarchar,
    "Ethnicity" nvarchar,
    "DateOfBirth" datetime NOT NULL,
    "DateOfDeath" datetime NOT NULL,
    "ZipCode" nvarchar,
    "ICN" int,
    "DFN" int,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "FileLocation_Id" int NOT NULL,
    "Gender_Id" int,
    "LastModifiedBy_Id" int,
    "TreatmentStatus_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("FileLocation_Id") REFERENCES "FileLocations" ("Id"),
    FOREIGN KEY ("Gender_Id") REFERENCES "Genders" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("TreatmentStatus_Id") REFERENCES "TreatmentStatus" ("Id")
);

CREATE TABLE "ClozapineTreatments" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "DailyDose" int NOT NULL,
    "MonitoringFrequencyDate" datetime NOT NULL,
    "ContinueTreatmentUntilDate" datetime NOT NULL,
    "StartDate" datetime NOT NULL,
    "StopDate" datetime NOT NULL,
    "StopDescription" nvarchar(60),
    "TalmevikId" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "Application_Id" int,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "MonitoringFrequency_Id" int,
    "Prescriber_Id" int NOT NULL,
    "PrimaryDiagnosis_Id" int,
    "StopCode_Id" int,
    "TreatmentContinuation_Id" int,
    "TreatmentRationale_Id" int,
    "TreatmentStatus_Id" int,
    "Patient_Id" int NOT NULL,
    FOREIGN KEY ("Application_Id") REFERENCES "DrabeTroes" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("MonitoringFrequency_Id") REFERENCES "MonitoringFrequencies" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("PrimaryDiagnosis_Id") REFERENCES "DiagnosisCodes" ("Id"),
    FOREIGN KEY ("StopCode_Id") REFERENCES "StopCodes" ("Id"),
    FOREIGN KEY ("TreatmentContinuation_Id") REFERENCES "TreatmentContinuations" ("Id"),
    FOREIGN KEY ("TreatmentRationale_Id") REFERENCES "TreatmentRationales" ("Id"),
    FOREIGN KEY ("TreatmentStatus_Id") REFERENCES "TreatmentStatus" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE
);

CREATE TABLE "DiagnosisCodes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Code" nvarchar,
    "Description" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CodeSet_Id" int NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CodeSet_Id") REFERENCES "CodeSets" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "CodeSets" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "CodeSetName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "StopCodes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Code" nvarchar(5),
    "Name" nvarchar(12),
    "Description" nvarchar,
    "Problem" nvarchar(20),
    "Category" nvarchar(50)
);

CREATE TABLE "TreatmentContinuations" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "TreatmentRationales" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "TreatmentStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "TreatmentStatusName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "PatientDiagnosis" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "DiagnosisDate" datetime NOT NULL,
    "Active" bit NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "OtherDescription" nvarchar,
    "Code_Id" int NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "DiagnosedBy_Id" int,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "Patient_Id" int NOT NULL,
    FOREIGN KEY ("Code_Id") REFERENCES "DiagnosisCodes" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("DiagnosedBy_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE
);

CREATE TABLE "FileLocations" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "FileLocationName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Genders" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "GenderName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Prescriptions" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PrescriptionDate" datetime NOT NULL,
    "DailyDose" int NOT NULL,
    "DispensedOn" datetime NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "DispensedAt_Id" int,
    "DispensedBy_Id" int,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "Medication_Id" int NOT NULL,
    "OverrideCode_Id" int,
    "Prescriber_Id" int NOT NULL,
    "PrescriberOverrideCode_Id" int,
    "Patient_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("DispensedAt_Id") REFERENCES "Pharmacies" ("Id"),
    FOREIGN KEY ("DispensedBy_Id") REFERENCES "Pharmacists" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Medication_Id") REFERENCES "Medications" ("Id"),
    FOREIGN KEY ("OverrideCode_Id") REFERENCES "OverrideCodes" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("PrescriberOverrideCode_Id") REFERENCES "PrescriberOverrideCodes" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE
);

CREATE TABLE "Pharmacists" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PharmacistName_First" nvarchar(50),
    "PharmacistName_Last" nvarchar(50),
    "PharmacistName_Middle" nvarchar(50),
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Dea_Id" int,
    "LastModifiedBy_Id" int,
    "Pharmacy_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Dea_Id") REFERENCES "Deas" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id")
);

CREATE TABLE "Medications" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "NdcPackageCode" nvarchar(20) NOT NULL,
    "Strength" nvarchar NOT NULL,
    "DosageForm" nvarchar NOT NULL,
    "ProprietaryName" nvarchar NOT NULL,
    "LabelerName" nvarchar(100) NOT NULL,
    "PackageDescription" nvarchar NOT NULL,
    "StartMarketingDate" datetime NOT NULL,
    "EndMarketingDate" datetime NOT NULL,
    "CertifiedThrough" datetime NOT NULL,
    "Imported" bit NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "OverrideCodes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "OverrideName" nvarchar NOT NULL,
    "Active" bit NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "PrescriberOverrideCodes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PrescriberOverrideName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "RemsPatientEnrollments" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "FirstName" nvarchar NOT NULL,
    "LastName" nvarchar NOT NULL,
    "Race" nvarchar NOT NULL,
    "DateOfBirth" datetime NOT NULL,
    "ZipCode" nvarchar NOT NULL,
    "OnClozapine" bit,
    "AncBloodDrawDate" datetime NOT NULL,
    "Anc" int NOT NULL,
    "PrescriberName" nvarchar NOT NULL,
    "PrescriberNpi" nvarchar NOT NULL,
    "PrescriberDea" nvarchar NOT NULL,
    "PrescriberPhone" nvarchar NOT NULL,
    "PrescriberEmail" nvarchar NOT NULL,
    "PrescriberFax" nvarchar NOT NULL,
    "Designee" bit NOT NULL,
    "BenAttestationDate" datetime NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Gender_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Patient_Id" int NOT NULL,
    "Prescriber_Id" int NOT NULL,
    "TransmissionDetails_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Gender_Id") REFERENCES "Genders" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("TransmissionDetails_Id") REFERENCES "TransmissionDetails" ("Id")
);

CREATE TABLE "RemsAncLabReports" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "PrescriberName" nvarchar NOT NULL,
    "PrescriberNpi" nvarchar,
    "PrescriberDea" nvarchar,
    "PresciberPhone" nvarchar NOT NULL,
    "PrescriberEmail" nvarchar NOT NULL,
    "PrescriberFax" nvarchar NOT NULL,
    "Submitter" nvarchar NOT NULL,
    "RemsPat" nvarchar NOT NULL,
    "PatientName" nvarchar NOT NULL,
    "PatientDateOfBirth" datetime NOT NULL,
    "PatientZipCode" nvarchar NOT NULL,
    "BloodDrawDate" datetime NOT NULL,
    "Anc" int NOT NULL,
    "PharmacyNcpdp" nvarchar NOT NULL,
    "DosePerDay" int NOT NULL,
    "BenefitsOutweighUntilNextAncLab" bit NOT NULL,
    "BenefitsOutweighUntilDate" datetime NOT NULL,
    "HospicePatient" bit NOT NULL,
    "AuthorizingPrescriberName" nvarchar NOT NULL,
    "AuthorizingPrescriberNpi" nvarchar,
    "AuthorizingPrescriberDea" nvarchar,
    "AuthorizedDate" datetime NOT NULL,
    "MedicationNdc" nvarchar NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "MonitoringFrequency_Id" int NOT NULL,
    "Patient_Id" int NOT NULL,
    "PatientGender_Id" int NOT NULL,
    "Prescriber_Id" int NOT NULL,
    "TestResult_Id" int NOT NULL,
    "TransmissionDetails_Id" int,
    "TreatmentDetail_Id" int NOT NULL,
    "TreatmentRationale_Id" int,
    "TreatmentStatus_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("MonitoringFrequency_Id") REFERENCES "MonitoringFrequencies" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id"),
    FOREIGN KEY ("PatientGender_Id") REFERENCES "Genders" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id"),
    FOREIGN KEY ("TestResult_Id") REFERENCES "TestResults" ("Id"),
    FOREIGN KEY ("TransmissionDetails_Id") REFERENCES "TransmissionDetails" ("Id"),
    FOREIGN KEY ("TreatmentDetail_Id") REFERENCES "ClozapineTreatments" ("Id"),
    FOREIGN KEY ("TreatmentRationale_Id") REFERENCES "TreatmentRationales" ("Id"),
    FOREIGN KEY ("TreatmentStatus_Id") REFERENCES "TreatmentStatus" ("Id")
);

CREATE TABLE "TestResults" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "CollectionDate" datetime NOT NULL,
    "AncResult" int,
    "WbcResult" int,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "Patient_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE
);

CREATE TABLE "SpecialConditions" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "ConditionDate" datetime NOT NULL,
    "Description" nvarchar NOT NULL,
    "Active" bit NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Patient_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id") ON DELETE CASCADE
);

CREATE TABLE "ClozapineSettings" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "SettingValue" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "SettingName_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("SettingName_Id") REFERENCES "ClozapineSettingNames" ("Id")
);

CREATE TABLE "ClozapineSettingNames" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "SettingName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "DeletedItems" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Deleted" datetime NOT NULL,
    "Table" nvarchar(100) NOT NULL,
    "OriginalId" int NOT NULL,
    "Details" nvarchar NOT NULL,
    "DeletedBy_Id" int NOT NULL,
    FOREIGN KEY ("DeletedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "Ethnicities" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "EthnicityName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "FacilityRegistryUsers" (
    "RegistryUserId" int NOT NULL,
    "FacilityId" int NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    PRIMARY KEY ("RegistryUserId", "FacilityId"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("FacilityId") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("RegistryUserId") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "Hl7DemographicsMessage" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Content" nvarchar,
    "Recieved" datetime NOT NULL,
    "Processed" datetime NOT NULL
);

CREATE TABLE "Hl7LabPharmacyMessage" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Content" nvarchar,
    "Recieved" datetime NOT NULL,
    "Processed" datetime NOT NULL
);

CREATE TABLE "Hl7MessageDump" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Content" nvarchar,
    "Recieved" datetime NOT NULL,
    "Processed" datetime NOT NULL
);

CREATE TABLE "HL7MessageParsed" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Recieved" datetime NOT NULL,
    "Processed" datetime NOT NULL,
    "Facility_Id" int,
    "HL7MessageStatus_Id" int,
    "MessageType_Id" int,
    "Patient_Id" int,
    "Prescriber_Id" int,
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("HL7MessageStatus_Id") REFERENCES "HL7MessageStatus" ("Id"),
    FOREIGN KEY ("MessageType_Id") REFERENCES "HL7MessageType" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id")
);

CREATE TABLE "HL7MessageStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "HL7MessageType" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "LookupName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "LogEntries" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Level" nvarchar(5),
    "Logged" datetime NOT NULL,
    "Controller" nvarchar(100),
    "Action" nvarchar(100),
    "RequestMethod" nvarchar(10),
    "RemoteAddress" nvarchar(100),
    "ExecutableVersion" nvarchar(10),
    "Url" nvarchar(2000),
    "Facility" nvarchar(100),
    "User" nvarchar(100),
    "Method" nvarchar,
    "Message" nvarchar,
    "Elapsed" integer NOT NULL,
    "ResultData" nvarchar,
    "ExceptionDetails" nvarchar
);

CREATE TABLE "PharmacistCertifications" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "CertificationDate" datetime NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "Pharmacist_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Pharmacist_Id") REFERENCES "Pharmacists" ("Id")
);

CREATE TABLE "PrescriptionStatus" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "StatusName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "Races" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "RaceName" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "ReleaseNotes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "ReleaseNoteName" nvarchar,
    "Description" nvarchar NOT NULL,
    "VersionNo" nvarchar NOT NULL,
    "ReleaseDate" datetime NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "SecurityEvents" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Logged" datetime NOT NULL,
    "EventDetails" nvarchar,
    "ActingUser_Id" int,
    "Facility_Id" int,
    "SecurityEventType_Id" int,
    "TargetUser_Id" int,
    FOREIGN KEY ("ActingUser_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("SecurityEventType_Id") REFERENCES "SecurityEventTypes" ("Id"),
    FOREIGN KEY ("TargetUser_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "SecurityEventTypes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "EventType" nvarchar NOT NULL,
    "Description" nvarchar NOT NULL
);

CREATE TABLE "SystemAdministrators" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "CreatedBy_Id" int NOT NULL,
    "LastModifiedBy_Id" int,
    "User_Id" int NOT NULL,
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("User_Id") REFERENCES "RegistryUsers" ("Id")
);

CREATE TABLE "Tags" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
    "TagType" int NOT NULL,
    "TagText" nvarchar,
    "Created" datetime NOT NULL,
    "LastModified" datetime NOT NULL,
    "Contact_Id" int,
    "CreatedBy_Id" int NOT NULL,
    "Facility_Id" int,
    "LastModifiedBy_Id" int,
    "Patient_Id" int,
    "Pharmacist_Id" int,
    "Pharmacy_Id" int,
    "Prescriber_Id" int,
    FOREIGN KEY ("Contact_Id") REFERENCES "Contacts" ("Id"),
    FOREIGN KEY ("CreatedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("LastModifiedBy_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Patient_Id") REFERENCES "Patients" ("Id"),
    FOREIGN KEY ("Pharmacist_Id") REFERENCES "Pharmacists" ("Id"),
    FOREIGN KEY ("Pharmacy_Id") REFERENCES "Pharmacies" ("Id"),
    FOREIGN KEY ("Prescriber_Id") REFERENCES "Prescribers" ("Id")
);

CREATE TABLE "FacilityPhoneNumbers" (
    "Facility_Id" int NOT NULL,
    "PhoneNumber_Id" int NOT NULL,
    PRIMARY KEY ("Facility_Id", "PhoneNumber_Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id"),
    FOREIGN KEY ("PhoneNumber_Id") REFERENCES "PhoneNumbers" ("Id")
);

CREATE TABLE "ContactFacilities" (
    "Contact_Id" int NOT NULL,
    "Facility_Id" int NOT NULL,
    PRIMARY KEY ("Contact_Id", "Facility_Id"),
    FOREIGN KEY ("Contact_Id") REFERENCES "Contacts" ("Id"),
    FOREIGN KEY ("Facility_Id") REFERENCES "Facilities" ("Id")
);

CREATE TABLE "RoleRegistryPermissions" (
    "Role_Id" int NOT NULL,
    "RegistryPermission_Id" int NOT NULL,
    PRIMARY KEY ("Role_Id", "RegistryPermission_Id"),
    FOREIGN KEY ("Role_Id") REFERENCES "Roles" ("Id"),
    FOREIGN KEY ("RegistryPermission_Id") REFERENCES "RegistryPermissions" ("Id")
);

CREATE TABLE "RegistryUserRoles" (
    "RegistryUser_Id" int NOT NULL,
    "Role_Id" int NOT NULL,
    PRIMARY KEY ("RegistryUser_Id", "Role_Id"),
    FOREIGN KEY ("RegistryUser_Id") REFERENCES "RegistryUsers" ("Id"),
    FOREIGN KEY ("Role_Id") REFERENCES "Roles" ("Id")
);

CREATE TABLE "FacilityRegistryUserRoles" (
    "FacilityRegistryUser_RegistryUserId" int NOT NULL,
    "FacilityRegistryUser_FacilityId" int NOT NULL,
    "Role_Id" int NOT NULL,
    PRIMARY KEY ("FacilityRegistryUser_RegistryUserId", "FacilityRegistryUser_FacilityId", "Role_Id"),
    FOREIGN KEY ("FacilityRegistryUser_RegistryUserId", "FacilityRegistryUser_FacilityId") REFERENCES "FacilityRegistryUsers" ("RegistryUserId", "FacilityId"),
    FOREIGN KEY ("Role_Id") REFERENCES "Roles" ("Id")
);

CREATE INDEX "AdHocReportColumns_IX_AdHocReport_Id" ON "AdHocReportColumns" ("AdHocReport_Id");
CREATE INDEX "AdHocReportFilters_IX_AdHocReport_Id" ON "AdHocReportFilters" ("AdHocReport_Id");
CREATE INDEX "AdHocReports_IX_CreatedBy_Id" ON "AdHocReports" ("CreatedBy_Id");
CREATE INDEX "AdHocReports_IX_LastModifiedBy_Id" ON "AdHocReports" ("LastModifiedBy_Id");
CREATE INDEX "Alerts_IX_CreatedBy_Id" ON "Alerts" ("CreatedBy_Id");
CREATE INDEX "Alerts_IX_LastModifiedBy_Id" ON "Alerts" ("LastModifiedBy_Id");
CREATE INDEX "ClozapineSettings_IX_CreatedBy_Id" ON "ClozapineSettings" ("CreatedBy_Id");
CREATE INDEX "ClozapineSettings_IX_Facility_Id" ON "ClozapineSettings" ("Facility_Id");
CREATE INDEX "ClozapineSettings_IX_LastModifiedBy_Id" ON "ClozapineSettings" ("LastModifiedBy_Id");
CREATE INDEX "ClozapineSettings_IX_SettingName_Id" ON "ClozapineSettings" ("SettingName_Id");
CREATE INDEX "ClozapineTreatments_IX_Application_Id" ON "ClozapineTreatments" ("Application_Id");
CREATE INDEX "ClozapineTreatments_IX_CreatedBy_Id" ON "ClozapineTreatments" ("CreatedBy_Id");
CREATE INDEX "ClozapineTreatments_IX_Facility_Id" ON "ClozapineTreatments" ("Facility_Id");
CREATE INDEX "ClozapineTreatments_IX_LastModifiedBy_Id" ON "ClozapineTreatments" ("LastModifiedBy_Id");
CREATE INDEX "ClozapineTreatments_IX_MonitoringFrequency_Id" ON "ClozapineTreatments" ("MonitoringFrequency_Id");
CREATE INDEX "ClozapineTreatments_IX_Patient_Id" ON "ClozapineTreatments" ("Patient_Id");
CREATE INDEX "ClozapineTreatments_IX_Prescriber_Id" ON "ClozapineTreatments" ("Prescriber_Id");
CREATE INDEX "ClozapineTreatments_IX_PrimaryDiagnosis_Id" ON "ClozapineTreatments" ("PrimaryDiagnosis_Id");
CREATE INDEX "ClozapineTreatments_IX_StopCode_Id" ON "ClozapineTreatments" ("StopCode_Id");
CREATE INDEX "ClozapineTreatments_IX_TreatmentContinuation_Id" ON "ClozapineTreatments" ("TreatmentContinuation_Id");
CREATE INDEX "ClozapineTreatments_IX_TreatmentRationale_Id" ON "ClozapineTreatments" ("TreatmentRationale_Id");
CREATE INDEX "ClozapineTreatments_IX_TreatmentStatus_Id" ON "ClozapineTreatments" ("TreatmentStatus_Id");
CREATE INDEX "ContactFacilities_IX_Contact_Id" ON "ContactFacilities" ("Contact_Id");
CREATE INDEX "ContactFacilities_IX_Facility_Id" ON "ContactFacilities" ("Facility_Id");
CREATE INDEX "ContactPharmacies_IX_Contact_Id" ON "ContactPharmacies" ("Contact_Id");
CREATE INDEX "ContactPharmacies_IX_Pharmacy_Id" ON "ContactPharmacies" ("Pharmacy_Id");
CREATE INDEX "Contacts_IX_ContactType_Id" ON "Contacts" ("ContactType_Id");
CREATE INDEX "Contacts_IX_CreatedBy_Id" ON "Contacts" ("CreatedBy_Id");
CREATE INDEX "Contacts_IX_LastModifiedBy_Id" ON "Contacts" ("LastModifiedBy_Id");
CREATE INDEX "Deas_IX_CreatedBy_Id" ON "Deas" ("CreatedBy_Id");
CREATE INDEX "Deas_IX_Facility_Id" ON "Deas" ("Facility_Id");
CREATE INDEX "Deas_IX_LastModifiedBy_Id" ON "Deas" ("LastModifiedBy_Id");
CREATE UNIQUE INDEX "Deas_IX_Number" ON "Deas" ("Number");
CREATE INDEX "Deas_IX_Pharmacy_Id" ON "Deas" ("Pharmacy_Id");
CREATE INDEX "Deas_IX_Prescriber_Id" ON "Deas" ("Prescriber_Id");
CREATE INDEX "Deas_IX_Verification_Id" ON "Deas" ("Verification_Id");
CREATE INDEX "DeletedItems_IX_DeletedBy_Id" ON "DeletedItems" ("DeletedBy_Id");
CREATE INDEX "DiagnosisCodes_IX_CodeSet_Id" ON "DiagnosisCodes" ("CodeSet_Id");
CREATE INDEX "DiagnosisCodes_IX_CreatedBy_Id" ON "DiagnosisCodes" ("CreatedBy_Id");
CREATE INDEX "DiagnosisCodes_IX_LastModifiedBy_Id" ON "DiagnosisCodes" ("LastModifiedBy_Id");
CREATE INDEX "DrabeTroComments_IX_Application_Id" ON "DrabeTroComments" ("Application_Id");
CREATE INDEX "DrabeTroComments_IX_CreatedBy_Id" ON "DrabeTroComments" ("CreatedBy_Id");
CREATE INDEX "DrabeTroComments_IX_LastModifiedBy_Id" ON "DrabeTroComments" ("LastModifiedBy_Id");
CREATE INDEX "DrabeTroes_IX_Brand_Id" ON "DrabeTroes" ("Brand_Id");
CREATE INDEX "DrabeTroes_IX_ClozapineHistory_Id" ON "DrabeTroes" ("ClozapineHistory_Id");
CREATE INDEX "DrabeTroes_IX_CreatedBy_Id" ON "DrabeTroes" ("CreatedBy_Id");
CREATE INDEX "DrabeTroes_IX_DirectorReviewedBy_Id" ON "DrabeTroes" ("DirectorReviewedBy_Id");
CREATE INDEX "DrabeTroes_IX_Facility_Id" ON "DrabeTroes" ("Facility_Id");
CREATE INDEX "DrabeTroes_IX_HistoricalDurationUnits_Id" ON "DrabeTroes" ("HistoricalDurationUnits_Id");
CREATE INDEX "DrabeTroes_IX_HistoricalFacility_Id" ON "DrabeTroes" ("HistoricalFacility_Id");
CREATE INDEX "DrabeTroes_IX_LastModifiedBy_Id" ON "DrabeTroes" ("LastModifiedBy_Id");
CREATE INDEX "DrabeTroes_IX_MonitoringFrequency_Id" ON "DrabeTroes" ("MonitoringFrequency_Id");
CREATE INDEX "DrabeTroes_IX_PatientSex_Id" ON "DrabeTroes" ("PatientSex_Id");
CREATE INDEX "DrabeTroes_IX_Patient_Id" ON "DrabeTroes" ("Patient_Id");
CREATE INDEX "DrabeTroes_IX_Prescriber_Id" ON "DrabeTroes" ("Prescriber_Id");
CREATE INDEX "DrabeTroes_IX_PrimaryDiagnosis_Id" ON "DrabeTroes" ("PrimaryDiagnosis_Id");
CREATE INDEX "DrabeTroes_IX_SelectedDea_Id" ON "DrabeTroes" ("SelectedDea_Id");
CREATE INDEX "EmailAddresses_IX_Contact_Id" ON "EmailAddresses" ("Contact_Id");
CREATE INDEX "EmailAddresses_IX_CreatedBy_Id" ON "EmailAddresses" ("CreatedBy_Id");
CREATE INDEX "EmailAddresses_IX_LastModifiedBy_Id" ON "EmailAddresses" ("LastModifiedBy_Id");
CREATE INDEX "EmailAddresses_IX_Prescriber_Id" ON "EmailAddresses" ("Prescriber_Id");
CREATE INDEX "Facilities_IX_CreatedBy_Id" ON "Facilities" ("CreatedBy_Id");
CREATE INDEX "Facilities_IX_FacilityType_Id" ON "Facilities" ("FacilityType_Id");
CREATE INDEX "Facilities_IX_LastModifiedBy_Id" ON "Facilities" ("LastModifiedBy_Id");
CREATE INDEX "Facilities_IX_Parent_Id" ON "Facilities" ("Parent_Id");
CREATE UNIQUE INDEX "Facilities_IX_StationName" ON "Facilities" ("StationName");
CREATE INDEX "FacilityPhoneNumbers_IX_Facility_Id" ON "FacilityPhoneNumbers" ("Facility_Id");
CREATE INDEX "FacilityPhoneNumbers_IX_PhoneNumber_Id" ON "FacilityPhoneNumbers" ("PhoneNumber_Id");
CREATE INDEX "FacilityRegistryUserRoles_IX_FacilityRegistryUser_RegistryUserId_FacilityRegistryUser_FacilityId" ON "FacilityRegistryUserRoles" ("FacilityRegistryUser_RegistryUserId", "FacilityRegistryUser_FacilityId");
CREATE INDEX "FacilityRegistryUserRoles_IX_Role_Id" ON "FacilityRegistryUserRoles" ("Role_Id");
CREATE INDEX "FacilityRegistryUsers_IX_CreatedBy_Id" ON "FacilityRegistryUsers" ("CreatedBy_Id");
CREATE INDEX "FacilityRegistryUsers_IX_FacilityId" ON "FacilityRegistryUsers" ("FacilityId");
CREATE INDEX "FacilityRegistryUsers_IX_LastModifiedBy_Id" ON "FacilityRegistryUsers" ("LastModifiedBy_Id");
CREATE INDEX "FacilityRegistryUsers_IX_RegistryUserId" ON "FacilityRegistryUsers" ("RegistryUserId");
CREATE INDEX "HL7MessageParsed_IX_Facility_Id" ON "HL7MessageParsed" ("Facility_Id");
CREATE INDEX "HL7MessageParsed_IX_HL7MessageStatus_Id" ON "HL7MessageParsed" ("HL7MessageStatus_Id");
CREATE INDEX "HL7MessageParsed_IX_MessageType_Id" ON "HL7MessageParsed" ("MessageType_Id");
CREATE INDEX "HL7MessageParsed_IX_Patient_Id" ON "HL7MessageParsed" ("Patient_Id");
CREATE INDEX "HL7MessageParsed_IX_Prescriber_Id" ON "HL7MessageParsed" ("Prescriber_Id");
CREATE INDEX "Medications_IX_CreatedBy_Id" ON "Medications" ("CreatedBy_Id");
CREATE INDEX "Medications_IX_LastModifiedBy_Id" ON "Medications" ("LastModifiedBy_Id");
CREATE UNIQUE INDEX "Medications_IX_NdcPackageCode" ON "Medications" ("NdcPackageCode");
CREATE INDEX "PatientDiagnosis_IX_Code_Id" ON "PatientDiagnosis" ("Code_Id");
CREATE INDEX "PatientDiagnosis_IX_CreatedBy_Id" ON "PatientDiagnosis" ("CreatedBy_Id");
CREATE INDEX "PatientDiagnosis_IX_DiagnosedBy_Id" ON "PatientDiagnosis" ("DiagnosedBy_Id");
CREATE INDEX "PatientDiagnosis_IX_Facility_Id" ON "PatientDiagnosis" ("Facility_Id");
CREATE INDEX "PatientDiagnosis_IX_LastModifiedBy_Id" ON "PatientDiagnosis" ("LastModifiedBy_Id");
CREATE INDEX "PatientDiagnosis_IX_Patient_Id" ON "PatientDiagnosis" ("Patient_Id");
CREATE INDEX "Patients_IX_CreatedBy_Id" ON "Patients" ("CreatedBy_Id");
CREATE INDEX "Patients_IX_FileLocation_Id" ON "Patients" ("FileLocation_Id");
CREATE INDEX "Patients_IX_Gender_Id" ON "Patients" ("Gender_Id");
CREATE INDEX "Patients_IX_LastModifiedBy_Id" ON "Patients" ("LastModifiedBy_Id");
CREATE INDEX "Patients_IX_Ssn" ON "Patients" ("Ssn");
CREATE INDEX "Patients_IX_TreatmentStatus_Id" ON "Patients" ("TreatmentStatus_Id");
CREATE INDEX "Pharmacies_IX_CreatedBy_Id" ON "Pharmacies" ("CreatedBy_Id");
CREATE INDEX "Pharmacies_IX_LastModifiedBy_Id" ON "Pharmacies" ("LastModifiedBy_Id");
CREATE INDEX "Pharmacies_IX_ParentFacility_Id" ON "Pharmacies" ("ParentFacility_Id");
CREATE INDEX "PharmacistCertifications_IX_CreatedBy_Id" ON "PharmacistCertifications" ("CreatedBy_Id");
CREATE INDEX "PharmacistCertifications_IX_LastModifiedBy_Id" ON "PharmacistCertifications" ("LastModifiedBy_Id");
CREATE INDEX "PharmacistCertifications_IX_Pharmacist_Id" ON "PharmacistCertifications" ("Pharmacist_Id");
CREATE INDEX "Pharmacists_IX_CreatedBy_Id" ON "Pharmacists" ("CreatedBy_Id");
CREATE INDEX "Pharmacists_IX_Dea_Id" ON "Pharmacists" ("Dea_Id");
CREATE INDEX "Pharmacists_IX_LastModifiedBy_Id" ON "Pharmacists" ("LastModifiedBy_Id");
CREATE INDEX "Pharmacists_IX_Pharmacy_Id" ON "Pharmacists" ("Pharmacy_Id");
CREATE INDEX "PharmacyRepresentativeCredentials_IX_RemsPharmacyEnrollment_Id" ON "PharmacyRepresentativeCredentials" ("RemsPharmacyEnrollment_Id");
CREATE INDEX "PhoneNumbers_IX_Contact_Id" ON "PhoneNumbers" ("Contact_Id");
CREATE INDEX "PhoneNumbers_IX_CreatedBy_Id" ON "PhoneNumbers" ("CreatedBy_Id");
CREATE INDEX "PhoneNumbers_IX_LastModifiedBy_Id" ON "PhoneNumbers" ("LastModifiedBy_Id");
CREATE INDEX "PhoneNumbers_IX_Pharmacy_Id" ON "PhoneNumbers" ("Pharmacy_Id");
CREATE INDEX "PhoneNumbers_IX_PhoneNumberType_Id" ON "PhoneNumbers" ("PhoneNumberType_Id");
CREATE INDEX "PhoneNumbers_IX_Prescriber_Id" ON "PhoneNumbers" ("Prescriber_Id");
CREATE INDEX "PhoneNumbers_IX_RemsPrescriberEnrollment_Id" ON "PhoneNumbers" ("RemsPrescriberEnrollment_Id");
CREATE INDEX "PrescriberFacilities_IX_Facility_Id" ON "PrescriberFacilities" ("Facility_Id");
CREATE INDEX "PrescriberFacilities_IX_Prescriber_Id" ON "PrescriberFacilities" ("Prescriber_Id");
CREATE INDEX "Prescribers_IX_CreatedBy_Id" ON "Prescribers" ("CreatedBy_Id");
CREATE INDEX "Prescribers_IX_Credentials_Id" ON "Prescribers" ("Credentials_Id");
CREATE INDEX "Prescribers_IX_LastModifiedBy_Id" ON "Prescribers" ("LastModifiedBy_Id");
CREATE INDEX "Prescriptions_IX_CreatedBy_Id" ON "Prescriptions" ("CreatedBy_Id");
CREATE INDEX "Prescriptions_IX_DispensedAt_Id" ON "Prescriptions" ("DispensedAt_Id");
CREATE INDEX "Prescriptions_IX_DispensedBy_Id" ON "Prescriptions" ("DispensedBy_Id");
CREATE INDEX "Prescriptions_IX_Facility_Id" ON "Prescriptions" ("Facility_Id");
CREATE INDEX "Prescriptions_IX_LastModifiedBy_Id" ON "Prescriptions" ("LastModifiedBy_Id");
CREATE INDEX "Prescriptions_IX_Medication_Id" ON "Prescriptions" ("Medication_Id");
CREATE INDEX "Prescriptions_IX_OverrideCode_Id" ON "Prescriptions" ("OverrideCode_Id");
CREATE INDEX "Prescriptions_IX_Patient_Id" ON "Prescriptions" ("Patient_Id");
CREATE INDEX "Prescriptions_IX_PrescriberOverrideCode_Id" ON "Prescriptions" ("PrescriberOverrideCode_Id");
CREATE INDEX "Prescriptions_IX_Prescriber_Id" ON "Prescriptions" ("Prescriber_Id");
CREATE INDEX "RegistryUserRoles_IX_RegistryUser_Id" ON "RegistryUserRoles" ("RegistryUser_Id");
CREATE INDEX "RegistryUserRoles_IX_Role_Id" ON "RegistryUserRoles" ("Role_Id");
CREATE INDEX "RegistryUsers_IX_PhoneNumber_Id" ON "RegistryUsers" ("PhoneNumber_Id");
CREATE INDEX "RegistryUsers_IX_RegistryUserStatus_Id" ON "RegistryUsers" ("RegistryUserStatus_Id");
CREATE UNIQUE INDEX "RegistryUsers_IX_UserName" ON "RegistryUsers" ("UserName");
CREATE INDEX "ReleaseNotes_IX_CreatedBy_Id" ON "ReleaseNotes" ("CreatedBy_Id");
CREATE INDEX "ReleaseNotes_IX_LastModifiedBy_Id" ON "ReleaseNotes" ("LastModifiedBy_Id");
CREATE INDEX "RemsAncLabReports_IX_CreatedBy_Id" ON "RemsAncLabReports" ("CreatedBy_Id");
CREATE INDEX "RemsAncLabReports_IX_LastModifiedBy_Id" ON "RemsAncLabReports" ("LastModifiedBy_Id");
CREATE INDEX "RemsAncLabReports_IX_MonitoringFrequency_Id" ON "RemsAncLabReports" ("MonitoringFrequency_Id");
CREATE INDEX "RemsAncLabReports_IX_PatientGender_Id" ON "RemsAncLabReports" ("PatientGender_Id");
CREATE INDEX "RemsAncLabReports_IX_Patient_Id" ON "RemsAncLabReports" ("Patient_Id");
CREATE INDEX "RemsAncLabReports_IX_Prescriber_Id" ON "RemsAncLabReports" ("Prescriber_Id");
CREATE INDEX "RemsAncLabReports_IX_TestResult_Id" ON "RemsAncLabReports" ("TestResult_Id");
CREATE INDEX "RemsAncLabReports_IX_TransmissionDetails_Id" ON "RemsAncLabReports" ("TransmissionDetails_Id");
CREATE INDEX "RemsAncLabReports_IX_TreatmentDetail_Id" ON "RemsAncLabReports" ("TreatmentDetail_Id");
CREATE INDEX "RemsAncLabReports_IX_TreatmentRationale_Id" ON "RemsAncLabReports" ("TreatmentRationale_Id");
CREATE INDEX "RemsAncLabReports_IX_TreatmentStatus_Id" ON "RemsAncLabReports" ("TreatmentStatus_Id");
CREATE INDEX "RemsPatientEnrollments_IX_CreatedBy_Id" ON "RemsPatientEnrollments" ("CreatedBy_Id");
CREATE INDEX "RemsPatientEnrollments_IX_Gender_Id" ON "RemsPatientEnrollments" ("Gender_Id");
CREATE INDEX "RemsPatientEnrollments_IX_LastModifiedBy_Id" ON "RemsPatientEnrollments" ("LastModifiedBy_Id");
CREATE INDEX "RemsPatientEnrollments_IX_Patient_Id" ON "RemsPatientEnrollments" ("Patient_Id");
CREATE INDEX "RemsPatientEnrollments_IX_Prescriber_Id" ON "RemsPatientEnrollments" ("Prescriber_Id");
CREATE INDEX "RemsPatientEnrollments_IX_TransmissionDetails_Id" ON "RemsPatientEnrollments" ("TransmissionDetails_Id");
CREATE INDEX "RemsPharmacyEnrollments_IX_CreatedBy_Id" ON "RemsPharmacyEnrollments" ("CreatedBy_Id");
CREATE INDEX "RemsPharmacyEnrollments_IX_LastModifiedBy_Id" ON "RemsPharmacyEnrollments" ("LastModifiedBy_Id");
CREATE INDEX "RemsPharmacyEnrollments_IX_Pharmacy_Id" ON "RemsPharmacyEnrollments" ("Pharmacy_Id");
CREATE INDEX "RemsPharmacyEnrollments_IX_TransmissionDetails_Id" ON "RemsPharmacyEnrollments" ("TransmissionDetails_Id");
CREATE INDEX "RemsPrescriberEnrollments_IX_ContactPreferenceLookup_Id" ON "RemsPrescriberEnrollments" ("ContactPreferenceLookup_Id");
CREATE INDEX "RemsPrescriberEnrollments_IX_CreatedBy_Id" ON "RemsPrescriberEnrollments" ("CreatedBy_Id");
CREATE INDEX "RemsPrescriberEnrollments_IX_LastModifiedBy_Id" ON "RemsPrescriberEnrollments" ("LastModifiedBy_Id");
CREATE INDEX "RemsPrescriberEnrollments_IX_Prescriber_Id" ON "RemsPrescriberEnrollments" ("Prescriber_Id");
CREATE INDEX "RemsPrescriberEnrollments_IX_TransmissionDetails_Id" ON "RemsPrescriberEnrollments" ("TransmissionDetails_Id");
CREATE INDEX "RoleRegistryPermissions_IX_RegistryPermission_Id" ON "RoleRegistryPermissions" ("RegistryPermission_Id");
CREATE INDEX "RoleRegistryPermissions_IX_Role_Id" ON "RoleRegistryPermissions" ("Role_Id");
CREATE INDEX "Roles_IX_CreatedBy_Id" ON "Roles" ("CreatedBy_Id");
CREATE INDEX "Roles_IX_Facility_Id" ON "Roles" ("Facility_Id");
CREATE INDEX "Roles_IX_LastModifiedBy_Id" ON "Roles" ("LastModifiedBy_Id");
CREATE UNIQUE INDEX "Roles_IX_RoleName" ON "Roles" ("RoleName");
CREATE INDEX "SecurityEvents_IX_ActingUser_Id" ON "SecurityEvents" ("ActingUser_Id");
CREATE INDEX "SecurityEvents_IX_Facility_Id" ON "SecurityEvents" ("Facility_Id");
CREATE INDEX "SecurityEvents_IX_SecurityEventType_Id" ON "SecurityEvents" ("SecurityEventType_Id");
CREATE INDEX "SecurityEvents_IX_TargetUser_Id" ON "SecurityEvents" ("TargetUser_Id");
CREATE INDEX "SpecialConditions_IX_CreatedBy_Id" ON "SpecialConditions" ("CreatedBy_Id");
CREATE INDEX "SpecialConditions_IX_LastModifiedBy_Id" ON "SpecialConditions" ("LastModifiedBy_Id");
CREATE INDEX "SpecialConditions_IX_Patient_Id" ON "SpecialConditions" ("Patient_Id");
CREATE INDEX "SystemAdministrators_IX_CreatedBy_Id" ON "SystemAdministrators" ("CreatedBy_Id");
CREATE INDEX "SystemAdministrators_IX_LastModifiedBy_Id" ON "SystemAdministrators" ("LastModifiedBy_Id");
CREATE INDEX "SystemAdministrators_IX_User_Id" ON "SystemAdministrators" ("User_Id");
CREATE INDEX "Tags_IX_Contact_Id" ON "Tags" ("Contact_Id");
CREATE INDEX "Tags_IX_CreatedBy_Id" ON "Tags" ("CreatedBy_Id");
CREATE INDEX "Tags_IX_Facility_Id" ON "Tags" ("Facility_Id");
CREATE INDEX "Tags_IX_LastModifiedBy_Id" ON "Tags" ("LastModifiedBy_Id");
CREATE INDEX "Tags_IX_Patient_Id" ON "Tags" ("Patient_Id");
CREATE INDEX "Tags_IX_Pharmacist_Id" ON "Tags" ("Pharmacist_Id");
CREATE INDEX "Tags_IX_Pharmacy_Id" ON "Tags" ("Pharmacy_Id");
CREATE INDEX "Tags_IX_Prescriber_Id" ON "Tags" ("Prescriber_Id");
CREATE INDEX "TestResults_IX_CreatedBy_Id" ON "TestResults" ("CreatedBy_Id");
CREATE INDEX "TestResults_IX_Facility_Id" ON "TestResults" ("Facility_Id");
CREATE INDEX "TestResults_IX_LastModifiedBy_Id" ON "TestResults" ("LastModifiedBy_Id");
CREATE INDEX "TestResults_IX_Patient_Id" ON "TestResults" ("Patient_Id");
CREATE INDEX "TransmissionDetails_IX_TransmissionStatus_Id" ON "TransmissionDetails" ("TransmissionStatus_Id");
CREATE INDEX "TransmissionDetails_IX_TransmittedBy_Id" ON "TransmissionDetails" ("TransmittedBy_Id");
