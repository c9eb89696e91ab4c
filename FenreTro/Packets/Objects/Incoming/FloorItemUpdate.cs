/*
 * Plain data holders for one incoming FloorItemUpdate message. The top-level object keeps the
 * item's ID, type, position and owner. It also has an int Subtype and eight sub-objects named for
 * the subtype values 0, 1, 2, 3, 5, 6, 7 and 256. None of these classes has logic, so nothing ties
 * Subtype to which sub-object is filled, and any sub-object left unset stays null. Several
 * sub-objects pair a count property with a list, and that count is stored apart from the list's
 * length.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming FloorItemUpdate message, as read by Parser.InFloorItemUpdate
    /// </summary>
    public class FloorItemUpdate
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Rotation { get; set; }
        /// <summary>
        /// PosZ is kept as a string while PosX and PosY are ints, so using it as a number means
        /// parsing it first.
        /// </summary>
        public string PosZ { get; set; }
        public string Unknown1 { get; set; }
        public int ConnectedFurniID { get; set; }
        /// <summary>
        /// Subtype is a plain int; setting it neither creates nor clears any of the SubtypeN
        /// properties below.
        /// </summary>
        public int Subtype { get; set; }
        public FloorItemUpdate_Subtype0 Subtype0 { get; set; }
        public FloorItemUpdate_Subtype1 Subtype1 { get; set; }
        public FloorItemUpdate_Subtype2 Subtype2 { get; set; }
        public FloorItemUpdate_Subtype3 Subtype3 { get; set; }
        public FloorItemUpdate_Subtype5 Subtype5 { get; set; }
        public FloorItemUpdate_Subtype6 Subtype6 { get; set; }
        public FloorItemUpdate_Subtype7 Subtype7 { get; set; }
        public FloorItemUpdate_Subtype256 Subtype256 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        public int OwnerID { get; set; }
    }

    public class FloorItemUpdate_Subtype0
    {
        public string ParamContent { get; set; }
    }

    public class FloorItemUpdate_Subtype1
    {
        public int ParamsCount { get; set; }
        /// <summary>
        /// Params starts as an empty list, so items can be added straight away. ParamsCount is not
        /// updated when they are.
        /// </summary>
        public List<FloorItemUpdate_Subtype1_Param> Params { get; set; } = new List<FloorItemUpdate_Subtype1_Param>();
    }

    public class FloorItemUpdate_Subtype1_Param
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public class FloorItemUpdate_Subtype2
    {
        public int ParamsCount { get; set; }
        public List<FloorItemUpdate_Subtype2_Param> Params { get; set; } = new List<FloorItemUpdate_Subtype2_Param>();
    }

    public class FloorItemUpdate_Subtype2_Param
    {
        public string Content { get; set; }
    }

    public class FloorItemUpdate_Subtype3
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
    }

    public class FloorItemUpdate_Subtype5
    {
        public int ParamsCount { get; set; }
        public List<FloorItemUpdate_Subtype5_Param> Params { get; set; } = new List<FloorItemUpdate_Subtype5_Param>();
    }

    public class FloorItemUpdate_Subtype5_Param
    {
        public int Content { get; set; }
    }

    public class FloorItemUpdate_Subtype6
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
        /// <summary>
        /// Subtype6 has no count property of its own; its Params list starts empty.
        /// </summary>
        public List<FloorItemUpdate_Subtype6_Param> Params { get; set; } = new List<FloorItemUpdate_Subtype6_Param>();
    }

    public class FloorItemUpdate_Subtype6_Param
    {
        public int Content { get; set; }
        public int SubparamsCount { get; set; }
        /// <summary>
        /// Unlike the other Params lists, Subparams has no initializer and is null until assigned,
        /// so adding to it on a new object throws NullReferenceException.
        /// </summary>
        public List<FloorItemUpdate_Subtype6_Param_Subparam> Subparams { get; set; }
    }

    public class FloorItemUpdate_Subtype6_Param_Subparam
    {
        public string Content { get; set; }
    }

    public class FloorItemUpdate_Subtype7
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }

    public class FloorItemUpdate_Subtype256
    {
        public string Unknown1 { get; set; }
        public int Unknown2 { get; set; }
        public int Unknown3 { get; set; }
    }
}
