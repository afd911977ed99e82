/*
 * Holds one page of a patient's special conditions, with the patient header, paging state and the
 * id of the row picked for deletion. AddConditions wraps each stored condition in a
 * SpecialConditionViewModel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;

namespace CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions
{
    public class SpecialConditionsListViewModel : BaseViewModel
    {
        public PatientListItemViewModel Patient { get; set; }

        public List<SpecialConditionViewModel> List { get; set; }

        public Paging Paging { get; set; }

        public int DeleteId { get; set; }

        /// <summary>
        /// List and Paging start non-null so views can iterate or read them even when no conditions
        /// are added.
        /// </summary>
        public SpecialConditionsListViewModel()
        {
            List = new List<SpecialConditionViewModel>();

            Paging = new Paging();
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
        }

        /// <summary>
        /// Ends the trail at Special Conditions with an empty URL for the current page; the earlier
        /// links need a slash-terminated baseUrl.
        /// </summary>
        public virtual void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Patients", Url = string.Format("{0}{1}/{2}", baseUrl, "Patients", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Details", Url = string.Format("{0}{1}/{2}?id={3}", baseUrl, "Patients", "Details", patientId) });
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Special Conditions", Url = "" });
        }

        internal void AddConditions(List<SpecialCondition> list)
        {
            // A null list adds nothing, and items keep their input order.
            if(list != null)
            {
                foreach(var c in list)
                {
                    List.Add(new SpecialConditionViewModel(c));
                }
            }
        }
    }
}
