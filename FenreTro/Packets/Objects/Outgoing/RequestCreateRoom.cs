namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestCreateRoom message, as read by Parser.OutRequestCreateRoom
    /// </summary>
    public class RequestCreateRoom
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Model { get; set; }
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRequestCreateRoom reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RequestCreateRoom}"
                + "{s:" + Name + "}"
                + "{s:" + Description + "}"
                + "{s:" + Model + "}"
                + "{i:" + Unknown1 + "}"
                + "{i:" + Unknown2 + "}"
                + "{i:" + Unknown3 + "}";
        }
    }
}
