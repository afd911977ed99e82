/*
 * Diagnosis code list page model holding row models, paging and a delete id. The trail runs Home,
 * Administration, then "Diagnosis Codes" with an empty URL. AddCodes wraps each data-layer
 * DiagnosisCode in a DiagnosisCodeViewModel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.DiagnosisCodes
{
    public class DiagnosisCodeListViewModel : BaseViewModel
    {
        public List<DiagnosisCodeViewModel> Codes { get; set; }
        public Paging Paging { get; set; }
        public int DeleteId { get; set; }

        public DiagnosisCodeListViewModel()
        {
            Codes = new List<DiagnosisCodeViewModel>();
            Paging = new Paging();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
                this.Breadcrumbs.Add(new BreadcrumbItem
                {
                    ItemName = "Home",
                    Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index")
                });
                this.Breadcrumbs.Add(new BreadcrumbItem
                {
                    ItemName = "Administration",
                    Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index")
                });
                this.Breadcrumbs.Add(new BreadcrumbItem
                {
                    ItemName = "Diagnosis Codes",
                    Url = string.Format("")
                });
        }

        /// <summary>
        /// Recreates Codes if it was set to null, ignores a null list, and appends the rows.
        /// Repeated calls therefore accumulate rows.
        /// </summary>
        internal void AddCodes(List<DiagnosisCode> list)
        {
            if (Codes == null)
            {
                Codes = new List<DiagnosisCodeViewModel>();
            }

            if (list != null)
            {
                foreach (DiagnosisCode item in list)
                {
                    this.Codes.Add(new DiagnosisCodeViewModel(item));
                }
            }
        }
    }
}
