namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One key=value line of the external variables
    /// </summary>
    public class ExternalVariable
    {
        public string ID { get; set; }
        public string Value { get; set; }
    }
}
