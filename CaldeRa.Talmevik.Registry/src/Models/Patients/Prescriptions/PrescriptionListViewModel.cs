/*
 * Holds a page of a patient's prescriptions, along with paging state, the patient header and an Id
 * for a pending delete. The constructor creates List and Paging. AddPrescriptions wraps each
 * entity in a list row, and InitializeBreadcrumbs builds a trail whose last crumb is this unlinked
 * page.
 */
using System;
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Registry.Models;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionListViewModel : BaseViewModel
    {
        public PrescriptionListViewModel()
        {
            List = new List<PrescriptionListItemViewModel>();
            Paging = new Paging();
        }
        public List<PrescriptionListItemViewModel> List { get; set; }
        public PatientListItemViewModel Patient { get; set; }
        public Paging Paging { get; set; }
        public int DeleteId { get; set; }

        public void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            // The patient Id is in the path here, while the prescription base trail links to
            // Patients/Index without it.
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
                ItemName = "Prescriptions",
                Url = string.Empty
            });
        }

        /// <summary>
        /// Appends to the existing rows; a null list adds nothing.
        /// </summary>
        internal void AddPrescriptions(List<Prescription> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    List.Add(new PrescriptionListItemViewModel(item));
                }
            }
        }
    }
}
