/*
 * Holds a page of a patient's clozapine treatments for the list page, along with paging state, the
 * patient header and an Id for a pending delete. The constructor creates List and Paging, so
 * neither is null before the controller fills them. AddClozapineTreatments wraps each entity in a
 * list row view model, and InitializeBreadcrumbs builds the trail ending at this page.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class ClozapineTreatmentListViewModel : BaseViewModel
    {
        public ClozapineTreatmentListViewModel()
        {
            List = new List<ClozapineTreatmentListItemViewModel>();
            Paging = new Paging();
        }

        public List<ClozapineTreatmentListItemViewModel> List { get; set; }

        public PatientListItemViewModel Patient { get; set; }
        public Paging Paging { get; set; }
        public int DeleteId { get; set; }

        /// <summary>
        /// Sets breadcrumbs for the Clozapine Treatments controller area, clozapine treatments in a patient context
        /// </summary>
        /// <param name="baseUrl"></param>
        /// <param name="patientId"></param>
        public void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            // This Patients crumb puts the patient Id into the path, unlike the base clozapine
            // treatment trail, which links to Patients/Index without it.
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Patients",
                Url = $"{baseUrl}{"Patients"}/{"Index"}/{patientId}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = $"{baseUrl}{"Patients"}/{"Details"}?id={patientId}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Clozapine Treatment",
                Url = ""
            });
        }

        /// <summary>
        /// Appends to the existing rows rather than replacing them; a null list adds nothing.
        /// </summary>
        internal void AddClozapineTreatments(List<ClozapineTreatment> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    List.Add(new ClozapineTreatmentListItemViewModel(item));
                }
            }
        }
    }
}
