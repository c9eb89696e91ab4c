namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing MachineID message, as read by Parser.OutMachineID
    /// </summary>
    public class MachineID
    {
        public string Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public string Unknown3 { get; set; }
    }
}
