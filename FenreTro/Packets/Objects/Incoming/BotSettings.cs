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

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InBotSettings reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:BotSettings}"
                + "{i:" + ID + "}"
                + "{i:" + SettingsID + "}"
                + "{s:" + Settings + "}";
        }
    }
}
