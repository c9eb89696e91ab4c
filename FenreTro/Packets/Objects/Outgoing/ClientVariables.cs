namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing ClientVariables message, as read by Parser.OutClientVariables
    /// </summary>
    public class ClientVariables
    {
        public int Unknown1 { get; set; }
        public string Unknown2 { get; set; }
        public string Unknown3 { get; set; }
    }
}
