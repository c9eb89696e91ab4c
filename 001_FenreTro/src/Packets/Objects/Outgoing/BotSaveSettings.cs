namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing BotSaveSettings message, as read by Parser.OutBotSaveSettings
    /// </summary>
    public class BotSaveSettings
    {
        public int ID { get; set; }
        public int SettingsID { get; set; }
        public string Settings { get; set; }
    }
}
