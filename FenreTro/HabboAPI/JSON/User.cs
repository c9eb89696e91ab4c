namespace FenreTro.HabboAPI.JSON
{
    /// <summary>
    /// The JSON object that the hotel's public API answers for a user looked up by name
    /// </summary>
    public class User
    {
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string Motto { get; set; }
    }
}
