// Stand-in for the host library's game side (Sulakore.Habbo): the game's message table, its
// gamedata, the hotels and the room entities read from the room-users packet. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using Sulakore.Protocol;

namespace Sulakore.Habbo
{
    public enum HHotel
    {
        Unknown,
        Com,
        ComBr,
        ComTr,
        De,
        Es,
        Fi,
        Fr,
        It,
        Nl
    }

    public enum HGender
    {
        U,
        M,
        F
    }

    /// <summary>
    /// The client the host connected to: its revision and the header numbers behind each hash.
    /// </summary>
    public class HGame
    {
        private readonly ILookup<string, ushort> _messageIds;

        public string Revision { get; }

        public HGame(string revision, IEnumerable<KeyValuePair<string, ushort>> messageIds)
        {
            Revision = revision;
            _messageIds = messageIds.ToLookup(item => item.Key, item => item.Value);
        }

        public IEnumerable<ushort> GetMessageIds(string hash)
        {
            return _messageIds[hash];
        }
    }

    public class HPoint
    {
        public int X { get; set; }
        public int Y { get; set; }
        public double Z { get; set; }
    }

    public class HEntityUpdate
    {
        public string Action { get; set; }
        public int BodyFacing { get; set; }
        public int HeadFacing { get; set; }
        public bool IsController { get; set; }
        public string Sign { get; set; }
        public string Stance { get; set; }
        public HPoint MovingTo { get; set; }
    }

    /// <summary>
    /// One unit of the room-users packet: a user, a pet or a bot.
    /// </summary>
    public class HEntity
    {
        public int Id { get; set; }
        public int Index { get; set; }
        public string Name { get; set; }
        public string Motto { get; set; }
        public string FigureId { get; set; }
        public HPoint Tile { get; set; }
        public HGender Gender { get; set; }
        public string FavoriteGroup { get; set; }
        public HEntityUpdate LastUpdate { get; set; }

        /// <summary>
        /// Reads the room-users packet from its start; a unit's tail depends on its type
        /// (1 user, 2 pet, 4 bot).
        /// </summary>
        public static HEntity[] Parse(HMessage packet)
        {
            packet.Position = 0;
            HEntity[] entities = new HEntity[Math.Max(0, packet.ReadInteger())];
            for (int i = 0; i < entities.Length; i++)
            {
                HEntity entity = new HEntity
                {
                    Id = packet.ReadInteger(),
                    Name = packet.ReadString(),
                    Motto = packet.ReadString(),
                    FigureId = packet.ReadString(),
                    Index = packet.ReadInteger(),
                    Tile = new HPoint { X = packet.ReadInteger(), Y = packet.ReadInteger() }
                };
                double.TryParse(packet.ReadString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double z);
                entity.Tile.Z = z;
                packet.ReadInteger();
                switch (packet.ReadInteger())
                {
                    case 1:
                        entity.Gender = ReadGender(packet.ReadString());
                        packet.ReadInteger();
                        packet.ReadInteger();
                        entity.FavoriteGroup = packet.ReadString();
                        packet.ReadString();
                        packet.ReadInteger();
                        packet.ReadBoolean();
                        break;
                    case 2:
                        packet.ReadInteger();
                        packet.ReadInteger();
                        packet.ReadString();
                        packet.ReadInteger();
                        packet.ReadInteger();
                        packet.ReadString();
                        packet.ReadInteger();
                        packet.ReadString();
                        break;
                    case 4:
                        entity.Gender = ReadGender(packet.ReadString());
                        packet.ReadInteger();
                        packet.ReadString();
                        for (int count = packet.ReadInteger(); count > 0; count--)
                            packet.ReadShort();
                        break;
                }
                entities[i] = entity;
            }
            return entities;
        }

        private static HGender ReadGender(string gender)
        {
            return Enum.TryParse(gender.ToUpperInvariant(), out HGender value) ? value : HGender.U;
        }
    }
}
