using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    /// <summary>
    /// Tab for the baseline blood test. Kept as text; only values that parse are saved.
    /// </summary>
    public class ResultsTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 6;

        [Display(Name = "Test Date")]
        public string TestDate { get; set; }

        [Display(Name = "ANC")]
        public string Anc { get; set; }

        [Display(Name = "WBC")]
        public string Wbc { get; set; }

        public ResultsTabViewModel() { }

        /// <summary>
        /// NoData when empty, Valid when a date and an ANC are given, Invalid otherwise.
        /// </summary>
        public override TabStatus ValidationStatus
        {
            get
            {
                if (string.IsNullOrWhiteSpace(TestDate) && string.IsNullOrWhiteSpace(Anc) && string.IsNullOrWhiteSpace(Wbc))
                    return TabStatus.NoData;

                return (!string.IsNullOrWhiteSpace(TestDate) && !string.IsNullOrWhiteSpace(Anc)) ? TabStatus.Valid : TabStatus.Invalid;
            }
        }
    }
}
