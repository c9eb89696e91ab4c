namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing ConfirmChangeName message, as read by Parser.OutConfirmChangeName
    /// </summary>
    public class ConfirmChangeName
    {
        public string NewUsername { get; set; }
    }
}
