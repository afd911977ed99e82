/*
 * Exercises the patient screens, starting with a patient created through the Patients form and
 * found again by last name. Diagnoses, prescriptions, test results, special conditions and a
 * clozapine treatment are then posted against that patient. Each is read back from its own list
 * and from the patient's Details. The reference rows those forms point at are inserted once per
 * process through Lists, while random last names and SSNs keep each test's patients apart in the
 * shared database. The other tests cover invalid forms, unknown ids and which deletes are done or
 * refused.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Models.Patients;
using CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments;
using CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses;
using CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions;
using CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions;
using CaldeRa.Talmevik.Registry.Models.Patients.TestResults;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    /// <summary>
    /// The patient screens as the program joins them: each step is a new request to a controller made
    /// with its parameterless constructor, signed in as the administrator, with posted forms bound by
    /// MVC's model binder from the field names the views post.
    /// </summary>
    public class PatientsScreensTests
    {
        /// <summary>
        /// Inserts a diagnosis code, a prescriber and a medication on first use only, and holds
        /// their ids in that order at indexes 0, 1 and 2.
        /// </summary>
        private static readonly Lazy<int[]> Lists = new Lazy<int[]>(() => new[] { TestDatabase.InsertDiagnosisCode(), TestDatabase.InsertPrescriber(), TestDatabase.InsertMedication() });
        private static readonly Random Rnd = new Random();

        public PatientsScreensTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public async Task Patient_IsAddedFound_AndGetsItsRecordsAndATreatment()
        {
            int codeId = Lists.Value[0], prescriberId = Lists.Value[1], medicationId = Lists.Value[2];
            // A GUID fragment makes the last name unique, so searching for it finds only this
            // patient.
            var lastName = "Job" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var patientId = await AddPatient(lastName);

            // The search text takes the form "Last, First" and must match the new patient alone.
            var found = (PatientListViewModel)View(Open(new PatientsController(), "Index").Index(1, 10, lastName + ", Anna"));
            Assert.Equal(patientId, Assert.Single(found.Patients).Id);

            var diagnoses = Open(new PatientDiagnosesController(), "Create");
            // The diagnosis points at the inserted code, which is listed back as F20.9.
            var dx = Bind<PatientDiagnosisCreateViewModel>(diagnoses, $"Id=0&Patient.Id={patientId}&CodeSet=1&CodeId={codeId}&DxDate=02/03/2024&PrescriberId={prescriberId}&FacilityId={TestDatabase.FacilityId}&Active=true");
            Redirect(await diagnoses.Create(dx), "Index");
            var dxList = (PatientDiagnosisListViewModel)View(await Open(new PatientDiagnosesController(), "Index").Index(patientId));
            Assert.Equal("F20.9", Assert.Single(dxList.List).Code);

            var prescriptions = Open(new PrescriptionsController(), "Create");
            // DailyDose is posted as a number and listed with its unit, so 300 becomes "300 mg".
            var rx = Bind<PrescriptionCreateViewModel>(prescriptions, $"Id=0&Patient.Id={patientId}&PrescriptionDate=02/04/2024&MedicationId={medicationId}&DailyDose=300&PrescriberId={prescriberId}&FacilityId={TestDatabase.FacilityId}&OverrideCodeString=7&PrescriberOverrideCodeString=");
            Redirect(await prescriptions.Create(rx), "Index");
            var rxList = (PrescriptionListViewModel)View(await Open(new PrescriptionsController(), "Index").Index(patientId));
            Assert.Equal("300 mg", Assert.Single(rxList.List).DailyDose);

            // Each string holds the collection date and time, with + standing for spaces as form
            // encoding gives, then its ANC result; the older result goes in first.
            foreach (var result in new[] { "03/01/2024+9:00+AM&AncResult=2100", "03/08/2024+10:30+AM&AncResult=1200" })
            {
                var tests = Open(new TestResultsController(), "Create");
                Redirect(await tests.Create(Bind<TestResultCreateViewModel>(tests, $"Id=0&Patient.Id={patientId}&CollectionDate={result}&WbcResult=5000&FacilityId=0")), "IndexByDate");
            }
            var byDate = (TestResultListViewModel)View(await Open(new TestResultsController(), "IndexByDate").IndexByDate(patientId));
            // IndexByDate lists newest first, so the later 1200 comes before 2100. An ANC of 1200
            // is classed as Mild neutropenia, and StartDate is the earliest collection date.
            Assert.Equal(new[] { "1200", "2100" }, byDate.List.Select(r => r.AncResult));
            Assert.Equal(NeutropeniaClassification.Mild, byDate.List[0].Neutropenia);
            Assert.Equal(new DateTime(2024, 3, 1).ToShortDateString(), byDate.StartDate);

            var conditions = Open(new SpecialConditionsController(), "Add");
            // Add redirects to Index, and the posted condition comes back as the list row's
            // Description.
            Redirect(await conditions.Add(Bind<SpecialConditionAddViewModel>(conditions, $"Item.Id=0&Patient.Id={patientId}&Item.ConditionDate=03/02/2024&Item.Condition=Hospice&Item.Active=true")), "Index");
            var conditionList = (SpecialConditionsListViewModel)View(await Open(new SpecialConditionsController(), "Index").Index(patientId));
            Assert.Equal("Hospice", Assert.Single(conditionList.List).Description);

            var treatments = Open(new ClozapineTreatmentsController(), "Create");
            var added = await treatments.Create(Bind<ClozapineTreatmentEditViewModel>(treatments, $"Id=0&Patient.Id={patientId}&PrescriberId={prescriberId}&StartDate=02/05/2024&TreatmentStatus=1&DailyDose=300&MonitoringFrequency=0&StopCodeId=0"));
            Assert.Equal("The treatment has been added successfully", treatments.TempData["success"]);
            // Create redirects to the Details action of the Patients controller rather than to a
            // treatments screen, with a success message set.
            Assert.Equal("Patients", Redirect(added, "Details").RouteValues["controller"]);

            // Details gathers each record kind just posted: one diagnosis, one prescription, two
            // test results, one condition and the current treatment with its prescriber's name.
            var details = (PatientDetailsViewModel)View(await Open(new PatientsController(), "Details").Details(patientId));
            Assert.Single(details.Diagnoses);
            Assert.Single(details.Prescriptions);
            Assert.Equal(2, details.TestResults.Count);
            Assert.Single(details.SpecialConditions);
            var treatmentId = details.CurrentClozapineTreatment.Id;
            Assert.Equal("Lund, Eva", details.CurrentClozapineTreatment.Prescriber);
            Assert.Equal(new DateTime(2024, 2, 5).ToShortDateString(), details.CurrentClozapineTreatment.StartDate);

            var form = (ClozapineTreatmentEditViewModel)View(await Open(new ClozapineTreatmentsController(), "Edit").Edit(treatmentId));
            Assert.Equal(300, form.DailyDose);
            var edit = Open(new ClozapineTreatmentsController(), "Edit");
            // The edit posts no PrescriberId, yet the details keep the prescriber;
            // MonitoringFrequency 1 is shown as FourteenDays and the dose as 400.
            Redirect(await edit.Edit(Bind<ClozapineTreatmentEditViewModel>(edit, $"Id={treatmentId}&Patient.Id={patientId}&TreatmentStatus=1&DailyDose=400&MonitoringFrequency=1&MonitoringFrequencyDate=04/01/2024&StopCodeId=0")), "Details");
            var edited = (ClozapineTreatmentDetailsViewModel)View(await Open(new ClozapineTreatmentsController(), "Details").Details(treatmentId));
            Assert.Equal(400, edited.DailyDose);
            Assert.Equal("FourteenDays", edited.MonitoringFrequency.ToString());
            Assert.Equal("Lund, Eva", edited.Prescriber);
        }

        [Fact]
        public async Task InvalidForms_ReturnTheFormWithTheirErrors()
        {
            var lastName = "Nolast" + Rnd.Next(100000);
            var patients = Open(new PatientsController(), "Create");
            // The random name is posted as the first name with an empty last name; searching for
            // it afterwards finds nothing, showing the invalid form stored no patient.
            var model = Bind<PatientCreateViewModel>(patients, PatientForm(firstName: lastName, lastName: ""));
            var result = Assert.IsType<ViewResult>(await patients.Create(model));

            Assert.Equal("AddEdit", result.ViewName);
            Assert.Equal("The Last Name field is required.", patients.ModelState["LastName"].Errors.Single().ErrorMessage);
            // Even when invalid, the returned model has its Genders list filled, so the form's
            // choices can be drawn again.
            Assert.NotNull(((PatientBaseViewModel)result.Model).Genders);
            Assert.Empty(((PatientListViewModel)View(Open(new PatientsController(), "Index").Index(1, 10, lastName))).Patients);

            // "Other" needs its own description, which the action checks itself.
            var patientId = await AddPatient("Other" + Rnd.Next(100000));
            var conditions = Open(new SpecialConditionsController(), "Add");
            // "+" decodes to a single space, and the action still reports the description as
            // required, returning AddEdit instead of a redirect.
            var other = await conditions.Add(Bind<SpecialConditionAddViewModel>(conditions, $"Item.Id=0&Patient.Id={patientId}&Item.ConditionDate=03/02/2024&Item.Condition=Other&Item.OtherDescription=+&Item.Active=true"));
            Assert.Equal("AddEdit", Assert.IsType<ViewResult>(other).ViewName);
            Assert.Equal("Description is required", conditions.TempData["danger"]);
        }

        [Fact]
        public async Task UnknownPatientOrRecordId_ShowsTheErrorOnTheScreen()
        {
            // One id, not expected to match any patient or record, is used on every screen, and
            // each screen reports it in its own way.
            const int unknown = 987654;
            var tests = Open(new TestResultsController(), "Index");
            // TestResults Index still returns its view, with no patient and the error in TempData.
            var list = (TestResultListViewModel)View(await tests.Index(unknown));
            Assert.Null(list.Patient);
            Assert.Equal("Patient not found", tests.TempData["danger"]);

            var conditions = Open(new SpecialConditionsController(), "Add");
            Assert.Equal("AddEdit", Assert.IsType<ViewResult>(await conditions.Add(unknown)).ViewName);
            Assert.NotNull(conditions.TempData["danger"]);

            var diagnoses = Open(new PatientDiagnosesController(), "Create");
            // The GET Create here is not awaited; for an unknown patient it returns the AddEdit
            // view with a danger message.
            Assert.Equal("AddEdit", Assert.IsType<ViewResult>(diagnoses.Create(unknown)).ViewName);
            Assert.NotNull(diagnoses.TempData["danger"]);

            var prescriptions = Open(new PrescriptionsController(), "Details");
            // Prescriptions Details keeps its own view with the message, while Patients Details
            // below redirects to Index instead.
            Assert.Equal("Details", Assert.IsType<ViewResult>(await prescriptions.Details(unknown)).ViewName);
            Assert.Equal("Prescription not found", prescriptions.TempData["danger"]);

            var patients = Open(new PatientsController(), "Details");
            Redirect(await patients.Details(unknown), "Index");
            Assert.Equal("Invalid Patient ID", patients.TempData["danger"]);
        }

        [Fact]
        public async Task Delete_IsDoneOrRefusedAsTheCodeSays()
        {
            var lastName = "Del" + Rnd.Next(100000);
            var patientId = await AddPatient(lastName);
            var tests = Open(new TestResultsController(), "Create");
            Redirect(await tests.Create(Bind<TestResultCreateViewModel>(tests, $"Id=0&Patient.Id={patientId}&CollectionDate=03/01/2024&AncResult=1800")), "IndexByDate");
            var resultId = ((TestResultListViewModel)View(await Open(new TestResultsController(), "IndexByDate").IndexByDate(patientId))).List.Single().Id;

            var refused = Open(new TestResultsController(), "Delete");
            // Id 0 is refused, and the redirect carries patientId -1 rather than a real patient.
            Assert.Equal(-1, Redirect(await refused.Delete(0), "IndexByDate").RouteValues["patientId"]);
            Assert.Equal("Invalid Test Result Id", refused.TempData["danger"]);

            var done = Open(new TestResultsController(), "Delete");
            // A real id is deleted, and the redirect returns to that patient's list, which is then
            // empty.
            Assert.Equal(patientId, Redirect(await done.Delete(resultId), "IndexByDate").RouteValues["patientId"]);
            Assert.Equal("The test result has been deleted", done.TempData["success"]);
            Assert.Empty(((TestResultListViewModel)View(await Open(new TestResultsController(), "IndexByDate").IndexByDate(patientId))).List);

            var patients = Open(new PatientsController(), "Delete");
            // Deleting the patient removes them from the last-name search.
            Redirect(await patients.Delete(patientId), "Index");
            Assert.Equal("The patient has been deleted", patients.TempData["success"]);
            Assert.Empty(((PatientListViewModel)View(Open(new PatientsController(), "Index").Index(1, 10, lastName))).Patients);
        }

        private static string PatientForm(string firstName, string lastName)
        {
            // Random parts give patients added in different tests distinct SSNs in most runs.
            // Next's upper bound is exclusive, so the parts fall in 100–599, 10–98 and 1000–9998.
            var ssn = $"{Rnd.Next(100, 600)}-{Rnd.Next(10, 99)}-{Rnd.Next(1000, 9999)}";
            return $"Id=0&FirstName={firstName}&LastName={lastName}&Ssn={ssn}&DateOfBirth=01/02/1970&Gender=Female&Race=White&Ethnicity=Unknown&ZipCode=12345&TreatmentStatus=Active&FileLocation=1";
        }

        /// <summary>Adds a patient through Patients/Create and returns its id, found by its last name.</summary>
        private static async Task<int> AddPatient(string lastName)
        {
            var patients = Open(new PatientsController(), "Create");
            Redirect(await patients.Create(Bind<PatientCreateViewModel>(patients, PatientForm("Anna", lastName))), "Index");
            var list = (PatientListViewModel)View(Open(new PatientsController(), "Index").Index(1, 10, lastName));
            // Assert.Single fails if the last name matches more than one patient, so callers pass
            // names made unique by a random part.
            return Assert.Single(list.Patients).Id;
        }
    }
}
