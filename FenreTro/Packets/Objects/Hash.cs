namespace FenreTro.Packets.Objects
{
    /// <summary>
    /// One line of the hashes file
    /// </summary>
    public class Hash
    {
        public string ID { get; set; }
        public string Direction { get; set; }
        public string Name { get; set; }
        public string Hashvalue { get; set; }
    }
}
