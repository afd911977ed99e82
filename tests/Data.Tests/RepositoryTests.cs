/*
 * Integration tests that drive the registry's repositories against a real database shared through
 * the xUnit "Database" collection. Each step asks DatabaseFixture.Repository() for a new
 * repository, so a value written in one step is read back through a separate instance rather than
 * from anything the writing instance still holds. Names come from DatabaseFixture.Unique, so
 * searches by name, such as the patient page that expects one result, match only rows this test
 * made. RepositoryJobTests walks whole jobs, RepositoryRuleTests checks the rules applied on
 * write, and the second class reuses NewUser and CreateFacility from the first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Clozapine.Data.Sql;
using CaldeRa.Clozapine.Data.Sql.SystemAdministrators;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.Contacts;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.FacilityRegistryUsers;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Rems;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Data.Common.SystemAdministrators;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// The jobs the registry's pages do, each step through a new repository as a request gets it.
    /// </summary>
    [Collection("Database")]
    public class RepositoryJobTests
    {
        /// <summary>
        /// Only the first test reads this, for the flags that report how the fixture prepared the
        /// database.
        /// </summary>
        private readonly DatabaseFixture database;

        /// <summary>
        /// xUnit passes in the same fixture instance that every test class in the "Database"
        /// collection receives.
        /// </summary>
        public RepositoryJobTests(DatabaseFixture database)
        {
            this.database = database;
        }

        [Fact]
        public async Task NewDatabaseGetsSchemaAndFirstDataOnce()
        {
            // Both flags come from the fixture: the schema must have been created, and the first
            // data must not have been applied a second time.
            Assert.True(database.CreatedSchema);
            Assert.False(database.AppliedTwice);

            var repository = DatabaseFixture.Repository();
            Assert.Equal("admin", repository.CurrentUser.UserName);
            // The admin user must hold exactly one role; Single throws if it holds none or
            // several, which fails the test.
            var admin = (await repository.Users.ReadAsync(DatabaseFixture.AdminId)).Item;
            var role = (await repository.Roles.ReadAsync(admin.Roles.Single().Id)).Item;
            Assert.Equal("Super Administrator", role.RoleName);
            // The seeded role must hold every permission except None. Enum.GetValues returns
            // values in ascending order and Assert.Equal compares sequences in order, so the
            // stored permission values are sorted before the comparison.
            Assert.Equal(Enum.GetValues(typeof(RegistryPermissionValue)).Cast<RegistryPermissionValue>().Where(p => p != RegistryPermissionValue.None),
                role.Permissions.Select(p => p.Value).OrderBy(p => p));

            // One seeded gender row is expected for each name in GenderValue.
            Assert.Equal(Enum.GetNames(typeof(GenderValue)).Length, repository.Genders.ReadAll().List.Count);
            Assert.Equal("Active", repository.TreatmentStatus.Read((int)TreatmentStatusValue.Active).Item.LookupName);
            Assert.Equal(2, repository.ClozapineSettings.ReadAll().List.Count);
            // Row 2 of the seeded HL7 messages must keep its text exactly, including the MSH
            // header with its separator and encoding characters and the CR LF between segments. In
            // the C# literal, "\\&" is one backslash followed by an ampersand.
            var message = repository.HL7Messages.Read(2).Item;
            Assert.StartsWith("MSH|^~\\&|YSCL-REG-SEND|", message.Content);
            Assert.Contains("NE| EVN||20190213162624-0500 \r\nPID|||101043333", message.Content);
            Assert.Equal(new DateTime(2019, 5, 14), message.Recieved);
        }

        [Fact]
        public async Task PatientIsCreatedReadSearchedUpdatedAndDeleted()
        {
            var last = DatabaseFixture.Unique("Patient");
            // The SSN is "9" plus eight digits of the current tick count. While Ticks has 18
            // digits, Substring(10, 8) takes the last eight, so 638446000012345678 gives
            // 912345678.
            var patient = new Patient
            {
                PatientName = new PersonName { First = "Ada", Last = last },
                Ssn = "9" + DateTime.UtcNow.Ticks.ToString().Substring(10, 8),
                Gender = new Gender { Id = (int)GenderValue.Female },
                TreatmentStatus = new TreatmentStatus { Id = (int)TreatmentStatusValue.Active },
                FileLocation = new FileLocation { Id = (int)FileLocationValue.Digitized },
                DateOfBirth = new DateTime(1970, 3, 4),
            };
            // Each operation below goes through its own repository, so the read, search, update
            // and delete each see only what the earlier steps stored.
            var created = await DatabaseFixture.Repository().Patients.Create(patient);
            Assert.True(created.Success, created.Message);

            var read = await DatabaseFixture.Repository().Patients.ReadAsync(created.Item.Id);
            Assert.Equal(GenderValue.Female, read.Item.Gender.Value);
            Assert.Equal(new DateTime(1970, 3, 4), read.Item.DateOfBirth);

            // The search text has the form "Last, First". With a unique last name, exactly one
            // patient must match on page 1 of 10.
            var page = DatabaseFixture.Repository().Patients.ReadPage(1, 10, last + ", Ada", ListSortDirection.Ascending);
            Assert.Equal(1, page.TotalResults);
            Assert.Equal(created.Item.Id, page.List.Single().Id);

            // The entity read by one repository is changed and handed to another repository's
            // Update, so Update must store a patient it did not read itself.
            read.Item.PatientName.Last = last + "x";
            var updated = await DatabaseFixture.Repository().Patients.Update(read.Item);
            Assert.True(updated.Success, updated.Message);
            Assert.Equal(last + "x", DatabaseFixture.Repository().Patients.Read(created.Item.Id).Item.PatientName.Last);

            var deleted = await DatabaseFixture.Repository().Patients.Delete(created.Item.Id);
            Assert.True(deleted.Success, deleted.Message);
            // Reading a deleted id yields a failed result rather than an exception.
            Assert.False(DatabaseFixture.Repository().Patients.Read(created.Item.Id).Success);
        }

        [Fact]
        public async Task PrescriberIsLinkedToAFacilityAndFoundByStation()
        {
            // CreateFacility asserts its own success, so the facility returned here is already
            // stored.
            var facility = await CreateFacility();
            var last = DatabaseFixture.Unique("Prescriber");
            var prescriber = await DatabaseFixture.Repository().Prescribers.Create(new Prescriber
            {
                PrescriberName = new PersonName { First = "Bo", Last = last },
                Credentials = new Credential { Id = (int)CredentialValue.MD },
            });
            Assert.True(prescriber.Success, prescriber.Message);

            // The link is made from the two ids alone, after both rows exist.
            var linked = await DatabaseFixture.Repository().Prescribers.AssociateFacility(prescriber.Item.Id, facility.Id);
            Assert.True(linked.Success, linked.Message);

            var read = await DatabaseFixture.Repository().Prescribers.ReadAsync(prescriber.Item.Id);
            // The new link is the prescriber's only facility and starts active. Its Facility is
            // filled in on read, so the station name can be compared.
            var link = read.Item.Facilities.Single();
            Assert.True(link.Active);
            Assert.Equal(facility.StationName, link.Facility.StationName);
            Assert.Equal(CredentialValue.MD, read.Item.Credentials.Value);

            // The page is filtered by the prescriber's last name and by the facility's station
            // number passed as text; only this prescriber matches both.
            var page = await DatabaseFixture.Repository().Prescribers.ReadPage(1, 10, last, facility.StationNumber.ToString(), ListSortDirection.Ascending);
            Assert.Equal(prescriber.Item.Id, page.List.Single().Id);
        }

        [Fact]
        public async Task ContactIsLinkedToAPharmacy()
        {
            var facility = await CreateFacility();
            // ParentFacility carries only the facility id, which links the pharmacy to the stored
            // facility.
            var pharmacy = await DatabaseFixture.Repository().Pharmacies.Create(new Pharmacy
            {
                DbaName = DatabaseFixture.Unique("Pharmacy"),
                ParentFacility = new Facility { Id = facility.Id },
                Address = new Address { City = "Springfield" },
            });
            Assert.True(pharmacy.Success, pharmacy.Message);
            var contact = await DatabaseFixture.Repository().Contacts.Create(new Contact
            {
                ContactName = new PersonName { First = "Cy", Last = DatabaseFixture.Unique("Contact") },
                ContactType = new ContactType { Id = (int)ContactTypeValue.ClinicalPharmacist },
                Active = true,
            });
            Assert.True(contact.Success, contact.Message);

            // The third argument is stored on the link and read back below as
            // IsREMSAuthorizedRepresentative.
            var linked = await DatabaseFixture.Repository().Contacts.AssociatePharmacy(contact.Item.Id, pharmacy.Item.Id, true);
            Assert.True(linked.Success, linked.Message);

            var read = await DatabaseFixture.Repository().Contacts.ReadAsync(contact.Item.Id);
            var link = read.Item.ContactPharmacies.Single();
            Assert.True(link.IsREMSAuthorizedRepresentative);
            // Reading the contact fills each link's Pharmacy and that pharmacy's ParentFacility,
            // two levels down.
            Assert.Equal(facility.Id, link.Pharmacy.ParentFacility.Id);
            Assert.Equal(ContactTypeValue.ClinicalPharmacist, read.Item.ContactType.Value);
            // ReadPharmacy lists the contacts linked to a pharmacy, here just this one.
            var atPharmacy = await DatabaseFixture.Repository().Contacts.ReadPharmacy(pharmacy.Item.Id);
            Assert.Equal(contact.Item.Id, atPharmacy.List.Single().Id);
        }

        [Fact]
        public async Task UserGetsARoleWithItsPermissions()
        {
            // Permissions are given by id only. The role must link to the existing permission
            // rows, which the read below confirms by id.
            var role = await DatabaseFixture.Repository().Roles.Create(new Role
            {
                RoleName = DatabaseFixture.Unique("Role"),
                Description = "Reads and writes patients",
                Permissions = new List<RegistryPermission>
                {
                    new RegistryPermission { Id = (int)RegistryPermissionValue.ReadPatients },
                    new RegistryPermission { Id = (int)RegistryPermissionValue.WritePatients },
                },
            });
            Assert.True(role.Success, role.Message);
            var user = await DatabaseFixture.Repository().Users.Create(NewUser(role.Item.Id));
            Assert.True(user.Success, user.Message);

            var read = await DatabaseFixture.Repository().Users.ReadAsync(user.Item.Id);
            // The default repository acts as the "admin" user, whom the create stamps as
            // CreatedBy.
            Assert.Equal("admin", read.Item.CreatedBy);
            var readRole = await DatabaseFixture.Repository().Roles.ReadAsync(read.Item.Roles.Single().Id);
            // The ids are sorted because the order in which permissions come back is not part of
            // what is checked.
            Assert.Equal(new[] { (int)RegistryPermissionValue.ReadPatients, (int)RegistryPermissionValue.WritePatients },
                readRole.Item.Permissions.Select(p => p.Id).OrderBy(id => id));

            // This reads a page of up to 500 users sorted by user name ascending. The new user
            // must fall inside it, so more than 500 names ahead of it would fail the Contains.
            var page = DatabaseFixture.Repository().Users.ReadPage(1, 500, ListSortDirection.Ascending, UserSortOptions.Username, false);
            Assert.Contains(page.List, u => u.UserName == user.Item.UserName);
            // The returned names must already be in ordinal order, so the database's ordering has
            // to agree with a plain character-code comparison for every name on the page.
            Assert.Equal(page.List.Select(u => u.UserName).OrderBy(n => n, StringComparer.Ordinal), page.List.Select(u => u.UserName));
        }

        /// <summary>
        /// Builds an unsaved user with a unique user name and one role given by id only. Callers
        /// pass the id of a role that already exists, such as 1.
        /// </summary>
        internal static RegistryUser NewUser(int roleId)
        {
            return new RegistryUser
            {
                UserName = DatabaseFixture.Unique("user"),
                RegistryUserName = new PersonName { First = "Di", Last = "User" },
                Active = true,
                Roles = new List<Role> { new Role { Id = roleId } },
            };
        }

        /// <summary>
        /// Stores a facility with a unique station name and returns the stored entity, failing the
        /// calling test if the create fails.
        /// </summary>
        internal static async Task<Facility> CreateFacility()
        {
            var name = DatabaseFixture.Unique("Station");
            // ShortName takes the first ten characters of the name, so Unique must return at least
            // ten. StationNumber is always six digits: the remainder lies in -899999..899999,
            // Math.Abs applied after % cannot overflow, and adding 100000 gives 100000..999999.
            // For example, a hash of -1234567 gives 334567 + 100000 = 434567. Facility type 1 must
            // already exist.
            var result = await DatabaseFixture.Repository().Facilities.Create(new Facility
            {
                StationName = name,
                ShortName = name.Substring(0, 10),
                StationNumber = Math.Abs(name.GetHashCode() % 900000) + 100000,
                Visn = "1",
                Address = new Address { City = "Springfield" },
                FacilityType = new FacilityType { Id = 1 },
            });
            // Success is asserted here, so callers can use the returned item without checking it.
            Assert.True(result.Success, result.Message);
            return result.Item;
        }
    }

    /// <summary>
    /// The rules the repositories check before or while they write.
    /// </summary>
    [Collection("Database")]
    public class RepositoryRuleTests
    {
        /// <summary>
        /// Exists reports a taken name as Success, so the seeded role and the "admin" user are
        /// found and a fresh unique role name is not.
        /// </summary>
        [Fact]
        public async Task ExistsFindsDuplicateNames()
        {
            var repository = DatabaseFixture.Repository();
            Assert.True((await repository.Roles.Exists(new Role { RoleName = "Super Administrator" })).Success);
            Assert.False((await repository.Roles.Exists(new Role { RoleName = DatabaseFixture.Unique("Role") })).Success);
            Assert.True((await repository.Users.Exists(new RegistryUser { UserName = "admin" })).Success);
        }

        [Fact]
        public async Task AnyDependentsRefusesTheDeleteThatDeletedItemsWouldRecord()
        {
            var facility = await RepositoryJobTests.CreateFacility();
            var prescriber = await DatabaseFixture.Repository().Prescribers.Create(new Prescriber
            {
                PrescriberName = new PersonName { First = "Ed", Last = DatabaseFixture.Unique("Prescriber") },
                Credentials = new Credential { Id = (int)CredentialValue.NP },
            });
            // The link gives the facility a dependent while the prescriber itself has none, so
            // AnyDependents is true for the facility and false for the prescriber.
            await DatabaseFixture.Repository().Prescribers.AssociateFacility(prescriber.Item.Id, facility.Id);
            Assert.True(await DatabaseFixture.Repository().Facilities.AnyDependents(facility.Id));
            Assert.False(await DatabaseFixture.Repository().Prescribers.AnyDependents(prescriber.Item.Id));

            // The prescriber's delete, as the page does it: recorded, unlinked, deleted.
            var repository = DatabaseFixture.Repository();
            // The prescriber is read with its links before anything changes, and the deleted-item
            // record is built from that copy.
            var read = await repository.Prescribers.ReadAsync(prescriber.Item.Id);
            // The steps run in this order: the deleted-item record first, while the prescriber row
            // still exists, then removal of the facility link, then the prescriber's delete.
            Assert.True((await repository.Deletes.Create(DeletedItemFactory.GetDeletedPrescriber(read.Item))).Success);
            await repository.Prescribers.DisassociateFacility(prescriber.Item.Id, facility.Id);
            Assert.True((await repository.Prescribers.Delete(prescriber.Item.Id)).Success);

            // With the link gone, the facility has no dependents left.
            Assert.False(await DatabaseFixture.Repository().Facilities.AnyDependents(facility.Id));
            // A context of its own reads what was stored, apart from any repository used above.
            using (var context = new TalmevikContext())
            {
                // The record is found by table name and original id. Include loads DeletedBy so
                // that the deleting user can be compared.
                var record = context.Set<DeletedItem>().Include(d => d.DeletedBy)
                    .Single(d => d.Table == "Prescribers" && d.OriginalId == prescriber.Item.Id);
                // The record names the repository's current user, the administrator, as the
                // deleting user, and its Details text includes the prescriber's last name.
                Assert.Equal(DatabaseFixture.AdminId, record.DeletedBy.Id);
                Assert.Contains(read.Item.PrescriberName.Last, record.Details);
            }
        }

        [Fact]
        public void LookupRowsReadTheirValueFromTheirId()
        {
            var repository = DatabaseFixture.Repository();

            // Each lookup entity's Value is the enum member for its row id. A change in the seeded
            // ids or in the enum numbering breaks these pairs.
            Assert.Equal(ContactPreferenceValue.Fax, repository.GetLookupRepository<ContactPreference>().Read(1).Item.Value);
            Assert.Equal(RemsTransmissionStatusValue.Transmitted, repository.GetLookupRepository<RemsTransmissionStatus>().Read(2).Item.Value);
            Assert.Equal(TreatmentRationaleValue.BenefitsOutweighRisks, repository.GetLookupRepository<TreatmentRationale>().Read(1).Item.Value);
            Assert.Equal(TreatmentContinuationValue.UntilSpecificDate, repository.GetLookupRepository<TreatmentContinuation>().Read(2).Item.Value);
        }

        [Fact]
        public async Task AdministratorUpdates_StoreTheNewUser_AndKeepTheFacility()
        {
            var user = await DatabaseFixture.Repository().Users.Create(RepositoryJobTests.NewUser(1));
            // The context carries a current user with only the administrator's id set.
            var context = new TalmevikContext { CurrentUser = new RegistryUser { Id = DatabaseFixture.AdminId } };
            // The User is the row that Find loads from the same context, so the create links the
            // existing administrator user.
            var created = await new SystemAdministratorsRepository(context).Create(new SystemAdministrator { User = context.RegistryUsers.Find(DatabaseFixture.AdminId) });
            // The update uses a new context, so nothing tracked by the create is reused.
            context = new TalmevikContext { CurrentUser = new RegistryUser { Id = DatabaseFixture.AdminId } };
            // The update passes the new user by id only. The check below reads the stored row and
            // expects that id.
            var updated = await new SystemAdministratorsRepository(context).Update(new SystemAdministrator { Id = created.Item.Id, User = new RegistryUser { Id = user.Item.Id } });
            Assert.True(updated.Success, updated.Message);

            var facility = await RepositoryJobTests.CreateFacility();
            // Createadmin links the user to the facility by the two ids.
            var admin = await DatabaseFixture.Repository().FacilityRegistryUsers.Createadmin(facility.Id, user.Item.Id);
            Assert.True(admin.Success, admin.Message);
            // The update carries a copy of the facility's fields. The count below requires exactly
            // one facility with that station name afterwards, so the update must not insert a
            // second facility row.
            var restamped = await DatabaseFixture.Repository().FacilityRegistryUsers.Update(new FacilityRegistryUser
            {
                Facility = new Facility { Id = facility.Id, StationName = facility.StationName, ShortName = facility.ShortName, StationNumber = facility.StationNumber, Visn = facility.Visn },
                RegistryUser = new RegistryUser { Id = user.Item.Id },
            });
            Assert.True(restamped.Success, restamped.Message);

            // A fresh context reads the stored rows independently of the repositories.
            using (var check = new TalmevikContext())
            {
                Assert.Equal(user.Item.Id, check.SystemAdministrators.Include(a => a.User).Single(a => a.Id == created.Item.Id).User.Id);
                Assert.Equal(1, check.Facilities.Count(f => f.StationName == facility.StationName));
            }
        }

        [Fact]
        public async Task CurrentUserStampsCreatedByAndLastModifiedBy()
        {
            var noUser = DatabaseFixture.Repository();
            // With CurrentUser null, Create must refuse and say that a current user is required,
            // instead of storing a row without a creator.
            noUser.CurrentUser = null;
            var refused = await noUser.Roles.Create(new Role { RoleName = DatabaseFixture.Unique("Role"), Description = "x", Permissions = new List<RegistryPermission>() });
            Assert.False(refused.Success);
            Assert.Contains("current user is required", refused.Message);

            var editor = await DatabaseFixture.Repository().Users.Create(RepositoryJobTests.NewUser(1));
            // The role is created as the administrator and then updated through a repository
            // acting as the editor.
            var role = await DatabaseFixture.Repository().Roles.Create(new Role { RoleName = DatabaseFixture.Unique("Role"), Description = "x", Permissions = new List<RegistryPermission>() });
            var byEditor = DatabaseFixture.Repository(editor.Item.Id);
            var item = (await byEditor.Roles.ReadAsync(role.Item.Id)).Item;
            item.Description = "edited";
            Assert.True((await byEditor.Roles.Update(item)).Success);

            using (var context = new TalmevikContext())
            {
                // Include loads both stamp users so their ids can be compared.
                var stored = context.Roles.Include(r => r.CreatedBy).Include(r => r.LastModifiedBy).Single(r => r.Id == role.Item.Id);
                Assert.Equal(DatabaseFixture.AdminId, stored.CreatedBy.Id);
                Assert.Equal(editor.Item.Id, stored.LastModifiedBy.Id);
                Assert.Equal("edited", stored.Description);
                // The update must set a LastModified later than Created.
                Assert.True(stored.LastModified > stored.Created);
            }
        }
    }
}
