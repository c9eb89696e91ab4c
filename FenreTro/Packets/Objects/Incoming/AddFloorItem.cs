/*
 * Holds one AddFloorItem message and can turn it back into packet text. Fixed head and tail fields
 * surround a middle part whose shape depends on Subtype. Each shape has its own class, and
 * getStructure reads only the one that Subtype selects, so the others may stay null.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Incoming AddFloorItem message, as read by Parser.InAddFloorItem
    /// </summary>
    public class AddFloorItem
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Rotation { get; set; }
        /// <summary>
        /// The height is kept as a string and written back as one, so it is emitted with no number
        /// formatting.
        /// </summary>
        public string PosZ { get; set; }
        public string Unknown1 { get; set; }
        public int ConnectedFurniID { get; set; }
        /// <summary>
        /// Selects the middle part. The values 0, 1, 2, 3, 5, 6, 7 and 256 each have a matching
        /// Subtype property; other values have no body.
        /// </summary>
        public int Subtype { get; set; }
        public AddFloorItem_Subtype0 Subtype0 { get; set; }
        public AddFloorItem_Subtype1 Subtype1 { get; set; }
        public AddFloorItem_Subtype2 Subtype2 { get; set; }
        public AddFloorItem_Subtype3 Subtype3 { get; set; }
        public AddFloorItem_Subtype5 Subtype5 { get; set; }
        public AddFloorItem_Subtype6 Subtype6 { get; set; }
        public AddFloorItem_Subtype7 Subtype7 { get; set; }
        public AddFloorItem_Subtype256 Subtype256 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }

        /// <summary>
        /// Packet text of this message, its fields in the order Parser.InAddFloorItem reads them
        /// </summary>
        public string getStructure()
        {
            // Ints become {i:...} tokens and strings become {s:...} tokens. A null string gives an
            // empty {s:} token, because concatenation treats null as empty. Example: ID 5 and Type
            // 10 start the text with {l}{hn:AddFloorItem}{i:5}{i:10}.
            StringBuilder builder = new StringBuilder("{l}{hn:AddFloorItem}");
            builder.Append("{i:" + ID + "}");
            builder.Append("{i:" + Type + "}");
            builder.Append("{i:" + PosX + "}");
            builder.Append("{i:" + PosY + "}");
            builder.Append("{i:" + Rotation + "}");
            builder.Append("{s:" + PosZ + "}");
            builder.Append("{s:" + Unknown1 + "}");
            builder.Append("{i:" + ConnectedFurniID + "}");
            builder.Append("{i:" + Subtype + "}");
            // Subtype 4 and any value not listed here write nothing between the head and the tail.
            switch (Subtype)
            {
                case 0:
                    // The matching Subtype object must be set for the chosen case, or reading its
                    // members throws NullReferenceException.
                    builder.Append("{s:" + Subtype0.ParamContent + "}");
                    break;
                case 1:
                    // The count written is Params.Count, not ParamsCount, so it always matches the
                    // entries that follow. Example: two params (a,b) and (c,d) give
                    // {i:2}{s:a}{s:b}{s:c}{s:d}.
                    builder.Append("{i:" + Subtype1.Params.Count + "}");
                    foreach (AddFloorItem_Subtype1_Param param in Subtype1.Params)
                    {
                        builder.Append("{s:" + param.Name + "}");
                        builder.Append("{s:" + param.Content + "}");
                    }
                    break;
                case 2:
                    // Writes one string per entry, with the count first as in subtype 1.
                    builder.Append("{i:" + Subtype2.Params.Count + "}");
                    foreach (AddFloorItem_Subtype2_Param param in Subtype2.Params)
                    {
                        builder.Append("{s:" + param.Content + "}");
                    }
                    break;
                case 3:
                    // Subtypes 3, 6, 7 and 256 start with a string followed by ints; 7 and 256
                    // write the same three tokens.
                    builder.Append("{s:" + Subtype3.Unknown1 + "}");
                    builder.Append("{i:" + Subtype3.Unknown2 + "}");
                    break;
                case 5:
                    builder.Append("{i:" + Subtype5.Params.Count + "}");
                    foreach (AddFloorItem_Subtype5_Param param in Subtype5.Params)
                    {
                        // Entries are ints here, unlike the string entries of subtypes 1 and 2.
                        builder.Append("{i:" + param.Content + "}");
                    }
                    break;
                case 6:
                    builder.Append("{s:" + Subtype6.Unknown1 + "}");
                    builder.Append("{i:" + Subtype6.Unknown2 + "}");
                    builder.Append("{i:" + Subtype6.Unknown3 + "}");
                    // Each entry writes its int content, its subparam count and then that many
                    // strings. An entry with two subparams x and y gives
                    // {i:content}{i:2}{s:x}{s:y}.
                    builder.Append("{i:" + Subtype6.Params.Count + "}");
                    foreach (AddFloorItem_Subtype6_Param param in Subtype6.Params)
                    {
                        builder.Append("{i:" + param.Content + "}");
                        // Subparams has no initial list, so each entry needs one assigned before
                        // this runs.
                        builder.Append("{i:" + param.Subparams.Count + "}");
                        foreach (AddFloorItem_Subtype6_Param_Subparam subparam in param.Subparams)
                        {
                            builder.Append("{s:" + subparam.Content + "}");
                        }
                    }
                    break;
                case 7:
                    builder.Append("{s:" + Subtype7.Unknown1 + "}");
                    builder.Append("{i:" + Subtype7.Unknown2 + "}");
                    builder.Append("{i:" + Subtype7.Unknown3 + "}");
                    break;
                case 256:
                    builder.Append("{s:" + Subtype256.Unknown1 + "}");
                    builder.Append("{i:" + Subtype256.Unknown2 + "}");
                    builder.Append("{i:" + Subtype256.Unknown3 + "}");
                    break;
            }
            // The tail follows whatever middle part was written, including none.
            builder.Append("{i:" + Unknown2 + "}");
            builder.Append("{i:" + Unknown3 + "}");
            // OwnerID and Ownername come last in every variant.
            builder.Append("{i:" + OwnerID + "}");
            builder.Append("{s:" + Ownername + "}");
            return builder.ToString();
        }
    }

    public class AddFloorItem_Subtype0
    {
        public string ParamContent { get; set; }
    }

    public class AddFloorItem_Subtype1
    {
        /// <summary>
        /// Holds the count as read; getStructure ignores it and counts Params instead. Params
        /// starts as an empty list.
        /// </summary>
        public int ParamsCount { get; set; }
        public List<AddFloorItem_Subtype1_Param> Params { get; set; } = new List<AddFloorItem_Subtype1_Param>();
    }

    public class AddFloorItem_Subtype1_Param
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public class AddFloorItem_Subtype2
    {
        public int ParamsCount { get; set; }
        public List<AddFloorItem_Subtype2_Param> Params { get; set; } = new List<AddFloorItem_Subtype2_Param>();
    }

    public class AddFloorItem_Subtype2_Param
    {
        public string Content { get; set; }
    }

    public class AddFloorItem_Subtype3
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }

    public class AddFloorItem_Subtype5
    {
        public int ParamsCount { get; set; }
        public List<AddFloorItem_Subtype5_Param> Params { get; set; } = new List<AddFloorItem_Subtype5_Param>();
    }

    public class AddFloorItem_Subtype5_Param
    {
        public int Content { get; set; }
    }

    public class AddFloorItem_Subtype6
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        /// <summary>
        /// Subtype 6 has no count property; getStructure writes Params.Count.
        /// </summary>
        public List<AddFloorItem_Subtype6_Param> Params { get; set; } = new List<AddFloorItem_Subtype6_Param>();
    }

    public class AddFloorItem_Subtype6_Param
    {
        public int Content { get; set; }
        public int SubparamsCount { get; set; }
        /// <summary>
        /// Unlike the other lists here, Subparams starts null.
        /// </summary>
        public List<AddFloorItem_Subtype6_Param_Subparam> Subparams { get; set; }
    }

    public class AddFloorItem_Subtype6_Param_Subparam
    {
        public string Content { get; set; }
    }

    public class AddFloorItem_Subtype7
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }

    public class AddFloorItem_Subtype256
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
