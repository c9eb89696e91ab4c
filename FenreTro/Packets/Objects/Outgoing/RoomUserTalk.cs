namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserTalk message, as read by Parser.OutRoomUserTalk
    /// </summary>
    public class RoomUserTalk
    {
        public string Message { get; set; }
        public int Bordertype { get; set; }
        public int Unknown { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRoomUserTalk reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserTalk}"
                + "{s:" + Message + "}"
                + "{i:" + Bordertype + "}"
                + "{i:" + Unknown + "}";
        }
    }
}
