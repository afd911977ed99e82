/*
 * Diagnosis code form models. The base wraps one DiagnosisCodeViewModel plus the CodeSets select
 * list and builds a Home, Administration, Diagnoses trail. The create and edit subclasses call the
 * base and then append an Add or Edit crumb with an empty URL. Conversion to the data-layer type
 * is delegated to the wrapped code.
 */
using System;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;

namespace CaldeRa.Talmevik.Registry.Models.DiagnosisCodes
{
    public class DiagnosisCodeBaseViewModel : BaseViewModel
    {
        public DiagnosisCodeViewModel Code { get; set; }
        public SelectList CodeSets { get; set; }
         
        public DiagnosisCodeBaseViewModel()
        {
            // Code starts non-null so the form can bind and read Code's fields directly.
            Code = new DiagnosisCodeViewModel();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Diagnoses", Url = string.Format("{0}{1}/{2}", baseUrl, "DiagnosisCodes", "Index") });
        }

        /// <summary>
        /// Returns null when Code has been set to null; otherwise the wrapped model builds the
        /// DiagnosisCode.
        /// </summary>
        internal DiagnosisCode ToDiagnosisCode()
        {
            return Code?.ToDiagnosisCode();
        }
    }

    public class DiagnosisCodeCreateViewModel : DiagnosisCodeBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Add",
                Url = string.Format("")
            });
        }
    }

    public class DiagnosisCodeEditViewModel : DiagnosisCodeBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            this.Breadcrumbs.Add(new BreadcrumbItem
            {
                ItemName = "Edit",
                Url = string.Format("")
            });
        }
    }
}
