/*
 * Role form and display model. The entity constructor marks every permission the role already
 * holds as Selected. AddAllPermissions merges in a full permission set without duplicating ids,
 * and ToRole sends back only the selected permissions. DisplayPermissions joins the selected names
 * into one string. Facility and IsFacilityRole are read from the role, but ToRole does not write
 * them back.
 */
using System.Collections.Generic;
using System.Linq;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Registry.Models.Permissions;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Registry.Models.Roles
{
    public class RoleViewModel
    {
        public int Id { get; set; }

        [Display(Name = "Name")]
        [Required]
        [MaxLength(100,ErrorMessage = "Role Name cannot be more than 100 characters")]
        public string RoleName { get; set; }

        [Required]
        public string Description { get; set; }

        public List<PermissionViewModel> Permissions { get; set; }

        [Display(Name = "Assign this role to facilities?")]
        public bool IsFacilityRole { get; set; }

        [Display(Name = "Facility")]
        public Facility Facility { get; set; }


        public RoleViewModel()
        {
            Permissions = new List<PermissionViewModel>();

        }

        public RoleViewModel(Role role)
        {
            Permissions = new List<PermissionViewModel>();
            Id = role.Id;
            RoleName = role.RoleName;
            Description = role.Description;
            Facility = role.Facility;
            IsFacilityRole = role.IsFacilityRole;

            if (role.Permissions != null)
            {

                foreach (Data.Common.RegistryPermissions.RegistryPermission permission in role.Permissions)
                {
                    var tempPermission = new PermissionViewModel(permission);
                    // Permissions loaded from the role are ones it holds, so they start selected.
                    // Entries added later by AddAllPermissions keep their own flag.
                    tempPermission.Selected = true;
                    Permissions.Add(tempPermission);
                }

            }

        }

        public void AddAllPermissions(List<PermissionViewModel> allPermissions)
        {
            foreach (PermissionViewModel permission in allPermissions)
            {
                // Matching by Id keeps the role's own selected copy over the incoming one. For
                // example, role {2} plus {1,2,3} yields 1, 2 (selected) and 3. allPermissions must
                // be non-null.
                if (!Permissions.Any(p => p.Id == permission.Id))
                    Permissions.Add(permission);
            }

            // Re-sorting by id replaces the list, so entries end up in id order whatever their
            // source.
            Permissions = Permissions.OrderBy(p => p.Id).ToList();

        }

        [Display(Name = "Permissions")]
        public string DisplayPermissions
        {
            get
            {
                string stringToReturn = "";
                if (Permissions != null)
                    foreach (PermissionViewModel permission in Permissions)
                    {
                        if (permission.Selected)
                        {
                            // Selected "Read" and "Write" give "Read, Write". With none selected,
                            // the result is an empty string.
                            if (stringToReturn == "")
                            {
                                stringToReturn = permission.PermissionName;
                            }
                            else
                            {
                                stringToReturn += string.Format(", {0}", permission.PermissionName);
                            }
                        }

                    }
                return stringToReturn;
            }
        }
        public Role ToRole()
        {
            Role tempRole = new Role
            {
                Id = Id,
                RoleName = RoleName?.Trim(),
                Description = Description?.Trim(),
                Permissions = new List<Data.Common.RegistryPermissions.RegistryPermission>()
            };
            if(Permissions != null)
                foreach (PermissionViewModel permission in Permissions)
            {
                // Unselected entries are dropped, so the role ends with exactly the checked set.
                if (permission.Selected)
                    tempRole.Permissions.Add(permission.ToPermission());
            }

            return tempRole;
        }



    }
}
