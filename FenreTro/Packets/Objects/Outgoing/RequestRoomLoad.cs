namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestRoomLoad message, as read by Parser.OutRequestRoomLoad
    /// </summary>
    public class RequestRoomLoad
    {
        public int ID { get; set; }
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRequestRoomLoad reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RequestRoomLoad}"
                + "{i:" + ID + "}"
                + "{s:" + Unknown1 + "}"
                + "{i:" + Unknown2 + "}";
        }
    }
}
