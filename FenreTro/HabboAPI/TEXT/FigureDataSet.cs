namespace FenreTro.HabboAPI.TEXT
{
    using Controls;

    /// <summary>
    /// One set of the figure data, with the values of its set type and its parts
    /// </summary>
    public class FigureDataSet
    {
        public string ID { get; set; }
        public string Gender { get; set; }
        public string Club { get; set; }
        public string Colorable { get; set; }
        public string Selectable { get; set; }
        public string PreSelectable { get; set; }
        public string Type { get; set; }
        public string PaletteID { get; set; }
        public string MandM0 { get; set; }
        public string MandF0 { get; set; }
        public string MandM1 { get; set; }
        public string MandF1 { get; set; }
        public SortableBindingList<FigureDataSetsPart> Parts { get; } = new SortableBindingList<FigureDataSetsPart>();
    }

    /// <summary>
    /// One part of a figure data set, with the colours of the palette that its colorindex names
    /// </summary>
    public class FigureDataSetsPart
    {
        public string ID { get; set; }
        public string Type { get; set; }
        public string Colorable { get; set; }
        public string Index { get; set; }
        public string ColorIndex { get; set; }
        public SortableBindingList<FigureDataColor> Colors { get; } = new SortableBindingList<FigureDataColor>();
    }

    /// <summary>
    /// One colour of a figure data palette
    /// </summary>
    public class FigureDataColor
    {
        public string ID { get; set; }
        public string Index { get; set; }
        public string Club { get; set; }
        public string Selectable { get; set; }
        public string PaletteID { get; set; }
        public string Color { get; set; }
    }
}
