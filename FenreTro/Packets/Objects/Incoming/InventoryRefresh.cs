namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming InventoryRefresh message, as read by Parser.InInventoryRefresh
    /// </summary>
    public class InventoryRefresh
    {
    }
}
