namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomFloorItems message, as read by Parser.InRoomFloorItems
    /// </summary>
    public class RoomFloorItems
    {
        public int RoomOwnersCount { get; set; }
        public List<RoomFloorItems_RoomOwner> RoomOwners { get; set; }
        public int FurnisCount { get; set; }
        public List<RoomFloorItems_Furni> Furnis { get; set; }
    }

    public class RoomFloorItems_RoomOwner
    {
        public int ID { get; set; }
        public string Username { get; set; }
    }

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
