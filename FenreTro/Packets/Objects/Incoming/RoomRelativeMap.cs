namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomRelativeMap message, as read by Parser.InRoomRelativeMap
    /// </summary>
    public class RoomRelativeMap
    {
        public int Unknown { get; set; }
        public int LinesCount { get; set; }
        public List<RoomRelativeMap_Line> Lines { get; set; }
    }

    public class RoomRelativeMap_Line
    {
        public string Line { get; set; }
    }
}
