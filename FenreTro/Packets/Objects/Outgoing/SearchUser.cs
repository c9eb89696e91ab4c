namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing SearchUser message, as read by Parser.OutSearchUser
    /// </summary>
    public class SearchUser
    {
        public string Query { get; set; }
    }
}
