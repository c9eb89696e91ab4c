namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming PostItData message, as read by Parser.InPostItData
    /// </summary>
    public class PostItData
    {
        public string FurniID { get; set; }
        public string ColorMessage { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InPostItData reads them
        /// </summary>
        public string getStructure()
        {
            return "{l}{hn:PostItData}"
                + "{s:" + FurniID + "}"
                + "{s:" + ColorMessage + "}";
        }
    }
}
