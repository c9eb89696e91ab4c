namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming UserCitizinShip message, as read by Parser.InUserCitizinShip
    /// </summary>
    public class UserCitizinShip
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
