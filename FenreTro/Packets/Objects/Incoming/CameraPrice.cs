namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming CameraPrice message, as read by Parser.InCameraPrice
    /// </summary>
    public class CameraPrice
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
