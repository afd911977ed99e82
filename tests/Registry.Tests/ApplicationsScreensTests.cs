/*
 * End-to-end tests of the application and director review screens, driven through WebTestHelper's
 * Open, Bind, View and Redirect. The main test follows one application from a blank form through
 * saving the patient tab, editing the other tabs, adding comments and completion. It then checks
 * the patient records that completion creates and has the director review the application. Two
 * more tests cover the refusals: completing an application that lacks required fields, reviewing
 * one not yet completed, and reviewing an unknown id. Each test makes its own SSN and names, so
 * searches by them meet only its own application.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Applications;
using CaldeRa.Talmevik.Registry.Models.Applications.Tabs;
using CaldeRa.Talmevik.Registry.Models.DirectorReviews;
using CaldeRa.Talmevik.Registry.Models.Patients;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    /// <summary>
    /// The enrolment application and director review screens as the program joins them: each step is a new
    /// request to a controller made with its parameterless constructor, signed in as the administrator, with
    /// posted forms bound by MVC's model binder from the field names the AddEdit view posts.
    /// </summary>
    public class ApplicationsScreensTests
    {
        /// <summary>
        /// Lazy creates one diagnosis code and one prescriber the first time any test reads Value,
        /// and every later test in the process reuses their ids.
        /// </summary>
        private static readonly Lazy<int[]> Lists = new Lazy<int[]>(() => new[] { TestDatabase.InsertDiagnosisCode(), TestDatabase.InsertPrescriber() });
        /// <summary>
        /// Shared by NewSsn for the random parts of each SSN.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// Runs before each test, since xUnit makes a new instance for every test.
        /// </summary>
        public ApplicationsScreensTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public async Task Application_IsStartedEditedCommentedCompleted_ThenReviewed()
        {
            // Index 0 holds the diagnosis code id and index 1 the prescriber id.
            int codeId = Lists.Value[0], prescriberId = Lists.Value[1];
            // Eight hex characters from a new Guid make the last name unique, so the Index search
            // by it lists only this application.
            var lastName = "App" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var ssn = NewSsn();

            // A blank Create opens on tab 1 with the gender list filled.
            var blank = (ApplicationBaseViewModel)View(await Open(new ApplicationsController(), "Create").Create(), "AddEdit");
            Assert.Equal(1, blank.CurrentTab);
            Assert.NotNull(blank.Patient.Genders);

            // The patient tab, saved.
            var create = Open(new ApplicationsController(), "Create");
            // The posted patient tab saves the application and redirects to Edit with its new id
            // and tab 1.
            var created = Redirect(await create.Create(Bind<ApplicationBaseViewModel>(create, PatientTab(ssn, lastName) + "&CurrentTab=1&AutoSave=false")), "Edit");
            Assert.Equal("Application saved successfully", create.TempData["success"]);
            var appId = (int)created.RouteValues["id"];
            Assert.Equal(1, created.RouteValues["tab"]);

            // Once the application is saved, looking up its SSN gives the "DUP" result code.
            var duplicate = (ItemResult<PatientTabViewModel>)Assert.IsType<JsonResult>(await Open(new ApplicationsController(), "Get").Get(ssn)).Data;
            Assert.Equal("DUP", duplicate.ResultCode);

            // Back on another tab: the rest of the form, saved.
            var form = (ApplicationBaseViewModel)View(await Open(new ApplicationsController(), "Edit").Edit(appId, 2), "AddEdit");
            Assert.Equal(2, form.CurrentTab);
            Assert.Equal(lastName, form.Patient.LastName);
            // Tab 1 is valid after the save, but the application is not yet ready to complete.
            Assert.Equal(TabStatus.Valid, form.GetValidationStatus(1));
            Assert.False(form.ReadyToComplete);

            var edit = Open(new ApplicationsController(), "Edit");
            // AutoSave=true shows the auto-save notice and the view stays on tab 2 instead of
            // redirecting. Conditions.Hospice is posted as "true" then "false", as a check box and
            // its hidden field post them. MVC's binder takes the first value for a bool, so
            // Hospice is true and the other conditions are false, which later yields exactly one
            // special condition.
            var saved = (ApplicationBaseViewModel)View(await edit.Edit(Bind<ApplicationBaseViewModel>(edit,
                $"Id={appId}&CurrentTab=2&AutoSave=true&{PatientTab(ssn, lastName)}&Status.DailyDose=200&Status.MonitoringFrequency=0&Status.PrimaryDiagnosis={codeId}" +
                $"&Facility.Id={TestDatabase.FacilityId}&Prescriber.Id={prescriberId}&Results.TestDate=12/01/2024&Results.Anc=2000&Results.Wbc=4000" +
                "&Conditions.Hospice=true&Conditions.Hospice=false&Conditions.Chemotherapy=false&Conditions.BenignEthnicNeutropenia=false")), "AddEdit");
            Assert.Equal("Application was automatically saved after 60 seconds of inactivity", edit.TempData["info"]);
            Assert.Equal(2, saved.CurrentTab);
            Assert.Equal(200, saved.Status.DailyDose);
            // The prescriber's display name comes from the row that Lists inserted.
            Assert.Equal("Lund, Eva", saved.Prescriber.Name);
            Assert.True(saved.ReadyToComplete);

            // Comments: the row the page appends, and the form post back to the comments tab.
            var row = Assert.IsType<PartialViewResult>(await Open(new ApplicationsController(), "Comment").Comment(appId, "Labs checked"));
            Assert.Equal("ApplicationCommentRow", row.ViewName);
            Assert.Equal("Labs checked", ((ApplicationEventViewModel)row.Model).Comment);
            // AddComment redirects to the view named in View, on tab "8". This route value is a
            // string while Create's tab is an int, and Assert.Equal compares them as objects.
            var commented = Redirect(await Open(new ApplicationsController(), "AddComment").AddComment(
                new ApplicationCommentViewModel { AppId = appId, Comment = "Ready", View = "Edit" }), "Edit");
            Assert.Equal("8", commented.RouteValues["tab"]);

            // With every required tab filled, Complete redirects to the list with an info message.
            var complete = Open(new ApplicationsController(), "Complete");
            Redirect(await complete.Complete(appId), "Index");
            Assert.Equal("The application has been completed", complete.TempData["info"]);

            var details = (ApplicationDetailsViewModel)View(await Open(new ApplicationsController(), "Details").Details(appId), "Details");
            // Comments appear in the history in the order they were added.
            Assert.Equal(new[] { "Labs checked", "Ready" }, details.AppHistory.Events.Where(e => e.EventType == ApplicationHistoryEventType.Commented).Select(e => e.Comment));
            Assert.Contains(details.AppHistory.Events, e => e.EventType == ApplicationHistoryEventType.Completed);
            var patientId = details.Patient.Id;
            Assert.True(patientId > 0);
            // Index takes page 1, size 100 and search text. The unique last name finds exactly
            // this application, and the prefixed name finds none.
            var listed = Assert.Single(((ApplicationListViewModel)View(Open(new ApplicationsController(), "Index").Index(1, 100, lastName), null)).List);
            Assert.Equal(appId, listed.Id);
            Assert.Empty(((ApplicationListViewModel)View(Open(new ApplicationsController(), "Index").Index(1, 100, "No" + lastName), null)).List);
            Assert.Equal("Complete", listed.ApplicationStatus);
            // The completed application has a TalmevikId beginning with "SP", and the patient's
            // details carry the same id.
            Assert.StartsWith("SP", listed.TalmevikId);

            // The records the completion creates for the new patient.
            var found = (ItemResult<PatientTabViewModel>)Assert.IsType<JsonResult>(await Open(new ApplicationsController(), "Get").Get(ssn)).Data;
            Assert.Equal(patientId, found.Item.Id);
            var patient = (PatientDetailsViewModel)View(await Open(new PatientsController(), "Details").Details(patientId), null);
            Assert.Equal(listed.TalmevikId, patient.TalmevikId);
            // The patient gets one diagnosis, the ANC result as text, the Hospice condition and a
            // current clozapine treatment.
            Assert.Single(patient.Diagnoses);
            Assert.Equal("2000", Assert.Single(patient.TestResults).AncResult);
            Assert.Equal("Hospice", Assert.Single(patient.SpecialConditions).Description);
            Assert.NotNull(patient.CurrentClozapineTreatment);

            // The director's review.
            var pending = (DirectorReviewsViewModel)View(await Open(new DirectorReviewsController(), "Index").Index(1, 100, 1, 100), null);
            Assert.Contains(pending.Pending, p => p.AppId == appId);
            var modal = Assert.IsType<PartialViewResult>(await Open(new DirectorReviewsController(), "Review").Review(appId));
            Assert.Equal("DirectorReviewModal", modal.ViewName);
            Assert.Equal("Hospice", Assert.Single(((DirectorReviewModalViewModel)modal.Model).SpecialConditions).ConditionName);

            var post = Open(new DirectorReviewsController(), "Post");
            // Posting the review with "Index" redirects to the DirectorReviews list, and the
            // application then moves from the pending list to the completed one.
            Assert.Equal("DirectorReviews", Redirect(await post.Post(appId, "Index", "Fine"), "Index").RouteValues["controller"]);
            Assert.Equal("The application has been marked as 'Reviewed' by the director", post.TempData["info"]);
            var reviews = (DirectorReviewsViewModel)View(await Open(new DirectorReviewsController(), "Index").Index(1, 100, 1, 100), null);
            Assert.DoesNotContain(reviews.Pending, p => p.AppId == appId);
            Assert.Contains(reviews.Completed, p => p.AppId == appId);
        }

        [Fact]
        public async Task Complete_RefusesAnApplicationThatLacksWhatItRequires()
        {
            var create = Open(new ApplicationsController(), "Create");
            // Without an SSN, Create shows the form again with a danger message instead of saving.
            var noSsn = View(await create.Create(Bind<ApplicationBaseViewModel>(create, "Id=0&CurrentTab=1&Patient.LastName=Nossn")), "AddEdit");
            Assert.Equal("SSN is required", create.TempData["danger"]);

            // Patient, facility and prescriber filled; the Status tab, which is required, left empty.
            create = Open(new ApplicationsController(), "Create");
            // This post has no Status fields, so tab 2 is invalid while tabs 3 and 4 are valid.
            var appId = (int)Redirect(await create.Create(Bind<ApplicationBaseViewModel>(create,
                PatientTab(NewSsn(), "Lacking") + $"&Facility.Id={TestDatabase.FacilityId}&Prescriber.Id={Lists.Value[1]}")), "Edit").RouteValues["id"];
            var form = (ApplicationBaseViewModel)View(await Open(new ApplicationsController(), "Edit").Edit(appId, 2), "AddEdit");
            Assert.Equal(TabStatus.Valid, form.GetValidationStatus(3));
            Assert.Equal(TabStatus.Valid, form.GetValidationStatus(4));
            Assert.Equal(TabStatus.Invalid, form.GetValidationStatus(2));

            var complete = Open(new ApplicationsController(), "Complete");
            // Complete refuses and redirects to Edit for the same id. No Completed event is
            // written and no patient is created, so Patient.Id stays 0.
            Assert.Equal(appId, Redirect(await complete.Complete(appId), "Edit").RouteValues["id"]);
            Assert.Equal("This application is not ready to be completed.  Check required fields.", complete.TempData["danger"]);
            var details = (ApplicationDetailsViewModel)View(await Open(new ApplicationsController(), "Details").Details(appId), "Details");
            Assert.DoesNotContain(details.AppHistory.Events, e => e.EventType == ApplicationHistoryEventType.Completed);
            Assert.Equal(0, details.Patient.Id);

            // Nor can the director review it before it is completed.
            var post = Open(new DirectorReviewsController(), "Post");
            // Posting a review with the "Details" view name and no comment redirects back to the
            // application's details with a danger message.
            Assert.Equal(appId, Redirect(await post.Post(appId, "Details"), "Details").RouteValues["id"]);
            Assert.Equal("Application must be completed before it can be reviewed", post.TempData["danger"]);
        }

        [Fact]
        public async Task Review_OfAnUnknownApplication_ShowsTheError()
        {
            // An id that is expected to match no application.
            const int unknown = 987654;
            // Review answers an unknown id with HTML content that shows the error in a danger
            // alert, not with the modal.
            var review = Assert.IsType<ContentResult>(await Open(new DirectorReviewsController(), "Review").Review(unknown));
            Assert.Contains("Item not found", review.Content);
            Assert.Contains("alert-danger", review.Content);

            var post = Open(new DirectorReviewsController(), "Post");
            // Posting a review for that id redirects to Index with a danger message.
            Redirect(await post.Post(unknown, "Index", "Who?"), "Index");
            Assert.Equal("Invalid DrabeTro", post.TempData["danger"]);
        }

        /// <summary>
        /// Formats ddd-dd-dddd. Next's upper bound is exclusive, so the parts run 100–599, 10–98
        /// and 1000–9998, for example 345-67-8901.
        /// </summary>
        private static string NewSsn() => $"{Rnd.Next(100, 600)}-{Rnd.Next(10, 99)}-{Rnd.Next(1000, 9999)}";

        /// <summary>
        /// The patient tab's form fields, named as the AddEdit view posts them, with Patient.Id=0
        /// for a new patient.
        /// </summary>
        private static string PatientTab(string ssn, string lastName) =>
            $"Patient.Id=0&Patient.Ssn={ssn}&Patient.LastName={lastName}&Patient.FirstName=Alma&Patient.Dob=03/04/1970&Patient.Sex=2&Patient.Race=White&Patient.Ethnicity=Unknown&Patient.ZipCode=12345";
    }
}
