using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Registry.Models.Users
{
    /// <summary>
    /// The signed-in user as the layout shows it; a null user leaves every field empty.
    /// </summary>
    public class CurrentUserViewModel
    {
        public CurrentUserViewModel() { }

        public CurrentUserViewModel(RegistryUser user)
        {
            if (user != null)
            {
                Id = user.Id;
                UserName = user.UserName;
                if (user.RegistryUserName != null)
                {
                    DisplayName = $"{user.RegistryUserName.First} {user.RegistryUserName.Last}".Trim();
                }
            }
        }

        public int Id { get; set; }
        public string UserName { get; set; }
        public string DisplayName { get; set; }
    }
}
