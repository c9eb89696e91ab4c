namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing UserWearBadge message, as read by Parser.OutUserWearBadge
    /// </summary>
    public class UserWearBadge
    {
        public int Position1 { get; set; }
        public string Badge1 { get; set; }
        public int Position2 { get; set; }
        public string Badge2 { get; set; }
        public int Position3 { get; set; }
        public string Badge3 { get; set; }
        public int Position4 { get; set; }
        public string Badge4 { get; set; }
        public int Position5 { get; set; }
        public string Badge5 { get; set; }
    }
}
