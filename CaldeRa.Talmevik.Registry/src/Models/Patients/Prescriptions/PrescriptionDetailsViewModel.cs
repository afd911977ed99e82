/*
 * Prescription details-page model: it maps the entity through the base constructor, appends an
 * unlinked Details crumb, and adds two display strings for the override codes.
 */
using CaldeRa.Talmevik.Data.Common.Prescriptions;

namespace CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions
{
    public class PrescriptionDetailsViewModel : PrescriptionBaseViewModel
    {
        public PrescriptionDetailsViewModel() : base() { }
        public PrescriptionDetailsViewModel(Prescription rx) : base(rx)
        {
        }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details",
                Url = string.Empty
            });
        }

        /// <summary>
        /// Neither string is set by the constructor; both stay null unless filled after
        /// construction.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Override Code")]
        public string OverrideCodesIdNameString { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Prescriber Override Code")]
        public string PrescriberOverrideCodesIdNameString { get; set; }

    }
}
