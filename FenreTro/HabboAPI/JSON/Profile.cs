namespace FenreTro.HabboAPI.JSON
{
    using System.Collections.Generic;

    /// <summary>
    /// The JSON object that the hotel's public API answers for a user's profile
    /// </summary>
    public class Profile
    {
        public User User { get; set; }
        public List<User> Friends { get; set; }
    }
}
