/*
 * Holds a role's permission set for editing and listing. PermissionsMapViewModel keeps one private
 * list of RegistryPermissionValue entries and exposes each permission as a bool property: the
 * getter tests membership, and the setter adds or removes the value, so posted checkboxes edit the
 * list directly. ToPermissions turns the list back into RegistryPermission objects keyed by the
 * enum's integer value. PermissionViewModel maps a single permission for display and recovers its
 * enum through Value, which runs the same integer cast the other way. PermissionsListViewModel
 * carries a set of these rows together with paging and breadcrumbs.
 */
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
    /// The list behind the flags is this class's only state. Every property reads and writes it,
    /// and both constructors create it, so no accessor ever meets a null list.
    /// </summary>
    public class PermissionsMapViewModel
    {
        /// <summary>
        /// Each flag below follows this pattern with its own enum member. To add a permission, add
        /// an enum member and a property like this one, because the properties are what the form
        /// binds to.
        /// </summary>
        public bool ReadRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadRoles); }
            set { SetRoleValue(RegistryPermissionValue.ReadRoles, value); }
        }
        public bool WriteRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteRoles); }
            set { SetRoleValue(RegistryPermissionValue.WriteRoles, value); }
        }
        public bool DeleteRoles
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteRoles); }
            set { SetRoleValue(RegistryPermissionValue.DeleteRoles, value); }
        }
        public bool ReadUsers
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadUsers); }
            set { SetRoleValue(RegistryPermissionValue.ReadUsers, value); }
        }
        public bool WriteUsers
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteUsers); }
            set { SetRoleValue(RegistryPermissionValue.WriteUsers, value); }
        }
        public bool DeleteUsers
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteUsers); }
            set { SetRoleValue(RegistryPermissionValue.DeleteUsers, value); }
        }
        public bool ReadPatients
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadPatients); }
            set { SetRoleValue(RegistryPermissionValue.ReadPatients, value); }
        }
        public bool WritePatients
        {
            get { return GetRoleValue(RegistryPermissionValue.WritePatients); }
            set { SetRoleValue(RegistryPermissionValue.WritePatients, value); }
        }
        public bool DeletePatients
        {
            get { return GetRoleValue(RegistryPermissionValue.DeletePatients); }
            set { SetRoleValue(RegistryPermissionValue.DeletePatients, value); }
        }
        public bool ReadFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadFacilities); }
            set { SetRoleValue(RegistryPermissionValue.ReadFacilities, value); }
        }
        public bool WriteFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteFacilities); }
            set { SetRoleValue(RegistryPermissionValue.WriteFacilities, value); }
        }
        public bool DeleteFacilities
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteFacilities); }
            set { SetRoleValue(RegistryPermissionValue.DeleteFacilities, value); }
        }
        public bool ReadPharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadPharmacies); }
            set { SetRoleValue(RegistryPermissionValue.ReadPharmacies, value); }
        }
        public bool WritePharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.WritePharmacies); }
            set { SetRoleValue(RegistryPermissionValue.WritePharmacies, value); }
        }
        public bool DeletePharmacies
        {
            get { return GetRoleValue(RegistryPermissionValue.DeletePharmacies); }
            set { SetRoleValue(RegistryPermissionValue.DeletePharmacies, value); }
        }
        public bool ReadMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadMasterListItems); }
            set { SetRoleValue(RegistryPermissionValue.ReadMasterListItems, value); }
        }
        public bool WriteMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteMasterListItems); }
            set { SetRoleValue(RegistryPermissionValue.WriteMasterListItems, value); }
        }
        public bool DeleteMasterListItems
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteMasterListItems); }
            set { SetRoleValue(RegistryPermissionValue.DeleteMasterListItems, value); }
        }
        public bool ReadPrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadPrescribers); }
            set { SetRoleValue(RegistryPermissionValue.ReadPrescribers, value); }
        }
        public bool WritePrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.WritePrescribers); }
            set { SetRoleValue(RegistryPermissionValue.WritePrescribers, value); }
        }
        public bool DeletePrescribers
        {
            get { return GetRoleValue(RegistryPermissionValue.DeletePrescribers); }
            set { SetRoleValue(RegistryPermissionValue.DeletePrescribers, value); }
        }
        public bool ReadPrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadPrescriptions); }
            set { SetRoleValue(RegistryPermissionValue.ReadPrescriptions, value); }
        }
        public bool WritePrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.WritePrescriptions); }
            set { SetRoleValue(RegistryPermissionValue.WritePrescriptions, value); }
        }
        public bool DeletePrescriptions
        {
            get { return GetRoleValue(RegistryPermissionValue.DeletePrescriptions); }
            set { SetRoleValue(RegistryPermissionValue.DeletePrescriptions, value); }
        }
        public bool ReadTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadTestResults); }
            set { SetRoleValue(RegistryPermissionValue.ReadTestResults, value); }
        }
        public bool WriteTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteTestResults); }
            set { SetRoleValue(RegistryPermissionValue.WriteTestResults, value); }
        }
        public bool DeleteTestResults
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteTestResults); }
            set { SetRoleValue(RegistryPermissionValue.DeleteTestResults, value); }
        }
        public bool ReadSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadSpecialConditions); }
            set { SetRoleValue(RegistryPermissionValue.ReadSpecialConditions, value); }
        }
        public bool WriteSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteSpecialConditions); }
            set { SetRoleValue(RegistryPermissionValue.WriteSpecialConditions, value); }
        }
        public bool DeleteSpecialConditions
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteSpecialConditions); }
            set { SetRoleValue(RegistryPermissionValue.DeleteSpecialConditions, value); }
        }
        public bool ReadApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadApplications); }
            set { SetRoleValue(RegistryPermissionValue.ReadApplications, value); }
        }
        public bool WriteApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteApplications); }
            set { SetRoleValue(RegistryPermissionValue.WriteApplications, value); }
        }
        public bool DeleteApplications
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteApplications); }
            set { SetRoleValue(RegistryPermissionValue.DeleteApplications, value); }
        }
        /// <summary>
        /// The flags are independent: setting a Write or Delete flag does not set the matching Read
        /// flag, and clearing Read leaves Write and Delete as they were.
        /// </summary>
        public bool ReadClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadClozapineTreatments); }
            set { SetRoleValue(RegistryPermissionValue.ReadClozapineTreatments, value); }
        }
        public bool WriteClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteClozapineTreatments); }
            set { SetRoleValue(RegistryPermissionValue.WriteClozapineTreatments, value); }
        }
        public bool DeleteClozapineTreatments
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteClozapineTreatments); }
            set { SetRoleValue(RegistryPermissionValue.DeleteClozapineTreatments, value); }
        }
        public bool ReadReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadReviews); }
            set { SetRoleValue(RegistryPermissionValue.ReadReviews, value); }
        }
        public bool WriteReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteReviews); }
            set { SetRoleValue(RegistryPermissionValue.WriteReviews, value); }
        }
        public bool DeleteReviews
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteReviews); }
            set { SetRoleValue(RegistryPermissionValue.DeleteReviews, value); }
        }

        public bool ReadContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadContacts); }
            set { SetRoleValue(RegistryPermissionValue.ReadContacts, value); }
        }
        public bool WriteContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteContacts); }
            set { SetRoleValue(RegistryPermissionValue.WriteContacts, value); }
        }
        public bool DeleteContacts
        {
            get { return GetRoleValue(RegistryPermissionValue.DeleteContacts); }
            set { SetRoleValue(RegistryPermissionValue.DeleteContacts, value); }
        }
        /// <summary>
        /// The order of declaration does not matter here, because flags are looked up by value.
        /// Declaring WriteSettings before ReadSettings has no effect on the list or on
        /// ToPermissions.
        /// </summary>
        public bool WriteSettings
        {
            get { return GetRoleValue(RegistryPermissionValue.WriteSettings); }
            set { SetRoleValue(RegistryPermissionValue.WriteSettings, value); }
        }
        public bool ReadSettings
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadSettings); }
            set { SetRoleValue(RegistryPermissionValue.ReadSettings, value); }
        }
        public bool ReadSystemLogs
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadSystemLogs); }
            set { SetRoleValue(RegistryPermissionValue.ReadSystemLogs, value); }
        }
        public bool ReadOverrideCodes
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadOverrideCodes); }
            set { SetRoleValue(RegistryPermissionValue.ReadOverrideCodes, value); }
        }
        public bool ReadSecurityEvents
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadSecurityEvents); }
            set { SetRoleValue(RegistryPermissionValue.ReadSecurityEvents, value); }
        }
        /// <summary>
        /// The last few flags are read rights with no Write or Delete partner in this model.
        /// </summary>
        public bool ReadHL7Messages
        {
            get { return GetRoleValue(RegistryPermissionValue.ReadHL7Messages); }
            set { SetRoleValue(RegistryPermissionValue.ReadHL7Messages, value); }
        }

        /// <summary>
        /// Private, so model binding reaches it only through the flag setters. Entries stay in the
        /// order they were added.
        /// </summary>
        private List<RegistryPermissionValue> permissions { get; set; }

        /// <summary>
        /// Used by the model binder, which then calls the setters of the posted flags against this
        /// empty list. A flag that is not posted keeps its getter value of false.
        /// </summary>
        public PermissionsMapViewModel()
        {
            permissions = new List<RegistryPermissionValue>();
        }
        /// <summary>
        /// Keeps only each permission's Value and drops the other fields. A null list yields an
        /// empty map, with every flag false.
        /// </summary>
        public PermissionsMapViewModel(List<RegistryPermission> permissions)
        {
            // The this. prefix is needed because the parameter has the same name as the private
            // property.
            this.permissions = new List<RegistryPermissionValue>();
            if (permissions != null)
            {
                foreach (var p in permissions)
                {
                    this.permissions.Add(p.Value);
                }
            }
        }

        /// <summary>
        /// Each entry becomes a RegistryPermission with only Id set, using the enum cast to int;
        /// names and descriptions are not filled in. Output order follows the list: if A and B were
        /// read in and C was then set true, the result holds the Ids of A, B and C in that order.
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


        private bool GetRoleValue(RegistryPermissionValue permission)
        {
            // A linear scan of the list; true as soon as any entry matches.
            return this.permissions.Any(p => p == permission);
        }
        private void SetRoleValue(RegistryPermissionValue permission, bool newVal)
        {
            // Compares with the current state, so setting a flag that is already true adds no
            // second copy, and clearing one that is absent changes nothing.
            bool oldVal = this.permissions.Any(p => p == permission);
            if (newVal != oldVal)
            {
                if (newVal == true)
                {
                    this.permissions.Add(permission);
                }
                else
                {
                    // List.Remove drops the first matching entry and returns false without
                    // throwing if there is none.
                    this.permissions.Remove(permission);
                }
            }
        }
    }

    /// <summary>
    /// The constructor creates both members, so a view can read them before any data is added.
    /// </summary>
    public class PermissionsListViewModel : BaseViewModel
    {
        public List<PermissionViewModel> Permissions { get; set; }
        public CaldeRa.Talmevik.Registry.Models.Paging Paging { get; set; }

        public PermissionsListViewModel()
        {
            Permissions = new List<PermissionViewModel>();
            Paging = new CaldeRa.Talmevik.Registry.Models.Paging();
        }
        /// <summary>
        /// The trail is Home, Administration, then Permissions, whose empty Url marks the current
        /// page.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Administration", Url = string.Format("{0}{1}/{2}", baseUrl, "SystemAdministration", "Index") });
            Breadcrumbs.Add(new BreadcrumbItem() { ItemName = "Permissions", Url = "" });
        }

    }

    /// <summary>
    /// One permission row. Selected is a form flag that neither constructor nor ToPermission
    /// touches.
    /// </summary>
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
        /// Copies Id, LookupName and Description; Selected stays false.
        /// </summary>
        public PermissionViewModel(RegistryPermission permission)
        {
            this.Id = permission.Id;
            this.PermissionName = permission.LookupName;
            this.PermissionDescription = permission.Description;
        }

        /// <summary>
        /// The inverse of the constructor for the three mapped fields, with LookupName taken from
        /// PermissionName.
        /// </summary>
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
        /// Casts Id directly to the enum, the reverse of the (int) cast in ToPermissions, so an Id
        /// of 5 gives the member whose value is 5. An Id with no matching member still casts
        /// without error.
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
