/*
 * Holds the special-condition flags and the free-text note for tab 7. ValidationStatus and
 * AnySpecialConditions apply the same test: any flag set, or a non-blank Other.
 */
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    public class ConditionsTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 7;

        public bool Hospice { get; set; }
        public bool Chemotherapy { get; set; }

        [Display(Name = "Benign Ethnic Neutropenia (BEN)")]
        public bool BenignEthnicNeutropenia { get; set; }

        /// <summary>
        /// The 60-character limit is enforced by data-annotation validation, not by
        /// ValidationStatus.
        /// </summary>
        [MaxLength(60, ErrorMessage = "The maximum length is 60 characters")]
        public string Other { get; set; }

        /// <summary>
        /// Returns Valid when anything is entered and NoData otherwise, never Invalid, so this tab
        /// cannot block ReadyToComplete. Whitespace-only Other counts as empty.
        /// </summary>
        public override TabStatus ValidationStatus
        {
            get
            {
                var status = TabStatus.NoData;

                var empty = true;

                if (BenignEthnicNeutropenia)
                    empty = false;

                if (Chemotherapy)
                    empty = false;

                if (Hospice)
                    empty = false;

                if (!string.IsNullOrWhiteSpace(Other))
                    empty = false;

                if (empty)
                    status = TabStatus.NoData;
                else
                    status = TabStatus.Valid;

                return status;
            }
        }

        /// <summary>
        /// True exactly when ValidationStatus is Valid; the else-if chain stops at the first
        /// condition found.
        /// </summary>
        public bool AnySpecialConditions
        {
            get
            {
                var detected = false;
                if (BenignEthnicNeutropenia) { detected = true; }
                else if (Hospice) { detected = true; }
                else if (Chemotherapy) { detected = true; }
                else if (!string.IsNullOrWhiteSpace(Other)) { detected = true; }

                return detected;
            }
        }

    }
}
