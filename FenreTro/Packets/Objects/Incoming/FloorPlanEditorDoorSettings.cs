namespace FenreTro.Packets.Objects.Incoming
{
    /// <summary>
    /// Incoming FloorPlanEditorDoorSettings message, as read by Parser.InFloorPlanEditorDoorSettings
    /// </summary>
    public class FloorPlanEditorDoorSettings
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
