/*
 * Moves a medication record between its data object and the strings that an MVC form edits. The
 * base view model copies each Medication field into a property that carries validation and display
 * attributes, and it turns dates into text; ToMedication parses that text back into dates. The
 * create, details and edit subclasses differ only in the last breadcrumb they add to the shared
 * trail. The list item model copies a smaller set of fields and works out an Active flag from the
 * certification date. On the way in, a DateTime.MinValue date stands for "no date"; on the way
 * out, text that fails to parse leaves the date unassigned.
 */
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Medications;
using System;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Medications
{
    /// <summary>
    /// Base for the add, details and edit pages. Its attributes drive MVC validation and labels, so
    /// the dates are held as strings and the form posts them exactly as typed.
    /// </summary>
    public class MedicationBaseViewModel : BaseViewModel
    {
        public int Id { get; set; }

        /// <summary>
        /// MaxLength here and on LabelerName limits the length of the posted text. The other
        /// Required fields have no length cap in this model.
        /// </summary>
        [Required]
        [MaxLength(20, ErrorMessage = "NDC Package Code cannot be more than 20 characters")]
        [Display(Name = "NDC Package Code")]
        public string NdcPackageCode { get; set; }

        [Required]
        public string Strength { get; set; }

        [Required]
        [Display(Name = "Dosage Form")]
        public string DosageForm { get; set; }

        [Required]
        [Display(Name = "Proprietary Name")]
        public string ProprietaryName { get; set; }

        [Required]
        [MaxLength(100, ErrorMessage = "Labeler Name cannot be more than 100 characters")]
        [Display(Name = "Labeler Name")]
        public string LabelerName { get; set; }

        [Display(Name = "Package Description")]
        [Required]
        public string PackageDescription { get; set; }

        /// <summary>
        /// Start Marketing Date is the only required date; the end date and the certified-through
        /// date may be left blank.
        /// </summary>
        [Required]
        [Display(Name = "Start Marketing Date")]
        public string StartMarketingDate { get; set; }

        [Display(Name = "End Marketing Date")]
        public string EndMarketingDate { get; set; }

        [Display(Name = "Certified Through")]
        public string CertifiedThrough { get; set; }

        /// <summary>
        /// Imported is copied in both directions but carries no attributes, so it gets no
        /// validation or label from this model.
        /// </summary>
        public bool Imported { get; set; }

        /// <summary>
        /// Builds the shared trail Home, Administration, Medications. Each Url is baseUrl followed
        /// directly by controller/action, so baseUrl must end with a separator: for example, "/"
        /// gives "/Home/Index".
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Medications", Url = string.Format("{0}{1}/{2}", baseUrl, "Medications", "Index") });
        }

        /// <summary>
        /// The parameterless constructor lets the MVC model binder create the model from a posted
        /// form.
        /// </summary>
        public MedicationBaseViewModel() : base()
        {

        }

        /// <summary>
        /// Copies a stored medication into the form. Any date equal to DateTime.MinValue is left
        /// null, so the field shows as empty rather than showing the minimum date.
        /// </summary>
        public MedicationBaseViewModel(Medication med)
        {
            this.DosageForm = med.DosageForm;
            if (med.EndMarketingDate != DateTime.MinValue)
            {
                // The "/" in a custom format is replaced by the current culture's date separator,
                // so the text follows the thread culture.
                this.EndMarketingDate = med.EndMarketingDate.ToString("MM/dd/yyyy");
            }

            if (med.StartMarketingDate != DateTime.MinValue)
            {
                this.StartMarketingDate = med.StartMarketingDate.ToString("MM/dd/yyyy");
            }

            this.Id = med.Id;
            this.Imported = med.Imported;
            this.LabelerName = med.LabelerName;
            this.ProprietaryName = med.ProprietaryName;
            this.NdcPackageCode = med.NdcPackageCode;
            this.PackageDescription = med.PackageDescription;
            this.Strength = med.Strength;
            if (med.CertifiedThrough != DateTime.MinValue)
            {
                this.CertifiedThrough = med.CertifiedThrough.ToString("MM/dd/yyyy");
            }
        }

        /// <summary>
        /// Builds a new Medication from the posted values. Text fields are copied as they are, and
        /// the dates are parsed afterwards.
        /// </summary>
        public Medication ToMedication()
        {
            Medication med = new Medication()
            {
                DosageForm = this.DosageForm,
                Id = this.Id,
                Imported = this.Imported,
                LabelerName = this.LabelerName,
                ProprietaryName = this.ProprietaryName,
                NdcPackageCode = this.NdcPackageCode,
                PackageDescription = this.PackageDescription,
                Strength = this.Strength
            };

            // One variable serves all three parses; each date is assigned only inside its own
            // success branch.
            DateTime pDateTime;
            // TryParse uses the current culture, as the constructor's formatting does. Null, empty
            // or unparsable text returns false and leaves the date unassigned, so a blank field
            // comes back as whatever default Medication holds.
            if (DateTime.TryParse(this.StartMarketingDate, out pDateTime))
            {
                med.StartMarketingDate = pDateTime;
            }

            if (DateTime.TryParse(this.EndMarketingDate, out pDateTime))
            {
                med.EndMarketingDate = pDateTime;
            }

            if (DateTime.TryParse(this.CertifiedThrough, out pDateTime))
            {
                med.CertifiedThrough = pDateTime;
            }

            return med;
        }
    }

    public class MedicationCreateViewModel : MedicationBaseViewModel
    {
        public MedicationCreateViewModel() : base()
        {
        }

        /// <summary>
        /// Calls the base first so that "Add" is the last crumb; its empty Url marks the current
        /// page.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Add", Url = "" });
        }
    }

    public class MedicationDetailsViewModel : MedicationBaseViewModel
    {
        public MedicationDetailsViewModel() : base()
        {

        }

        /// <summary>
        /// Hands the record to the base constructor, so the details page shows the same converted
        /// values as the edit page.
        /// </summary>
        public MedicationDetailsViewModel(Medication med) : base(med)
        {

        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Details", Url = "" });
        }
    }

    public class MedicationEditViewModel : MedicationBaseViewModel
    {
        public MedicationEditViewModel() : base()
        {
        }

        public MedicationEditViewModel(Medication med) : base(med)
        {
        }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Edit", Url = "" });
        }
    }

    /// <summary>
    /// One row of the medication list. It holds only the columns and flags, not the dates.
    /// </summary>
    public class MedicationListItemViewModel
    {
        public int Id { get; set; }

        [Display(Name = "Labeler Name")]
        public string LabelerName { get; set; }

        [Display(Name = "NDC Package Code")]
        public string NdcPackageCode { get; set; }

        [Display(Name = "Proprietary Name")]
        public string ProprietaryName { get; set; }

        public string Strength { get; set; }
        
        [Display(Name = "Dosage Form")]
        public string DosageForm { get; set; }

        public bool Active { get; set; }
        public bool Imported { get; set; }

        public MedicationListItemViewModel()
        {
        }

        public MedicationListItemViewModel(Medication med)
        {
            this.Id = med.Id;
            this.Imported = med.Imported;
            this.LabelerName = med.LabelerName;
            this.ProprietaryName = med.ProprietaryName;
            this.NdcPackageCode = med.NdcPackageCode;
            this.Strength = med.Strength;
            this.DosageForm = med.DosageForm;
            // Active when there is no certified-through date, or when that date is today or later.
            // Comparing .Date drops the time of day, so a record certified through today stays
            // active for the whole day, and the day turns over with the server's local clock.
            // Otherwise Active keeps its default of false.
            if (med.CertifiedThrough == DateTime.MinValue || med.CertifiedThrough.Date >= DateTime.Now.Date)
            {
                this.Active = true;
            }
        }
    }
}
