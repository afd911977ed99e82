using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Applications.Tabs
{
    /// <summary>
    /// Tab for dose, brand, monitoring frequency, diagnosis and prior use. Required, as the facility
    /// tab is: a diagnosis and a dose make it Valid, and it is Invalid while empty.
    /// </summary>
    public class StatusTabViewModel : ApplicationTabViewModel
    {
        public override int TabNumber => 2;

        [Display(Name = "Daily Dose")]
        public int? DailyDose { get; set; }

        [Display(Name = "Brand")]
        public int? Brand { get; set; }
        public string BrandDescription { get; set; }

        [Display(Name = "Monitoring Frequency")]
        public int? MonitoringFrequency { get; set; }
        public string MonitoringFrequencyDescription { get; set; }

        [Display(Name = "Primary Diagnosis")]
        public int? PrimaryDiagnosis { get; set; }
        public string PrimaryDiagnosisDescription { get; set; }

        [Display(Name = "Clozapine History")]
        public int? ClozapineHistory { get; set; }
        public string ClozapineHistoryDescription { get; set; }

        public SelectList Brands { get; set; }
        public SelectList MonitoringFrequencies { get; set; }
        public SelectList Diagnoses { get; set; }
        public SelectList UsageOptions { get; set; }

        public StatusTabViewModel() { }

        public override TabStatus ValidationStatus
        {
            get
            {
                return (PrimaryDiagnosis.HasValue && DailyDose.HasValue) ? TabStatus.Valid : TabStatus.Invalid;
            }
        }
    }
}
