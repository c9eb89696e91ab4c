namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserWhisper message, as read by Parser.InRoomUserWhisper
    /// </summary>
    public class RoomUserWhisper
    {
        public int UserRoomID { get; set; }
        public string Message { get; set; }
        public int Unknown1 { get; set; }
        public int BorderType { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomUserWhisper reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserWhisper}"
                + "{i:" + UserRoomID + "}"
                + "{s:" + Message + "}"
                + "{i:" + Unknown1 + "}"
                + "{i:" + BorderType + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + Unknown3 + "}";
        }
    }
}
