/*
 * Shared model for the special condition add and edit pages, holding the patient header, the
 * condition being edited and a drop-down of the fixed condition names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;

namespace CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions
{
    public class SpecialConditionBaseViewModel : BaseViewModel
    {
        public PatientListItemViewModel Patient { get; set; }

        public SpecialConditionViewModel Item { get; set; }


        public SelectList Conditions { get; set; }

        /// <summary>
        /// Builds the drop-down from the static Conditions array and creates an empty Patient, so
        /// views can read it before the caller fills it.
        /// </summary>
        public SpecialConditionBaseViewModel()
        {
            Conditions = new SelectList(SpecialConditionViewModel.Conditions);
            Patient = new PatientListItemViewModel();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        /// <summary>
        /// Adds home, patient list, patient details and this patient's special condition list.
        /// baseUrl must end with a slash because none is inserted.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("{0}{1}/{2}", baseUrl, "Patients", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("{0}{1}/{2}?id={3}", baseUrl, "Patients", "Details", patientId) });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Special Conditions", Url = string.Format("{0}{1}/{2}?patientId={3}", baseUrl, "SpecialConditions", "Index", patientId) });
        }
    }
}
