namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing PostItSaveData message, as read by Parser.OutPostItSaveData
    /// </summary>
    public class PostItSaveData
    {
        public int ID { get; set; }
        public string Color { get; set; }
        public string Content { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutPostItSaveData reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:PostItSaveData}"
                + "{i:" + ID + "}"
                + "{s:" + Color + "}"
                + "{s:" + Content + "}";
        }
    }
}
