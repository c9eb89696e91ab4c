namespace FenreTro.HabboAPI.JSON
{
    /// <summary>
    /// One entry of the JSON array that the hotel's public photos API answers
    /// </summary>
    public class Photo
    {
        public string URL { get; set; }
        public string PreviewURL { get; set; }
    }
}
