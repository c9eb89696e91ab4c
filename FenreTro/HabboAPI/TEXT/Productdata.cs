namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One product of the productdata: its code, name and description
    /// </summary>
    public class Productdata
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
