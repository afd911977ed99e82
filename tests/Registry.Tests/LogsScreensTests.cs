/*
 * Exercises the HL7 message, security event and log entry screens, each step a fresh controller.
 * The log entries come from a real failing action. CauseAnError runs HL7 Details through MVC's
 * action invoker without the message content, so the controller's exception filter writes an Error
 * entry through NLog. NLog is configured once by UseWebConfigLogging from the web app's
 * Web.config, with its database target pointed at the test database. The error tests find that
 * entry in the Error list and use its Logged time to check the day filters.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Clozapine.Data.Sql;
using CaldeRa.Talmevik.Registry.Controllers;
using CaldeRa.Talmevik.Registry.Models.HL7Messages;
using CaldeRa.Talmevik.Registry.Models.LogEntries;
using CaldeRa.Talmevik.Registry.Models.SecurityEvents;
using CaldeRa.Talmevik.Registry.Models.Users;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;
using static Registry.Tests.WebTestHelper;

namespace Registry.Tests
{
    /// <summary>
    /// The log screens as the program joins them: HL7 messages, security events, log entries and their
    /// rules, each step a new request to a controller made with its parameterless constructor, signed in
    /// as the administrator. Log entries are written by NLog as the web app's Web.config configures it,
    /// pointed at the test database.
    /// </summary>
    public class LogsScreensTests
    {
        /// <summary>
        /// Lazy runs UseWebConfigLogging once per test process, on the first read of Value, so
        /// every test that causes an error shares one NLog configuration.
        /// </summary>
        private static readonly Lazy<bool> Logging = new Lazy<bool>(UseWebConfigLogging);

        public LogsScreensTests()
        {
            TestDatabase.EnsureCreated();
        }

        [Fact]
        public void HL7Messages_AreListed_AndEachOneDetailsShowsFacilityPatientAndPrescriber()
        {
            var list = (HL7MessagesListViewModel)View(Open(new HL7MessagesController(), "Index").Index());
            // The test data are expected to hold one message of each type; sorting by type keeps
            // the check independent of list order.
            Assert.Equal(new[] { "ADT_A28", "RDE_O11" }, list.HL7Messages.Select(m => m.MessageType).OrderBy(t => t));

            foreach (var message in list.HL7Messages)
            {
                // Details is given the id, content and received date from the list row, and both
                // messages must name the same facility, patient and prescriber.
                var details = (HL7DetailsViewModel)View(Open(new HL7MessagesController(), "Details").Details(message.Id, message.Content, message.ReceivedDate));
                Assert.Equal(message.MessageType, details.MessageType);
                Assert.Equal("500 - hl7.facility.example:5001", details.Facility);
                Assert.Equal("101043333", details.Patient);
                Assert.Equal("RNZLYXPTBD, QLAHYSDYH G", details.Prescriber);
                Assert.Equal(message.ReceivedDate, details.Received);
            }

            // The type search matches part of the name regardless of case, so "rde" finds only
            // RDE_O11; the search text is echoed back for the form.
            var byType = (HL7MessagesListViewModel)View(Open(new HL7MessagesController(), "Index").Index(searchMessageType: "rde"));
            Assert.Equal("RDE_O11", Assert.Single(byType.HL7Messages).MessageType);
            Assert.Equal("rde", byType.SearchMessageType);
        }

        [Fact]
        public async Task CreatingAUser_RecordsASecurityEventThatIsListed()
        {
            // The random suffix keeps the user name unique across runs, so Single below finds only
            // this test's event.
            var userName = "logs" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var users = Open(new UsersController(), "Create");
            var form = Bind<CreateUserViewModel>(users, $"User.Id=0&User.UserName={userName}&User.FirstName=Lena&User.LastName=Berg&User.Active=true&User.Roles[0].Id=2&User.Roles[0].Selected=true");
            Redirect(await users.Create(form), "Index");

            var list = (SecurityEventListViewModel)View(await Open(new SecurityEventsController(), "Index").Index(1, 100));
            var item = list.SecurityEvents.Single(e => e.EventDetails == "User " + userName + " Created");
            Assert.Equal("UserCreated", item.EventType);
            Assert.Equal("admin", item.ActingUser);

            // Details looked up by the listed id must show the same event as the list row.
            var details = (SecurityEventDetailsViewModel)View(await Open(new SecurityEventsController(), "Details").Details(item.Id));
            Assert.Equal(item.EventDetails, details.SecurityEvent.EventDetails);
            Assert.Equal("UserCreated", details.SecurityEvent.EventType);
        }

        [Fact]
        public async Task AnErrorInAnAction_IsLoggedAndListedInTheLogEntries()
        {
            var entry = await CauseAnError();

            Assert.Equal("Error", entry.Level);
            // The entry's User field starts with the administrator's id followed by a pipe, and
            // its exception details name the failing action.
            Assert.StartsWith(TestDatabase.AdminId + "|", entry.User);
            var details = (LogEntryDetailsViewModel)View(await Open(new LogEntriesController(), "Details").Details(entry.Id));
            Assert.Contains("HL7MessagesController.Details", details.ExceptionDetails);
            Assert.Equal(entry.Logged, details.Logged);
            Assert.Equal(entry.Message, details.Message);
        }

        [Fact]
        public async Task LogEntriesDateFilter_KeepsTheDaysFromFirstToSecondDate()
        {
            var entry = await CauseAnError();
            // Dates go to the filter as yyyy-MM-dd, and an empty string leaves that end open. For
            // an entry logged on day D, D to D keeps it and D-1 onward keeps it. Up to D-1 drops
            // it, and D+1 onward drops it. So both ends count whole days.
            var today = entry.Logged.ToString("yyyy-MM-dd");
            var yesterday = entry.Logged.AddDays(-1).ToString("yyyy-MM-dd");

            Assert.Contains(entry.Id, await LogEntryIds(today, today));
            Assert.Contains(entry.Id, await LogEntryIds(yesterday, ""));
            Assert.DoesNotContain(entry.Id, await LogEntryIds("", yesterday));
            Assert.DoesNotContain(entry.Id, await LogEntryIds(entry.Logged.AddDays(1).ToString("yyyy-MM-dd"), ""));

            // The received-date filter matches a single day: the ADT message's date finds only
            // that message, and the next day finds none.
            var hl7 = (HL7MessagesListViewModel)View(Open(new HL7MessagesController(), "Index").Index(searchReceivedDate: "2019-05-14"));
            Assert.Equal("ADT_A28", Assert.Single(hl7.HL7Messages).MessageType);
            Assert.Empty(((HL7MessagesListViewModel)View(Open(new HL7MessagesController(), "Index").Index(searchReceivedDate: "2019-05-15"))).HL7Messages);
        }

        [Fact]
        public async Task UnknownId_ReturnsToTheListWithTheError()
        {
            // The id is not expected to exist; each controller redirects to Index and puts its own
            // message in TempData["danger"].
            var logs = Open(new LogEntriesController(), "Details");
            Redirect(await logs.Details(999999), "Index");
            Assert.Equal("Invalid Log Entry ID", logs.TempData["danger"]);

            var events = Open(new SecurityEventsController(), "Details");
            Redirect(await events.Details(999999), "Index");
            Assert.Equal("Invalid Security Event Id", events.TempData["danger"]);
        }

        /// <summary>
        /// Runs HL7Messages/Details without the message content through MVC's action invoker, as a request
        /// would: the action throws, the controller's exception filter logs it; returns the listed entry.
        /// </summary>
        private static async Task<LogEntryListItemViewModel> CauseAnError()
        {
            // Reading Value applies the NLog setup before the error, so the filter's log call
            // reaches the test database.
            Assert.True(Logging.Value);
            var hl7 = Open(new HL7MessagesController(), "Details");
            // Only id and date are supplied, not the content Details needs, so the action throws.
            hl7.ValueProvider = new FormCollection(HttpUtility.ParseQueryString("id=1&date=2019-07-23"));
            // InvokeAction runs the action with its filters, as a request would; the exception
            // still reaches the test after the filter has logged it, hence ThrowsAny.
            Assert.ThrowsAny<Exception>(() => hl7.ActionInvoker.InvokeAction(hl7.ControllerContext, "Details"));

            var list = (LogEntryListViewModel)View(await Open(new LogEntriesController(), "Index").Index(level: "Error"));
            // First is used because each earlier error leaves an entry with the same fixed
            // message.
            return list.LogEntries.First(e => e.Message == "TALMEVIK Registry Error");
        }

        private static async Task<int[]> LogEntryIds(string firstDate, string secondDate)
        {
            // Index gets the Error level, with the two dates as the last arguments and the other
            // text arguments empty; only the listed ids are returned.
            var result = await Open(new LogEntriesController(), "Index").Index(1, 1000, "Error", "", "", "", firstDate, secondDate);
            return ((LogEntryListViewModel)View(result)).LogEntries.Select(e => e.Id).ToArray();
        }

        /// <summary>The web app's NLog section (CaldeRa.Talmevik.Registry/Web.config), its database target on the test database.</summary>
        private static bool UseWebConfigLogging()
        {
            // Walks up from the test output folder until a folder containing
            // CaldeRa.Talmevik.Registry/Web.config is found, so the lookup works from any output
            // depth.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "CaldeRa.Talmevik.Registry", "Web.config")))
            {
                dir = dir.Parent;
            }
            var config = new XmlLoggingConfiguration(Path.Combine(dir.FullName, "CaldeRa.Talmevik.Registry", "Web.config"));
            // The Web.config's target named database keeps everything else the file sets for it;
            // only its connection string is replaced with the test context's.
            var target = (DatabaseTarget)config.FindTargetByName("database");
            using (var context = new TalmevikContext())
            {
                target.ConnectionString = context.Database.Connection.ConnectionString;
            }
            // Assigning LogManager.Configuration makes NLog use it for all loggers from then on;
            // returning true gives the Lazy its value.
            LogManager.Configuration = config;
            return true;
        }
    }
}
