/*
 * Edit-result page model whose TestResult constructor hands the stored result to the base to fill
 * the form fields. Its breadcrumbs append a final Edit entry with an empty URL after the shared
 * results trail.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultEditViewModel : TestResultBaseViewModel
    {
        public TestResultEditViewModel() { }

        public TestResultEditViewModel(TestResult result) : base(result) { }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {

            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Edit", Url = "" });
        }
    }
}
