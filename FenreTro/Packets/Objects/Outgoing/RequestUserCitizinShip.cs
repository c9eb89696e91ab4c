namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing RequestUserCitizinShip message, as read by Parser.OutRequestUserCitizinShip
    /// </summary>
    public class RequestUserCitizinShip
    {
        public string Unknown { get; set; }
    }
}
