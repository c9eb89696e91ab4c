namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RoomUserWhisper message, as read by Parser.OutRoomUserWhisper
    /// </summary>
    public class RoomUserWhisper
    {
        public string UsernameMessage { get; set; }
        public int Bordertype { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRoomUserWhisper reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RoomUserWhisper}"
                + "{s:" + UsernameMessage + "}"
                + "{i:" + Bordertype + "}";
        }
    }
}
