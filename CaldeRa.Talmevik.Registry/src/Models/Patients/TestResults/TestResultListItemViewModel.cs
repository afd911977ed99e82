/*
 * Read-only row for one lab result in a patient's results list, with the counts and collection
 * time as display text and a neutropenia class derived from the ANC.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultListItemViewModel
    {
        public TestResultListItemViewModel() { }

        public TestResultListItemViewModel(TestResult result) {
            Id = result.Id;

            if (result.CollectionDate != DateTime.MinValue)
            {
                // Uses the current culture's default date and time text, unlike the forms' fixed
                // pattern.
                CollectionDate = result.CollectionDate.ToString();
            }

            if (result.Facility != null)
            {
                FacilityId = result.Facility.Id;
                FacilityStationName = string.Format("{0}{1} - {2}", result.Facility.StationNumber, result.Facility.Suffix, result.Facility.StationName);
            }

            // A null count becomes an empty string here.
            AncResult = result.AncResult.ToString();
            WbcResult = result.WbcResult.ToString();

            SetNeutropenia(result.AncResult, result.CollectionDate);
        }

        public int Id { get; set; }

        [Display(Name = "Collection Date")]
        public string CollectionDate { get; set; }

        public int FacilityId { get; set;}
        [Display(Name = "Facility")]
        public string FacilityStationName { get; set; }

        [Display(Name = "ANC")]
        public string AncResult { get; set; }
        
        [Display(Name = "WBC")]
        public string WbcResult { get; set; }

        public NeutropeniaClassification Neutropenia { get; set; }

        /// <summary>
        /// Classifies only results that have an ANC and were collected on or after the date50
        /// cutoff. Below 500 is Severe, below 1000 Moderate and below 1500 Mild; anything else
        /// leaves Neutropenia at its default. For example, ANC 800 gives Moderate and 1500 gives no
        /// class.
        /// </summary>
        private void SetNeutropenia(int? numVal, DateTime dt)
        {
            var date50 = new DateTime(2015, 10, 15);
            if (dt >= date50 && numVal.HasValue)
            {
                if (numVal < 500)
                {
                    Neutropenia = NeutropeniaClassification.Severe;
                    return;
                }

                if (numVal < 1000)
                {
                    Neutropenia = NeutropeniaClassification.Moderate;
                    return;
                }

                if (numVal < 1500)
                {
                    Neutropenia = NeutropeniaClassification.Mild;
                }
            }
        }
    }
}
