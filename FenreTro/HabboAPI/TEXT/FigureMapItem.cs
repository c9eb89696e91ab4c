namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One library of the figure map
    /// </summary>
    public class FigureMapItem
    {
        public string ID { get; set; }
        public string Revision { get; set; }
    }

    /// <summary>
    /// One part of a figure map library
    /// </summary>
    public class FigureMapItemPart
    {
        public string ID { get; set; }
        public string Type { get; set; }
    }
}
