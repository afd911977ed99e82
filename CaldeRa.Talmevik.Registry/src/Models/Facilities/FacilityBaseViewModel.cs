/*
 * Backs the facility create, details and edit screens. The base model maps a stored Facility into
 * validated form fields, and ToFacility maps them back. The three subclasses differ only in the
 * final breadcrumb they append after calling the base InitializeBreadcrumbs. ToFacility builds a
 * new Facility whose parent and type are stubs that carry only an Id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Registry.Models;
using CaldeRa.Talmevik.Registry.Models.Common;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.Facilities;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class FacilityBaseViewModel : BaseViewModel
    {
        public int Id { get; set; }
        [Required]
        [MaxLength(255, ErrorMessage = "Station Name cannot be more than 255 characters")]
        [Display(Name = "Station Name")]
        public string StationName { get; set; }
        [Display(Name = "Short Name")]
        public string ShortName { get; set; }
        [Required]
        [Display(Name = "Station Number")]
        public int StationNumber { get; set; }
        [Required]
        [Display(Name = "Facility Type")]
        public string FacilityTypeName { get; set; }
        [Required]
        [Display(Name = "Facility Type")]
        public int FacilityTypeId { get; set; }
        public int ParentId { get; set; }
        [Display(Name = "Parent Facility")]
        public string ParentName { get; set; }
        [MaxLength(5, ErrorMessage = "Suffix cannot be more than 5 characters")]
        public string Suffix { get; set; }
        [Required]
        [MaxLength(5, ErrorMessage = "VISN cannot be more than 5 characters")]
        [Display(Name = "VISN")]
        public string Visn { get; set; }
        [MaxLength(5, ErrorMessage = "Region cannot be more than 5 characters")]
        public string Region { get; set; }
        public AddressViewModel Address { get; set; }
        /// <summary>
        /// Accepts ten digits with optional parentheses around the area code and an optional dash,
        /// dot or space between groups, e.g. (555) 123-4567 or 5551234567. A blank value passes
        /// because the field is not Required.
        /// </summary>
        [RegularExpression("^\\(?([0-9]{3})\\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$", ErrorMessage = "Invalid phone number")]
        [Display(Name = "Main Phone Number")]
        public string MainPhoneNumber { get; set; }
        public List<DeaViewModel> Deas { get; set; }
        public DeaModalViewModel WorkingDea { get; set; }
        public bool ContinueEditing { get; set; }

        #region UI
        /// <summary>
        /// Neither constructor sets this, so it is null until the caller assigns it.
        /// </summary>
        public SelectList FacilityTypes { get; set; }
        #endregion UI

        /// <summary>
        /// Starts the trail with Home and Facilities links; with baseUrl "/app/" they point at
        /// /app/Home/Index and /app/Facilities/Index.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Facilities",
                Url = $"{baseUrl}{"Facilities"}/{"Index"}"
            });
        }

        public FacilityBaseViewModel()
        {
            Deas = new List<DeaViewModel>();
            WorkingDea = new DeaModalViewModel() { ControllerName = "Facilities" };
        }
        /// <summary>
        /// Address is never left null here: an empty AddressViewModel is used when the entity has
        /// none.
        /// </summary>
        public FacilityBaseViewModel(Facility fac)
        {
            WorkingDea = new DeaModalViewModel() { ControllerName = "Facilities", ParentId = fac.Id };
            Id = fac.Id;
            if (fac.Address != null)
            {
                Address = new AddressViewModel(fac.Address);
            }
            else
            {
                Address = new AddressViewModel();
            }
            // This constructor does not chain to the parameterless one, so Deas must be created
            // here before any DEA is added. A null fac.Deas leaves it empty.
            Deas = new List<DeaViewModel>();
            if (fac.Deas != null)
            {
                foreach (Dea d in fac.Deas)
                {
                    Deas.Add(new DeaViewModel(d));
                }
            }
            // FacilityTypeId and ParentId stay 0 when the entity has no type or parent, and
            // ToFacility reads 0 as none.
            if (fac.FacilityType != null)
            {
                FacilityTypeId = fac.FacilityType.Id;
                FacilityTypeName = fac.FacilityType.LookupName;
            }
            if (fac.Parent != null)
            {
                ParentId = fac.Parent.Id;
                ParentName = fac.Parent.StationName;
            }
            // Only the first stored phone number is carried into the form; any others are dropped.
            if (fac.PhoneNumbers != null && fac.PhoneNumbers.Count > 0)
            {
                MainPhoneNumber = fac.PhoneNumbers[0].Number;
            }
            Region = fac.Region;
            ShortName = fac.ShortName;
            StationName = fac.StationName;
            StationNumber = fac.StationNumber;
            Suffix = fac.Suffix;
            Visn = fac.Visn;
        }

        /// <summary>
        /// Strings are trimmed and nulls kept as null. Parent and FacilityType are added only for
        /// ids above 0, and then as bare Id stubs that the caller must resolve.
        /// </summary>
        public Facility ToFacility()
        {
            Facility f = new Facility()
            {
                Id = Id,
                StationName = StationName?.Trim(),
                Region = Region?.Trim(),
                Visn = Visn?.Trim(),
                ShortName = ShortName?.Trim(),
                Suffix = Suffix?.Trim()
            };
            if (Address != null)
            {
                f.Address = Address.ToAddress();
            }
            if (ParentId > 0)
            {
                f.Parent = new Facility() { Id = ParentId };
            }
            f.StationNumber = StationNumber;
            if (FacilityTypeId > 0)
            {
                f.FacilityType = new FacilityType() { Id = FacilityTypeId };
            }
            // PhoneNumbers is never null here. It is empty when MainPhoneNumber is blank;
            // otherwise it holds one trimmed number whose type is set to Office.
            f.PhoneNumbers = new List<PhoneNumber>();
            if (!string.IsNullOrWhiteSpace(MainPhoneNumber))
            {
                f.PhoneNumbers.Add(new PhoneNumber() { Number = MainPhoneNumber?.Trim(), PhoneNumberType = new PhoneNumberType() });
                f.PhoneNumbers[0].PhoneNumberType.Value = PhoneNumberTypeValue.Office;
            }
            return f;
        }
    }

    /// <summary>
    /// Create screen: uses the default constructor and adds an Add crumb with an empty Url.
    /// </summary>
    public class FacilityCreateViewModel : FacilityBaseViewModel
    {
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Add",
                Url = ""
            });
        }
    }

    /// <summary>
    /// Details screen. Its Details crumb has no Url assigned, whereas Add and Edit set an empty
    /// string.
    /// </summary>
    public class FacilityDetailsViewModel : FacilityBaseViewModel
    {
        public FacilityDetailsViewModel()
        { }
        public FacilityDetailsViewModel(Facility fac) : base(fac)
        {}
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Details"
            });
        }
    }

    /// <summary>
    /// Edit screen: built from the stored Facility and ends the trail with an Edit crumb.
    /// </summary>
    public class FacilityEditViewModel : FacilityBaseViewModel
    {
        public FacilityEditViewModel()
        {}
        public FacilityEditViewModel(Facility facility) : base(facility)
        {}

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            base.InitializeBreadcrumbs(baseUrl);
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Edit",
                Url = ""
            });
        }
    }
}
