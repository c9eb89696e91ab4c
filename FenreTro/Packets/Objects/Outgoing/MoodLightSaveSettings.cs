namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing MoodLightSaveSettings message, as read by Parser.OutMoodLightSaveSettings
    /// </summary>
    public class MoodLightSaveSettings
    {
        public int SettingsID { get; set; }
        public int OnlyBackground { get; set; }
        public string Color { get; set; }
        public int Intensity { get; set; }
        public bool Unknown { get; set; }
    }
}
