/*
 * Summarises one DrabeTro for a director review modal. It builds an ApplicationDetailsViewModel
 * from the record and copies out the history events, patient birth date and race, registration
 * date, facility name and test results. It turns the detail's condition flags into
 * SpecialConditionItem entries in the order BEN, Chemotherapy, Hospice, then other free text.
 */
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;
using CaldeRa.Talmevik.Registry.Models.Applications;
using CaldeRa.Talmevik.Registry.Models.Patients;

namespace CaldeRa.Talmevik.Registry.Models.DirectorReviews
{
    public class DirectorReviewModalViewModel
    {
        public int Id { get; set; }
        public PatientListItemViewModel Patient { get; set; }
        public List<ApplicationEventViewModel> Events { get; set; }  
        public string Dob { get; set; }
        public string Race { get; set; }
        public string Registered { get; set; }
        public string Facility { get; set; }
        public string TestDate { get; set; }
        public string Anc { get; set; }
        public string Wbc { get; set; }
        public List<SpecialConditionItem> SpecialConditions { get; set; }
        
        public DirectorReviewModalViewModel()
        {
            Patient = new PatientListItemViewModel();
            Events = new List<ApplicationEventViewModel>();
            SpecialConditions = new List<SpecialConditionItem>();
        }

        /// <summary>
        /// app and the detail model's AppHistory, Patient, Facility, Results and Conditions are all
        /// read without null checks.
        /// </summary>
        public DirectorReviewModalViewModel(DrabeTro app)
        {
            Id = app.Id;
            Patient = new PatientListItemViewModel(app.Patient);
            ApplicationDetailsViewModel details = new ApplicationDetailsViewModel(app);
            // Events shares the list held by the detail model rather than a copy.
            Events = details.AppHistory.Events;
            Dob = details.Patient.Dob;
            Race = details.Patient.Race;
            Registered = details.RegistrationDate;
            Facility = details.Facility.FacilityName;
            TestDate = details.Results.TestDate;
            Anc = details.Results.Anc;
            Wbc = details.Results.Wbc;
            SpecialConditions = new List<SpecialConditionItem>();

            // Only BEN gets a description. The other fixed flags add a name alone.
            if (details.Conditions.BenignEthnicNeutropenia)
            {
                SpecialConditions.Add(new SpecialConditionItem
                {
                    ConditionName = "BEN",
                    ConditionDescription = "Benign Ethnic Neutropenia"
                });
            }

            if (details.Conditions.Chemotherapy)
            {
                SpecialConditions.Add(new SpecialConditionItem
                {
                    ConditionName = "Chemotherapy"
                });
            }

            if (details.Conditions.Hospice)
            {
                SpecialConditions.Add(new SpecialConditionItem
                {
                    ConditionName = "Hospice"
                });
            }

            if (!string.IsNullOrWhiteSpace(details.Conditions.Other))
            {
                // Text longer than 30 characters is cut to its first 29 for the name, with the
                // full text kept as the description. A 45-character entry gives a 29-character
                // name, and exactly 30 characters stays whole with no description.
                if (details.Conditions.Other.Length > 30)
                {
                    SpecialConditions.Add(new SpecialConditionItem
                    {
                        ConditionName = details.Conditions.Other.Substring(0, 29),
                        ConditionDescription = details.Conditions.Other
                    });
                }
                else
                {
                    SpecialConditions.Add(new SpecialConditionItem
                    {
                        ConditionName = details.Conditions.Other
                    });
                }
            }


        }
    }

    /// <summary>
    /// One condition label. ConditionDescription is set only for BEN and for shortened other text.
    /// </summary>
    public class SpecialConditionItem
    {
        public string ConditionName { get; set; }
        public string ConditionDescription { get; set; }
    }
}
