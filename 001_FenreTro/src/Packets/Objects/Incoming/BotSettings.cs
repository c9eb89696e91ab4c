namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming BotSettings message, as read by Parser.InBotSettings
    /// </summary>
    public class BotSettings
    {
        public int ID { get; set; }
        public int SettingsID { get; set; }
        public string Settings { get; set; }
    }
}
