namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming PostItData message, as read by Parser.InPostItData
    /// </summary>
    public class PostItData
    {
        public string FurniID { get; set; }
        public string ColorMessage { get; set; }
    }
}
