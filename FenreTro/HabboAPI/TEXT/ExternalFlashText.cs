namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One key=value line of the external flash texts
    /// </summary>
    public class ExternalFlashText
    {
        public string ID { get; set; }
        public string Value { get; set; }
    }
}
