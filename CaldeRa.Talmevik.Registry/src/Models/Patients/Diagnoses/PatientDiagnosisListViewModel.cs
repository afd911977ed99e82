/*
 * Holds a page of a patient's diagnoses, along with paging state, the patient header and an Id for
 * a pending delete. List and Paging are created in the constructor. AddDiagnoses wraps each entity
 * in a row view model, and InitializeBreadcrumbs builds the Home, Patients, Details, Diagnoses
 * trail.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses
{
    public class PatientDiagnosisListViewModel : BaseViewModel
    {
        public PatientDiagnosisListViewModel()
        {
            List = new List<PatientDiagnosisListItemViewModel>();
            Paging = new Paging();
        }

        public PatientListItemViewModel Patient { get; set; }
        public List<PatientDiagnosisListItemViewModel> List { get; set; }
        public Paging Paging { get; set; }
        public int DeleteId { get; set; }

        public void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Patients",
                Url = $"{baseUrl}{"Patients"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = $"{baseUrl}{"Patients"}/{"Details"}?id={patientId}"
            });
            // The last crumb is the current page, so it has no link.
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Diagnoses",
                Url = string.Empty
            });
        }

        /// <summary>
        /// Appends rather than replaces; a null list is ignored, leaving List as it was.
        /// </summary>
        internal void AddDiagnoses(List<PatientDiagnosis> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    List.Add(new PatientDiagnosisListItemViewModel(item));
                }
            }
        }
    }
}
