/*
 * Flat view of one roomitemtypes furnitype, shaped for bound grids. Each value of
 * furnidataRoomitemtypesFurnitype is held as a string, listed by name in alphabetical order. The
 * partcolors are the exception: they become a sortable list of Color entries so a grid can show
 * and sort them.
 */
namespace FenreTro.HabboAPI.TEXT
{
    #region Imports/Namespaces
    using System.Drawing;

    using Controls;
    #endregion

    /// <summary>
    /// One furnitype of the furnidata's roomitemtypes section
    /// </summary>
    public class FurniDataRoomItem
    {
        public string AdURL { get; set; }
        public string BC { get; set; }
        public string BuyOut { get; set; }
        public string CanLayOn { get; set; }
        public string CanSitOn { get; set; }
        public string CanStandOn { get; set; }
        public string Classname { get; set; }
        public string CustomParams { get; set; }
        public string DefaultDir { get; set; }
        public string Description { get; set; }
        public string ExcludedDynamic { get; set; }
        public string FurniLine { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string OfferID { get; set; }
        /// <summary>
        /// Get-only and created with the object, so it is never null; callers fill it with Add
        /// rather than assigning a list.
        /// </summary>
        public SortableBindingList<FurniDataRoomItemPartColor> PartColors { get; } = new SortableBindingList<FurniDataRoomItemPartColor>();
        public string RentBuyOut { get; set; }
        public string RentOfferID { get; set; }
        public string Revision { get; set; }
        public string SpecialType { get; set; }
        public string XDim { get; set; }
        public string YDim { get; set; }
    }

    /// <summary>
    /// One colour of a room item's partcolors
    /// </summary>
    public class FurniDataRoomItemPartColor
    {
        public Color Color { get; set; }
    }
}
