namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One effect of the effect map
    /// </summary>
    public class EffectMapItem
    {
        public string ID { get; set; }
        public string Lib { get; set; }
        public string Revision { get; set; }
        public string Type { get; set; }
    }
}
