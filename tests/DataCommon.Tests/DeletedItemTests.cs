/*
 * Checks what DeletedItemFactory records for a deleted entity: the table name, the entity's id,
 * and a JSON snapshot in Details. The snapshot is parsed back with JObject so the tests can look
 * inside it. The last test checks RegistryUserConverter, which can write a RegistryUser but not
 * read one.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Roles;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using Xunit;

namespace DataCommon.Tests
{
    public class DeletedItemTests
    {
        [Fact]
        public void DeletedPatientKeepsTableIdAndSnapshotWithUsersAsIdAndNameOnly()
        {
            // The user has a role so the snapshot check below can show that roles are left out.
            var user = new RegistryUser { Id = 7, UserName = "jdoe", Roles = new List<Role> { new Role { RoleName = "Admin" } } };
            var patient = new Patient { Id = 42, Ssn = "123456789", CreatedBy = user };
            // A diagnosis pointing back at its patient must not make the snapshot loop.
            patient.Diagnoses = new List<PatientDiagnosis> { new PatientDiagnosis { Id = 3, Patient = patient } };

            DeletedItem deleted = DeletedItemFactory.GetDeletedPatient(patient);

            Assert.Equal("Patients", deleted.Table);
            Assert.Equal(42, deleted.OriginalId);
            JObject details = JObject.Parse(deleted.Details);
            Assert.Equal("123456789", (string)details["Ssn"]);
            Assert.Equal(3, (int)details["Diagnoses"][0]["Id"]);
            // Indexing a JObject gives C# null only when the property is missing. A written JSON
            // null would give a JValue and fail here, so the back reference must be left out of
            // the snapshot.
            Assert.Null(details["Diagnoses"][0]["Patient"]);
            var createdBy = (JObject)details["CreatedBy"];
            // Assert.Equal compares the two sequences in order, so Id must come before UserName
            // and no other property may be written.
            Assert.Equal(new[] { "Id", "UserName" }, new List<string>(createdBy.Properties().Select(p => p.Name)));
            Assert.Equal("jdoe", (string)createdBy["UserName"]);
        }

        [Fact]
        public void ApplicationsAreStoredUnderApplications()
        {
            // The table name comes from the method, not from the class name DrabeTro.
            var deleted = DeletedItemFactory.GetDeletedApplication(new CaldeRa.Talmevik.Data.Common.DrabeTros.DrabeTro { Id = 5 });
            Assert.Equal("Applications", deleted.Table);
            Assert.Equal(5, deleted.OriginalId);
        }

        [Fact]
        public void RegistryUserConverterWritesOnlyAndRefusesToRead()
        {
            var converter = new RegistryUserConverter();
            Assert.True(converter.CanConvert(typeof(RegistryUser)));
            Assert.False(converter.CanConvert(typeof(Patient)));
            // No converter is passed here, yet the test expects NotSupportedException, so the
            // refusal must take effect during plain deserialization.
            Assert.Throws<System.NotSupportedException>(() => JsonConvert.DeserializeObject<RegistryUser>("{\"Id\":1}"));
        }
    }
}
