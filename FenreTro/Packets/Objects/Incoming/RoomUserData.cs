namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming RoomUserData message, as read by Parser.InRoomUserData
    /// </summary>
    public class RoomUserData
    {
        public int UserRoomID { get; set; }
        public string Figure { get; set; }
        public string Gender { get; set; }
        public string Motto { get; set; }
        public int Unknown { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomUserData reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserData}"
                + "{i:" + UserRoomID + "}"
                + "{s:" + Figure + "}"
                + "{s:" + Gender + "}"
                + "{s:" + Motto + "}"
                + "{i:" + Unknown + "}";
        }
    }
}
