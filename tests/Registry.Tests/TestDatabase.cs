using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using CaldeRa.Clozapine.Data.Sql;

namespace Registry.Tests
{
    /// <summary>
    /// A new SQLite database for the test run: CaldeRa.Clozapine.Data.Sql's schema and seed data (user 1 "admin" holding every
    /// permission), plus a facility and a user "clerk" whose only role holds ReadPatients.
    /// </summary>
    public static class TestDatabase
    {
        public const int AdminId = 1;
        public const int ClerkId = 2;
        public const int FacilityId = 1;

        /// <summary>
        /// Read before System.Web takes over configuration reading, after which it may not be found.
        /// </summary>
        public static string ConnectionString { get; private set; }

        private static readonly object Gate = new object();
        private static readonly Random Rnd = new Random();
        private static bool created;

        public static void EnsureCreated()
        {
            lock (Gate)
            {
                if (created)
                {
                    return;
                }

                var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AppDomain.CurrentDomain.SetData("DataDirectory", baseDirectory);

                // Mono's System.Web reads configuration as a web application once it is loaded: give it
                // an application root (the output folder, where App.config is also copied as Web.config).
                AppDomain.CurrentDomain.SetData(".appPath", baseDirectory);
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                AppDomain.CurrentDomain.SetData(".appId", "RegistryTests");
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegistryTests.db"));
                DatabaseInitializer.EnsureCreated();

                ConnectionString = ConfigurationManager.ConnectionStrings["TalmevikContext"].ConnectionString;
                using (var connection = new SQLiteConnection(ConnectionString))
                {
                    connection.Open();
                    var sql = @"
INSERT INTO Facilities (Id, StationName, ShortName, StationNumber, Visn, Created, LastModified, CreatedBy_Id)
VALUES (1, 'Springfield Medical Center', 'Springfield', 500, '01', datetime('now'), datetime('now'), 1);
INSERT INTO RegistryUsers (Id, UserName, RegistryUserName_First, RegistryUserName_Last, Active, IsPrescriber, Created, LastModified, CreatedBy, LastModifiedBy, RegistryUserStatus_Id)
VALUES (2, 'clerk', 'Test', 'Clerk', 1, 0, datetime('now'), datetime('now'), 'test', 'test', 3);
INSERT INTO Roles (Id, RoleName, Description, IsFacilityRole, Created, LastModified, CreatedBy_Id)
VALUES (2, 'Reader', 'Reads patients only', 0, datetime('now'), datetime('now'), 1);
INSERT INTO RoleRegistryPermissions (Role_Id, RegistryPermission_Id) VALUES (2, 7);
INSERT INTO RegistryUserRoles (RegistryUser_Id, Role_Id) VALUES (2, 2);";
                    using (var command = new SQLiteCommand(sql, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }

                // EF's first query reads the connection string and System.Transactions' settings and caches
                // them: do it before the tests load System.Web, whose configuration reading then takes over.
                using (var context = new TalmevikContext())
                {
                    context.Set<CaldeRa.Talmevik.Data.Common.RegistryUsers.RegistryUser>().Find(AdminId);
                }

                created = true;
            }
        }

        /// <summary>Adds the diagnosis code F20.9 (ICD-10) and returns its id.</summary>
        public static int InsertDiagnosisCode()
        {
            return Insert("INSERT INTO DiagnosisCodes (Code, Description, Created, LastModified, CodeSet_Id, CreatedBy_Id) VALUES ('F20.9', 'Schizophrenia, unspecified', datetime('now'), datetime('now'), 1, 1)");
        }

        /// <summary>Adds the prescriber "Lund, Eva" and returns its id.</summary>
        public static int InsertPrescriber()
        {
            return Insert("INSERT INTO Prescribers (PrescriberName_First, PrescriberName_Last, DateRegistered, Created, LastModified, CreatedBy_Id) VALUES ('Eva', 'Lund', datetime('now'), datetime('now'), datetime('now'), 1)");
        }

        /// <summary>Adds the pharmacist "Berg, Ann" working at the pharmacy and returns its id.</summary>
        public static int InsertPharmacist(int pharmacyId)
        {
            return Insert("INSERT INTO Pharmacists (PharmacistName_First, PharmacistName_Last, Created, LastModified, CreatedBy_Id, Pharmacy_Id) VALUES ('Ann', 'Berg', datetime('now'), datetime('now'), 1, " + pharmacyId + ")");
        }

        /// <summary>Adds a Clozapine 100 mg tablet medication with a new NDC package code and returns its id.</summary>
        public static int InsertMedication()
        {
            int number;
            lock (Gate)
            {
                number = Rnd.Next(1000000);
            }
            return Insert("INSERT INTO Medications (NdcPackageCode, Strength, DosageForm, ProprietaryName, LabelerName, PackageDescription, StartMarketingDate, EndMarketingDate, CertifiedThrough, Imported, Created, LastModified, CreatedBy_Id) VALUES ('PT-" + number + "', '100 mg', 'Tablet', 'Clozapine', 'Teva', '100 tablets', datetime('now'), datetime('now'), datetime('now'), 0, datetime('now'), datetime('now'), 1)");
        }

        /// <summary>
        /// Runs the INSERT on the test database and returns the new row's id. The connection string is the
        /// one EnsureCreated read: once System.Web is loaded, Mono's ConfigurationManager no longer gives it.
        /// </summary>
        private static int Insert(string sql)
        {
            using (var connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql + "; SELECT last_insert_rowid();", connection))
                {
                    return Convert.ToInt32(command.ExecuteScalar());
                }
            }
        }
    }
}
