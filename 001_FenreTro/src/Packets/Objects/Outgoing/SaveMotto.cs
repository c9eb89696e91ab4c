namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing SaveMotto message, as read by Parser.OutSaveMotto
    /// </summary>
    public class SaveMotto
    {
        public string Motto { get; set; }
    }
}
