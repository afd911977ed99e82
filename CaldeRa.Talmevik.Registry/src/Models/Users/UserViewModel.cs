/*
 * Maps a RegistryUser to an edit form model and back. The RegistryUser constructor copies the
 * user's fields and marks each of its roles selected. AddAllRoles then merges in the full role
 * list so the form can show a checkbox for every role. ToUser builds a new RegistryUser from the
 * edited values. Calling AddAllRoles after the copying constructor is what keeps the user's own
 * roles checked, because the first entry for an Id wins.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Roles;
using CaldeRa.Talmevik.Registry.Models.Roles;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Editable user with a checkbox list of roles; ToUser keeps only the selected roles.
    /// </summary>
    public class UserViewModel
    {
        public UserViewModel()
        {
            // Either constructor leaves Roles as an empty list, so adding to it needs no null
            // check.
            Roles = new List<BasicRoleViewModel>();
        }

        public UserViewModel(RegistryUser user) : this()
        {
            Id = user.Id;
            UserName = user.UserName;
            SecId = user.SecId;
            Active = user.Active;
            EmailAddress = user.EmailAddress;
            // A missing name or phone leaves those properties null instead of throwing.
            if (user.RegistryUserName != null)
            {
                FirstName = user.RegistryUserName.First;
                MiddleName = user.RegistryUserName.Middle;
                LastName = user.RegistryUserName.Last;
            }
            if (user.PhoneNumber != null)
            {
                PhoneNumber = user.PhoneNumber.Number;
            }
            if (user.Roles != null)
            {
                foreach (Role role in user.Roles)
                {
                    // Marked selected so that calling ToUser right away gives back the same roles.
                    Roles.Add(new BasicRoleViewModel(role) { Selected = true });
                }
            }
        }

        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        [Display(Name = "User Name")]
        public string UserName { get; set; }

        [Display(Name = "First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Middle Name")]
        public string MiddleName { get; set; }

        [Display(Name = "Last Name")]
        public string LastName { get; set; }

        public string SecId { get; set; }

        [Display(Name = "Email")]
        public string EmailAddress { get; set; }

        [Display(Name = "Phone")]
        public string PhoneNumber { get; set; }

        public bool Active { get; set; }

        public List<BasicRoleViewModel> Roles { get; set; }

        [Display(Name = "Name")]
        public string FullName => $"{FirstName} {LastName}".Trim();

        [Display(Name = "Roles")]
        public string DisplayRoles => string.Join(", ", Roles.Where(r => r.Selected).Select(r => r.RoleName));

        /// <summary>
        /// Merges the full role list in without duplicates by Id; the user's own roles stay
        /// selected. Sorted by name.
        /// </summary>
        public void AddAllRoles(List<BasicRoleViewModel> allRoles)
        {
            if (Roles == null)
            {
                Roles = new List<BasicRoleViewModel>();
            }
            if (allRoles != null)
            {
                foreach (BasicRoleViewModel role in allRoles)
                {
                    // A role already present keeps its own Selected value, and the incoming copy
                    // is dropped.
                    if (!Roles.Any(r => r.Id == role.Id))
                    {
                        Roles.Add(role);
                    }
                }
            }
            // Replaces the list with a sorted copy, even when allRoles was null.
            Roles = Roles.OrderBy(r => r.RoleName).ToList();
        }

        public RegistryUser ToUser()
        {
            // A PersonName is created even when every name part is null; only UserName is trimmed.
            var user = new RegistryUser
            {
                Id = Id,
                UserName = UserName?.Trim(),
                SecId = SecId,
                Active = Active,
                EmailAddress = EmailAddress,
                RegistryUserName = new PersonName { First = FirstName, Middle = MiddleName, Last = LastName },
                Roles = new List<Role>()
            };
            // A blank or whitespace phone gives no PhoneNumber, and any other value is stored as
            // an office number.
            if (!string.IsNullOrWhiteSpace(PhoneNumber))
            {
                user.PhoneNumber = new PhoneNumber { Number = PhoneNumber, PhoneNumberType = new PhoneNumberType { Value = PhoneNumberTypeValue.Office } };
            }
            if (Roles != null)
            {
                // Unchecked roles are dropped here.
                foreach (BasicRoleViewModel role in Roles.Where(r => r.Selected))
                {
                    user.Roles.Add(role.ToRole());
                }
            }
            return user;
        }
    }
}
