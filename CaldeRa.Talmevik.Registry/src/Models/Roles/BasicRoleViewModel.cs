/*
 * Lightweight role row with id, name, description and a Selected flag. It maps to and from a Role,
 * but Selected is carried in neither direction, and ToRole copies the text without trimming.
 */
using CaldeRa.Talmevik.Data.Common.Roles;

namespace CaldeRa.Talmevik.Registry.Models.Roles
{
    public class BasicRoleViewModel
    {
        public int Id { get; set; }
        public string RoleName { get; set; }
        public string Description { get; set; }
        public bool Selected { get; set; }


        public BasicRoleViewModel()
        {

        }
        public BasicRoleViewModel(Role role)
        {
            Id = role.Id;
            RoleName = role.RoleName;
            Description = role.Description;
        }

        public Role ToRole()
        {
            Role tempRole = new Role()
            {
                Id = Id,
                RoleName = RoleName,
                Description = Description,

            };

            return tempRole;
        }
    }

}
