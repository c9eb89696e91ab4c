namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing Username message, as read by Parser.OutUsername
    /// </summary>
    public class Username
    {
        public string Name { get; set; }
    }
}
