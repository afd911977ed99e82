/*
 * Holds one page of a patient's lab results: the patient header, result rows, paging, the id
 * chosen for deletion, a From/To date filter as text, and the chart series. AddResults turns
 * stored results into list rows in input order and does not touch ChartData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Registry.Models;

using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultListViewModel : BaseViewModel
    {
        public const int MaximumDates = 25;
        /// <summary>
        /// Paging, List and ChartData start non-null so views can read them before any data is
        /// added.
        /// </summary>
        public TestResultListViewModel() {
            Paging = new Paging();
            List = new List<TestResultListItemViewModel>();
            ChartData = new TestResultChartViewModel();            
        }

        public PatientListItemViewModel Patient { get; set; }

        public List<TestResultListItemViewModel> List { get; set; }

        public Paging Paging { get; set; }

        public int DeleteId { get; set; }

        [DisplayName("From")]
        public string StartDate { get; set; }
        [DisplayName("To")]
        public string EndDate { get; set; }

        public TestResultChartViewModel ChartData { get; set; }

        /// <summary>
        /// Ends the trail at Test Results with an empty URL for the current page, and baseUrl needs
        /// a trailing slash. Unlike the form models, this overload is not virtual.
        /// </summary>
        public void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("{0}{1}/{2}", baseUrl, "Patients", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("{0}{1}/{2}?id={3}", baseUrl, "Patients", "Details", patientId) });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Test Results", Url = string.Empty });
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        internal void AddResults(List<TestResult> list)
        {
            // A null list adds nothing.
            if(list != null)
            {
                foreach(var r in list)
                {
                    List.Add(new TestResultListItemViewModel(r));
                }
            }
        }
    }
}
