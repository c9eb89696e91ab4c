namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserShout message, as read by Parser.OutRoomUserShout
    /// </summary>
    public class RoomUserShout
    {
        public string Message { get; set; }
        public int Bordertype { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRoomUserShout reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserShout}"
                + "{s:" + Message + "}"
                + "{i:" + Bordertype + "}";
        }
    }
}
