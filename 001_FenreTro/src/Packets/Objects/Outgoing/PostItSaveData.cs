namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing PostItSaveData message, as read by Parser.OutPostItSaveData
    /// </summary>
    public class PostItSaveData
    {
        public int ID { get; set; }
        public string Color { get; set; }
        public string Content { get; set; }
    }
}
