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

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutBotSaveSettings reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:BotSaveSettings}"
                + "{i:" + ID + "}"
                + "{i:" + SettingsID + "}"
                + "{s:" + Settings + "}";
        }
    }
}
