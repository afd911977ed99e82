/*
 * Display row for one prescriber override code, copying its id, lookup name and description. It
 * has no parameterless constructor, so it can only be built from a PrescriberOverrideCode.
 */
using CaldeRa.Talmevik.Data.Common.PrescriberOverrideCodes;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Prescribers
{
    public class PrescriberOverrideCodeListViewModel
    {
        [Display(Name = "ID")]
        public int Id { get; set; }
        [Display(Name = "Prescriber Override Name")]
        public string PrescriberOverrideName { get; set; }
        public string Description { get; set; }

        public PrescriberOverrideCodeListViewModel(PrescriberOverrideCode psrOverride)
        {
            Id = psrOverride.Id;
            PrescriberOverrideName = psrOverride.LookupName;
            Description = psrOverride.Description;
        }
    }
}
