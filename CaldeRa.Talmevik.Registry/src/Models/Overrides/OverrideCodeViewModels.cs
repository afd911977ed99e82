/*
 * Prepares the override code page. Each override code becomes a list row, with LookupName renamed
 * to OverrideName, and each prescriber override code is wrapped by
 * PrescriberOverrideCodeListViewModel. The constructor creates both row lists, so AddOverrides and
 * AddPrescriberOverrides can be called in any order and any number of times, with each call
 * appending.
 */
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.OverrideCodes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes;
using CaldeRa.Talmevik.Registry.Models.Prescribers;

namespace CaldeRa.Talmevik.Registry.Models.Overrides
{
    public class OverrideCodeListItemViewModel
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        [Display(Name = "Override Name")]
        public string OverrideName { get; set; }
        public bool Active { get; set; }
        public string Description { get; set; }

        public OverrideCodeListItemViewModel(OverrideCode overrideCode)
        {
            this.Id = overrideCode.Id;
            this.OverrideName = overrideCode.LookupName;
            this.Active = overrideCode.Active;
            this.Description = overrideCode.Description;
        }
    }

    public class OverrideListViewModel : BaseViewModel
    {
        /// <summary>
        /// Raw lists that a caller may set. The constructor does not fill them, and the Add methods
        /// do not read them.
        /// </summary>
        public List<OverrideCode> List { get; set; }
        public List<PrescriberOverrideCode> PrescriberList { get; set; }

        public List<OverrideCodeListItemViewModel> OverrideCodes { get; set; }
        public List<PrescriberOverrideCodeListViewModel> PrescriberOverrideCodes { get; set; }

        /// <summary>
        /// Only two crumbs: Home, then Override Codes with an empty Url for the current page.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Override Codes", Url = "" });
        }

        public OverrideListViewModel()
        {
            OverrideCodes = new List<OverrideCodeListItemViewModel>();
            PrescriberOverrideCodes = new List<PrescriberOverrideCodeListViewModel>();
        }

        public void AddOverrides(List<OverrideCode> list)
        {
            // A null or empty list adds nothing. Rows already added stay, so passing the same list
            // twice shows each code twice.
            if (list != null)
            {
                foreach (var item in list)
                {
                    OverrideCodes.Add(new OverrideCodeListItemViewModel(item));
                }
            }
        }

        public void AddPrescriberOverrides(List<PrescriberOverrideCode> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    PrescriberOverrideCodes.Add(new PrescriberOverrideCodeListViewModel(item));
                }
            }
        }
    }
}
