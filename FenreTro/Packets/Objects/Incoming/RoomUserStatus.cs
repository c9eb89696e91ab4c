/*
 * Holds a status message with one entry per room unit, giving its tile, height, head and body
 * direction, and action text.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming RoomUserStatus message, as read by Parser.InRoomUserStatus
    /// </summary>
    public class RoomUserStatus
    {
        /// <summary>
        /// Kept separate from UserActions; nothing here keeps the two equal.
        /// </summary>
        public int UserActionsCount { get; set; }
        public List<RoomUserStatus_Action> UserActions { get; set; }
    }

    public class RoomUserStatus_Action
    {
        public int UserRoomID { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        /// <summary>
        /// Height is a string, unlike the integer X and Y.
        /// </summary>
        public string CurPosZ { get; set; }
        public int HeadDir { get; set; }
        public int BodyDir { get; set; }
        public string Action { get; set; }
    }
}
