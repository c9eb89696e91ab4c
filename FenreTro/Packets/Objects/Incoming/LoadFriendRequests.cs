/*
 * Holds a friend request list: a leading integer, a request count and the requests, each with an
 * ID, a name and a figure. The list is null until a caller assigns it.
 */
namespace FenreTro.Packets.Objects.Incoming
{
    using System.Collections.Generic;

    /// <summary>
    /// Incoming LoadFriendRequests message, as read by Parser.InLoadFriendRequests
    /// </summary>
    public class LoadFriendRequests
    {
        public int Unknown { get; set; }
        public int FriendRequestsCount { get; set; }
        public List<LoadFriendRequests_FriendRequest> FriendRequests { get; set; }
    }

    public class LoadFriendRequests_FriendRequest
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Figure { get; set; }
    }
}
