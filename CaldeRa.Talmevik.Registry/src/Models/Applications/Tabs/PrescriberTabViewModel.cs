using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CaldeRa.Talmevik.Data.Common.Prescribers;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    /// <summary>
    /// Tab for the prescriber and the DEA chosen for the application. Required: a prescriber
    /// makes it Valid.
    /// </summary>
    public class PrescriberTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 4;

        public int Id { get; set; }

        [Display(Name = "Name")]
        public string Name { get; set; }

        [Display(Name = "NPI")]
        public string Npi { get; set; }

        /// <summary>
        /// Facility the tab was opened for; -1 when none.
        /// </summary>
        public int FacilityId { get; set; }

        /// <summary>
        /// Id of the selected DEA; -1 when none.
        /// </summary>
        public int DeaId { get; set; }

        [Display(Name = "DEA")]
        public string DeaNumber { get; set; }

        /// <summary>
        /// All the prescriber's DEA numbers, for the choice on the tab.
        /// </summary>
        public List<string> DeaNumbers { get; set; }

        public PrescriberTabViewModel()
        {
            FacilityId = -1;
            DeaId = -1;
            DeaNumbers = new List<string>();
        }

        /// <summary>
        /// A null prescriber leaves the tab empty; DeaNumber is the number of the DEA with deaId.
        /// </summary>
        public PrescriberTabViewModel(Prescriber prescriber, int facilityId, int deaId) : this()
        {
            FacilityId = facilityId;
            DeaId = deaId;
            if (prescriber != null)
            {
                Id = prescriber.Id;
                Name = prescriber.PrescriberName?.ToString();
                Npi = prescriber.Npi;
                if (prescriber.Deas != null)
                {
                    DeaNumbers = prescriber.Deas.Select(d => d.Number).ToList();
                    DeaNumber = prescriber.Deas.FirstOrDefault(d => d.Id == deaId)?.Number;
                }
            }
        }

        public override TabStatus ValidationStatus => Id > 0 ? TabStatus.Valid : TabStatus.Invalid;
    }
}
