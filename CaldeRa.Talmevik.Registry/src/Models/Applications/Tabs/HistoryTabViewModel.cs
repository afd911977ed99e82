/*
 * Holds the history details for tab 5: a facility, a start date, a duration with units and a stop
 * reason, kept as form text or ids.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public class HistoryTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 5;

        public int FacilityId { get; set; }

        [Display(Name = "Name")]
        public string FacilityName { get; set; }

        [Display(Name = "Station")]
        public string Station { get; set; }

        [Display(Name = "Start Date")]
        public string StartDate { get; set; }
        /// <summary>
        /// Kept as text; ToApplication keeps it only when it parses as a whole number.
        /// </summary>
        public string Duration { get; set; }

        [Display(Name = "Units")]
        public int? DurationUnits { get; set; }

        [Display(Name = "Units")]
        public string DurationUnitsDescription { get; set; }

        [MaxLength(60, ErrorMessage = "The maximum length is 60 characters")]
        [Display(Name = "Stop Reason")]
        public string StopReason { get; set; }

        /// <summary>
        /// Dropdown choices for DurationUnits; this class does not fill it.
        /// </summary>
        public SelectList Units { get; set; }

        public HistoryTabViewModel() { }
        /// <summary>
        /// Any single entered value makes the tab Valid, and with nothing entered it is NoData. It
        /// never returns Invalid, so partial history never blocks ReadyToComplete. Text is not
        /// checked here for being a number or a date.
        /// </summary>
        public override TabStatus ValidationStatus
        {
            get
            {

                var status = TabStatus.NoData;

                if (
                    !string.IsNullOrWhiteSpace(Duration) ||
                    DurationUnits.HasValue ||
                    FacilityId > 0 ||
                    !string.IsNullOrWhiteSpace(StartDate) ||
                    !string.IsNullOrWhiteSpace(StopReason)
                )
                    status = TabStatus.Valid;

                return status;

            }
        }
    }
}
