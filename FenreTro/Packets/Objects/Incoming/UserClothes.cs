namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserClothes message, as read by Parser.InUserClothes
    /// </summary>
    public class UserClothes
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }
}
