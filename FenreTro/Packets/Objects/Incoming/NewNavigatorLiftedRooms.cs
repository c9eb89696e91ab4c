namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming NewNavigatorLiftedRooms message, as read by Parser.InNewNavigatorLiftedRooms
    /// </summary>
    public class NewNavigatorLiftedRooms
    {
        public int Unknown1 { get; set; }
    }
}
