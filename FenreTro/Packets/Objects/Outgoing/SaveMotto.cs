namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing SaveMotto message, as read by Parser.OutSaveMotto
    /// </summary>
    public class SaveMotto
    {
        public string Motto { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutSaveMotto reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:SaveMotto}"
                + "{s:" + Motto + "}";
        }
    }
}
