/*
 * Add-result page model that builds the shared results trail and appends a final Add entry with an
 * empty URL for the current page. Only the empty constructor exists, so no stored result is
 * preloaded.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultCreateViewModel : TestResultBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {

            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Add", Url = "" });
        }
    }
}
