/*
 * Each test drives the registry's controllers through the same steps a user takes: create records,
 * save their child records, then reopen Edit and Index to check what was stored and how it is
 * joined. Ids are never read from the database directly. They come from the "id" route value of
 * the redirect to Edit that a create or child save returns. The database is built once per run and
 * shared by every test. Random station numbers, names, NPIs and DEA numbers keep each test's rows
 * apart, so searches by those values find only that test's rows. The private helpers at the end
 * unwrap action results with Assert.IsType, so an unexpected result type fails the test there.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Clozapine.Data.Sql;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Registry.Models.Contacts;
using CaldeRa.Talmevik.Registry.Models.Facilities;
using CaldeRa.Talmevik.Registry.Models.Pharmacies;
using CaldeRa.Talmevik.Registry.Models.Prescribers;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    /// <summary>
    /// The prescriber, pharmacy, contact and facility screens as the program joins them: each step is a new
    /// request to a controller made with its parameterless constructor (over the test SQLite database),
    /// signed in as the administrator, with the forms bound by MVC's model binder from the names the views post.
    /// </summary>
    public class ContactsScreensTests
    {
        /// <summary>
        /// One generator shared by the tests and the static helpers for every random value they
        /// post.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test;
        /// TestDatabase's flag and lock make every call after the first return at once.
        /// </summary>
        public ContactsScreensTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public async Task Job_FacilityPharmacyPrescriberAndContact_AreJoinedThroughTheScreens()
        {
            // Next's upper bound is exclusive, so the station is 100 to 499; neither this range
            // nor the later 600 to 999 includes 500, the station number of the facility
            // TestDatabase seeds.
            var station = Rnd.Next(100, 500);
            var facilityId = await AddFacility(station);
            // SearchParents finds facilities by station number and fills the modal's partial view;
            // the item's text is "number - station name", e.g. 250 gives "250 - Station 250".
            var picked = (AjaxSelectViewModel)Partial(Open(new FacilitiesController(), "SearchParents").SearchParents(station.ToString()), "AjaxSelectModalBody");
            Assert.Equal(station + " - Station " + station, Assert.Single(picked.List).ToString());

            var pharmacies = Open(new PharmaciesController(), "Create");
            var pharmacyId = EditId(await pharmacies.Create(Bind<PharmacyCreateViewModel>(pharmacies,
                $"Id=0&DbaName=Pharmacy {station}&ParentId={facilityId}&Address.Line1=1 Main St&Address.City=Springfield&Address.State=CA&Address.ZipCode=94304&Active=true&ContinueEditing=true")));
            // The prescriber's DEA number uses other letters, and both are random, so each test
            // run posts new numbers.
            var pharmacyDea = DeaNumber("BP");
            var pharmacyDeas = Open(new PharmaciesController(), "SaveDea");
            Assert.True(Json(await pharmacyDeas.SaveDea(Bind<DeaModalViewModel>(pharmacyDeas, $"Id=0&ParentId={pharmacyId}&Number={pharmacyDea}&Expiration=06/30/2030&Status=Unknown"))).Success);
            var pharmacyPhone = Open(new PharmaciesController(), "SavePhoneNumber");
            EditId(await pharmacyPhone.SavePhoneNumber(Bind<PharmacyEditViewModel>(pharmacyPhone, $"Id={pharmacyId}&NewPhoneNumber.Id=0&NewPhoneNumber.PhoneNumberType=Office&NewPhoneNumber.Number=(650) 555-0101")));

            // The last name carries 8 hex characters of a new GUID, so the Index searches by it
            // below find only this test's prescriber and contact.
            var last = "Jay" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var prescriberId = await AddPrescriber(last, "");
            var phone = Open(new PrescribersController(), "SavePhoneNumber");
            EditId(await phone.SavePhoneNumber(Bind<PrescriberEditViewModel>(phone, $"Id={prescriberId}&NewPhoneNumber.Id=0&NewPhoneNumber.PhoneNumberType=Mobile&NewPhoneNumber.Number=650.555.0102&NewPhoneNumber.Extension=7")));
            var email = Open(new PrescribersController(), "SaveEmailAddress");
            EditId(await email.SaveEmailAddress(Bind<PrescriberEditViewModel>(email, $"Id={prescriberId}&WorkingEmailAddress.Id=0&WorkingEmailAddress.Address={last}@example.org")));
            // The Edit view model prepares the DEA modal's ParentId and LastName, which the next
            // post sends back as the view would.
            var form = (PrescriberEditViewModel)View(await Open(new PrescribersController(), "Edit").Edit(prescriberId));
            var prescriberDea = DeaNumber("AJ");
            var saved = await SaveDea($"Id=0&ParentId={form.WorkingDea.ParentId}&LastName={form.WorkingDea.LastName}&Number={prescriberDea}&Expiration=12/31/2030&Status=Unknown");
            Assert.True(saved.Success, saved.Message);
            var link = Open(new PrescribersController(), "AddFacility");
            // AddFacility joins an existing facility to the prescriber and reports through
            // TempData["success"], not through the result.
            EditId(await link.AddFacility(prescriberId, facilityId));
            Assert.NotNull(link.TempData["success"]);

            var prescriber = (PrescriberEditViewModel)View(await Open(new PrescribersController(), "Edit").Edit(prescriberId));
            // The phone was posted as "650.555.0102" and is read back with only its digits.
            Assert.Equal("6505550102", Assert.Single(prescriber.PhoneNumbers).Number);
            Assert.Equal(last + "@example.org", Assert.Single(prescriber.EmailAddresses).Address);
            Assert.Equal(prescriberDea, Assert.Single(prescriber.Deas).Number);
            Assert.Equal(station.ToString(), Assert.Single(prescriber.Facilities).Station);
            var listed = (PrescriberListViewModel)View(await Open(new PrescribersController(), "Index").Index(1, 10, last, station.ToString()));
            // The prescriber list shows each DEA as a string that begins with its number.
            Assert.StartsWith(prescriberDea, Assert.Single(Assert.Single(listed.Prescribers).Deas));

            // The contact is added from the pharmacy's page as its REMS authorised representative.
            var contacts = Open(new ContactsController(), "Add");
            // Opening Add with a pharmacy id presets the contact as that pharmacy's authorised
            // representative.
            var add = (ContactBaseViewModel)View(await contacts.Add(pharmacyId));
            Assert.Equal(pharmacyId, add.REMSAuthorizedRepPharmacyId);
            // ContinueEditing=false with a pharmacy set sends the user back to that pharmacy's
            // Edit page rather than the contact's.
            var added = await contacts.Add(Bind<ContactBaseViewModel>(contacts, $"Id=0&REMSAuthorizedRepPharmacyId={pharmacyId}&FirstName=Rita&LastName={last}&ContactType=2&Active=true&ContinueEditing=false"));
            Assert.Equal("Pharmacies", Redirect(added, "Edit").RouteValues["controller"]);

            var pharmacy = (PharmacyEditViewModel)View(await Open(new PharmaciesController(), "Edit").Edit(pharmacyId));
            var contact = Assert.Single(pharmacy.Contacts);
            // The contact's display name is "Last, First".
            Assert.Equal(last + ", Rita", contact.Name);
            Assert.True(contact.IsREMSAuthorizedRepresentative);
            Assert.Equal(pharmacyDea, Assert.Single(pharmacy.Deas).Number);
            Assert.Equal("6505550101", Assert.Single(pharmacy.PhoneNumbers).Number);
            // The pharmacy's DEA modal posts to the Pharmacies controller with the pharmacy as
            // parent, unlike the prescriber's.
            Assert.Equal("Pharmacies", pharmacy.WorkingDea.ControllerName);
            Assert.Equal(pharmacyId, pharmacy.WorkingDea.ParentId);
            var contactList = (ContactListViewModel)View(await Open(new ContactsController(), "Index").Index(1, 10, last));
            var contactId = Assert.Single(contactList.Contacts).Id;
            var contactForm = (ContactBaseViewModel)View(await Open(new ContactsController(), "Edit").Edit(contactId));
            Assert.Equal("Pharmacy " + station, Assert.Single(contactForm.Pharmacies).DbaName);
            // The facility's own Edit form also prepares a DEA modal whose parent is the facility.
            Assert.Equal(facilityId, ((FacilityBaseViewModel)View(await Open(new FacilitiesController(), "Edit").Edit(facilityId))).WorkingDea.ParentId);
        }

        [Fact]
        public async Task Duplicate_NpiIsRefused_AndTheFormComesBack()
        {
            // "1" plus a 9-digit number gives a 10-digit NPI that the earlier prescriber now
            // holds.
            var npi = "1" + Rnd.Next(100000000, 999999999);
            await AddPrescriber("Dup" + Rnd.Next(100000), npi);

            var prescribers = Open(new PrescribersController(), "Create");
            var result = await prescribers.Create(Bind<PrescriberCreateViewModel>(prescribers, $"Id=0&FirstName=Ann&LastName=Other&Credential=1&Npi={npi}&ContinueEditing=false"));

            // A refused create returns the AddEdit view with the message in TempData instead of
            // redirecting.
            Assert.Equal("AddEdit", Assert.IsType<ViewResult>(result).ViewName);
            Assert.Equal("This NPI is already in use", prescribers.TempData["danger"]);
            // The returned model has its Credentials list filled again, so the form can render its
            // choices.
            Assert.NotNull(((PrescriberBaseViewModel)((ViewResult)result).Model).Credentials);
        }

        [Fact]
        public async Task Dea_WithABadNumberOrWithoutItsVerifiedOnDate_IsRefused()
        {
            var last = "Kay" + Rnd.Next(100000);
            var prescriberId = await AddPrescriber(last, "");
            var good = DeaNumber("AK");
            // Index 8 is the check digit, after the two letters and six digits; adding 1 modulo 10
            // always changes it, e.g. 3 becomes 4 and 9 becomes 0.
            var badNumber = good.Substring(0, 8) + ((good[8] - '0' + 1) % 10);

            var bad = await SaveDea($"Id=0&ParentId={prescriberId}&LastName={last}&Number={badNumber}&Status=Unknown");
            Assert.False(bad.Success);
            // The message is written with non-breaking spaces, and Item carries it as alert-danger
            // HTML.
            Assert.Equal("Invalid\u00A0number\u00A0combination.", bad.Message);
            Assert.Contains("alert-danger", bad.Item);

            // The number is valid here, so the refusal comes only from the VerifiedVaDea status
            // without a VerifiedOn date.
            var noDate = await SaveDea($"Id=0&ParentId={prescriberId}&LastName={last}&Number={good}&Status=VerifiedVaDea&VerifiedOn=");
            Assert.False(noDate.Success);
            Assert.Equal("The verified on date is required when selecting verified", noDate.Message);

            // Neither refused post stored a DEA.
            Assert.Empty(((PrescriberEditViewModel)View(await Open(new PrescribersController(), "Edit").Edit(prescriberId))).Deas);
        }

        [Fact]
        public async Task Delete_OfAFacilityIsRefusedWhileAPrescriberUsesIt()
        {
            var facilityId = await AddFacility(Rnd.Next(600, 1000));
            var prescriberId = await AddPrescriber("Lee" + Rnd.Next(100000), "");
            await Open(new PrescribersController(), "AddFacility").AddFacility(prescriberId, facilityId);

            var refused = Open(new FacilitiesController(), "Delete");
            // A refused delete still redirects to Index and reports only through
            // TempData["danger"].
            Redirect(await refused.Delete(facilityId, ""), "Index");
            Assert.Equal("This facility cannot be deleted because there are dependents attached to this facility", refused.TempData["danger"]);
            // Details still renders, so the facility was kept.
            View(await Open(new FacilitiesController(), "Details").Details(facilityId));

            // Deleting the prescriber unlinks its facilities, after which the facility goes too.
            var prescribers = Open(new PrescribersController(), "Delete");
            // The prescriber delete is the step that removes the facility link that blocked the
            // first delete.
            Redirect(await prescribers.Delete(prescriberId, ""), "Index");
            Assert.Equal("The prescriber has been deleted", prescribers.TempData["success"]);
            var facilities = Open(new FacilitiesController(), "Delete");
            Redirect(await facilities.Delete(facilityId, ""), "Index");
            Assert.Equal("The facility has been deleted", facilities.TempData["success"]);
        }

        [Fact]
        public async Task PharmacyPhoneOrDea_OfAnotherPharmacy_IsRefused_AndNothingChanges()
        {
            var facilityId = await AddFacility(Rnd.Next(600, 1000));
            var mine = await AddPharmacyWithPhoneAndDea(facilityId);
            var other = await AddPharmacyWithPhoneAndDea(facilityId);
            // The other pharmacy's phone and DEA ids are read from its Edit form and then posted
            // under the first pharmacy.
            var theirs = (PharmacyEditViewModel)View(await Open(new PharmaciesController(), "Edit").Edit(other));
            var theirPhone = Assert.Single(theirs.PhoneNumbers);
            var theirDea = Assert.Single(theirs.Deas);

            var phone = Open(new PharmaciesController(), "SavePhoneNumber");
            // The phone save still redirects to Edit when it refuses an id that belongs to another
            // pharmacy.
            EditId(await phone.SavePhoneNumber(Bind<PharmacyEditViewModel>(phone, $"Id={mine}&NewPhoneNumber.Id={theirPhone.Id}&NewPhoneNumber.PhoneNumberType=Office&NewPhoneNumber.Number=(650) 555-0199")));
            Assert.Equal("Invalid phone number Id", phone.TempData["danger"]);
            var deas = Open(new PharmaciesController(), "SaveDea");
            // The DEA save reports the refusal in its JSON answer, with Success false.
            var dea = Json(await deas.SaveDea(Bind<DeaModalViewModel>(deas, $"Id={theirDea.Id}&ParentId={mine}&Number={DeaNumber("BP")}&Expiration=06/30/2030&Status=Unknown")));
            Assert.False(dea.Success);
            Assert.Equal("Invalid dea Id", dea.Message);

            // The other pharmacy still has its original phone number and DEA number.
            var after = (PharmacyEditViewModel)View(await Open(new PharmaciesController(), "Edit").Edit(other));
            Assert.Equal(theirPhone.Number, Assert.Single(after.PhoneNumbers).Number);
            Assert.Equal(theirDea.Number, Assert.Single(after.Deas).Number);
        }

        [Fact]
        public async Task PharmacyDelete_RefusedByItsPharmacist_LeavesNoDeletedItem()
        {
            var pharmacyId = await AddPharmacyWithPhoneAndDea(await AddFacility(Rnd.Next(600, 1000)));
            // A pharmacist row that points at the pharmacy makes SQLite reject the pharmacy's
            // delete.
            TestDatabase.InsertPharmacist(pharmacyId);

            var delete = Open(new PharmaciesController(), "Delete");
            Redirect(await delete.Delete(pharmacyId, ""), "Index");

            // The database's own error text reaches the user through TempData.
            Assert.Contains("FOREIGN KEY constraint failed", (string)delete.TempData["danger"]);
            View(await Open(new PharmaciesController(), "Edit").Edit(pharmacyId));
            using (var context = new TalmevikContext())
            {
                // The failed delete leaves no DeletedItem row for the pharmacy.
                Assert.False(context.Set<DeletedItem>().Any(d => d.Table == "Pharmacies" && d.OriginalId == pharmacyId));
            }
        }

        /// <summary>
        /// Makes a pharmacy under the facility with one DEA and one office phone, and returns its
        /// id.
        /// </summary>
        private static async Task<int> AddPharmacyWithPhoneAndDea(int facilityId)
        {
            var pharmacies = Open(new PharmaciesController(), "Create");
            var pharmacyId = EditId(await pharmacies.Create(Bind<PharmacyCreateViewModel>(pharmacies,
                $"Id=0&DbaName=Pharmacy {Rnd.Next(100000)}&ParentId={facilityId}&Address.City=Springfield&Active=true&ContinueEditing=true")));
            var deas = Open(new PharmaciesController(), "SaveDea");
            Assert.True(Json(await deas.SaveDea(Bind<DeaModalViewModel>(deas, $"Id=0&ParentId={pharmacyId}&Number={DeaNumber("BP")}&Expiration=06/30/2030&Status=Unknown"))).Success);
            var phone = Open(new PharmaciesController(), "SavePhoneNumber");
            // The last three digits are random, e.g. "(650) 555-0123", so pharmacies made by this
            // helper differ in phone number.
            EditId(await phone.SavePhoneNumber(Bind<PharmacyEditViewModel>(phone, $"Id={pharmacyId}&NewPhoneNumber.Id=0&NewPhoneNumber.PhoneNumberType=Office&NewPhoneNumber.Number=(650) 555-0{Rnd.Next(100, 999)}")));
            return pharmacyId;
        }

        private static async Task<int> AddFacility(int station)
        {
            var facilities = Open(new FacilitiesController(), "Create");
            // ContinueEditing=true makes Create redirect to Edit, whose id EditId reads.
            return EditId(await facilities.Create(Bind<FacilityCreateViewModel>(facilities,
                $"Id=0&StationName=Station {station}&ShortName=S{station}&StationNumber={station}&FacilityTypeId=1&ParentId=0&Visn=21" +
                "&Address.Line1=1 Main St&Address.City=Springfield&Address.State=CA&Address.ZipCode=94304&ContinueEditing=true")));
        }

        private static async Task<int> AddPrescriber(string lastName, string npi)
        {
            var prescribers = Open(new PrescribersController(), "Create");
            return EditId(await prescribers.Create(Bind<PrescriberCreateViewModel>(prescribers,
                $"Id=0&FirstName=Jo&LastName={lastName}&Credential=1&Npi={npi}&DateRegistered=01/02/2024&ContinueEditing=true")));
        }

        /// <summary>A DEA number starting with the two letters whose check digit is right, new for each call.</summary>
        private static string DeaNumber(string letters)
        {
            // A 7-digit number gives its first six digits as ints, e.g. 1234567 gives 1,2,3,4,5,6.
            var d = Rnd.Next(1000000, 9999999).ToString().Substring(0, 6).Select(c => c - '0').ToArray();
            // Digits 1,2,3,4,5,6 give 1+3+5 = 9 and 2*(2+4+6) = 24; 33 % 10 = 3, so "AJ" yields
            // "AJ1234563".
            var check = (d[0] + d[2] + d[4] + 2 * (d[1] + d[3] + d[5])) % 10;
            return letters + string.Concat(d) + check;
        }

        /// <summary>Posts the DEA modal of a prescriber to SaveDea and returns its JSON answer.</summary>
        private static async Task<ItemResult<string>> SaveDea(string form)
        {
            var prescribers = Open(new PrescribersController(), "SaveDea");
            return Json(await prescribers.SaveDea(Bind<DeaModalViewModel>(prescribers, form)));
        }

        /// <summary>
        /// Fails the test unless the result is a partial view with that name, and returns its
        /// model.
        /// </summary>
        private static object Partial(ActionResult result, string name)
        {
            var partial = Assert.IsType<PartialViewResult>(result);
            Assert.Equal(name, partial.ViewName);
            return partial.Model;
        }

        /// <summary>
        /// Fails the test unless the result is JSON whose data is an ItemResult&lt;string&gt;.
        /// </summary>
        private static ItemResult<string> Json(ActionResult result) => Assert.IsType<ItemResult<string>>(Assert.IsType<JsonResult>(result).Data);

        /// <summary>The id of a redirect to Edit (a create with ContinueEditing, or a child record's save).</summary>
        private static int EditId(ActionResult result) => (int)Redirect(result, "Edit").RouteValues["id"];
    }
}
