/*
 * Models a room's floor furni message: a list of room owners followed by a list of furni, where
 * each furni carries a Subtype number that selects one variant block of extra data. getStructure
 * writes the owners first, then each furni as a fixed head, its variant block and a fixed tail of
 * three integers, taking every count from the live lists instead of the stored count fields.
 * RoomOwners, Furnis and the block matching each furni's Subtype must be set before the call. The
 * Params lists of subtypes 1, 2, 5 and 6 start empty, but Subparams in subtype 6 does not.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming RoomFloorItems message, as read by Parser.InRoomFloorItems
    /// </summary>
    public class RoomFloorItems
    {
        /// <summary>
        /// Not read by getStructure, which writes RoomOwners.Count instead.
        /// </summary>
        public int RoomOwnersCount { get; set; }
        public List<RoomFloorItems_RoomOwner> RoomOwners { get; set; }
        public int FurnisCount { get; set; }
        public List<RoomFloorItems_Furni> Furnis { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InRoomFloorItems reads them
        /// </summary>
        public string getStructure()
        {
            StringBuilder builder = new StringBuilder("{l}{hn:RoomFloorItems}");
            // Example: owners (1, A) and (2, B) write {i:2}{i:1}{s:A}{i:2}{s:B}.
            builder.Append("{i:" + RoomOwners.Count + "}");
            foreach (RoomFloorItems_RoomOwner roomOwner in RoomOwners)
            {
                builder.Append("{i:" + roomOwner.ID + "}");
                builder.Append("{s:" + roomOwner.Username + "}");
            }
            builder.Append("{i:" + Furnis.Count + "}");
            foreach (RoomFloorItems_Furni furni in Furnis)
            {
                // Each furni head is nine tokens: ID, type, X, Y, rotation, the height as a
                // string, a string, the connected ID and the subtype.
                builder.Append("{i:" + furni.ID + "}");
                builder.Append("{i:" + furni.Type + "}");
                builder.Append("{i:" + furni.PosX + "}");
                builder.Append("{i:" + furni.PosY + "}");
                builder.Append("{i:" + furni.Rotation + "}");
                // The height is kept and written as a string, so its text form passes through
                // unchanged.
                builder.Append("{s:" + furni.PosZ + "}");
                builder.Append("{s:" + furni.Unknown1 + "}");
                builder.Append("{i:" + furni.ConnectedFurniID + "}");
                // Written before the variant, so the layout of what follows is known from this
                // token.
                builder.Append("{i:" + furni.Subtype + "}");
                // Subtype 4 and any value not listed here write nothing between the head and the tail.
                switch (furni.Subtype)
                {
                    // Subtype 0 writes a single string.
                    case 0:
                        builder.Append("{s:" + furni.Subtype0.ParamContent + "}");
                        break;
                    // Subtype 1 is a counted list of name and content pairs. Example: params (x,
                    // 1) and (y, 2) write {i:2}{s:x}{s:1}{s:y}{s:2}.
                    case 1:
                        builder.Append("{i:" + furni.Subtype1.Params.Count + "}");
                        foreach (RoomFloorItems_Furni_Subtype1_Param param in furni.Subtype1.Params)
                        {
                            builder.Append("{s:" + param.Name + "}");
                            builder.Append("{s:" + param.Content + "}");
                        }
                        break;
                    // Subtype 2 is a counted list of strings only.
                    case 2:
                        builder.Append("{i:" + furni.Subtype2.Params.Count + "}");
                        foreach (RoomFloorItems_Furni_Subtype2_Param param in furni.Subtype2.Params)
                        {
                            builder.Append("{s:" + param.Content + "}");
                        }
                        break;
                    // Subtype 3 writes one string and one integer.
                    case 3:
                        builder.Append("{s:" + furni.Subtype3.Unknown1 + "}");
                        builder.Append("{i:" + furni.Subtype3.Unknown2 + "}");
                        break;
                    // Subtype 5 is a counted list of integers, written as {i:..} tokens.
                    case 5:
                        builder.Append("{i:" + furni.Subtype5.Params.Count + "}");
                        foreach (RoomFloorItems_Furni_Subtype5_Param param in furni.Subtype5.Params)
                        {
                            builder.Append("{i:" + param.Content + "}");
                        }
                        break;
                    // Subtype 6 nests two levels: a string and two integers, then a count of
                    // params, each an integer followed by its own counted list of strings. Each
                    // param's Subparams must be non-null because it has no initializer. Example:
                    // one param with Content 3 and subparams p and q writes
                    // {i:1}{i:3}{i:2}{s:p}{s:q}.
                    case 6:
                        builder.Append("{s:" + furni.Subtype6.Unknown1 + "}");
                        builder.Append("{i:" + furni.Subtype6.Unknown2 + "}");
                        builder.Append("{i:" + furni.Subtype6.Unknown3 + "}");
                        builder.Append("{i:" + furni.Subtype6.Params.Count + "}");
                        foreach (RoomFloorItems_Furni_Subtype6_Param param in furni.Subtype6.Params)
                        {
                            builder.Append("{i:" + param.Content + "}");
                            builder.Append("{i:" + param.Subparams.Count + "}");
                            foreach (RoomFloorItems_Furni_Subtype6_Param_Subparam subparam in param.Subparams)
                            {
                                builder.Append("{s:" + subparam.Content + "}");
                            }
                        }
                        break;
                    // Subtypes 7 and 256 share one layout: a string and two integers.
                    case 7:
                        builder.Append("{s:" + furni.Subtype7.Unknown1 + "}");
                        builder.Append("{i:" + furni.Subtype7.Unknown2 + "}");
                        builder.Append("{i:" + furni.Subtype7.Unknown3 + "}");
                        break;
                    case 256:
                        builder.Append("{s:" + furni.Subtype256.Unknown1 + "}");
                        builder.Append("{i:" + furni.Subtype256.Unknown2 + "}");
                        builder.Append("{i:" + furni.Subtype256.Unknown3 + "}");
                        break;
                }
                // The tail of three integers is written for every furni, whatever its subtype.
                builder.Append("{i:" + furni.Unknown2 + "}");
                builder.Append("{i:" + furni.Unknown3 + "}");
                builder.Append("{i:" + furni.OwnerID + "}");
            }
            // No closing token is added; with no furni the text ends with {i:0}.
            return builder.ToString();
        }
    }

    public class RoomFloorItems_RoomOwner
    {
        public int ID { get; set; }
        public string Username { get; set; }
    }

    /// <summary>
    /// One floor item. Of the eight SubtypeN properties, only the one matching Subtype is read by
    /// getStructure.
    /// </summary>
    public class RoomFloorItems_Furni
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Rotation { get; set; }
        public string PosZ { get; set; }
        public string Unknown1 { get; set; }
        public int ConnectedFurniID { get; set; }
        public int Subtype { get; set; }
        public RoomFloorItems_Furni_Subtype0 Subtype0 { get; set; }
        public RoomFloorItems_Furni_Subtype1 Subtype1 { get; set; }
        public RoomFloorItems_Furni_Subtype2 Subtype2 { get; set; }
        public RoomFloorItems_Furni_Subtype3 Subtype3 { get; set; }
        public RoomFloorItems_Furni_Subtype5 Subtype5 { get; set; }
        public RoomFloorItems_Furni_Subtype6 Subtype6 { get; set; }
        public RoomFloorItems_Furni_Subtype7 Subtype7 { get; set; }
        public RoomFloorItems_Furni_Subtype256 Subtype256 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int OwnerID { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype0
    {
        public string ParamContent { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype1
    {
        /// <summary>
        /// ParamsCount is separate and is not used by getStructure, which writes Params.Count.
        /// Params starts as an empty list, so an unfilled block writes {i:0}.
        /// </summary>
        public int ParamsCount { get; set; }
        public List<RoomFloorItems_Furni_Subtype1_Param> Params { get; set; } = new List<RoomFloorItems_Furni_Subtype1_Param>();
    }

    public class RoomFloorItems_Furni_Subtype1_Param
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype2
    {
        public int ParamsCount { get; set; }
        public List<RoomFloorItems_Furni_Subtype2_Param> Params { get; set; } = new List<RoomFloorItems_Furni_Subtype2_Param>();
    }

    public class RoomFloorItems_Furni_Subtype2_Param
    {
        public string Content { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype3
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype5
    {
        public int ParamsCount { get; set; }
        public List<RoomFloorItems_Furni_Subtype5_Param> Params { get; set; } = new List<RoomFloorItems_Furni_Subtype5_Param>();
    }

    public class RoomFloorItems_Furni_Subtype5_Param
    {
        public int Content { get; set; }
    }

    /// <summary>
    /// Unlike subtypes 1, 2 and 5, this block has no count field; its count comes only from Params.
    /// </summary>
    public class RoomFloorItems_Furni_Subtype6
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public List<RoomFloorItems_Furni_Subtype6_Param> Params { get; set; } = new List<RoomFloorItems_Furni_Subtype6_Param>();
    }

    public class RoomFloorItems_Furni_Subtype6_Param
    {
        public int Content { get; set; }
        /// <summary>
        /// Separate from Subparams, which getStructure counts directly. Subparams has no
        /// initializer and starts null.
        /// </summary>
        public int SubparamsCount { get; set; }
        public List<RoomFloorItems_Furni_Subtype6_Param_Subparam> Subparams { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype6_Param_Subparam
    {
        public string Content { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype7
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }

    public class RoomFloorItems_Furni_Subtype256
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
