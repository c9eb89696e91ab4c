/*
 * Flat view of one wallitemtypes furnitype for bound grids. It holds the fields that
 * furnidataFurnitype shares with room items, all kept as strings, without the room-only values
 * such as dimensions, sit and lay flags or part colours.
 */
namespace FenreTro.HabboAPI.TEXT
{
    /// <summary>
    /// One furnitype of the furnidata's wallitemtypes section
    /// </summary>
    public class FurniDataWallItem
    {
        public string AdURL { get; set; }
        public string BC { get; set; }
        public string BuyOut { get; set; }
        public string Description { get; set; }
        public string ExcludedDynamic { get; set; }
        public string FurniLine { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string OfferID { get; set; }
        public string RentBuyOut { get; set; }
        public string RentOfferID { get; set; }
        public string Revision { get; set; }
        public string SpecialType { get; set; }
    }
}
