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
    }
}
