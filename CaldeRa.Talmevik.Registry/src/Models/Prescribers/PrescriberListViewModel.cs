/*
 * Search results page model for prescribers. PrescriberListViewModel holds paging, last-name and
 * station search terms, a pending delete id and the result rows. AddPrescribers turns each
 * Prescriber into a PrescriberListItemViewModel. Each row reduces the prescriber's facilities to
 * station codes and its DEAs to display strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberListItemViewModel
    {
        public PrescriberListItemViewModel()
        {
            Stations = new List<string>();
        }

        public PrescriberListItemViewModel(Prescriber prescriber)
        {
            Id = prescriber.Id;
            Npi = prescriber.Npi;
            // The prescriber's name object must be non-null, since ToString is called on it
            // directly.
            PrescriberName = prescriber.PrescriberName.ToString();
            RemsId = prescriber.RemsId;
            Stations = new List<string>();
            if (prescriber.Facilities != null)
                foreach (PrescriberFacility facility in prescriber.Facilities)
                {
                    // Facility links with no loaded facility are skipped, so Stations can have
                    // fewer entries than Facilities.
                    if (facility.Facility != null)
                    {
                        // The station code is the station number followed by the suffix, so 512
                        // and A give "512A".
                        Stations.Add($"{facility.Facility.StationNumber}{facility.Facility.Suffix}");
                    }
                }

            Deas = new List<string>();
            if (prescriber.Deas != null)
                foreach (Dea dea in prescriber.Deas)
                {
                    // A MinValue expiration means none is recorded, and the DEA number is shown
                    // alone. Otherwise the short date follows the number in parentheses.
                    if (dea.Expiration != DateTime.MinValue)
                    {
                        Deas.Add($"{dea.Number} ({dea.Expiration.ToShortDateString()})");
                    }
                    else
                    {
                        Deas.Add($"{dea.Number}");
                    }
                }
        }

        public int Id { get; set; }
        [Display(Name = "Name")]
        public string PrescriberName { get; set; }
        public List<string> Stations { get; set; }
        [Display(Name = "DEA Number (Expiration)")]
        public List<string> Deas { get; set; }

        [Display(Name = "NPI")]
        [RegularExpression(@"(^$)|(^\d{10}$)", ErrorMessage = "Invalid NPI")]
        public string Npi { get; set; }
        [Display(Name = "REMS ID")]
        public string RemsId { get; set; }
        public bool Active { get; set; }
    }

    public class PrescriberListViewModel : BaseViewModel
    {
        public Paging Paging { get; set; }
        public string SearchLast { get; set; }
        public string SearchStation { get; set; }
        public int DeleteId { get; set; }

        public List<PrescriberListItemViewModel> Prescribers { get; set; }

        public PrescriberListViewModel()
        {
            // Paging and the row list start non-null, so AddPrescribers can append without checks.
            Paging = new Paging();
            Prescribers = new List<PrescriberListItemViewModel>();
        }


        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            // The Prescribers crumb is the current page, so its URL is empty.
            Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Prescribers", Url = "" });
        }

        public void AddPrescribers(List<Prescriber> prescribers)
        {
            // A null list adds nothing. Rows are appended, so two calls accumulate both lists.
            if (prescribers != null)
                foreach (Prescriber prescriber in prescribers)
                {
                    Prescribers.Add(new PrescriberListItemViewModel(prescriber));
                }
        }
    }
}
