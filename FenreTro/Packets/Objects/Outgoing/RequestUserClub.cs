namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestUserClub message, as read by Parser.OutRequestUserClub
    /// </summary>
    public class RequestUserClub
    {
        public string Request { get; set; }
    }
}
