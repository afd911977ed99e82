using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Models;
using System.Linq;

namespace CaldeRa.Talmevik.Registry.Models.Permissions
{
    /// <summary>
    /// Each boolean property is one checkbox on the role form; reading or writing it tests, adds or
    /// removes one permission value in the private list, so model binding fills the list one
    /// checkbox at a time.
    /// </summary>
    public class PermissionsMapViewModel
    {
        /// <summary>
        /// All properties below follow one pattern; a new permission needs its own property pairing
        /// the same enum member in getter and setter, or it can never be shown or granted.
        /// </summary>
        public bool ReadRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.Roles_Read); }
            set { SetRoleValue(RegistryPermissionValue.Roles_Read, value); }
        }
        public bool WriteRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.Roles_Write); }
            set { SetRoleValue(RegistryPermissionValue.Roles_Write, value); }
        }
        public bool DeleteRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.Roles_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Roles_Delete, value); }
        }
        public bool ReadUsers
        {
            get { return GetRoleValue(RegistryPermissionValue.Users_Read); }
            set { SetRoleValue(RegistryPermissionValue.Users_Read, value); }
        }
        public bool WriteUsers
        {
            get { return GetRoleValue(RegistryPermissionValue.Users_Write); }
            set { SetRoleValue(RegistryPermissionValue.Users_Write, value); }
        }
        public bool ReadPatients
        {
            get { return GetRoleValue(RegistryPermissionValue.Patients_Read); }
            set { SetRoleValue(RegistryPermissionValue.Patients_Read, value); }
        }
        public bool WritePatients
        {
            get { return GetRoleValue(RegistryPermissionValue.Patients_Write); }
            set { SetRoleValue(RegistryPermissionValue.Patients_Write, value); }
        }
        public bool DeletePatients
        {
            get { return GetRoleValue(RegistryPermissionValue.Patients_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Patients_Delete, value); }
        }
        public bool ReadFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.Facilities_Read); }
            set { SetRoleValue(RegistryPermissionValue.Facilities_Read, value); }
        }
        public bool WriteFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.Facilities_Write); }
            set { SetRoleValue(RegistryPermissionValue.Facilities_Write, value); }
        }
        public bool DeleteFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.Facilities_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Facilities_Delete, value); }
        }
        public bool ReadPharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.Pharmacies_Read); }
            set { SetRoleValue(RegistryPermissionValue.Pharmacies_Read, value); }
        }
        public bool WritePharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.Pharmacies_Write); }
            set { SetRoleValue(RegistryPermissionValue.Pharmacies_Write, value); }
        }
        public bool DeletePharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.Pharmacies_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Pharmacies_Delete, value); }
        }
        public bool ReadMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.MasterListItems_Read); }
            set { SetRoleValue(RegistryPermissionValue.MasterListItems_Read, value); }
        }
        public bool WriteMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.MasterListItems_Write); }
            set { SetRoleValue(RegistryPermissionValue.MasterListItems_Write, value); }
        }
        public bool DeleteMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.MasterListItems_Delete); }
            set { SetRoleValue(RegistryPermissionValue.MasterListItems_Delete, value); }
        }
        public bool ReadPrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescribers_Read); }
            set { SetRoleValue(RegistryPermissionValue.Prescribers_Read, value); }
        }
        public bool WritePrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescribers_Write); }
            set { SetRoleValue(RegistryPermissionValue.Prescribers_Write, value); }
        }
        public bool DeletePrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescribers_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Prescribers_Delete, value); }
        }
        public bool ReadPrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescriptions_Read); }
            set { SetRoleValue(RegistryPermissionValue.Prescriptions_Read, value); }
        }
        public bool WritePrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescriptions_Write); }
            set { SetRoleValue(RegistryPermissionValue.Prescriptions_Write, value); }
        }
        public bool DeletePrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.Prescriptions_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Prescriptions_Delete, value); }
        }
        public bool ReadTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.TestResults_Read); }
            set { SetRoleValue(RegistryPermissionValue.TestResults_Read, value); }
        }
        public bool WriteTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.TestResults_Write); }
            set { SetRoleValue(RegistryPermissionValue.TestResults_Write, value); }
        }
        public bool DeleteTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.TestResults_Delete); }
            set { SetRoleValue(RegistryPermissionValue.TestResults_Delete, value); }
        }
        public bool ReadSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.SpecialConditions_Read); }
            set { SetRoleValue(RegistryPermissionValue.SpecialConditions_Read, value); }
        }
        public bool WriteSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.SpecialConditions_Write); }
            set { SetRoleValue(RegistryPermissionValue.SpecialConditions_Write, value); }
        }
        public bool DeleteSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.SpecialConditions_Delete); }
            set { SetRoleValue(RegistryPermissionValue.SpecialConditions_Delete, value); }
        }
        public bool ReadApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.Applications_Read); }
            set { SetRoleValue(RegistryPermissionValue.Applications_Read, value); }
        }
        public bool WriteApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.Applications_Write); }
            set { SetRoleValue(RegistryPermissionValue.Applications_Write, value); }
        }
        public bool DeleteApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.Applications_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Applications_Delete, value); }
        }
        public bool ReadClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.ClozapineTreatments_Read); }
            set { SetRoleValue(RegistryPermissionValue.ClozapineTreatments_Read, value); }
        }
        public bool WriteClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.ClozapineTreatments_Write); }
            set { SetRoleValue(RegistryPermissionValue.ClozapineTreatments_Write, value); }
        }
        public bool DeleteClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.ClozapineTreatments_Delete); }
            set { SetRoleValue(RegistryPermissionValue.ClozapineTreatments_Delete, value); }
        }
        public bool ReadReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.Reviews_Read); }
            set { SetRoleValue(RegistryPermissionValue.Reviews_Read, value); }
        }
        public bool WriteReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.Reviews_Write); }
            set { SetRoleValue(RegistryPermissionValue.Reviews_Write, value); }
        }
        public bool DeleteReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.Reviews_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Reviews_Delete, value); }
        }

        public bool ReadContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.Contacts_Read); }
            set { SetRoleValue(RegistryPermissionValue.Contacts_Read, value); }
        }
        public bool WriteContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.Contacts_Write); }
            set { SetRoleValue(RegistryPermissionValue.Contacts_Write, value); }
        }
        public bool DeleteContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.Contacts_Delete); }
            set { SetRoleValue(RegistryPermissionValue.Contacts_Delete, value); }
        }
        public bool WriteSettings
        {
            get { return GetRoleValue(RegistryPermissionValue.Settings_Write); }
            set { SetRoleValue(RegistryPermissionValue.Settings_Write, value); }
        }
        public bool ReadSettings
        {
            get { return GetRoleValue(RegistryPermissionValue.Settings_Read); }
            set { SetRoleValue(RegistryPermissionValue.Settings_Read, value); }
        }
        public bool ReadSystemLogs
        {
            get { return GetRoleValue(RegistryPermissionValue.SystemLogs_Read); }
            set { SetRoleValue(RegistryPermissionValue.SystemLogs_Read, value); }
        }
        public bool ReadOverrideCodes
        {
            get { return GetRoleValue(RegistryPermissionValue.OverrideCodes_Read); }
            set { SetRoleValue(RegistryPermissionValue.OverrideCodes_Read, value); }
        }
        public bool ReadSecurityEvents
        {
            get { return GetRoleValue(RegistryPermissionValue.SecurityEvents_Read); }
            set { SetRoleValue(RegistryPermissionValue.SecurityEvents_Read, value); }
        }
        public bool ReadHL7Messages
        {
            get { return GetRoleValue(RegistryPermissionValue.HL7Messages_Read); }
            set { SetRoleValue(RegistryPermissionValue.HL7Messages_Read, value); }
        }

        /// <summary>
        /// The working set of granted permission values; never null after either constructor, so
        /// the getters and setters need no null check.
        /// </summary>
        private List<RegistryPermissionValue> permissions { get; set; }

        /// <summary>
        /// Parameterless form for model binding: starts with nothing granted, so any checkbox not
        /// posted stays false.
        /// </summary>
        public PermissionsMapViewModel()
        {
            permissions = new List<RegistryPermissionValue>();
        }
        /// <summary>
        /// A null list is treated as empty, giving a role with no permissions rather than an
        /// exception.
        /// </summary>
        public PermissionsMapViewModel(List<RegistryPermission> permissions)
        {
            this.permissions = new List<RegistryPermissionValue>();
            if (permissions != null)
            {
                // Duplicate values in the input are copied as they come; the getters still report
                // true, and clearing the box removes only one copy.
                foreach (var p in permissions)
                {
                    this.permissions.Add(p.Value);
                }
            }
        }

        /// <summary>
        /// Only Id is set on each result, from the enum's integer value; name and description are
        /// left empty, so callers that need them must look them up by Id.
        /// </summary>
        public List<RegistryPermission> ToPermissions()
        {
            var list = new List<RegistryPermission>();
            foreach (var r in this.permissions)
            {
                list.Add(new RegistryPermission() { Id = (int)r });
            }
            return list;
        }


        /// <summary>
        /// True when the value occurs at least once in the working set.
        /// </summary>
        private bool GetRoleValue(RegistryPermissionValue permission)
        {
            return this.permissions.Any(p => p == permission);
        }
        /// <summary>
        /// Changes the list only when the requested state differs from the current one, so setting
        /// true twice adds no duplicate and clearing an absent value does nothing.
        /// </summary>
        private void SetRoleValue(RegistryPermissionValue permission, bool newVal)
        {
            bool oldVal = this.permissions.Any(p => p == permission);
            if (newVal != oldVal)
            {
                if (newVal == true)
                {
                    this.permissions.Add(permission);
                }
                else
                {
                    // List.Remove drops only the first match.
                    this.permissions.Remove(permission);
                }
            }
        }
    }

    /// <summary>
    /// One page of permissions for the administration list, with its paging state.
    /// </summary>
    public class PermissionsListViewModel : BaseViewModel
    {
        public List<PermissionViewModel> Permissions { get; set; }
        public CaldeRa.Talmevik.Registry.Models.Paging Paging { get; set; }

        /// <summary>
        /// Both collections start empty so the view can enumerate them even when nothing is loaded.
        /// </summary>
        public PermissionsListViewModel()
        {
            Permissions = new List<PermissionViewModel>();
            Paging = new CaldeRa.Talmevik.Registry.Models.Paging();
        }
        /// <summary>
        /// Trail is Home, Administration, then the current page; an empty Url marks the last crumb
        /// as plain text.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            // baseUrl is used as a prefix and must end with a slash, e.g. "/app/" gives
            // "/app/Home/Index".
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "Administration", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Permissions", Url = "" });
        }

    }

    public class PermissionViewModel
    {
        public int Id { get; set; }

        [Display(Name = "Name")]
        public string PermissionName { get; set; }

        [Display(Name = "Description")]
        public string PermissionDescription { get; set; }

        public bool Selected { get; set; }

        public PermissionViewModel()
        {
        }

        /// <summary>
        /// The argument must not be null; its LookupName becomes the shown name.
        /// </summary>
        public PermissionViewModel(RegistryPermission permission)
        {
            this.Id = permission.Id;
            this.PermissionName = permission.LookupName;
            this.PermissionDescription = permission.Description;
        }

        public RegistryPermission ToPermission()
        {
            RegistryPermission permission = new RegistryPermission()
            {
                Id = Id,
                LookupName = PermissionName,
                Description = PermissionDescription
            };
            return permission;
        }

        /// <summary>
        /// Casts Id straight to the enum, so Id must match a defined RegistryPermissionValue member
        /// for the result to name a real permission.
        /// </summary>
        public RegistryPermissionValue Value
        {
            get
            {
                return (RegistryPermissionValue)this.Id;
            }
        }
    }
}
