namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserShout message, as read by Parser.InRoomUserShout
    /// </summary>
    public class RoomUserShout
    {
        public int UserRoomID { get; set; }
        public string Message { get; set; }
        public int Unknown1 { get; set; }
        public int BorderType { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomUserShout reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserShout}"
                + "{i:" + UserRoomID + "}"
                + "{s:" + Message + "}"
                + "{i:" + Unknown1 + "}"
                + "{i:" + BorderType + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + Unknown3 + "}";
        }
    }
}
