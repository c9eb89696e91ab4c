namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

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
        public string PosZ { get; set; }
        public string Unknown1 { get; set; }
        public int ConnectedFurniID { get; set; }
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
    }

    public class AddFloorItem_Subtype0
    {
        public string ParamContent { get; set; }
    }

    public class AddFloorItem_Subtype1
    {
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
        public List<AddFloorItem_Subtype6_Param> Params { get; set; } = new List<AddFloorItem_Subtype6_Param>();
    }

    public class AddFloorItem_Subtype6_Param
    {
        public int Content { get; set; }
        public int SubparamsCount { get; set; }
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
