-- First data of a new registry database (SQLite): the lookup rows the code reads as enums (each Id is
-- its enum value), one ClozapineSetting per ClozapineSettingNameValue, one administrator (user "admin"
-- with the role "Super Administrator" holding every permission, the role the administration screens read) and the two stored HL7 messages.
-- DatabaseInitializer.EnsureCreated runs it right after Schema.sql.

-- Genders
INSERT INTO "Genders" ("Id", "GenderName", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'Male', 'Male'),
    (2, 'Female', 'Female');

-- Races
INSERT INTO "Races" ("Id", "RaceName", "Description") VALUES
    (1, '1002-5', 'American Indian or Alaska Native'),
    (2, '2028-9', 'Asian'),
    (3, '2054-5', 'Black or African American'),
    (4, '2076-8', 'Native Hawaiian or Other Pacific Islander'),
    (5, '2106-3', 'White'),
    (6, '2131-1', 'Other Race'),
    (7, 'UNK', 'Unknown');

-- Ethnicities
INSERT INTO "Ethnicities" ("Id", "EthnicityName", "Description") VALUES
    (1, 'H', 'Hispanic or Latino'),
    (2, 'N', 'Not Hispanic or Latino'),
    (3, 'U', 'Unknown');

-- FileLocations
INSERT INTO "FileLocations" ("Id", "FileLocationName", "Description") VALUES
    (0, 'Digitized', 'Digitized'),
    (1, 'PaperFile', 'Paper file'),
    (2, 'Archived', 'Archived'),
    (3, 'UnknownTBD', 'Unknown (to be determined)');

-- CodeSets
INSERT INTO "CodeSets" ("Id", "CodeSetName", "Description") VALUES
    (0, 'None', 'None'),
    (1, 'Icd10', 'ICD-10'),
    (2, 'Snomed', 'SNOMED CT'),
    (3, 'Loinc', 'LOINC'),
    (4, 'Talmevik', 'Registry code set');

-- PhoneNumberTypes
INSERT INTO "PhoneNumberTypes" ("Id", "PhoneNumberTypeName", "Description") VALUES
    (0, 'Office', 'Office'),
    (1, 'Mobile', 'Mobile'),
    (2, 'Pager', 'Pager'),
    (3, 'Fax', 'Fax'),
    (4, 'Home', 'Home'),
    (5, 'Other', 'Other');

-- FacilityTypes
INSERT INTO "FacilityTypes" ("Id", "FacilityTypeName", "Description") VALUES
    (1, 'Hospital', 'Medical center with inpatient care'),
    (2, 'Clinic', 'Outpatient clinic'),
    (3, 'Pharmacy', 'Dispensing pharmacy'),
    (4, 'Other', 'Other facility');

-- PrescriptionStatus
INSERT INTO "PrescriptionStatus" ("Id", "StatusName", "Description") VALUES
    (0, 'Uknown', 'Unknown'),
    (1, 'Active', 'Active'),
    (2, 'OnHold', 'On hold'),
    (3, 'Cancelled', 'Cancelled'),
    (4, 'Completed', 'Completed'),
    (5, 'EnteredInError', 'Entered in error'),
    (6, 'Stopped', 'Stopped'),
    (7, 'Draft', 'Draft');

-- TreatmentStatus
INSERT INTO "TreatmentStatus" ("Id", "TreatmentStatusName", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'Active', 'Active'),
    (2, 'Discontinued', 'Discontinued');

-- TreatmentContinuations
INSERT INTO "TreatmentContinuations" ("Id", "LookupName", "Description") VALUES
    (0, 'None', 'None'),
    (1, 'UntilNextAncLab', 'Until next anc lab'),
    (2, 'UntilSpecificDate', 'Until specific date');

-- TreatmentRationales
INSERT INTO "TreatmentRationales" ("Id", "LookupName", "Description") VALUES
    (0, 'None', 'None'),
    (1, 'BenefitsOutweighRisks', 'Benefits outweigh risks'),
    (2, 'PatientHasBen', 'Patient has ben');

-- MonitoringFrequencies
INSERT INTO "MonitoringFrequencies" ("Id", "LookupName", "Description") VALUES
    (0, 'SevenDays', 'Seven days'),
    (1, 'FourteenDays', 'Fourteen days'),
    (2, 'TwentyEightDays', 'Twenty eight days');

-- DeaVerificationStatus
INSERT INTO "DeaVerificationStatus" ("Id", "Verification", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'VerifiedNationalDea', 'Verified national dea'),
    (2, 'VerifiedVaDea', 'Verified facility DEA'),
    (3, 'NotFound', 'Not found');

-- ContactTypes
INSERT INTO "ContactTypes" ("Id", "LookupName", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'ClinicalPharmacySpecialist', 'Clinical pharmacy specialist'),
    (2, 'ClinicalPharmacist', 'Clinical pharmacist'),
    (3, 'PharmacyInformaticist', 'Pharmacy informaticist'),
    (4, 'Physician', 'Physician'),
    (5, 'PhysicianAssistant', 'Physician assistant'),
    (6, 'NurseClinician', 'Nurse clinician'),
    (7, 'ClozMedicalLead', 'Clozapine medical lead'),
    (8, 'ClozAdminLead', 'Clozapine administrative lead'),
    (9, 'AdminSupport', 'Admin support'),
    (10, 'Other', 'Other');

-- ContactPreferences
INSERT INTO "ContactPreferences" ("Id", "LookupName", "Description") VALUES
    (0, 'Email', 'Email'),
    (1, 'Fax', 'Fax');

-- Credentials
INSERT INTO "Credentials" ("Id", "CredentialName", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'MD', 'Doctor of Medicine'),
    (2, 'DO', 'Doctor of Osteopathic Medicine'),
    (3, 'RPh', 'Registered Pharmacist'),
    (4, 'NP', 'Nurse Practitioner'),
    (5, 'PA', 'Physician Assistant'),
    (6, 'PharmD', 'Doctor of Pharmacy');

-- OverrideCodes
INSERT INTO "OverrideCodes" ("Id", "OverrideName", "Description", "Active") VALUES
    (0, 'None', 'None', 1),
    (1, 'NoWbc7Days', 'No wbc 7 days', 1),
    (2, 'NoVerifiedWbc', 'No verified wbc', 1),
    (3, 'LastWbcLessThan3500', 'Last wbc less than 3500', 1),
    (4, 'ThreeSeqWbcDecrease', 'Three seq wbc decrease', 1),
    (5, 'LastAncLessThan2000', 'Last anc less than 2000', 1),
    (6, 'ThreeSeqAncDecrease', 'Three seq anc decrease', 1),
    (7, 'TalmevikAuthorized', 'Talmevik authorized', 1),
    (8, 'RegisterNonDutyHrWeekend', 'Register non duty hr weekend', 1),
    (9, 'PrescriberApproved4Day', 'Prescriber approved 4 day', 1),
    (10, 'MildNeutropeniaPrescriberApproved', 'Mild neutropenia prescriber approved', 1);

-- PrescriberOverrideCodes
INSERT INTO "PrescriberOverrideCodes" ("Id", "PrescriberOverrideName", "Description") VALUES
    (0, 'None', 'None'),
    (1, 'WeatherRelatedCondition', 'Weather related condition'),
    (2, 'MailOrderDelay', 'Mail order delay'),
    (3, 'InpatientGoingOnLeave', 'Inpatient going on leave'),
    (4, 'IpOrderOverride', 'Ip order override');

-- RemsTransmissionStatus
INSERT INTO "RemsTransmissionStatus" ("Id", "LookupName", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'Pending', 'Pending'),
    (2, 'Transmitted', 'Transmitted'),
    (3, 'Accepted', 'Accepted');

-- DurationUnits
INSERT INTO "DurationUnits" ("Id", "UnitName", "Description") VALUES
    (0, 'Days', 'Days'),
    (1, 'Weeks', 'Weeks'),
    (2, 'Months', 'Months'),
    (3, 'Years', 'Years');

-- ClozapineUsageHistories
INSERT INTO "ClozapineUsageHistories" ("Id", "UsageName", "Description") VALUES
    (0, 'NewPatient', 'New patient'),
    (1, 'ActiveDordaZa', 'Active dorda za'),
    (2, 'ActiveMelveRo', 'Active melve ro'),
    (3, 'InactiveLessThan30Days', 'Inactive less than 30 days'),
    (4, 'InactiveMoreThan30Days', 'Inactive more than 30 days'),
    (5, 'InactiveMoreThan1Year', 'Inactive more than 1 year');

-- RegistryUserStatus
INSERT INTO "RegistryUserStatus" ("Id", "RegistryUserStatus", "Description") VALUES
    (1, 'New', 'New'),
    (2, 'Denied', 'Denied'),
    (3, 'Active', 'Active'),
    (4, 'Inactive', 'Inactive');

-- SecurityEventTypes
INSERT INTO "SecurityEventTypes" ("Id", "EventType", "Description") VALUES
    (0, 'Unknown', 'Unknown'),
    (1, 'UserCreated', 'User created'),
    (2, 'UserEdited', 'User edited'),
    (3, 'RoleCreated', 'Role created'),
    (4, 'RoleEdited', 'Role edited'),
    (5, 'RoleDeleted', 'Role deleted'),
    (6, 'AccessRequested', 'Access requested');

-- HL7MessageType
INSERT INTO "HL7MessageType" ("Id", "LookupName", "Description") VALUES
    (0, 'Demographics', 'Demographics'),
    (1, 'LabPharmacy', 'Lab pharmacy');

-- HL7MessageStatus
INSERT INTO "HL7MessageStatus" ("Id", "LookupName", "Description") VALUES
    (0, 'Processed', 'Processed'),
    (1, 'Pending', 'Pending'),
    (2, 'Error', 'Error');

-- RegistryPermissions
INSERT INTO "RegistryPermissions" ("Id", "RegistryPermissionName", "RegistryPermissionDescription") VALUES
    (0, 'None', 'None'),
    (1, 'ReadRoles', 'Read roles'),
    (2, 'WriteRoles', 'Write roles'),
    (3, 'DeleteRoles', 'Delete roles'),
    (4, 'ReadUsers', 'Read users'),
    (5, 'WriteUsers', 'Write users'),
    (6, 'DeleteUsers', 'Delete users'),
    (7, 'ReadPatients', 'Read patients'),
    (8, 'WritePatients', 'Write patients'),
    (9, 'DeletePatients', 'Delete patients'),
    (10, 'ReadFacilities', 'Read facilities'),
    (11, 'WriteFacilities', 'Write facilities'),
    (12, 'DeleteFacilities', 'Delete facilities'),
    (13, 'ReadPharmacies', 'Read pharmacies'),
    (14, 'WritePharmacies', 'Write pharmacies'),
    (15, 'DeletePharmacies', 'Delete pharmacies'),
    (16, 'ReadMasterListItems', 'Read master list items'),
    (17, 'WriteMasterListItems', 'Write master list items'),
    (18, 'DeleteMasterListItems', 'Delete master list items'),
    (19, 'ReadPrescribers', 'Read prescribers'),
    (20, 'WritePrescribers', 'Write prescribers'),
    (21, 'DeletePrescribers', 'Delete prescribers'),
    (22, 'ReadPrescriptions', 'Read prescriptions'),
    (23, 'WritePrescriptions', 'Write prescriptions'),
    (24, 'DeletePrescriptions', 'Delete prescriptions'),
    (25, 'ReadTestResults', 'Read test results'),
    (26, 'WriteTestResults', 'Write test results'),
    (27, 'DeleteTestResults', 'Delete test results'),
    (28, 'ReadApplications', 'Read applications'),
    (29, 'WriteApplications', 'Write applications'),
    (30, 'DeleteApplications', 'Delete applications'),
    (31, 'ReadClozapineTreatments', 'Read clozapine treatments'),
    (32, 'WriteClozapineTreatments', 'Write clozapine treatments'),
    (33, 'DeleteClozapineTreatments', 'Delete clozapine treatments'),
    (34, 'ReadSpecialConditions', 'Read special conditions'),
    (35, 'WriteSpecialConditions', 'Write special conditions'),
    (36, 'DeleteSpecialConditions', 'Delete special conditions'),
    (37, 'ReadContacts', 'Read contacts'),
    (38, 'WriteContacts', 'Write contacts'),
    (39, 'DeleteContacts', 'Delete contacts'),
    (40, 'ReadReviews', 'Read reviews'),
    (41, 'WriteReviews', 'Write reviews'),
    (42, 'DeleteReviews', 'Delete reviews'),
    (43, 'ReadSystemLogs', 'Read system logs'),
    (44, 'ReadSettings', 'Read settings'),
    (45, 'WriteSettings', 'Write settings'),
    (46, 'ReadOverrideCodes', 'Read override codes'),
    (47, 'ReadSecurityEvents', 'Read security events'),
    (48, 'ReadHL7Messages', 'Read HL7 messages');

-- ClozapineSettingNames
INSERT INTO "ClozapineSettingNames" ("Id", "SettingName", "Description") VALUES
    (1, 'DowntimeNotificationMessage', 'Message shown to users about planned downtime'),
    (2, 'VASecurityNoticeSignInMessage', 'Security notice shown on the sign-in page');

-- The administrator: user 1 (Active status), role 1 holding every permission.
INSERT INTO "RegistryUsers" ("Id", "UserName", "RegistryUserName_First", "RegistryUserName_Last", "Active", "IsPrescriber", "Created", "LastModified", "CreatedBy", "LastModifiedBy", "RegistryUserStatus_Id")
VALUES (1, 'admin', 'System', 'Administrator', 1, 0, datetime('now'), datetime('now'), 'system', 'system', 3);

INSERT INTO "Roles" ("Id", "RoleName", "Description", "IsFacilityRole", "Created", "LastModified", "CreatedBy_Id")
VALUES (1, 'Super Administrator', 'Holds every permission', 0, datetime('now'), datetime('now'), 1);

INSERT INTO "RoleRegistryPermissions" ("Role_Id", "RegistryPermission_Id")
SELECT 1, "Id" FROM "RegistryPermissions" WHERE "Id" > 0;

INSERT INTO "RegistryUserRoles" ("RegistryUser_Id", "Role_Id") VALUES (1, 1);

-- One setting per ClozapineSettingNameValue, created by the administrator.
INSERT INTO "ClozapineSettings" ("Id", "SettingValue", "Created", "LastModified", "CreatedBy_Id", "SettingName_Id") VALUES
    (1, '', datetime('now'), datetime('now'), 1, 1),
    (2, 'This system is for authorized use only. Activity may be monitored and recorded.', datetime('now'), datetime('now'), 1, 2);

-- The two stored HL7 messages of Migrations/Configuration.cs Seed (CR LF written as char(13, 10)).
INSERT INTO "Hl7MessageDump" ("Id", "Content", "Recieved", "Processed")
VALUES (1, 'MSH|^~\&|YSCL-REG-SEND|500^hl7.facility.example:5001^DNS|YSCL-REG-REC|^devhost01.example:5001^DNS|20190213162936-0500||RDE^O11^RDE_O11|500 109|P^|2.5.1|||AL|AL|' || char(13, 10) || 'PID|||101043333^^^^SS~AQ11111^^^^PN~???0000008V2009^^^^NI~154^^^^PI||AMDYFHU^WLRA^^^^^L||19440201|M||2106-3^WHITE|^^^^12345|||||||||||N^NOT HISPANIC OR LATINO' || char(13, 10) || 'ORC|RE||||||||201901171449-0500|||^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^NPI' || char(13, 10) || 'RXE||^^^^CLOZAPINE 150MG DISINTEGRATING TAB  ????^NDC|150||MG||8^REGISTER NON-DUTY HR/WEEKEND (MAX 4DAY)^^???ALT RSN CODE???^???ALT RSN TEXT???||||||||150|||||||||||||||||||||||||???????^NCPDP' || char(13, 10) || 'TQ1|1' || char(13, 10) || 'RXR|PO^ORAL',
    '2019-07-23 00:00:00', datetime('now', 'localtime'));

INSERT INTO "Hl7MessageDump" ("Id", "Content", "Recieved", "Processed")
VALUES (2, 'MSH|^~\&|YSCL-REG-SEND|500^hl7.facility.example:5001^DNS|YSCL-REG-REC|^devhost01.example:5001^DNS|20190213162625-0500||ADT^A28^ADT_A05|500 108|P^|2.5.1|||AL|NE| EVN||20190213162624-0500 ' || char(13, 10) || 'PID|||101043333^^^^SS~AQ11111^^^^PN~???0000008V2009^^^^NI~154^^^^PI||AMDYFHU^WLRA^^^^^L||19440201|M||2106-3^WHITE|^^^^12345|||||||||||N^NOT HISPANIC OR LATINO' || char(13, 10) || 'ROL||UP|^Prescribing Physician|AA1234543^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^DEA~^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^NPI ' || char(13, 10) || 'PV1||I ' || char(13, 10) || 'OBX|1|ST|^PTSTAT||A||||||F ' || char(13, 10) || 'OBX|2|CE|^DISPENSE FREQUENCY||14 Days||||||F ' || char(13, 10) || 'OBX|3|ST|^WBC||||||||F||| ' || char(13, 10) || 'OBX|4|ST|^ANC||||||||F||| ' || char(13, 10) || 'OBX|5|CE|^Facility DEA number||AS1234563||||||F ' || char(13, 10) || 'OBX|6|ST|^SITELOC||500||||||F||||||||||||SAMPLE CLINIC|SAMPLE MEDICAL CENTER^1 MAIN ST.^SPRINGFIELD^NEW YORK^12345-0000',
    '2019-05-14 00:00:00', datetime('now', 'localtime'));
