namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestUserData message, as read by Parser.OutRequestUserData
    /// </summary>
    public class RequestUserData
    {
        /// <summary>
        /// Packet text of this message, its fields in the order Parser.OutRequestUserData reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:RequestUserData}";
        }
    }
}
