/*
 * Shows stored HL7 messages. Index lists them newest first, with optional filters on received date
 * and message type. Details parses one message's pipe-delimited content with NHapi's PipeParser
 * and pulls out the sending facility, patient identifier and prescriber. In Details, the content
 * and received date arrive as request parameters and are shown as given alongside the parsed
 * fields.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.HL7Messages;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using NHapi.Base.Model;
using NHapi.Model.V251.Datatype;
using NLog;
using NHapi.Model.V251.Message;
using NHapi.Base.Parser;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    public class HL7MessagesController : RegistryController
    {
        public HL7MessagesController(IRepository repo) : base(repo)
        {
        }  

        public HL7MessagesController() 
            : base()
        {
        }

        // GET: HL7Messages
        [RequiresPermission(RegistryPermissionValue.ReadHL7Messages)]
        public ActionResult Index(int page = 1, int pageSize = 15, string searchReceivedDate = "",
            string searchMessageType = "")
        {
            HL7MessagesListViewModel model = new HL7MessagesListViewModel();
            model.SearchReceivedDate = searchReceivedDate;
            model.SearchMessageType = searchMessageType;

            // TryParse leaves date at DateTime.MinValue when the text is empty or cannot be
            // parsed, and that value is passed to the repository as is.
            DateTime date;
            DateTime.TryParse(searchReceivedDate, out date);

            var result = Repository.HL7Messages.ReadAllIndex(page, pageSize, System.ComponentModel.ListSortDirection.Descending, searchMessageType, date);
            if (result.Success)
            {
                model.AddHL7Messages(result.List);
            }

            // When the read fails, the total falls back to the count of model.HL7Messages, so the
            // pager still gets a number.
            model.Paging.SetPagingData(pageSize, page, result.Success ? result.TotalResults : model.HL7Messages.Count());
            model.Paging.BaseUrl = BaseUrl + "HL7Messages/Index";

            model.PageTitle = "HL7 Messages";
            model.InitializeBreadcrumbs(BaseUrl);


            return View(model);
        }

        [RequiresPermission(RegistryPermissionValue.ReadHL7Messages)]
        public ActionResult Details(int id, string content, DateTime date)
        {
            var model = new HL7DetailsViewModel();
            model.InitializeBreadcrumbs(BaseUrl);

            var parser = new PipeParser();
            IMessage messageTemp = parser.Parse(content);

            if (content.Contains("ADT_A05"))
            {      
                var m = (ADT_A05)messageTemp;
                var patientId = m.PID.GetPatientIdentifierList(0);
                // The prescriber comes from the first role person in the ROL segment.
                var provider = m.GetROL().GetRolePerson(0);

                if (m.MSH.SendingFacility.NamespaceID.Value != null)
                {
                    // The facility is shown as "namespace id - universal id". Here only the
                    // namespace id is checked before the two parts are joined.
                    model.Facility = m.MSH.SendingFacility.NamespaceID.Value + " - " + m.MSH.SendingFacility.UniversalID.Value;
                }

                if (patientId.IDNumber != null)
                {
                    model.Patient = patientId.IDNumber.ToString();
                }

                if (provider.GivenName != null && provider.FamilyName.Surname != null)
                {
                    // The prescriber is formatted as "Surname, GivenName".
                    model.Prescriber = provider.FamilyName.Surname + ", " + provider.GivenName;
                }

                model.MessageType = "ADT_A28";
            }
            

            if(content.Contains("RDE_O11"))
            {
                var m = (RDE_O11)messageTemp;
                var patientId = m.PATIENT.PID.GetPatientIdentifierList(0);
                // The prescriber comes from the first ordering provider on the ORC segment of the
                // ORDER group.
                var provider = m.GetORDER().ORC.GetOrderingProvider(0);

                // In this block both the namespace id and the universal id must be present before
                // the facility text is set.
                if (m.MSH.SendingFacility.NamespaceID.Value != null && m.MSH.SendingFacility.UniversalID.Value != null)
                {
                    model.Facility = m.MSH.SendingFacility.NamespaceID.Value
                        + " - " + m.MSH.SendingFacility.UniversalID.Value;
                }

                if (patientId.IDNumber != null)
                {
                    model.Patient = patientId.IDNumber.ToString();
                }

                if (provider.FamilyName != null && provider.GivenName != null)
                {
                    model.Prescriber = provider.FamilyName.Surname.ToString() + ", " + provider.GivenName.ToString();
                }

                model.MessageType = "RDE_O11";
            }

            model.Received = date;
            model.Content = content;
            model.PageTitle = "HL7 Message Details";

            return View(model);
        }


    }
}
