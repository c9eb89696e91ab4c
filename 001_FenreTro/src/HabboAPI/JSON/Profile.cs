namespace FenreTro.HabboAPI.JSON
{
    /// <summary>
    /// The JSON object that the hotel's public API answers for a user's profile
    /// </summary>
    public class Profile
    {
    }
}
