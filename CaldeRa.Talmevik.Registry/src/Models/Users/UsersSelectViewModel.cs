using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// Option list for the user picker, one selectable item per user.
    /// </summary>
    public class UsersSelectViewModel : AjaxSelectViewModel
    {
        internal void AddParents(List<RegistryUser> list)
        {
            if (list != null)
            {
                foreach (RegistryUser user in list)
                {
                    List.Add(new SelectableUser(user));
                }
            }
        }
    }

    /// <summary>
    /// Selectable row showing the user name and the person's name.
    /// </summary>
    public class SelectableUser : SelectableItem
    {
        public override string ItemNameHeader => "User Name";

        public override string ItemDescriptionHeader => "Name";

        public SelectableUser() { }

        public SelectableUser(RegistryUser user)
        {
            Id = user.Id;
            ItemName = user.UserName;
            ItemDescription = user.RegistryUserName?.ToString();
        }
    }
}
