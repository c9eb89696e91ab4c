/*
 * Holds a targeted offer message: fourteen unnamed int or string fields, then a count and a list
 * of offers that each carry only a name.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming TargetedOffer message, as read by Parser.InTargetedOffer
    /// </summary>
    public class TargetedOffer
    {
        public int Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public string Unknown3 { get; set; }
        public string Unknown4 { get; set; }
        public int Unknown5 { get; set; }
        public int Unknown6 { get; set; }
        public int Unknown7 { get; set; }
        public int Unknown8 { get; set; }
        public int Unknown9 { get; set; }
        public string Unknown10 { get; set; }
        public string Unknown11 { get; set; }
        public string Unknown12 { get; set; }
        public string Unknown13 { get; set; }
        public int Unknown14 { get; set; }
        /// <summary>
        /// A separate property; nothing here keeps it equal to Offers.Count.
        /// </summary>
        public int OffersCount { get; set; }
        public List<TargetedOffer_Offer> Offers { get; set; }
    }

    /// <summary>
    /// One offer entry; only its name is kept.
    /// </summary>
    public class TargetedOffer_Offer
    {
        public string Name { get; set; }
    }
}
