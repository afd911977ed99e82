/*
 * Wraps one patient as a selectable row whose name column holds the SSN and whose description
 * column holds the patient's name, with fixed header labels to match.
 */
using System.Web;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class SelectablePatientItem : SelectableItem
    {
        public override string ItemNameHeader
        {
            get
            {
                return "SSN";
            }
        }

        public override string ItemDescriptionHeader
        {
            get
            {
                return "Name";
            }
        }

        public SelectablePatientItem () { }

        public SelectablePatientItem (Patient patient) {

            Id = patient.Id;
            // A nine-digit SSN is shown dashed, e.g. 123456789 as 123-45-6789. Any other non-blank
            // value is shown as stored, and a blank one leaves ItemName unset.
            if (!string.IsNullOrWhiteSpace(patient.Ssn))
            {
                if (patient.Ssn.Length == 9)
                {
                    ItemName = string.Format("{0}-{1}-{2}", patient.Ssn.Substring(0, 3), patient.Ssn.Substring(3, 2), patient.Ssn.Substring(5,4));
                }
                else
                {
                    ItemName = patient.Ssn;
                }
            }

            // The patient must have a PatientName, since it is read with no null check.
            ItemDescription = patient.PatientName.ToString();
        }

        public override string ToString()
        {
 	        return ItemDescription;
        }
    }
}
