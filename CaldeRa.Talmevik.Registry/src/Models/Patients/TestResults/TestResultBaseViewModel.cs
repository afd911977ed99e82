/*
 * Shared form model for adding and editing one lab result with ANC and WBC counts, a collection
 * time and a facility. The TestResult constructor turns stored values into form text. ToResult
 * builds a new TestResult carrying only the facility id, the parsed collection time and the two
 * counts. The create and edit subclasses append a final breadcrumb to the trail built here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultBaseViewModel : BaseViewModel
    {
        public TestResultBaseViewModel() { }

        public TestResultBaseViewModel(TestResult result) {
            Id = result.Id;

            // A MinValue collection date is treated as unset and leaves CollectionDate null. A set
            // date is written as two-digit month and day, four-digit year, then 12-hour time with
            // AM or PM.
            var cDate = new DateTime();
            if (result.CollectionDate != DateTime.MinValue)
            {
                cDate = result.CollectionDate;
                CollectionDate = cDate.ToString("MM/dd/yyyy h:mm tt");
            }

            // Zero or negative counts are not copied and stay null on the form. Null and positive
            // values pass through; null needs its own check because comparing it with > gives
            // false.
            if(result.AncResult > default(int) || result.AncResult == null)
            {
                AncResult = result.AncResult;
            }

            if(result.WbcResult > default(int) || result.WbcResult == null)
            {
                WbcResult = result.WbcResult;
            }

            if (result.Facility != null)
            {
                FacilityId = result.Facility.Id;
                // Station number and suffix run together before the name, e.g. number 500, suffix
                // A and name Main give '500A - Main'.
                FacilityStationName = string.Format("{0}{1} - {2}", result.Facility.StationNumber, result.Facility.Suffix, result.Facility.StationName);
            }
        }

        public PatientListItemViewModel Patient { get; set; }

        public int Id { get; set; }

        [Required]
        [Display(Name="Collection Date")]
        public string CollectionDate { get; set; }

        /// <summary>
        /// The pattern is matched against the count's text, and one to six digits pass.
        /// </summary>
        [RegularExpression(@"^(?:\d{1,6}|1[1-4]\d{4}|999999)$", ErrorMessage = "Invalid ANC Result")]
        [Display(Name = "ANC")]
        public int? AncResult { get; set; }

        [RegularExpression(@"^(?:\d{1,6}|1[0-4]\d{4}|999999)$", ErrorMessage = "Invalid WBC Result")]
        [Display(Name = "WBC")]
        public int? WbcResult { get; set; }

        public int FacilityId { get; set; }
        [Display(Name = "Facility")]
        public string FacilityStationName { get; set; }

        public TestResult ToResult()
        {
            var item = new TestResult
                {
                    Id = Id,
                    Facility = new Facility
                    {
                        Id = FacilityId
                    }
                };
                
            var dateTest = new DateTime();
            // Unparseable collection text leaves the result's date at its default.
            if (DateTime.TryParse(CollectionDate, out dateTest))
            {
                item.CollectionDate = dateTest;
            }

            item.AncResult = AncResult;
            item.WbcResult = WbcResult;
            return item;
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }


        /// <summary>
        /// The last entry links back to the patient's results listed by date; baseUrl needs a
        /// trailing slash.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("{0}{1}/{2}", baseUrl, "Patients", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("{0}{1}/{2}?id={3}", baseUrl, "Patients", "Details", patientId) });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Test Results", Url = string.Format("{0}{1}/{2}?patientId={3}", baseUrl, "TestResults", "IndexByDate", patientId) });
        }
    }
}
