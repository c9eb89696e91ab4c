/*
 * Decodes captured client and server messages into plain data objects, one public method per
 * message kind, each taking an HMessage and returning a freshly built object. The class has no
 * fields, so calls share no state and one instance can serve any number of messages; the only
 * state that changes is the read position inside the message passed in. Short fixed messages are
 * read straight into object initializers. Messages with counted lists or a type tag are read into
 * locals first and assembled at the end. Several object names exist in both the Incoming and
 * Outgoing namespaces, so those methods spell out the namespace.
 */
using System;
using System.Collections.Generic;
using FenreTro.HMessage;
using FenreTro.Packets.Objects.Incoming;
using FenreTro.Packets.Objects.Outgoing;

namespace FenreTro.Packets {
    /// <summary>
    /// Turns one captured message into a typed object. Every method reads its fields strictly in
    /// wire order, because each Read call moves the message's position forward. Reading one field
    /// too many or too few shifts every field after it. Loops run on counts taken from the message
    /// itself. A count of zero or below gives an empty list, while the matching ...Count property
    /// keeps the raw value as read. Methods named In... read messages the client receives, and
    /// Out... read messages it sends.
    /// </summary>
    public class Parser {
        //Incoming
        //Room
        public Objects.Incoming.RoomUserTalk InRoomUserTalk(HMessage.HMessage packet) {
            // Object initializer members are evaluated top to bottom, so the order of these
            // assignments is the wire order. Sorting or regrouping them changes which value lands
            // in which property. The same holds for every initializer-style method in this class.
            return new Objects.Incoming.RoomUserTalk() {
                UserRoomID = packet.ReadInteger(),
                Message = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                BorderType = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Same six reads as InRoomUserTalk and InRoomUserWhisper: the room unit id, the text, an
        /// integer, the border type and two trailing integers. The namespace is spelled out because
        /// Objects.Outgoing also has a RoomUserShout with a different shape. With both namespaces
        /// imported, an unqualified name would be ambiguous and would not compile.
        /// </summary>
        public Objects.Incoming.RoomUserShout InRoomUserShout(HMessage.HMessage packet) {
            return new Objects.Incoming.RoomUserShout() {
                UserRoomID = packet.ReadInteger(),
                Message = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                BorderType = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Stores the whisper text as one plain string in Message, whereas OutRoomUserWhisper keeps
        /// recipient and text together in UsernameMessage. Apart from the result type, the layout
        /// matches the talk and shout readers field for field. The three methods share no code, so
        /// a layout change has to be made in each one separately.
        /// </summary>
        public Objects.Incoming.RoomUserWhisper InRoomUserWhisper(HMessage.HMessage packet) {
            return new Objects.Incoming.RoomUserWhisper() {
                UserRoomID = packet.ReadInteger(),
                Message = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                BorderType = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Five reads: the room unit id, three strings and one integer. Figure comes before gender
        /// here and in InUserData, while OutUserSaveLook reads gender first. All of these are
        /// strings, so swapping two reads would raise no error and would only put each value in the
        /// other's property.
        /// </summary>
        public RoomUserData InRoomUserData(HMessage.HMessage packet) {
            return new RoomUserData() {
                UserRoomID = packet.ReadInteger(),
                Figure = packet.ReadString(),
                Gender = packet.ReadString(),
                Motto = packet.ReadString(),
                Unknown = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads a counted list of room units of mixed kinds and sorts them into three lists by
        /// type.
        /// </summary>
        public RoomUsers InRoomUsers(HMessage.HMessage packet) {
            // The three lists are created before the loop. The result therefore always holds
            // non-null lists for bots, pets and users, even when no entry of a kind arrives or the
            // count is zero.
            List<RoomUsers_Bot> bots = new List<RoomUsers_Bot>();
            List<RoomUsers_Pet> pets = new List<RoomUsers_Pet>();
            List<RoomUsers_User> users = new List<RoomUsers_User>();
            // usersCount is the number of entries on the wire, not the sum of the three lists. An
            // entry whose type is not 1, 2 or 4 is consumed up to its type field and added to no
            // list.
            int usersCount = packet.ReadInteger();
            // Each pass consumes one whole entry, whatever its kind. For example, a count of 3
            // with types 1, 4 and 2 puts one entry in each list. Within each list, entries keep
            // the order in which they arrived on the wire.
            for (int i = 0; i < usersCount; i++) {
                // The ten shared fields are read into locals rather than straight into an object.
                // The kind of object to build is known only once the type field that follows them
                // has been read.
                int userID = packet.ReadInteger();
                string username = packet.ReadString();
                string motto = packet.ReadString();
                // Figure is the third string of the shared head, after username and motto. The
                // three are adjacent strings, so one read too many or too few here would go
                // unnoticed and move every value after it.
                string figure = packet.ReadString();
                // userRoomID is the per-room unit number and is kept apart from userID. Both are
                // stored on every kind of entry.
                int userRoomID = packet.ReadInteger();
                int curPosX = packet.ReadInteger();
                int curPosY = packet.ReadInteger();
                // Height arrives as a string, not a number, and is kept as read. The same holds
                // for the other Z fields below.
                string curPosZ = packet.ReadString();
                // This integer sits between the height and the type. It is copied into Unknown1 of
                // whichever object gets built.
                int unknown1 = packet.ReadInteger();
                // The type decides which tail follows the ten shared fields. Type 1 reads seven
                // more values into a user, 2 reads eight into a pet, and 4 reads gender, owner and
                // a counted list of shorts into a bot. Any other type reads nothing further, so
                // the next entry starts right after the type field.
                int type = packet.ReadInteger();
                switch (type) {
                    case 1:
                        // A user tail is seven reads: gender, guild id, an integer, guild name, a
                        // string, an integer and a closing boolean. That boolean is the last value
                        // of the entry, so the next entry's user id follows it directly.
                        string gender = packet.ReadString();
                        int guildID = packet.ReadInteger();
                        int unknown2 = packet.ReadInteger();
                        string guildname = packet.ReadString();
                        string unknown3 = packet.ReadString();
                        int unknown4 = packet.ReadInteger();
                        bool unknown5 = packet.ReadBoolean();
                        // Type is stored on the record as well, so it is always 1 for entries in
                        // this list.
                        users.Add(
                            new RoomUsers_User() {
                                UserID = userID,
                                Username = username,
                                Motto = motto,
                                Figure = figure,
                                UserRoomID = userRoomID,
                                CurPosX = curPosX,
                                CurPosY = curPosY,
                                CurPosZ = curPosZ,
                                Unknown1 = unknown1,
                                Type = type,
                                Gender = gender,
                                GuildID = guildID,
                                Unknown2 = unknown2,
                                Guildname = guildname,
                                Unknown3 = unknown3,
                                Unknown4 = unknown4,
                                Unknown5 = unknown5
                            }
                        );
                        break;
                    case 2:
                        // A pet tail is eight reads: an integer, owner id, owner name, two
                        // integers, a string, an integer and a string. The locals unknown6 to
                        // unknown11 map onto the pet's Unknown2 to Unknown7. Their numbers differ
                        // from the property names because all case locals share one switch scope
                        // and need names that are unique across the cases.
                        int unknown6 = packet.ReadInteger();
                        int ownerID = packet.ReadInteger();
                        string ownername = packet.ReadString();
                        int unknown7 = packet.ReadInteger();
                        int unknown8 = packet.ReadInteger();
                        string unknown9 = packet.ReadString();
                        int unknown10 = packet.ReadInteger();
                        string unknown11 = packet.ReadString();
                        // Every pet built here keeps Type 2, and its head fields come from the
                        // same locals the user case uses.
                        pets.Add(
                            new RoomUsers_Pet() {
                                UserID = userID,
                                Username = username,
                                Motto = motto,
                                Figure = figure,
                                UserRoomID = userRoomID,
                                CurPosX = curPosX,
                                CurPosY = curPosY,
                                CurPosZ = curPosZ,
                                Unknown1 = unknown1,
                                Type = type,
                                Unknown2 = unknown6,
                                OwnerID = ownerID,
                                Ownername = ownername,
                                Unknown3 = unknown7,
                                Unknown4 = unknown8,
                                Unknown5 = unknown9,
                                Unknown6 = unknown10,
                                Unknown7 = unknown11
                            }
                        );
                        break;
                    case 4:
                        // gender1, ownerID1 and ownername1 carry a suffix because gender, ownerID
                        // and ownername are already declared in earlier cases of the same switch
                        // scope.
                        string gender1 = packet.ReadString();
                        int ownerID1 = packet.ReadInteger();
                        string ownername1 = packet.ReadString();
                        // Count of the 16-bit values that follow. The count is stored as Unknown2
                        // beside the list itself in Unknown3. With a count of 3, this entry reads
                        // three shorts before the next entry begins.
                        int unknown12 = packet.ReadInteger();
                        // A new list is made for each bot, so bots never share their short values
                        // even though the local name is reused on every pass.
                        List<UInt16> unknown13 = new List<UInt16>();
                        for (int x = 0; x < unknown12; x++) {
                            unknown13.Add(packet.ReadShort());
                        }
                        // Gender, owner id and owner name land in named properties. The count and
                        // the shorts become Unknown2 and Unknown3, so Unknown2 always equals the
                        // number of items in Unknown3 when the count is positive.
                        bots.Add(
                            new RoomUsers_Bot() {
                                UserID = userID,
                                Username = username,
                                Motto = motto,
                                Figure = figure,
                                UserRoomID = userRoomID,
                                CurPosX = curPosX,
                                CurPosY = curPosY,
                                CurPosZ = curPosZ,
                                Unknown1 = unknown1,
                                Type = type,
                                Gender = gender1,
                                OwnerID = ownerID1,
                                Ownername = ownername1,
                                Unknown2 = unknown12,
                                Unknown3 = unknown13
                            }
                        );
                        break;
                }
            }
            // UsersCount keeps the wire count, not a total of the lists. For example, a count of 3
            // with types 1, 1 and 7 gives UsersCount 3 but only two users, and no bots or pets.
            return new RoomUsers() {
                UsersCount = usersCount,
                Bots = bots,
                Pets = pets,
                Users = users
            };
        }
        /// <summary>
        /// Two reads: the integer unit id and then the Busy flag.
        /// </summary>
        public RoomUnitIdle InRoomUnitIdle(HMessage.HMessage packet) {
            return new RoomUnitIdle() {
                UserRoomID = packet.ReadInteger(),
                Busy = packet.ReadBoolean()
            };
        }
        /// <summary>
        /// A single read. UserRoomID is a string here but an integer in InRoomUsers, so code that
        /// looks up the removed unit among the room's users has to convert one side before
        /// comparing.
        /// </summary>
        public RoomUserRemove InRoomUserRemove(HMessage.HMessage packet) {
            // The removed unit's id arrives as a string, unlike the integer UserRoomID in the
            // other room-unit messages.
            return new RoomUserRemove() {
                UserRoomID = packet.ReadString()
            };
        }
        /// <summary>
        /// Both ids are integers, so reading them in the opposite order would still run but would
        /// store the account id as the room unit id and the reverse. The new name is read last.
        /// </summary>
        public RoomUserNameChanged InRoomUserNameChanged(HMessage.HMessage packet) {
            return new RoomUserNameChanged() {
                UserID = packet.ReadInteger(),
                UserRoomID = packet.ReadInteger(),
                NewUsername = packet.ReadString()
            };
        }
        /// <summary>
        /// Each entry reads seven values: position, two directions, and the action as one raw
        /// string.
        /// </summary>
        public RoomUserStatus InRoomUserStatus(HMessage.HMessage packet) {
            // The count leads the message, and nothing else comes before the entries.
            int userActionsCount = packet.ReadInteger();
            List<RoomUserStatus_Action> userActions = new List<RoomUserStatus_Action>();
            // Seven reads per entry, so a count of 2 consumes fourteen values before the method
            // returns.
            for (int i = 0; i < userActionsCount; i++) {
                int userRoomID = packet.ReadInteger();
                int curPosX = packet.ReadInteger();
                int curPosY = packet.ReadInteger();
                // Height is read as a string, in the same form as CurPosZ in InRoomUsers, so
                // positions from both messages compare without conversion.
                string curPosZ = packet.ReadString();
                // Head direction comes before body direction. Both are integers, so a swap here
                // would not fail but would store each in the other's property.
                int headDir = packet.ReadInteger();
                int bodyDir = packet.ReadInteger();
                // The action string is the last field of an entry and is stored whole. Any parsing
                // of its contents is left to the caller.
                string action = packet.ReadString();
                userActions.Add(
                    new RoomUserStatus_Action() {
                        UserRoomID = userRoomID,
                        CurPosX = curPosX,
                        CurPosY = curPosY,
                        CurPosZ = curPosZ,
                        HeadDir = headDir,
                        BodyDir = bodyDir,
                        Action = action
                    }
                );
            }
            // UserActions holds one entry per loop pass, in wire order.
            return new RoomUserStatus() {
                UserActionsCount = userActionsCount,
                UserActions = userActions
            };
        }
        /// <summary>
        /// Two integer reads: the unit id, then the action. The namespace is spelled out because
        /// Objects.Outgoing also defines a RoomUserAction, which carries only Actiontype.
        /// </summary>
        public Objects.Incoming.RoomUserAction InRoomUserAction(HMessage.HMessage packet) {
            return new Objects.Incoming.RoomUserAction() {
                UserRoomID = packet.ReadInteger(),
                Action = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads the unit id and then the dance type into DanceType. The outgoing form of this
        /// message has no unit id and names its field Dancetype.
        /// </summary>
        public Objects.Incoming.RoomUserDance InRoomUserDance(HMessage.HMessage packet) {
            return new Objects.Incoming.RoomUserDance() {
                UserRoomID = packet.ReadInteger(),
                DanceType = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads the unit id and then the id of the item it holds, both as integers.
        /// </summary>
        public RoomUserHandItem InRoomUserHandItem(HMessage.HMessage packet) {
            return new RoomUserHandItem() {
                UserRoomID = packet.ReadInteger(),
                ItemID = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads the unit id and then TypingBubbles, both as integers.
        /// </summary>
        public RoomUserTyping InRoomUserTyping(HMessage.HMessage packet) {
            return new RoomUserTyping() {
                UserRoomID = packet.ReadInteger(),
                TypingBubbles = packet.ReadInteger()
            };
        }
        /// <summary>
        /// LastLogin is kept as the raw string.
        /// </summary>
        public UserData InUserData(HMessage.HMessage packet) {
            // Fourteen reads: the id, five strings from Name through Unknown1, a boolean, three
            // integers, a boolean, the last-login string and two closing booleans. Gender follows
            // figure here, as in InRoomUserData.
            return new UserData() {
                ID = packet.ReadInteger(),
                Name = packet.ReadString(),
                Figure = packet.ReadString(),
                Gender = packet.ReadString(),
                Motto = packet.ReadString(),
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadBoolean(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadBoolean(),
                LastLogin = packet.ReadString(),
                Unknown7 = packet.ReadBoolean(),
                Unknown8 = packet.ReadBoolean()
            };
        }
        /// <summary>
        /// The user id comes before the badge count.
        /// </summary>
        public UserBadges InUserBadges(HMessage.HMessage packet) {
            // The user id is read once for the whole list, not once per badge.
            int userID = packet.ReadInteger();
            int badgesCount = packet.ReadInteger();
            List<UserBadges_Badge> badges = new List<UserBadges_Badge>();
            for (int i = 0; i < badgesCount; i++) {
                // Each badge is a position integer followed by its name, so a count of 4 takes
                // eight reads after the two header integers.
                int position = packet.ReadInteger();
                string name = packet.ReadString();
                badges.Add(
                    new UserBadges_Badge() {
                        Position = position,
                        Name = name
                    }
                );
            }
            // Badges keep wire order. Nothing sorts them by Position or checks that positions are
            // distinct.
            return new UserBadges() {
                UserID = userID,
                BadgesCount = badgesCount,
                Badges = badges
            };
        }
        /// <summary>
        /// Both fields are strings. The note's color and text arrive in one string and stay
        /// together in ColorMessage, while OutPostItSaveData reads an integer id and separate Color
        /// and Content strings.
        /// </summary>
        public PostItData InPostItData(HMessage.HMessage packet) {
            return new PostItData() {
                FurniID = packet.ReadString(),
                ColorMessage = packet.ReadString()
            };
        }
        /// <summary>
        /// The text comes second, after the sender's id.
        /// </summary>
        public Objects.Incoming.FriendPrivateMessage InFriendPrivateMessage(HMessage.HMessage packet) {
            // Four reads: sender id, text, an integer and a string. The namespace is spelled out
            // because the outgoing FriendPrivateMessage also exists, holding only the recipient id
            // and the text.
            return new Objects.Incoming.FriendPrivateMessage() {
                UserID = packet.ReadInteger(),
                Message = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadString()
            };
        }
        /// <summary>
        /// Four integers open the message, and the fourth is the comment count.
        /// </summary>
        public GuildForumComments InGuildForumComments(HMessage.HMessage packet) {
            // guildID, threadID and curPage identify which page of comments this is. commentsCount
            // then gives the number of entries on this page only.
            int guildID = packet.ReadInteger();
            int threadID = packet.ReadInteger();
            int curPage = packet.ReadInteger();
            int commentsCount = packet.ReadInteger();
            List<GuildForumComments_Comment> comments = new List<GuildForumComments_Comment>();
            // Twelve reads per comment, so a count of 2 consumes twenty-four values after the four
            // header integers.
            for (int i = 0; i < commentsCount; i++) {
                int unknown1 = packet.ReadInteger();
                int commentID = packet.ReadInteger();
                int userID = packet.ReadInteger();
                string username = packet.ReadString();
                string figure = packet.ReadString();
                // The comment's age arrives as a whole number of seconds and is kept as read, with
                // no conversion to a date.
                int secondsSinceCreated = packet.ReadInteger();
                string message = packet.ReadString();
                // A boolean between the text and four trailing values. It is stored as Unknown2.
                bool unknown2 = packet.ReadBoolean();
                int unknown3 = packet.ReadInteger();
                string unknown4 = packet.ReadString();
                int unknown5 = packet.ReadInteger();
                int unknown6 = packet.ReadInteger();
                comments.Add(
                    new GuildForumComments_Comment() {
                        Unknown1 = unknown1,
                        CommentID = commentID,
                        UserID = userID,
                        Username = username,
                        Figure = figure,
                        SecondsSinceCreated = secondsSinceCreated,
                        Message = message,
                        Unknown2 = unknown2,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4,
                        Unknown5 = unknown5,
                        Unknown6 = unknown6
                    }
                );
            }
            // The page fields are returned beside the comments, so a caller can tell which thread
            // and page the list belongs to.
            return new GuildForumComments() {
                GuildID = guildID,
                ThreadID = threadID,
                CurPage = curPage,
                CommentsCount = commentsCount,
                Comments = comments
            };
        }
        public GuildForumData InGuildForumData(HMessage.HMessage packet) {
            // Nineteen reads: id, name, description, a string, five integers, the owner id and
            // name, and eight trailing integers. Nothing is counted, so the trailing run is always
            // exactly eight values.
            return new GuildForumData() {
                GuildID = packet.ReadInteger(),
                Guildname = packet.ReadString(),
                Guilddescription = packet.ReadString(),
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadInteger(),
                OwnerID = packet.ReadInteger(),
                Ownername = packet.ReadString(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger(),
                Unknown11 = packet.ReadInteger(),
                Unknown12 = packet.ReadInteger(),
                Unknown13 = packet.ReadInteger(),
                Unknown14 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// The thread count is the third integer, not the second. A fourth integer still follows
        /// before the entries.
        /// </summary>
        public GuildForumThreads InGuildForumThreads(HMessage.HMessage packet) {
            // The four header integers are all read before any thread, and all four are returned,
            // including the two with no name.
            int guildID = packet.ReadInteger();
            int unknown1 = packet.ReadInteger();
            int threadsCount = packet.ReadInteger();
            int unknown2 = packet.ReadInteger();
            List<GuildForumThreads_Thread> threads = new List<GuildForumThreads_Thread>();
            // Each thread has thirteen fixed reads and then three or four more depending on its
            // flag. One thread therefore costs sixteen or seventeen reads.
            for (int i = 0; i < threadsCount; i++) {
                int userID = packet.ReadInteger();
                string username = packet.ReadString();
                string title = packet.ReadString();
                // Pinned and locked are two consecutive booleans. Their order alone decides which
                // property gets which value.
                bool pinned = packet.ReadBoolean();
                bool locked = packet.ReadBoolean();
                int secondsSinceCreated = packet.ReadInteger();
                // commentsCount is a number stored on the thread, not a count that drives a loop.
                // No comments are read inside a thread entry.
                int commentsCount = packet.ReadInteger();
                int unreadCommentsCount = packet.ReadInteger();
                // This integer lands in the thread's Unknown1. unknown4 below becomes Unknown2,
                // and the two tail holders become Unknown3 and Unknown4.
                int unknown3 = packet.ReadInteger();
                int lastCommentUserID = packet.ReadInteger();
                string lastCommentUsername = packet.ReadString();
                int secondsSinceLastComment = packet.ReadInteger();
                // The flag is also stored as the thread's Unknown2, which lets a caller tell
                // whether Unknown3 or Unknown4 carries the tail data.
                bool unknown4 = packet.ReadBoolean();
                // The flag picks one of two tails. True reads int, string, int into the object
                // stored as Unknown3. False reads int, string, int, int into the object stored as
                // Unknown4. The holder for the branch not taken is a new, empty object, never
                // null.
                if (unknown4) {
                    // The true tail is int, string, int. A thread with this flag set consumes
                    // sixteen values in total.
                    int unknown5 = packet.ReadInteger();
                    string unknown6 = packet.ReadString();
                    int unknown7 = packet.ReadInteger();
                    GuildForumThreads_Thread_Unknown1 unknown3_ = new GuildForumThreads_Thread_Unknown1() {                        
                        Unknown1 = unknown5,
                        Unknown2 = unknown6,
                        Unknown3 = unknown7
                    };
                    threads.Add(
                        new GuildForumThreads_Thread() {
                            UserID = userID,
                            Username = username,
                            Title = title,
                            Pinned = pinned,
                            Locked = locked,
                            SecondsSinceCreated = secondsSinceCreated,
                            CommentsCount = commentsCount,
                            UnreadCommentsCount = unreadCommentsCount,
                            Unknown1 = unknown3,
                            LastCommentUserID = lastCommentUserID,
                            LastCommentUsername = lastCommentUsername,
                            SecondsSinceLastComment = secondsSinceLastComment,
                            Unknown2 = unknown4,
                            Unknown3 = unknown3_,
                            Unknown4 = new GuildForumThreads_Thread_Unknown2()
                        }
                    );
                } else {
                    // The false tail has one more integer than the true tail, so a thread on this
                    // branch consumes seventeen values.
                    int unknown8 = packet.ReadInteger();
                    string unknown9 = packet.ReadString();
                    int unknown10 = packet.ReadInteger();
                    int unknown11 = packet.ReadInteger();
                    GuildForumThreads_Thread_Unknown2 unknown4_ = new GuildForumThreads_Thread_Unknown2() {
                        Unknown1 = unknown8,
                        Unknown2 = unknown9,
                        Unknown3 = unknown10,
                        Unknown4 = unknown11
                    };
                    threads.Add(
                        new GuildForumThreads_Thread() {
                            UserID = userID,
                            Username = username,
                            Title = title,
                            Pinned = pinned,
                            Locked = locked,
                            SecondsSinceCreated = secondsSinceCreated,
                            CommentsCount = commentsCount,
                            UnreadCommentsCount = unreadCommentsCount,
                            Unknown1 = unknown3,
                            LastCommentUserID = lastCommentUserID,
                            LastCommentUsername = lastCommentUsername,
                            SecondsSinceLastComment = secondsSinceLastComment,
                            Unknown2 = unknown4,
                            Unknown3 = new GuildForumThreads_Thread_Unknown1(),
                            Unknown4 = unknown4_
                        }
                    );
                }
            }
            // Threads keep wire order. The returned ThreadsCount is the third header integer as
            // read.
            return new GuildForumThreads() {
                GuildID = guildID,
                Unknown1 = unknown1,
                ThreadsCount = threadsCount,
                Unknown2 = unknown2,
                Threads = threads
            };
        }
        public GuildForumList InGuildForumList(HMessage.HMessage packet) {
            // All four header values are integers, and only the fourth sizes the list.
            int forumsCategory = packet.ReadInteger();
            int forumsCount = packet.ReadInteger();
            int showFrom = packet.ReadInteger();
            int showForumsCount = packet.ReadInteger();
            List<GuildForumList_Forum> forums = new List<GuildForumList_Forum>();
            // Only showForumsCount entries follow on the wire. forumsCount and showFrom are read
            // but don't bound the loop. For example, forumsCount 50, showFrom 20 and
            // showForumsCount 20 means exactly 20 entries are read.
            for (int i = 0; i < showForumsCount; i++) {
                // Each forum takes twelve reads: id, name, two strings, two integers, three
                // counts, and the last commenter's id, name and age in seconds.
                int guildID = packet.ReadInteger();
                string guildname = packet.ReadString();
                string unknown1 = packet.ReadString();
                string unknown2 = packet.ReadString();
                int unknown3 = packet.ReadInteger();
                int unknown4 = packet.ReadInteger();
                // Two comment counts are read with an unread count between them. Both are kept, as
                // CommentsCount1 and CommentsCount2.
                int commentsCount1 = packet.ReadInteger();
                int unreadCommentsCount = packet.ReadInteger();
                int commentsCount2 = packet.ReadInteger();
                int lastCommentUserID = packet.ReadInteger();
                string lastCommentUsername = packet.ReadString();
                int secondsSinceLastComment = packet.ReadInteger();
                forums.Add(
                    new GuildForumList_Forum() {
                        GuildID = guildID,
                        Guildname = guildname,
                        Unknown1 = unknown1,
                        Unknown2 = unknown2,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4,
                        CommentsCount1 = commentsCount1,
                        UnreadCommentsCount = unreadCommentsCount,
                        CommentsCount2 = commentsCount2,
                        LastCommentUserID = lastCommentUserID,
                        LastCommentUsername = lastCommentUsername,
                        SecondsSinceLastComment = secondsSinceLastComment
                    }
                );
            }
            // ShowFrom is returned as read and is not used to offset or index the list. Forums
            // starts at index 0 whatever ShowFrom holds.
            return new GuildForumList() {
                ForumsCategory = forumsCategory,
                ForumsCount = forumsCount,
                ShowFrom = showFrom,
                ShowForumsCount = showForumsCount,
                Forums = forums
            };
        }
        /// <summary>
        /// CreationTimestamp is kept as the raw string.
        /// </summary>
        public GuildOpen InGuildOpen(HMessage.HMessage packet) {
            // Nineteen reads with no count: id, a flag, an integer, name, description, avatar,
            // room id and name, two integers, a flag, the creation string, two flags, owner name,
            // two flags, an integer and a closing flag.
            return new GuildOpen() {
                ID = packet.ReadInteger(),
                Unknown1 = packet.ReadBoolean(),
                Unknown2 = packet.ReadInteger(),
                Name = packet.ReadString(),
                Description = packet.ReadString(),
                Avatar = packet.ReadString(),
                RoomID = packet.ReadInteger(),
                Roomname = packet.ReadString(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadBoolean(),
                CreationTimestamp = packet.ReadString(),
                Unknown6 = packet.ReadBoolean(),
                Unknown7 = packet.ReadBoolean(),
                Ownername = packet.ReadString(),
                Unknown8 = packet.ReadBoolean(),
                Unknown9 = packet.ReadBoolean(),
                Unknown10 = packet.ReadInteger(),
                Unknown11 = packet.ReadBoolean()
            };
        }
        public GuildManage InGuildManage(HMessage.HMessage packet) {
            // The message opens with the headquarters count, so none of the guild's own fields can
            // be reached until that list has been read.
            int headquartersCount = packet.ReadInteger();
            List<GuildManage_Headerquarter> headquarters = new List<GuildManage_Headerquarter>();
            for (int i = 0; i < headquartersCount; i++) {
                // Each headquarters entry is three reads: room id, room name and a flag.
                int roomID = packet.ReadInteger();
                string roomname = packet.ReadString();
                bool unknown = packet.ReadBoolean();
                headquarters.Add(
                    new GuildManage_Headerquarter() {
                        RoomID = roomID,
                        Roomname = roomname,
                        Unknown = unknown
                    }
                );
            }
            // The guild fields come only after the whole headquarters list. The list's length is
            // known only from its count, so it must be read in full first.
            bool unknown1 = packet.ReadBoolean();
            // The guild id follows the boolean that ends the headquarters section.
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            string description = packet.ReadString();
            int unknown2 = packet.ReadInteger();
            // The two colors arrive as integers here, whereas the rooms in InUserProfile carry
            // their colors as strings.
            int color1 = packet.ReadInteger();
            int color2 = packet.ReadInteger();
            // Type and permissions are stored as plain integers, with no mapping to named values.
            int type = packet.ReadInteger();
            int permissions = packet.ReadInteger();
            bool unknown3 = packet.ReadBoolean();
            bool unknown4 = packet.ReadBoolean();
            bool unknown5 = packet.ReadBoolean();
            int unknown6 = packet.ReadInteger();
            // The emblem parts arrive base first, then from the fourth symbol down to the first,
            // each as symbol, color, position. Keep this order when adding or moving reads.
            int baseSymbol = packet.ReadInteger();
            int baseColor = packet.ReadInteger();
            int unknown7 = packet.ReadInteger();
            int fourthSymbol = packet.ReadInteger();
            int fourthSymbolColor = packet.ReadInteger();
            int fourthSymbolPosition = packet.ReadInteger();
            int thirdSymbol = packet.ReadInteger();
            int thirdSymbolColor = packet.ReadInteger();
            int thirdSymbolPosition = packet.ReadInteger();
            int secondSymbol = packet.ReadInteger();
            int secondSymbolColor = packet.ReadInteger();
            int secondSymbolPosition = packet.ReadInteger();
            int firstSymbol = packet.ReadInteger();
            int firstSymbolColor = packet.ReadInteger();
            int firstSymbolPosition = packet.ReadInteger();
            string avatar = packet.ReadString();
            int unknown8 = packet.ReadInteger();
            // Every value read is returned, including the unnamed booleans and the integer between
            // the base and the symbols. The result's properties follow the wire order.
            return new GuildManage() {
                HeadquartersCount = headquartersCount,
                Headquarters = headquarters,
                Unknown1 = unknown1,
                ID = id,
                Name = name,
                Description = description,
                Unknown2 = unknown2,
                Color1 = color1,
                Color2 = color2,
                Type = type,
                Permissions = permissions,
                Unknown3 = unknown3,
                Unknown4 = unknown4,
                Unknown5 = unknown5,
                Unknown6 = unknown6,
                BaseSymbol = baseSymbol,
                BaseColor = baseColor,
                Unknown7 = unknown7,
                FourthSymbol = fourthSymbol,
                FourthSymbolColor = fourthSymbolColor,
                FourthSymbolPosition = fourthSymbolPosition,
                ThirdSymbol = thirdSymbol,
                ThirdSymbolColor = thirdSymbolColor,
                ThirdSymbolPosition = thirdSymbolPosition,
                SecondSymbol = secondSymbol,
                SecondSymbolColor = secondSymbolColor,
                SecondSymbolPosition = secondSymbolPosition,
                FirstSymbol = firstSymbol,
                FirstSymbolColor = firstSymbolColor,
                FirstSymbolPosition = firstSymbolPosition,
                Avatar = avatar,
                Unknown8 = unknown8
            };
        }
        /// <summary>
        /// The owners list comes first, then the furni list. Each list has its own count.
        /// </summary>
        public RoomFloorItems InRoomFloorItems(HMessage.HMessage packet) {
            // Each owner entry is an integer id followed by a username.
            int roomOwnersCount = packet.ReadInteger();
            List<RoomFloorItems_RoomOwner> roomOwners = new List<RoomFloorItems_RoomOwner>();
            for (int i = 0; i < roomOwnersCount; i++) {
                int id = packet.ReadInteger();
                string username = packet.ReadString();
                roomOwners.Add(
                    new RoomFloorItems_RoomOwner() {
                        ID = id,
                        Username = username
                    }
                );
            }
            // The furni count follows the last owner entry directly.
            int furnisCount = packet.ReadInteger();
            List<RoomFloorItems_Furni> furnis = new List<RoomFloorItems_Furni>();
            // Each furni entry is nine fixed reads, then the subtype data, then three integers. An
            // entry's length therefore varies with its subtype.
            for (int i = 0; i < furnisCount; i++) {
                int id = packet.ReadInteger();
                int type = packet.ReadInteger();
                int posX = packet.ReadInteger();
                int posY = packet.ReadInteger();
                // Rotation comes before the height, and the height is a string, as CurPosZ is
                // elsewhere.
                int rotation = packet.ReadInteger();
                string posZ = packet.ReadString();
                string unknown1 = packet.ReadString();
                // connectedFurniID is read as an integer and stored as is. Nothing here looks up
                // the furni it names.
                int connectedFurniID = packet.ReadInteger();
                // subtype selects the shape of the extra data that sits between the fixed head and
                // the three trailing integers. Every subtype holder is created up front, so none
                // of them is ever null in the result, and only the one matching subtype gets
                // filled. Subtype 4 and any value not listed here read nothing more.
                int subtype = packet.ReadInteger();
                // These holders are created anew for each furni, so two entries never share a
                // holder or its Params list.
                RoomFloorItems_Furni_Subtype0 subtype0 = new RoomFloorItems_Furni_Subtype0();
                RoomFloorItems_Furni_Subtype1 subtype1 = new RoomFloorItems_Furni_Subtype1();
                RoomFloorItems_Furni_Subtype2 subtype2 = new RoomFloorItems_Furni_Subtype2();
                RoomFloorItems_Furni_Subtype3 subtype3 = new RoomFloorItems_Furni_Subtype3();
                RoomFloorItems_Furni_Subtype5 subtype5 = new RoomFloorItems_Furni_Subtype5();
                RoomFloorItems_Furni_Subtype6 subtype6 = new RoomFloorItems_Furni_Subtype6();
                RoomFloorItems_Furni_Subtype7 subtype7 = new RoomFloorItems_Furni_Subtype7();
                RoomFloorItems_Furni_Subtype256 subtype256 = new RoomFloorItems_Furni_Subtype256();
                switch (subtype) {
                    case 0:
                        // paramContent and paramsCount are declared in the first cases and only
                        // assigned in later ones. C# scopes a variable declared in a switch
                        // section to the whole switch block, so the later cases compile only while
                        // these declarations stay where they are. Each case assigns before it
                        // reads, so no value carries over from an earlier furni entry.
                        string paramContent = packet.ReadString();
                        subtype0.ParamContent = paramContent;
                        break;
                    case 1:
                        int paramsCount = packet.ReadInteger();
                        subtype1.ParamsCount = paramsCount;
                        // The inner loops use j because i already counts furni entries. Each
                        // subtype 1 param is a name then a content string, so paramsCount 3 reads
                        // six strings.
                        for (int j = 0; j < paramsCount; j++) {
                            string name = packet.ReadString();
                            paramContent = packet.ReadString();
                            // Params must already be a list on a freshly created holder, because
                            // nothing here creates it. The same holds for the other subtype
                            // holders' Params lists below.
                            subtype1.Params.Add(
                                new RoomFloorItems_Furni_Subtype1_Param() {
                                    Name = name,
                                    Content = paramContent
                                }
                            );
                        }
                        break;
                    case 2:
                        // Subtype 2 params carry only content, one string each, so paramsCount 3
                        // reads three strings.
                        paramsCount = packet.ReadInteger();
                        subtype2.ParamsCount = paramsCount;
                        for (int j = 0; j < paramsCount; j++) {
                            paramContent = packet.ReadString();
                            subtype2.Params.Add(
                                new RoomFloorItems_Furni_Subtype2_Param() {
                                    Content = paramContent
                                }
                            );
                        }
                        break;
                    case 3:
                        // Subtype 3 reads a string and then an integer into Unknown1 and Unknown2.
                        string unknown3 = packet.ReadString();
                        int unknown4 = packet.ReadInteger();
                        subtype3.Unknown1 = unknown3;
                        subtype3.Unknown2 = unknown4;
                        break;
                    case 4:
                        //Nothing
                        break;
                    case 5:
                        // Subtype 5 params are integers, not strings, so each Content here is an
                        // int.
                        paramsCount = packet.ReadInteger();
                        subtype5.ParamsCount = paramsCount;
                        for (int j = 0; j < paramsCount; j++) {
                            int content = packet.ReadInteger();
                            subtype5.Params.Add(
                                new RoomFloorItems_Furni_Subtype5_Param() {
                                    Content = content
                                }
                            );
                        }
                        break;
                    case 6:
                        string unknown5 = packet.ReadString();
                        int unknown6 = packet.ReadInteger();
                        int unknown7 = packet.ReadInteger();
                        // For subtype 6 the param count comes after three header values, and every
                        // param carries its own nested count of strings. For example, paramsCount
                        // 2 with subparam counts 1 and 3 reads two contents, two counts and four
                        // strings.
                        paramsCount = packet.ReadInteger();
                        subtype6.Unknown1 = unknown5;
                        subtype6.Unknown2 = unknown6;
                        subtype6.Unknown3 = unknown7;
                        for (int j = 0; j < paramsCount; j++) {
                            int content = packet.ReadInteger();
                            int subparamsCount = packet.ReadInteger();
                            // Each param's subparam list is built here and attached to that param
                            // whole, rather than relying on any list prebuilt by the holder.
                            List<RoomFloorItems_Furni_Subtype6_Param_Subparam> subparams = new List<RoomFloorItems_Furni_Subtype6_Param_Subparam>();
                            for (int x = 0; x < subparamsCount; x++) {
                                paramContent = packet.ReadString();
                                subparams.Add(
                                    new RoomFloorItems_Furni_Subtype6_Param_Subparam() {
                                        Content = paramContent
                                    }
                                );
                            }
                            subtype6.Params.Add(
                                new RoomFloorItems_Furni_Subtype6_Param() {
                                    Content = content,
                                    SubparamsCount = subparamsCount,
                                    Subparams = subparams
                                }
                            );
                        }
                        break;
                    case 7:
                        // Subtype 7 and subtype 256 have the same shape, a string and two
                        // integers, but fill different holders.
                        string unknown8 = packet.ReadString();
                        int unknown9 = packet.ReadInteger();
                        int unknown10 = packet.ReadInteger();
                        subtype7.Unknown1 = unknown8;
                        subtype7.Unknown2 = unknown9;
                        subtype7.Unknown3 = unknown10;
                        break;
                    case 256:
                        string unknown11 = packet.ReadString();
                        int unknown12 = packet.ReadInteger();
                        int unknown13 = packet.ReadInteger();
                        subtype256.Unknown1 = unknown11;
                        subtype256.Unknown2 = unknown12;
                        subtype256.Unknown3 = unknown13;
                        break;
                }
                // These three integers follow the subtype data in every case. A subtype read with
                // the wrong shape shifts them as well as every later furni entry.
                int unknown14 = packet.ReadInteger();
                int unknown15 = packet.ReadInteger();
                // OwnerID closes a furni entry, and the next entry's id follows it directly.
                int ownerID = packet.ReadInteger();
                furnis.Add(
                    new RoomFloorItems_Furni() {
                        ID = id,
                        Type = type,
                        PosX = posX,
                        PosY = posY,
                        Rotation = rotation,
                        PosZ = posZ,
                        Unknown1 = unknown1,
                        ConnectedFurniID = connectedFurniID,
                        Subtype = subtype,
                        Subtype0 = subtype0,
                        Subtype1 = subtype1,
                        Subtype2 = subtype2,
                        Subtype3 = subtype3,
                        Subtype5 = subtype5,
                        Subtype6 = subtype6,
                        Subtype7 = subtype7,
                        Subtype256 = subtype256,
                        Unknown2 = unknown14,
                        Unknown3 = unknown15,
                        OwnerID = ownerID
                    }
                );
            }
            // Both counts are returned as read, beside the lists they sized.
            return new RoomFloorItems() {
                RoomOwnersCount = roomOwnersCount,
                RoomOwners = roomOwners,
                FurnisCount = furnisCount,
                Furnis = furnis
            };
        }
        /// <summary>
        /// Same layout as one furni entry of InRoomFloorItems, with the owner's name as an extra
        /// trailing field.
        /// </summary>
        public AddFloorItem InAddFloorItem(HMessage.HMessage packet) {
            // The head matches one furni entry of InRoomFloorItems field for field, but it is read
            // once here rather than in a loop.
            int id = packet.ReadInteger();
            int type = packet.ReadInteger();
            int posX = packet.ReadInteger();
            int posY = packet.ReadInteger();
            int rotation = packet.ReadInteger();
            string posZ = packet.ReadString();
            string unknown1 = packet.ReadString();
            int connectedFurniID = packet.ReadInteger();
            // The subtype decides the next reads exactly as in the room listing. An unlisted value
            // reads nothing and goes straight on to the three trailing integers.
            int subtype = packet.ReadInteger();
            // Every subtype holder is built here whatever the subtype, so none of the returned
            // Subtype properties is null.
            AddFloorItem_Subtype0 subtype0 = new AddFloorItem_Subtype0();
            AddFloorItem_Subtype1 subtype1 = new AddFloorItem_Subtype1();
            AddFloorItem_Subtype2 subtype2 = new AddFloorItem_Subtype2();
            AddFloorItem_Subtype3 subtype3 = new AddFloorItem_Subtype3();
            AddFloorItem_Subtype5 subtype5 = new AddFloorItem_Subtype5();
            AddFloorItem_Subtype6 subtype6 = new AddFloorItem_Subtype6();
            AddFloorItem_Subtype7 subtype7 = new AddFloorItem_Subtype7();
            AddFloorItem_Subtype256 subtype256 = new AddFloorItem_Subtype256();
            switch (subtype) {
                // paramContent and paramsCount rely on switch-block scope here too: they are
                // declared in cases 0 and 1 and only assigned in later cases.
                case 0:
                    string paramContent = packet.ReadString();
                    subtype0.ParamContent = paramContent;
                    break;
                case 1:
                    int paramsCount = packet.ReadInteger();
                    subtype1.ParamsCount = paramsCount;
                    // The loop counters here are i and x rather than j, since this method has no
                    // outer furni loop already using i.
                    for (int i = 0; i < paramsCount; i++) {
                        string name = packet.ReadString();
                        paramContent = packet.ReadString();
                        subtype1.Params.Add(
                            new AddFloorItem_Subtype1_Param() {
                                Name = name,
                                Content = paramContent
                            }
                        );
                    }
                    break;
                case 2:
                    paramsCount = packet.ReadInteger();
                    subtype2.ParamsCount = paramsCount;
                    for (int i = 0; i < paramsCount; i++) {
                        paramContent = packet.ReadString();
                        subtype2.Params.Add(
                            new AddFloorItem_Subtype2_Param() {
                                Content = paramContent
                            }
                        );
                    }
                    break;
                case 3:
                    string unknown3 = packet.ReadString();
                    int unknown4 = packet.ReadInteger();
                    subtype3.Unknown1 = unknown3;
                    subtype3.Unknown2 = unknown4;
                    break;
                case 4:
                    //Nothing
                    break;
                case 5:
                    paramsCount = packet.ReadInteger();
                    subtype5.ParamsCount = paramsCount;
                    for (int i = 0; i < paramsCount; i++) {
                        int content = packet.ReadInteger();
                        subtype5.Params.Add(
                            new AddFloorItem_Subtype5_Param() {
                                Content = content
                            }
                        );
                    }
                    break;
                case 6:
                    string unknown5 = packet.ReadString();
                    int unknown6 = packet.ReadInteger();
                    int unknown7 = packet.ReadInteger();
                    // For subtype 6 the count follows a string and two integers, the same order as
                    // in the room listing.
                    paramsCount = packet.ReadInteger();
                    subtype6.Unknown1 = unknown5;
                    subtype6.Unknown2 = unknown6;
                    subtype6.Unknown3 = unknown7;
                    for (int i = 0; i < paramsCount; i++) {
                        int content = packet.ReadInteger();
                        int subparamsCount = packet.ReadInteger();
                        List<AddFloorItem_Subtype6_Param_Subparam> subparams = new List<AddFloorItem_Subtype6_Param_Subparam>();
                        for (int x = 0; x < subparamsCount; x++) {
                            paramContent = packet.ReadString();
                            subparams.Add(
                                new AddFloorItem_Subtype6_Param_Subparam() {
                                    Content = paramContent
                                }
                            );
                        }
                        subtype6.Params.Add(
                            new AddFloorItem_Subtype6_Param() {
                                Content = content,
                                SubparamsCount = subparamsCount,
                                Subparams = subparams
                            }
                        );
                    }
                    break;
                case 7:
                    string unknown8 = packet.ReadString();
                    int unknown9 = packet.ReadInteger();
                    int unknown10 = packet.ReadInteger();
                    subtype7.Unknown1 = unknown8;
                    subtype7.Unknown2 = unknown9;
                    subtype7.Unknown3 = unknown10;
                    break;
                case 256:
                    string unknown11 = packet.ReadString();
                    int unknown12 = packet.ReadInteger();
                    int unknown13 = packet.ReadInteger();
                    subtype256.Unknown1 = unknown11;
                    subtype256.Unknown2 = unknown12;
                    subtype256.Unknown3 = unknown13;
                    break;
            }
            // The two unnamed integers after the subtype data come before the owner id, as in the
            // room listing.
            int unknown14 = packet.ReadInteger();
            int unknown15 = packet.ReadInteger();
            int ownerID = packet.ReadInteger();
            // Unlike the room listing and the update message, an added floor item carries the
            // owner's name after the owner id.
            string ownername = packet.ReadString();
            // The result is a single item, with the owner's name as its last property.
            return new AddFloorItem() {
                ID = id,
                Type = type,
                PosX = posX,
                PosY = posY,
                Rotation = rotation,
                PosZ = posZ,
                Unknown1 = unknown1,
                ConnectedFurniID = connectedFurniID,
                Subtype = subtype,
                Subtype0 = subtype0,
                Subtype1 = subtype1,
                Subtype2 = subtype2,
                Subtype3 = subtype3,
                Subtype5 = subtype5,
                Subtype6 = subtype6,
                Subtype7 = subtype7,
                Subtype256 = subtype256,
                Unknown2 = unknown14,
                Unknown3 = unknown15,
                OwnerID = ownerID,
                Ownername = ownername
            };
        }
        /// <summary>
        /// The removed floor item's id arrives as a string, unlike the integer id in the floor
        /// listing.
        /// </summary>
        public RemoveFloorItem InRemoveFloorItem(HMessage.HMessage packet) {
            // Reads only the id, as a string.
            return new RemoveFloorItem() {
                ID = packet.ReadString()
            };
        }
        /// <summary>
        /// Same layout as one furni entry of InRoomFloorItems.
        /// </summary>
        public FloorItemUpdate InFloorItemUpdate(HMessage.HMessage packet) {
            // Reads one furni entry with the same nine head fields, the same subtype shapes and
            // the same three trailing integers as InRoomFloorItems and InAddFloorItem.
            int id = packet.ReadInteger();
            int type = packet.ReadInteger();
            int posX = packet.ReadInteger();
            int posY = packet.ReadInteger();
            int rotation = packet.ReadInteger();
            string posZ = packet.ReadString();
            string unknown1 = packet.ReadString();
            int connectedFurniID = packet.ReadInteger();
            // As in the other two floor readers, an unlisted subtype reads nothing before the
            // trailing integers.
            int subtype = packet.ReadInteger();
            // Every holder is created before the switch, so all Subtype properties of the update
            // are non-null.
            FloorItemUpdate_Subtype0 subtype0 = new FloorItemUpdate_Subtype0();
            FloorItemUpdate_Subtype1 subtype1 = new FloorItemUpdate_Subtype1();
            FloorItemUpdate_Subtype2 subtype2 = new FloorItemUpdate_Subtype2();
            FloorItemUpdate_Subtype3 subtype3 = new FloorItemUpdate_Subtype3();
            FloorItemUpdate_Subtype5 subtype5 = new FloorItemUpdate_Subtype5();
            FloorItemUpdate_Subtype6 subtype6 = new FloorItemUpdate_Subtype6();
            FloorItemUpdate_Subtype7 subtype7 = new FloorItemUpdate_Subtype7();
            FloorItemUpdate_Subtype256 subtype256 = new FloorItemUpdate_Subtype256();
            switch (subtype) {
                case 0:
                    string paramContent = packet.ReadString();
                    subtype0.ParamContent = paramContent;
                    break;
                case 1:
                    int paramsCount = packet.ReadInteger();
                    subtype1.ParamsCount = paramsCount;
                    // Subtype 1 reads name then content for each param, so paramsCount 2 reads
                    // four strings.
                    for (int i = 0; i < paramsCount; i++) {
                        string name = packet.ReadString();
                        paramContent = packet.ReadString();
                        subtype1.Params.Add(
                            new FloorItemUpdate_Subtype1_Param() {
                                Name = name,
                                Content = paramContent
                            }
                        );
                    }
                    break;
                case 2:
                    paramsCount = packet.ReadInteger();
                    subtype2.ParamsCount = paramsCount;
                    for (int i = 0; i < paramsCount; i++) {
                        paramContent = packet.ReadString();
                        subtype2.Params.Add(
                            new FloorItemUpdate_Subtype2_Param() {
                                Content = paramContent
                            }
                        );
                    }
                    break;
                case 3:
                    string unknown3 = packet.ReadString();
                    int unknown4 = packet.ReadInteger();
                    subtype3.Unknown1 = unknown3;
                    subtype3.Unknown2 = unknown4;
                    break;
                case 4:
                    //Nothing
                    break;
                case 5:
                    paramsCount = packet.ReadInteger();
                    subtype5.ParamsCount = paramsCount;
                    for (int i = 0; i < paramsCount; i++) {
                        int content = packet.ReadInteger();
                        subtype5.Params.Add(
                            new FloorItemUpdate_Subtype5_Param() {
                                Content = content
                            }
                        );
                    }
                    break;
                case 6:
                    string unknown5 = packet.ReadString();
                    int unknown6 = packet.ReadInteger();
                    int unknown7 = packet.ReadInteger();
                    // The subtype 6 count follows its three header values here as well.
                    paramsCount = packet.ReadInteger();
                    subtype6.Unknown1 = unknown5;
                    subtype6.Unknown2 = unknown6;
                    subtype6.Unknown3 = unknown7;
                    for (int i = 0; i < paramsCount; i++) {
                        int content = packet.ReadInteger();
                        int subparamsCount = packet.ReadInteger();
                        List<FloorItemUpdate_Subtype6_Param_Subparam> subparams = new List<FloorItemUpdate_Subtype6_Param_Subparam>();
                        for (int x = 0; x < subparamsCount; x++) {
                            paramContent = packet.ReadString();
                            subparams.Add(
                                new FloorItemUpdate_Subtype6_Param_Subparam() {
                                    Content = paramContent
                                }
                            );
                        }
                        subtype6.Params.Add(
                            new FloorItemUpdate_Subtype6_Param() {
                                Content = content,
                                SubparamsCount = subparamsCount,
                                Subparams = subparams
                            }
                        );
                    }
                    break;
                case 7:
                    string unknown8 = packet.ReadString();
                    int unknown9 = packet.ReadInteger();
                    int unknown10 = packet.ReadInteger();
                    subtype7.Unknown1 = unknown8;
                    subtype7.Unknown2 = unknown9;
                    subtype7.Unknown3 = unknown10;
                    break;
                case 256:
                    string unknown11 = packet.ReadString();
                    int unknown12 = packet.ReadInteger();
                    int unknown13 = packet.ReadInteger();
                    subtype256.Unknown1 = unknown11;
                    subtype256.Unknown2 = unknown12;
                    subtype256.Unknown3 = unknown13;
                    break;
            }
            // The two unnamed integers come before the owner id in every floor reader.
            int unknown14 = packet.ReadInteger();
            int unknown15 = packet.ReadInteger();
            // No owner name follows here, unlike InAddFloorItem.
            int ownerID = packet.ReadInteger();
            // The update has the same properties as a listing entry and no owner name.
            return new FloorItemUpdate() {
                ID = id,
                Type = type,
                PosX = posX,
                PosY = posY,
                Rotation = rotation,
                PosZ = posZ,
                Unknown1 = unknown1,
                ConnectedFurniID = connectedFurniID,
                Subtype = subtype,
                Subtype0 = subtype0,
                Subtype1 = subtype1,
                Subtype2 = subtype2,
                Subtype3 = subtype3,
                Subtype5 = subtype5,
                Subtype6 = subtype6,
                Subtype7 = subtype7,
                Subtype256 = subtype256,
                Unknown2 = unknown14,
                Unknown3 = unknown15,
                OwnerID = ownerID
            };
        }
        /// <summary>
        /// The id arrives as a string, and the state is kept as the raw string.
        /// </summary>
        public ItemExtraData InItemExtraData(HMessage.HMessage packet) {
            // Three reads: the id string, an integer, then the state string.
            return new ItemExtraData() {
                ID = packet.ReadString(),
                Unknown = packet.ReadInteger(),
                State = packet.ReadString()
            };
        }
        /// <summary>
        /// An owners list precedes the items, as in InRoomFloorItems. Both lists are counted
        /// separately.
        /// </summary>
        public RoomWallItems InRoomWallItems(HMessage.HMessage packet) {
            // Owners come first, as in the floor listing. Each entry is an id and a username.
            int roomOwnersCount = packet.ReadInteger();
            List<RoomWallItems_RoomOwner> roomOwners = new List<RoomWallItems_RoomOwner>();
            for (int i = 0; i < roomOwnersCount; i++) {
                int id = packet.ReadInteger();
                string username = packet.ReadString();
                roomOwners.Add(
                    new RoomWallItems_RoomOwner() {
                        ID = id,
                        Username = username
                    }
                );
            }
            // The wall item count follows the last owner entry directly.
            int furnisCount = packet.ReadInteger();
            List<RoomWallItems_Furni> furnis = new List<RoomWallItems_Furni>();
            // Each wall item is seven reads with no subtype block, so every entry has the same
            // length. A count of 3 consumes twenty-one values.
            for (int i = 0; i < furnisCount; i++) {
                // Wall item ids are strings here, while floor item ids in InRoomFloorItems are
                // integers. The position also stays the raw string.
                string id = packet.ReadString();
                int type = packet.ReadInteger();
                // Position and details are two separate strings, both stored without parsing.
                string position = packet.ReadString();
                string details = packet.ReadString();
                int unknown1 = packet.ReadInteger();
                int unknown2 = packet.ReadInteger();
                // OwnerID closes each wall entry, and the next entry's id follows it directly.
                int ownerID = packet.ReadInteger();
                furnis.Add(
                    new RoomWallItems_Furni() {
                        ID = id,
                        Type = type,
                        Position = position,
                        Details = details,
                        Unknown1 = unknown1,
                        Unknown2 = unknown2,
                        OwnerID = ownerID
                    }
                );
            }
            // The counts are returned as read, beside the lists they sized.
            return new RoomWallItems() {
                RoomOwnersCount = roomOwnersCount,
                RoomOwners = roomOwners,
                FurnisCount = furnisCount,
                Furnis = furnis
            };
        }
        /// <summary>
        /// Same fields as one wall entry of InRoomWallItems, plus the owner's name at the end.
        /// </summary>
        public AddWallItem InAddWallItem(HMessage.HMessage packet) {
            // Eight reads: the seven fields of a listing entry, then the owner's name.
            return new AddWallItem() {
                ID = packet.ReadString(),
                Type = packet.ReadInteger(),
                Position = packet.ReadString(),
                Details = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                OwnerID = packet.ReadInteger(),
                Ownername = packet.ReadString()
            };
        }
        /// <summary>
        /// Reads only the id, as a string, the same form as the id in the wall listing.
        /// </summary>
        public RemoveWallItem InRemoveWallItem(HMessage.HMessage packet) {
            return new RemoveWallItem() {
                ID = packet.ReadString()
            };
        }
        /// <summary>
        /// Same fields as one wall entry of InRoomWallItems, with no owner name.
        /// </summary>
        public WallItemUpdate InWallItemUpdate(HMessage.HMessage packet) {
            // Seven reads, the same as one listing entry.
            return new WallItemUpdate() {
                ID = packet.ReadString(),
                Type = packet.ReadInteger(),
                Position = packet.ReadString(),
                Details = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                OwnerID = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads a fixed head, the tags, the type block, and then sixteen settings values, in that
        /// order.
        /// </summary>
        public RoomData InRoomData(HMessage.HMessage packet) {
            // The head is thirteen reads. It opens with a boolean, then the id, name, owner id,
            // owner name and door state, and it closes with the category.
            bool unknown1 = packet.ReadBoolean();
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            int ownerID = packet.ReadInteger();
            string ownername = packet.ReadString();
            int doorState = packet.ReadInteger();
            int unknown2 = packet.ReadInteger();
            int maxVisitors = packet.ReadInteger();
            // The description sits after max visitors and before the kick state.
            string description = packet.ReadString();
            int kickState = packet.ReadInteger();
            int unknown3 = packet.ReadInteger();
            int unknown4 = packet.ReadInteger();
            int category = packet.ReadInteger();
            // The tag list comes before the type block, so it must be consumed first.
            int tagsCount = packet.ReadInteger();
            List<RoomData_Tag> tags = new List<RoomData_Tag>();
            // Each tag is one string, so a count of 3 reads three strings before the type.
            for (int i = 0; i < tagsCount; i++) {
                string tag = packet.ReadString();
                tags.Add(
                    new RoomData_Tag() {
                        Tag = tag
                    }
                );
            }
            // type picks which optional block follows the tag list. Guild blocks are id, name,
            // avatar. Event blocks are name, description, id. 41 reads only a room image, and 43
            // reads a room image before its guild block. 46 and 62 read a guild block and then an
            // event block. Listed values without a block, and any unlisted value, read nothing.
            // Every TypeNN holder is created up front and is never null, but only the matching one
            // is filled.
            int type = packet.ReadInteger();
            // All twelve holders are created on every call, whatever type arrives.
            RoomData_Type32 type32 = new RoomData_Type32();
            RoomData_Type34 type34 = new RoomData_Type34();
            RoomData_Type40 type40 = new RoomData_Type40();
            RoomData_Type41 type41 = new RoomData_Type41();
            RoomData_Type42 type42 = new RoomData_Type42();
            RoomData_Type43 type43 = new RoomData_Type43();
            RoomData_Type44 type44 = new RoomData_Type44();
            RoomData_Type46 type46 = new RoomData_Type46();
            RoomData_Type56 type56 = new RoomData_Type56();
            RoomData_Type58 type58 = new RoomData_Type58();
            RoomData_Type60 type60 = new RoomData_Type60();
            RoomData_Type62 type62 = new RoomData_Type62();
            // For example, type 46 reads six values: guild id, name and avatar, then event name,
            // description and id. Type 45 reads nothing and goes straight to the settings.
            switch (type) {
                case 32:
                    //Nothing
                    break;
                case 34:
                    // guildID, guildname and guildavatar are declared here, and roomImage and the
                    // event locals in the first case that uses them. Later cases only assign them
                    // and rely on switch-block scope. Moving a later case above the one that
                    // declares a local means moving the declaration with it.
                    int guildID = packet.ReadInteger();
                    string guildname = packet.ReadString();
                    string guildavatar = packet.ReadString();
                    type34.GuildID = guildID;
                    type34.Guildname = guildname;
                    type34.Guildavatar = guildavatar;
                    break;
                case 40:
                    //Nothing
                    break;
                case 41:
                    // roomImage is declared here in case 41, the first case that uses it. Case 43
                    // below only assigns it.
                    string roomImage = packet.ReadString();
                    type41.RoomImage = roomImage;
                    break;
                case 42:
                    guildID = packet.ReadInteger();
                    guildname = packet.ReadString();
                    guildavatar = packet.ReadString();
                    type42.GuildID = guildID;
                    type42.Guildname = guildname;
                    type42.Guildavatar = guildavatar;
                    break;
                case 43:
                    roomImage = packet.ReadString();
                    guildID = packet.ReadInteger();
                    guildname = packet.ReadString();
                    guildavatar = packet.ReadString();
                    type43.RoomImage = roomImage;
                    type43.GuildID = guildID;
                    type43.Guildname = guildname;
                    type43.Guildavatar = guildavatar;
                    break;
                case 44:
                    // The event locals are declared here in case 44 and reused by cases 46, 60 and
                    // 62.
                    string eventname = packet.ReadString();
                    string eventdescription = packet.ReadString();
                    int eventID = packet.ReadInteger();
                    type44.Eventname = eventname;
                    type44.Eventdescription = eventdescription;
                    type44.EventID = eventID;
                    break;
                case 46:
                    guildID = packet.ReadInteger();
                    guildname = packet.ReadString();
                    guildavatar = packet.ReadString();
                    eventname = packet.ReadString();
                    eventdescription = packet.ReadString();
                    eventID = packet.ReadInteger();
                    type46.GuildID = guildID;
                    type46.Guildname = guildname;
                    type46.Guildavatar = guildavatar;
                    type46.Eventname = eventname;
                    type46.Eventdescription = eventdescription;
                    type46.EventID = eventID;
                    break;
                case 56:
                    //Nothing
                    break;
                case 58:
                    guildID = packet.ReadInteger();
                    guildname = packet.ReadString();
                    guildavatar = packet.ReadString();
                    type58.GuildID = guildID;
                    type58.Guildname = guildname;
                    type58.Guildavatar = guildavatar;
                    break;
                case 60:
                    eventname = packet.ReadString();
                    eventdescription = packet.ReadString();
                    eventID = packet.ReadInteger();
                    type60.Eventname = eventname;
                    type60.Eventdescription = eventdescription;
                    type60.EventID = eventID;
                    break;
                case 62:
                    guildID = packet.ReadInteger();
                    guildname = packet.ReadString();
                    guildavatar = packet.ReadString();
                    eventname = packet.ReadString();
                    eventdescription = packet.ReadString();
                    eventID = packet.ReadInteger();
                    type62.GuildID = guildID;
                    type62.Guildname = guildname;
                    type62.Guildavatar = guildavatar;
                    type62.Eventname = eventname;
                    type62.Eventdescription = eventdescription;
                    type62.EventID = eventID;
                    break;
                // These listed cases behave like an unlisted value: they read nothing before the
                // trailing settings.
                case 33:
                    //Nothing
                    break;
                case 35:
                    //Nothing
                    break;
                case 36:
                    //Nothing
                    break;
                case 37:
                    //Nothing
                    break;
                case 38:
                    //Nothing
                    break;
                case 39:
                    //Nothing
                    break;
                case 45:
                    //Nothing
                    break;
                case 57:
                    //Nothing
                    break;
                case 59:
                    //Nothing
                    break;
                case 61:
                    //Nothing
                    break;
            }
            // The trailing settings are four booleans, the mute and trade states, five booleans
            // and five chat integers. They are read for every type.
            bool unknown5 = packet.ReadBoolean();
            bool unknown6 = packet.ReadBoolean();
            bool unknown7 = packet.ReadBoolean();
            bool unknown8 = packet.ReadBoolean();
            // Mute state is read before trade state. Both are integers, so only the wire order
            // tells them apart.
            int muteState = packet.ReadInteger();
            int tradeState = packet.ReadInteger();
            bool unknown9 = packet.ReadBoolean();
            bool unknown10 = packet.ReadBoolean();
            bool unknown11 = packet.ReadBoolean();
            bool unknown12 = packet.ReadBoolean();
            bool unknown13 = packet.ReadBoolean();
            // The five chat settings close the message: mode, bubble type, scroll speed, distance
            // and spam protection.
            int chatmode = packet.ReadInteger();
            int bubbletype = packet.ReadInteger();
            int scrollSpeed = packet.ReadInteger();
            int chatDistance = packet.ReadInteger();
            int spamProtection = packet.ReadInteger();
            // Every holder is returned, so a caller picks the one matching Type. The rest are
            // empty objects.
            return new RoomData() {
                Unknown1 = unknown1,
                ID = id,
                Name = name,
                OwnerID = ownerID,
                Ownername = ownername,
                DoorState = doorState,
                Unknown2 = unknown2,
                MaxVisitors = maxVisitors,
                Description = description,
                KickState = kickState,
                Unknown3 = unknown3,
                Unknown4 = unknown4,
                Category = category,
                TagsCount = tagsCount,
                Tags = tags,
                Type = type,
                Type32 = type32,
                Type34 = type34,
                Type40 = type40,
                Type41 = type41,
                Type42 = type42,
                Type43 = type43,
                Type44 = type44,
                Type46 = type46,
                Type56 = type56,
                Type58 = type58,
                Type60 = type60,
                Type62 = type62,
                Unknown5 = unknown5,
                Unknown6 = unknown6,
                Unknown7 = unknown7,
                Unknown8 = unknown8,
                MuteState = muteState,
                TradeState = tradeState,
                Unknown9 = unknown9,
                Unknown10 = unknown10,
                Unknown11 = unknown11,
                Unknown12 = unknown12,
                Unknown13 = unknown13,
                Chatmode = chatmode,
                Bubbletype = bubbletype,
                ScrollSpeed = scrollSpeed,
                ChatDistance = chatDistance,
                SpamProtection = spamProtection
            };
        }
        /// <summary>
        /// The settings are read in a fixed order, with one counted tag list.
        /// </summary>
        public RoomSettings InRoomSettings(HMessage.HMessage packet) {
            // Seven head reads: id, name, description, door state, category, max users and an
            // integer, in that order.
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            string description = packet.ReadString();
            int doorState = packet.ReadInteger();
            // Category comes before max users here, while OutRoomSettingsSave reads max users
            // before category.
            int category = packet.ReadInteger();
            int maxUsers = packet.ReadInteger();
            int unknown = packet.ReadInteger();
            // The tag list sits between the head and the toggles. Its count must be read before
            // any toggle.
            int tagsCount = packet.ReadInteger();
            List<RoomSettings_Tag> tags = new List<RoomSettings_Tag>();
            // Each tag is one string.
            for (int i = 0; i < tagsCount; i++) {
                string tag = packet.ReadString();
                tags.Add(
                    new RoomSettings_Tag() {
                        Tag = tag
                    }
                );
            }
            // These toggles arrive as integers here, whereas OutRoomSettingsSave reads the same
            // toggles as booleans.
            int tradeState = packet.ReadInteger();
            int allowPets = packet.ReadInteger();
            int allowOtherPetsToEat = packet.ReadInteger();
            int allowMoveThoughUsers = packet.ReadInteger();
            // The HC fields form one block: hide walls, wall type and floor type, then the five
            // chat settings.
            int hcHideWalls = packet.ReadInteger();
            int hcWalltype = packet.ReadInteger();
            int hcFloortype = packet.ReadInteger();
            int hcChatmode = packet.ReadInteger();
            int hcBubbletype = packet.ReadInteger();
            int hcScrollSpeed = packet.ReadInteger();
            int hcChatDistance = packet.ReadInteger();
            int hcSpamProtection = packet.ReadInteger();
            // In this message the top-list flag and then mute, kick and ban come after the chat
            // settings. The save message sends mute, kick and ban before the chat settings and the
            // flag last.
            bool navigatorTopList = packet.ReadBoolean();
            int muteState = packet.ReadInteger();
            int kickState = packet.ReadInteger();
            int banState = packet.ReadInteger();
            // The returned object keeps every toggle as the integer that was read.
            return new RoomSettings() {
                ID = id,
                Name = name,
                Description = description,
                DoorState = doorState,
                Category = category,
                MaxUsers = maxUsers,
                Unknown = unknown,
                TagsCount = tagsCount,
                Tags = tags,
                TradeState = tradeState,
                AllowPets = allowPets,
                AllowOtherPetsToEat = allowOtherPetsToEat,
                AllowMoveThoughUsers = allowMoveThoughUsers,
                HCHideWalls = hcHideWalls,
                HCWalltype = hcWalltype,
                HCFloortype = hcFloortype,
                HCChatmode = hcChatmode,
                HCBubbletype = hcBubbletype,
                HCScrollSpeed = hcScrollSpeed,
                HCChatDistance = hcChatDistance,
                HCSpamProtection = hcSpamProtection,
                NavigatorTopList = navigatorTopList,
                MuteState = muteState,
                KickState = kickState,
                BanState = banState
            };
        }
        /// <summary>
        /// Reads three nested counted lists: categories, each with rooms, each room with tags. A
        /// room entry has the same head and type block as InRoomData, but it ends after the type
        /// block, without RoomData's trailing settings.
        /// </summary>
        public NewNavigatorSearchResults InNewNavigatorSearchResults(HMessage.HMessage packet) {
            // Two strings open the message, stored as Section and SearchQuery.
            string section = packet.ReadString();
            string searchQuery = packet.ReadString();
            int categoriesCount = packet.ReadInteger();
            List<NewNavigatorSearchResults_Category> categories = new List<NewNavigatorSearchResults_Category>();
            // Each category is five reads, then its own room count and rooms.
            for (int i = 0; i < categoriesCount; i++) {
                // The first string of a category is stored as Unknown and the second as Name.
                string unknown = packet.ReadString();
                string name = packet.ReadString();
                int showMoreResultsOfCategory = packet.ReadInteger();
                bool collapsedState = packet.ReadBoolean();
                int displaymode = packet.ReadInteger();
                int roomsCount = packet.ReadInteger();
                List<NewNavigatorSearchResults_Category_Room> rooms = new List<NewNavigatorSearchResults_Category_Room>();
                // The room loop uses x because i belongs to the category loop, and the tag loop
                // uses y for the same reason.
                for (int x = 0; x < roomsCount; x++) {
                    // A room entry starts at the id, with no counterpart to the boolean that opens
                    // InRoomData.
                    int id = packet.ReadInteger();
                    // name1 is needed because name already holds the category name in the
                    // enclosing loop.
                    string name1 = packet.ReadString();
                    int ownerID = packet.ReadInteger();
                    string ownername = packet.ReadString();
                    int doorState = packet.ReadInteger();
                    int unknown2 = packet.ReadInteger();
                    // The room's capacity is stored as MaxUsers, where InRoomData calls the same
                    // position MaxVisitors.
                    int maxUsers = packet.ReadInteger();
                    string description = packet.ReadString();
                    int kickState = packet.ReadInteger();
                    int unknown3 = packet.ReadInteger();
                    int unknown4 = packet.ReadInteger();
                    int category = packet.ReadInteger();
                    int tagsCount = packet.ReadInteger();
                    // A new tag list is made for every room.
                    List<NewNavigatorSearchResults_Category_Room_Tag> tags = new List<NewNavigatorSearchResults_Category_Room_Tag>();
                    for (int y = 0; y < tagsCount; y++) {
                        string tag = packet.ReadString();
                        tags.Add(
                            new NewNavigatorSearchResults_Category_Room_Tag() {
                                Tag = tag
                            }
                        );
                    }
                    int type = packet.ReadInteger();
                    // Holders are created for every room, so rooms never share a type holder.
                    NewNavigatorSearchResults_Category_Room_Type32 type32 = new NewNavigatorSearchResults_Category_Room_Type32();
                    NewNavigatorSearchResults_Category_Room_Type34 type34 = new NewNavigatorSearchResults_Category_Room_Type34();
                    NewNavigatorSearchResults_Category_Room_Type40 type40 = new NewNavigatorSearchResults_Category_Room_Type40();
                    NewNavigatorSearchResults_Category_Room_Type41 type41 = new NewNavigatorSearchResults_Category_Room_Type41();
                    NewNavigatorSearchResults_Category_Room_Type42 type42 = new NewNavigatorSearchResults_Category_Room_Type42();
                    NewNavigatorSearchResults_Category_Room_Type43 type43 = new NewNavigatorSearchResults_Category_Room_Type43();
                    NewNavigatorSearchResults_Category_Room_Type44 type44 = new NewNavigatorSearchResults_Category_Room_Type44();
                    NewNavigatorSearchResults_Category_Room_Type46 type46 = new NewNavigatorSearchResults_Category_Room_Type46();
                    NewNavigatorSearchResults_Category_Room_Type56 type56 = new NewNavigatorSearchResults_Category_Room_Type56();
                    NewNavigatorSearchResults_Category_Room_Type58 type58 = new NewNavigatorSearchResults_Category_Room_Type58();
                    NewNavigatorSearchResults_Category_Room_Type60 type60 = new NewNavigatorSearchResults_Category_Room_Type60();
                    NewNavigatorSearchResults_Category_Room_Type62 type62 = new NewNavigatorSearchResults_Category_Room_Type62();
                    // Same type-block rules as in InRoomData: only the holder matching type is
                    // filled, and unlisted values read nothing.
                    switch (type) {
                        case 32:
                            //Nothing
                            break;
                        case 34:
                            // guildID, guildname and guildavatar are declared here and assigned in
                            // later cases, relying on switch-block scope. Because the switch sits
                            // inside the room loop, each room starts with them unassigned.
                            int guildID = packet.ReadInteger();
                            string guildname = packet.ReadString();
                            string guildavatar = packet.ReadString();
                            type34.GuildID = guildID;
                            type34.Guildname = guildname;
                            type34.Guildavatar = guildavatar;
                            break;
                        case 40:
                            //Nothing
                            break;
                        case 41:
                            string roomImage = packet.ReadString();
                            type41.RoomImage = roomImage;
                            break;
                        case 42:
                            guildID = packet.ReadInteger();
                            guildname = packet.ReadString();
                            guildavatar = packet.ReadString();
                            type42.GuildID = guildID;
                            type42.Guildname = guildname;
                            type42.Guildavatar = guildavatar;
                            break;
                        case 43:
                            roomImage = packet.ReadString();
                            guildID = packet.ReadInteger();
                            guildname = packet.ReadString();
                            guildavatar = packet.ReadString();
                            type43.RoomImage = roomImage;
                            type43.GuildID = guildID;
                            type43.Guildname = guildname;
                            type43.Guildavatar = guildavatar;
                            break;
                        case 44:
                            string eventname = packet.ReadString();
                            string eventdescription = packet.ReadString();
                            int eventID = packet.ReadInteger();
                            type44.Eventname = eventname;
                            type44.Eventdescription = eventdescription;
                            type44.EventID = eventID;
                            break;
                        case 46:
                            guildID = packet.ReadInteger();
                            guildname = packet.ReadString();
                            guildavatar = packet.ReadString();
                            eventname = packet.ReadString();
                            eventdescription = packet.ReadString();
                            eventID = packet.ReadInteger();
                            type46.GuildID = guildID;
                            type46.Guildname = guildname;
                            type46.Guildavatar = guildavatar;
                            type46.Eventname = eventname;
                            type46.Eventdescription = eventdescription;
                            type46.EventID = eventID;
                            break;
                        case 56:
                            //Nothing
                            break;
                        case 58:
                            guildID = packet.ReadInteger();
                            guildname = packet.ReadString();
                            guildavatar = packet.ReadString();
                            type58.GuildID = guildID;
                            type58.Guildname = guildname;
                            type58.Guildavatar = guildavatar;
                            break;
                        case 60:
                            eventname = packet.ReadString();
                            eventdescription = packet.ReadString();
                            eventID = packet.ReadInteger();
                            type60.Eventname = eventname;
                            type60.Eventdescription = eventdescription;
                            type60.EventID = eventID;
                            break;
                        case 62:
                            guildID = packet.ReadInteger();
                            guildname = packet.ReadString();
                            guildavatar = packet.ReadString();
                            eventname = packet.ReadString();
                            eventdescription = packet.ReadString();
                            eventID = packet.ReadInteger();
                            type62.GuildID = guildID;
                            type62.Guildname = guildname;
                            type62.Guildavatar = guildavatar;
                            type62.Eventname = eventname;
                            type62.Eventdescription = eventdescription;
                            type62.EventID = eventID;
                            break;
                        case 33:
                            //Nothing
                            break;
                        case 35:
                            //Nothing
                            break;
                        case 36:
                            //Nothing
                            break;
                        case 37:
                            //Nothing
                            break;
                        case 38:
                            //Nothing
                            break;
                        case 39:
                            //Nothing
                            break;
                        case 45:
                            //Nothing
                            break;
                        case 57:
                            //Nothing
                            break;
                        case 59:
                            //Nothing
                            break;
                        case 61:
                            //Nothing
                            break;
                    }
                    // The room ends after its type block, and the next room's id, or the next
                    // category, follows directly.
                    rooms.Add(
                        new NewNavigatorSearchResults_Category_Room() {
                            ID = id,
                            Name = name1,
                            OwnerID = ownerID,
                            Ownername = ownername,
                            DoorState = doorState,
                            Unknown2 = unknown2,
                            MaxUsers = maxUsers,
                            Description = description,
                            KickState = kickState,
                            Unknown3 = unknown3,
                            Unknown4 = unknown4,
                            Category = category,
                            TagsCount = tagsCount,
                            Tags = tags,
                            Type = type,
                            Type32 = type32,
                            Type34 = type34,
                            Type40 = type40,
                            Type41 = type41,
                            Type42 = type42,
                            Type43 = type43,
                            Type44 = type44,
                            Type46 = type46,
                            Type56 = type56,
                            Type58 = type58,
                            Type60 = type60,
                            Type62 = type62
                        }
                    );
                }
                // Each category is added only after all of its rooms have been read.
                categories.Add(
                    new NewNavigatorSearchResults_Category() {
                        Unknown = unknown,
                        Name = name,
                        ShowMoreResultsOfCategory = showMoreResultsOfCategory,
                        CollapsedState = collapsedState,
                        Displaymode = displaymode,
                        RoomsCount = roomsCount,
                        Rooms = rooms
                    }
                );
            }
            // Both strings and the category count are returned as read.
            return new NewNavigatorSearchResults() {
                Section = section,
                SearchQuery = searchQuery,
                CategoriesCount = categoriesCount,
                Categories = categories
            };
        }
        /// <summary>
        /// Three reads: the bot id, the settings id and the settings string, the same order as
        /// OutBotSaveSettings.
        /// </summary>
        public BotSettings InBotSettings(HMessage.HMessage packet) {
            int id = packet.ReadInteger();
            int settingsID = packet.ReadInteger();
            string settings = packet.ReadString();
            return new BotSettings() {
                ID = id,
                SettingsID = settingsID,
                Settings = settings
            };
        }
        /// <summary>
        /// A single integer.
        /// </summary>
        public LatencyResponse InLatencyResponse(HMessage.HMessage packet) {
            return new LatencyResponse() {
                Latency = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads thirteen fixed values, with the name third.
        /// </summary>
        public AchievementProgress InAchievementProgress(HMessage.HMessage packet) {
            // Thirteen reads: two integers, the name, five integers, a boolean, two strings and
            // two integers. One entry of InAchievementList has the same sequence and stores the
            // first of those two strings as Category, while here both stay unnamed.
            int unknown1 = packet.ReadInteger();
            int unknown2 = packet.ReadInteger();
            string name = packet.ReadString();
            int unknown3 = packet.ReadInteger();
            int unknown4 = packet.ReadInteger();
            int unknown5 = packet.ReadInteger();
            int unknown6 = packet.ReadInteger();
            int unknown7 = packet.ReadInteger();
            bool unknown8 = packet.ReadBoolean();
            string unknown9 = packet.ReadString();
            string unknown10 = packet.ReadString();
            int unknown11 = packet.ReadInteger();
            int unknown12 = packet.ReadInteger();
            return new AchievementProgress() {
                Unknown1 = unknown1,
                Unknown2 = unknown2,
                Name = name,
                Unknown3 = unknown3,
                Unknown4 = unknown4,
                Unknown5 = unknown5,
                Unknown6 = unknown6,
                Unknown7 = unknown7,
                Unknown8 = unknown8,
                Unknown9 = unknown9,
                Unknown10 = unknown10,
                Unknown11 = unknown11,
                Unknown12 = unknown12
            };
        }
        public UserClub InUserClub(HMessage.HMessage packet) {
            // Eleven reads: the name string, four integers, two booleans and four integers.
            return new UserClub() {
                Name = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadBoolean(),
                Unknown6 = packet.ReadBoolean(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger()
            };
        }
        public PickMonthlyClubGiftNotification InPickMonthlyClubGiftNotification(HMessage.HMessage packet) {
            // A single integer.
            return new PickMonthlyClubGiftNotification() {
                Unknown = packet.ReadInteger()
            };
        }
        public VerifyPrimes InVerifyPrimes(HMessage.HMessage packet) {
            // Two strings, stored as read.
            return new VerifyPrimes() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString()
            };
        }
        public Objects.Incoming.GenerateSecretKey InGenerateSecretKey(HMessage.HMessage packet) {
            // A string, then a boolean. The namespace is spelled out because the outgoing
            // GenerateSecretKey exists too and reads one string only.
            return new Objects.Incoming.GenerateSecretKey() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadBoolean()
            };
        }
        /// <summary>
        /// Reads nothing, so the message's position is left unchanged. The same holds for the other
        /// methods that build an empty object.
        /// </summary>
        public SecureLoginOK InSecureLoginOK(HMessage.HMessage packet) {
            return new SecureLoginOK() {
                //Empty packet
            };
        }
        public UserEffectsList InUserEffectsList(HMessage.HMessage packet) {
            // Thirteen fixed reads: six integers, a boolean, five integers and a boolean. Nothing
            // is counted, so the result always has this fixed shape.
            return new UserEffectsList() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadInteger(),
                Unknown7 = packet.ReadBoolean(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger(),
                Unknown11 = packet.ReadInteger(),
                Unknown12 = packet.ReadInteger(),
                Unknown13 = packet.ReadBoolean()
            };
        }
        public AddHabboItem InAddHabboItem(HMessage.HMessage packet) {
            // Ten integer reads, all unnamed.
            return new AddHabboItem() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadInteger(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger()
            };
        }
        public UserHomeRoom InUserHomeRoom(HMessage.HMessage packet) {
            // Two integers.
            return new UserHomeRoom() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger()
            };
        }
        public UserClothes InUserClothes(HMessage.HMessage packet) {
            // Two integers.
            return new UserClothes() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger()
            };
        }
        public FavoriteRoomsCount InFavoriteRoomsCount(HMessage.HMessage packet) {
            // Three integers.
            return new FavoriteRoomsCount() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        public NewUserIdentity InNewUserIdentity(HMessage.HMessage packet) {
            // One integer.
            return new NewUserIdentity() {
                Unknown = packet.ReadInteger()
            };
        }
        public SessionRights InSessionRights(HMessage.HMessage packet) {
            // Three booleans, in order.
            return new SessionRights() {
                Unknown1 = packet.ReadBoolean(),
                Unknown2 = packet.ReadBoolean(),
                Unknown3 = packet.ReadBoolean()
            };
        }
        public DebugConsole InDebugConsole(HMessage.HMessage packet) {
            // One boolean.
            return new DebugConsole() {
                Unknown = packet.ReadBoolean()
            };
        }
        public UserCurrency InUserCurrency(HMessage.HMessage packet) {
            // Twenty-three integer reads with no count, stored as Unknown1 to Unknown23 in wire
            // order.
            return new UserCurrency() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadInteger(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger(),
                Unknown11 = packet.ReadInteger(),
                Unknown12 = packet.ReadInteger(),
                Unknown13 = packet.ReadInteger(),
                Unknown14 = packet.ReadInteger(),
                Unknown15 = packet.ReadInteger(),
                Unknown16 = packet.ReadInteger(),
                Unknown17 = packet.ReadInteger(),
                Unknown18 = packet.ReadInteger(),
                Unknown19 = packet.ReadInteger(),
                Unknown20 = packet.ReadInteger(),
                Unknown21 = packet.ReadInteger(),
                Unknown22 = packet.ReadInteger(),
                Unknown23 = packet.ReadInteger()
            };
        }
        public UserAchievementScore InUserAchievementScore(HMessage.HMessage packet) {
            // One integer.
            return new UserAchievementScore() {
                Unknown1 = packet.ReadInteger()
            };
        }
        public BuildersClubExpired InBuildersClubExpired(HMessage.HMessage packet) {
            // Four integers.
            return new BuildersClubExpired() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads a fixed run of 91 fields with no count on the wire. The result lines up only with
        /// a message of exactly this sequence.
        /// </summary>
        public CfhTopicsMessage InCfhTopicsMessage(HMessage.HMessage packet) {
            // The run mostly repeats an integer followed by two strings, but some positions break
            // that pattern, such as Unknown17 to Unknown19, an integer, one string and an integer.
            // For that reason every read is spelled out one by one.
            return new CfhTopicsMessage() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadString(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadString(),
                Unknown7 = packet.ReadString(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadString(),
                Unknown10 = packet.ReadString(),
                Unknown11 = packet.ReadInteger(),
                Unknown12 = packet.ReadString(),
                Unknown13 = packet.ReadString(),
                Unknown14 = packet.ReadInteger(),
                Unknown15 = packet.ReadString(),
                Unknown16 = packet.ReadString(),
                Unknown17 = packet.ReadInteger(),
                Unknown18 = packet.ReadString(),
                Unknown19 = packet.ReadInteger(),
                Unknown20 = packet.ReadString(),
                Unknown21 = packet.ReadString(),
                Unknown22 = packet.ReadInteger(),
                Unknown23 = packet.ReadString(),
                Unknown24 = packet.ReadString(),
                Unknown25 = packet.ReadInteger(),
                Unknown26 = packet.ReadString(),
                Unknown27 = packet.ReadInteger(),
                Unknown28 = packet.ReadString(),
                Unknown29 = packet.ReadString(),
                Unknown30 = packet.ReadInteger(),
                Unknown31 = packet.ReadString(),
                Unknown32 = packet.ReadString(),
                Unknown33 = packet.ReadInteger(),
                Unknown34 = packet.ReadString(),
                Unknown35 = packet.ReadString(),
                Unknown36 = packet.ReadInteger(),
                Unknown37 = packet.ReadString(),
                Unknown38 = packet.ReadString(),
                Unknown39 = packet.ReadInteger(),
                Unknown40 = packet.ReadString(),
                Unknown41 = packet.ReadString(),
                Unknown42 = packet.ReadInteger(),
                Unknown43 = packet.ReadString(),
                Unknown44 = packet.ReadString(),
                Unknown45 = packet.ReadInteger(),
                Unknown46 = packet.ReadString(),
                Unknown47 = packet.ReadString(),
                Unknown48 = packet.ReadInteger(),
                Unknown49 = packet.ReadString(),
                Unknown50 = packet.ReadString(),
                Unknown51 = packet.ReadInteger(),
                Unknown52 = packet.ReadString(),
                Unknown53 = packet.ReadString(),
                Unknown54 = packet.ReadInteger(),
                Unknown55 = packet.ReadString(),
                Unknown56 = packet.ReadString(),
                Unknown57 = packet.ReadInteger(),
                Unknown58 = packet.ReadString(),
                Unknown59 = packet.ReadInteger(),
                Unknown60 = packet.ReadString(),
                Unknown61 = packet.ReadString(),
                Unknown62 = packet.ReadInteger(),
                Unknown63 = packet.ReadString(),
                Unknown64 = packet.ReadString(),
                Unknown65 = packet.ReadInteger(),
                Unknown66 = packet.ReadString(),
                Unknown67 = packet.ReadString(),
                Unknown68 = packet.ReadInteger(),
                Unknown69 = packet.ReadString(),
                Unknown70 = packet.ReadInteger(),
                Unknown71 = packet.ReadString(),
                Unknown72 = packet.ReadString(),
                Unknown73 = packet.ReadInteger(),
                Unknown74 = packet.ReadString(),
                Unknown75 = packet.ReadString(),
                Unknown76 = packet.ReadInteger(),
                Unknown77 = packet.ReadString(),
                Unknown78 = packet.ReadString(),
                Unknown79 = packet.ReadInteger(),
                Unknown80 = packet.ReadString(),
                Unknown81 = packet.ReadInteger(),
                Unknown82 = packet.ReadString(),
                Unknown83 = packet.ReadString(),
                Unknown84 = packet.ReadInteger(),
                Unknown85 = packet.ReadString(),
                Unknown86 = packet.ReadString(),
                Unknown87 = packet.ReadInteger(),
                Unknown88 = packet.ReadString(),
                Unknown89 = packet.ReadString(),
                Unknown90 = packet.ReadInteger(),
                Unknown91 = packet.ReadString()
            };
        }
        public Objects.Incoming.HotelViewData InHotelViewData(HMessage.HMessage packet) {
            // Two strings. The namespace is spelled out because the outgoing HotelViewData, which
            // reads one string, shares the name.
            return new Objects.Incoming.HotelViewData() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString()
            };
        }
        public BonusRare InBonusRare(HMessage.HMessage packet) {
            // A string, then three integers.
            return new BonusRare() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Two integers come before the friend count.
        /// </summary>
        public Friends InFriends(HMessage.HMessage packet) {
            // Two unnamed integers, then the friend count.
            int unknown1 = packet.ReadInteger();
            int unknown2 = packet.ReadInteger();
            int friendsCount = packet.ReadInteger();
            List<Friends_Friend> friendsList = new List<Friends_Friend>();
            for (int i = 0; i < friendsCount; i++) {
                // Each friend is fourteen reads: id, name, an integer, two booleans, figure, an
                // integer, motto, a boolean, an integer and four booleans.
                int id = packet.ReadInteger();
                string name = packet.ReadString();
                int unknown3 = packet.ReadInteger();
                bool unknown4 = packet.ReadBoolean();
                bool unknown5 = packet.ReadBoolean();
                string figure = packet.ReadString();
                int unknown6 = packet.ReadInteger();
                string motto = packet.ReadString();
                bool unknown7 = packet.ReadBoolean();
                int unknown8 = packet.ReadInteger();
                bool unknown9 = packet.ReadBoolean();
                bool unknown10 = packet.ReadBoolean();
                bool unknown11 = packet.ReadBoolean();
                bool unknown12 = packet.ReadBoolean();
                // The locals unknown3 to unknown12 map to the friend's Unknown1 to Unknown10. The
                // numbers are shifted by two because unknown1 and unknown2 name the header
                // integers.
                friendsList.Add(
                    new Friends_Friend() {
                        ID = id,
                        Name = name,
                        Unknown1 = unknown3,
                        Unknown2 = unknown4,
                        Unknown3 = unknown5,
                        Figure = figure,
                        Unknown4 = unknown6,
                        Motto = motto,
                        Unknown5 = unknown7,
                        Unknown6 = unknown8,
                        Unknown7 = unknown9,
                        Unknown8 = unknown10,
                        Unknown9 = unknown11,
                        Unknown10 = unknown12
                    }
                );
            }
            // The two header integers return as Unknown1 and Unknown2 on the list object.
            return new Friends() {
                Unknown1 = unknown1,
                Unknown2 = unknown2,
                FriendsCount = friendsCount,
                FriendsList = friendsList
            };
        }
        public NewNavigatorMetaData InNewNavigatorMetaData(HMessage.HMessage packet) {
            // Nine reads, alternating integer and string four times and ending with an integer.
            return new NewNavigatorMetaData() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadString(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadString(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadString(),
                Unknown9 = packet.ReadInteger()
            };
        }
        public NewNavigatorLiftedRooms InNewNavigatorLiftedRooms(HMessage.HMessage packet) {
            // One integer.
            return new NewNavigatorLiftedRooms() {
                Unknown1 = packet.ReadInteger()
            };
        }
        public UserCredits InUserCredits(HMessage.HMessage packet) {
            // The credits value arrives as a string and is not converted to a number.
            return new UserCredits() {
                Unknown = packet.ReadString()
            };
        }
        public NewNavigatorCollapsedCategories InNewNavigatorCollapsedCategories(HMessage.HMessage packet) {
            // The count, then one string per category.
            int categoriesCount = packet.ReadInteger();
            List<NewNavigatorCollapsedCategories_Category> categories = new List<NewNavigatorCollapsedCategories_Category>();
            for (int i = 0; i < categoriesCount; i++) {
                string category = packet.ReadString();
                categories.Add(
                    new NewNavigatorCollapsedCategories_Category() {
                        Category = category
                    }
                );
            }
            return new NewNavigatorCollapsedCategories() {
                CategoriesCount = categoriesCount,
                Categories = categories
            };
        }
        /// <summary>
        /// Each achievement carries its own counted list of position and value pairs, so the inner
        /// count must be read before the next name.
        /// </summary>
        public InventoryAchievements InInventoryAchievements(HMessage.HMessage packet) {
            // The outer count gives the number of achievements.
            int achievementsCount = packet.ReadInteger();
            List<InventoryAchievements_Achievement> achievements = new List<InventoryAchievements_Achievement>();
            for (int i = 0; i < achievementsCount; i++) {
                string name = packet.ReadString();
                int valuesCount = packet.ReadInteger();
                List<InventoryAchievements_Achievement_Value> values = new List<InventoryAchievements_Achievement_Value>();
                // Each value is a position then a value, so an achievement with valuesCount 3
                // reads a name, the count and six integers.
                for (int x = 0; x < valuesCount; x++) {
                    int position = packet.ReadInteger();
                    int value = packet.ReadInteger();
                    values.Add(
                        new InventoryAchievements_Achievement_Value() {
                            Position = position,
                            Value = value
                        }
                    );
                }
                achievements.Add(
                    new InventoryAchievements_Achievement() {
                        Name = name,
                        ValuesCount = valuesCount,
                        Values = values
                    }
                );
            }
            return new InventoryAchievements() {
                AchievementsCount = achievementsCount,
                Achievements = achievements
            };
        }
        public MeMenuSettings InMeMenuSettings(HMessage.HMessage packet) {
            // Eight reads: three integers, three booleans and two integers.
            return new MeMenuSettings() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadBoolean(),
                Unknown5 = packet.ReadBoolean(),
                Unknown6 = packet.ReadBoolean(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger()
            };
        }
        public GuildForumsUnreadMessagesCount InGuildForumsUnreadMessagesCount(HMessage.HMessage packet) {
            // One integer, stored as Count.
            return new GuildForumsUnreadMessagesCount() {
                Count = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Each saved search reads four values: one integer and three strings.
        /// </summary>
        public NewNavigatorSavedSearches InNewNavigatorSavedSearches(HMessage.HMessage packet) {
            // The count opens the message.
            int savedSearchesCount = packet.ReadInteger();
            List<NewNavigatorSavedSearches_SavedSearch> savedSearches = new List<NewNavigatorSavedSearches_SavedSearch>();
            for (int i = 0; i < savedSearchesCount; i++) {
                int unknown1 = packet.ReadInteger();
                // Type is a string here, unlike the integer Type fields of the room readers. Type
                // and query are stored as read.
                string type = packet.ReadString();
                string query = packet.ReadString();
                string unknown2 = packet.ReadString();
                savedSearches.Add(
                    new NewNavigatorSavedSearches_SavedSearch() {
                        Unknown1 = unknown1,
                        Type = type,
                        Query = query,
                        Unknown2 = unknown2
                    }
                );
            }
            return new NewNavigatorSavedSearches() {
                SavedSearchesCount = savedSearchesCount,
                SavedSearches = savedSearches
            };
        }
        public NewNavigatorSettings InNewNavigatorSettings(HMessage.HMessage packet) {
            // Six reads: four integers, a boolean and an integer.
            return new NewNavigatorSettings() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadBoolean(),
                Unknown6 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// One integer comes before the request count.
        /// </summary>
        public LoadFriendRequests InLoadFriendRequests(HMessage.HMessage packet) {
            // This integer comes before the count and is returned as Unknown.
            int unknown = packet.ReadInteger();
            int friendRequestsCount = packet.ReadInteger();
            List<LoadFriendRequests_FriendRequest> friendRequests = new List<LoadFriendRequests_FriendRequest>();
            for (int i = 0; i < friendRequestsCount; i++) {
                // Each request is three reads: the requester's id, name and figure.
                int id = packet.ReadInteger();
                string name = packet.ReadString();
                string figure = packet.ReadString();
                friendRequests.Add(
                    new LoadFriendRequests_FriendRequest() {
                        ID = id,
                        Name = name,
                        Figure = figure
                    }
                );
            }
            return new LoadFriendRequests() {
                Unknown = unknown,
                FriendRequestsCount = friendRequestsCount,
                FriendRequests = friendRequests
            };
        }
        /// <summary>
        /// Each category reads seven values: int, string, two booleans, two strings, boolean.
        /// </summary>
        public RoomCategories InRoomCategories(HMessage.HMessage packet) {
            // The count opens the message.
            int categoriesCount = packet.ReadInteger();
            List<RoomCategories_Category> categories = new List<RoomCategories_Category>();
            for (int i = 0; i < categoriesCount; i++) {
                int unknown1 = packet.ReadInteger();
                string name = packet.ReadString();
                bool unknown2 = packet.ReadBoolean();
                bool unknown3 = packet.ReadBoolean();
                string unknown4 = packet.ReadString();
                string unknown5 = packet.ReadString();
                bool unknown6 = packet.ReadBoolean();
                categories.Add(
                    new RoomCategories_Category() {
                        Unknown1 = unknown1,
                        Name = name,
                        Unknown2 = unknown2,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4,
                        Unknown5 = unknown5,
                        Unknown6 = unknown6
                    }
                );
            }
            return new RoomCategories() {
                CategoriesCount = categoriesCount,
                Categories = categories
            };
        }
        public UserCitizinShip InUserCitizinShip(HMessage.HMessage packet) {
            // A string, then two integers.
            return new UserCitizinShip() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        public TargetedOffer InTargetedOffer(HMessage.HMessage packet) {
            // Fourteen fixed reads come first: two integers, two strings, five integers, four
            // strings and an integer.
            int id = packet.ReadInteger();
            int unknown1 = packet.ReadInteger();
            string name = packet.ReadString();
            string unknown2 = packet.ReadString();
            int unknown3 = packet.ReadInteger();
            int unknown4 = packet.ReadInteger();
            int unknown5 = packet.ReadInteger();
            int unknown6 = packet.ReadInteger();
            int unknown7 = packet.ReadInteger();
            string unknown8 = packet.ReadString();
            string unknown9 = packet.ReadString();
            string unknown10 = packet.ReadString();
            string unknown11 = packet.ReadString();
            int unknown12 = packet.ReadInteger();
            // The offers count comes after fourteen fixed fields.
            int offersCount = packet.ReadInteger();
            List<TargetedOffer_Offer> offers = new List<TargetedOffer_Offer>();
            // Each offer is a single string, so offersCount 2 reads two strings after the fixed
            // fields.
            for (int i = 0; i < offersCount; i++) {
                string name1 = packet.ReadString();
                offers.Add(
                    new TargetedOffer_Offer() {
                        Name = name1
                    }
                );
            }
            // All fixed fields are stored by position as Unknown1 to Unknown14, including the ones
            // read into id and name.
            return new TargetedOffer() {
                Unknown1 = id,
                Unknown2 = unknown1,
                Unknown3 = name,
                Unknown4 = unknown2,
                Unknown5 = unknown3,
                Unknown6 = unknown4,
                Unknown7 = unknown5,
                Unknown8 = unknown6,
                Unknown9 = unknown7,
                Unknown10 = unknown8,
                Unknown11 = unknown9,
                Unknown12 = unknown10,
                Unknown13 = unknown11,
                Unknown14 = unknown12,
                OffersCount = offersCount,
                Offers = offers
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public Ping InPing(HMessage.HMessage packet) {
            return new Ping() {
                //Empty packet
            };
        }
        /// <summary>
        /// Each category reads position, name and a flag.
        /// </summary>
        public NewNavigatorEventCategories InNewNavigatorEventCategories(HMessage.HMessage packet) {
            // The count opens the message, and each category is three reads.
            int categoriesCount = packet.ReadInteger();
            List<NewNavigatorEventCategories_Category> categories = new List<NewNavigatorEventCategories_Category>();
            for (int i = 0; i < categoriesCount; i++) {
                int position = packet.ReadInteger();
                string name = packet.ReadString();
                bool unknown = packet.ReadBoolean();
                categories.Add(
                    new NewNavigatorEventCategories_Category() {
                        Position = position,
                        Name = name,
                        Unknown = unknown
                    }
                );
            }
            return new NewNavigatorEventCategories() {
                CategoriesCount = categoriesCount,
                Categories = categories
            };
        }
        /// <summary>
        /// One integer comes before the result count.
        /// </summary>
        public UserSearchResult InUserSearchResult(HMessage.HMessage packet) {
            // Unknown is read before the result count.
            int unknown = packet.ReadInteger();
            int resultsCount = packet.ReadInteger();
            List<UserSearchResult_SearchResult> results = new List<UserSearchResult_SearchResult>();
            for (int i = 0; i < resultsCount; i++) {
                // Each result is six reads: user id, username, a string and three integers.
                int userID = packet.ReadInteger();
                string username = packet.ReadString();
                string unknown1 = packet.ReadString();
                int unknown2 = packet.ReadInteger();
                int unknown3 = packet.ReadInteger();
                int unknown4 = packet.ReadInteger();
                results.Add(
                    new UserSearchResult_SearchResult() {
                        UserID = userID,
                        Username = username,
                        Unknown1 = unknown1,
                        Unknown2 = unknown2,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4
                    }
                );
            }
            return new UserSearchResult() {
                Unknown = unknown,
                ResultsCount = resultsCount,
                Results = results
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public RoomOpen InRoomOpen(HMessage.HMessage packet) {
            return new RoomOpen() {
                //Empty packet
            };
        }
        public RoomModel InRoomModel(HMessage.HMessage packet) {
            // The model name comes before the id.
            return new RoomModel() {
                Model = packet.ReadString(),
                ID = packet.ReadInteger()
            };
        }
        public RoomPaint InRoomPaint(HMessage.HMessage packet) {
            // Two strings: type, then position.
            return new RoomPaint() {
                Type = packet.ReadString(),
                Position = packet.ReadString()
            };
        }
        public RoomRights InRoomRights(HMessage.HMessage packet) {
            // One integer.
            return new RoomRights() {
                Rights = packet.ReadInteger()
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public RoomOwner InRoomOwner(HMessage.HMessage packet) {
            return new RoomOwner() {
                //Empty packet
            };
        }
        public RoomScore InRoomScore(HMessage.HMessage packet) {
            // An integer, then a boolean.
            return new RoomScore() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadBoolean()
            };
        }
        /// <summary>
        /// Each badge reads an integer id followed by an avatar string.
        /// </summary>
        public RoomUsersGuildBadges InRoomUsersGuildBadges(HMessage.HMessage packet) {
            // The count opens the message. Each badge is an integer id then an avatar string, so
            // badgesCount 2 reads four values.
            int badgesCount = packet.ReadInteger();
            List<RoomUsersGuildBadges_Badge> badges = new List<RoomUsersGuildBadges_Badge>();
            for (int i = 0; i < badgesCount; i++) {
                int id = packet.ReadInteger();
                string avatar = packet.ReadString();
                badges.Add(
                    new RoomUsersGuildBadges_Badge() {
                        ID = id,
                        Avatar = avatar
                    }
                );
            }
            return new RoomUsersGuildBadges() {
                BadgesCount = badgesCount,
                Badges = badges
            };
        }
        public FloorPlanEditorDoorSettings InFloorPlanEditorDoorSettings(HMessage.HMessage packet) {
            // Three integers.
            return new FloorPlanEditorDoorSettings() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// One integer comes before the count of map lines. Each line is kept as a raw string.
        /// </summary>
        public RoomRelativeMap InRoomRelativeMap(HMessage.HMessage packet) {
            int unknown = packet.ReadInteger();
            int linesCount = packet.ReadInteger();
            List<RoomRelativeMap_Line> lines = new List<RoomRelativeMap_Line>();
            // Each line is one string, so linesCount 10 reads ten strings.
            for (int i = 0; i < linesCount; i++) {
                string line = packet.ReadString();
                lines.Add(
                    new RoomRelativeMap_Line() {
                        Line = line
                    }
                );
            }
            return new RoomRelativeMap() {
                Unknown = unknown,
                LinesCount = linesCount,
                Lines = lines
            };
        }
        public RoomHeightMap InRoomHeightMap(HMessage.HMessage packet) {
            // Two strings. The height map stays one string and is not split into rows, unlike the
            // relative map, whose lines arrive as a counted list.
            return new RoomHeightMap() {
                Unknown = packet.ReadString(),
                HeightMap = packet.ReadString()
            };
        }
        public RoomThickness InRoomThickness(HMessage.HMessage packet) {
            // A boolean first, then the wall and floor thickness as integers.
            return new RoomThickness() {
                HideWalls = packet.ReadBoolean(),
                WallThickness = packet.ReadInteger(),
                FloorThickness = packet.ReadInteger()
            };
        }
        public RoomEntryInfo InRoomEntryInfo(HMessage.HMessage packet) {
            // An integer, then a boolean.
            return new RoomEntryInfo() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadBoolean()
            };
        }
        public NewNavigatorRoomEvent InNewNavigatorRoomEvent(HMessage.HMessage packet) {
            // Ten reads: two integers, a string, two integers, two strings and three integers.
            return new NewNavigatorRoomEvent() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadString(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadString(),
                Unknown7 = packet.ReadString(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger()
            };
        }
        public CameraPrice InCameraPrice(HMessage.HMessage packet) {
            // Three integers.
            return new CameraPrice() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Each achievement reads thirteen values, with the name third and the category tenth.
        /// </summary>
        public AchievementList InAchievementList(HMessage.HMessage packet) {
            // The count opens the message.
            int achievementsCount = packet.ReadInteger();
            List<AchievementList_Achievement> achievements = new List<AchievementList_Achievement>();
            // Thirteen reads per achievement, so achievementsCount 2 consumes twenty-six values
            // after the count.
            for (int i = 0; i < achievementsCount; i++) {
                int unknown1 = packet.ReadInteger();
                int unknown2 = packet.ReadInteger();
                string name = packet.ReadString();
                int unknown3 = packet.ReadInteger();
                int unknown4 = packet.ReadInteger();
                int unknown5 = packet.ReadInteger();
                int unknown6 = packet.ReadInteger();
                int unknown7 = packet.ReadInteger();
                bool unknown8 = packet.ReadBoolean();
                string category = packet.ReadString();
                string unknown9 = packet.ReadString();
                int unknown10 = packet.ReadInteger();
                int unknown11 = packet.ReadInteger();
                achievements.Add(
                    new AchievementList_Achievement() {
                        Unknown1 = unknown1,
                        Unknown2 = unknown2,
                        Name = name,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4,
                        Unknown5 = unknown5,
                        Unknown6 = unknown6,
                        Unknown7 = unknown7,
                        Unknown8 = unknown8,
                        Category = category,
                        Unknown9 = unknown9,
                        Unknown10 = unknown10,
                        Unknown11 = unknown11
                    }
                );
            }
            return new AchievementList() {
                AchievementsCount = achievementsCount,
                Achievements = achievements
            };
        }
        /// <summary>
        /// One integer comes before the count of updated friends.
        /// </summary>
        public UpdateFriend InUpdateFriend(HMessage.HMessage packet) {
            // Unknown comes before the update count.
            int unknown = packet.ReadInteger();
            int friendsUpdateCount = packet.ReadInteger();
            List<UpdateFriend_Friend> friends = new List<UpdateFriend_Friend>();
            for (int i = 0; i < friendsUpdateCount; i++) {
                // Each update is fifteen reads and opens with an integer before the friend's id,
                // unlike entries of InFriends, which open with the id.
                int unknown1 = packet.ReadInteger();
                int id = packet.ReadInteger();
                string name = packet.ReadString();
                int unknown2 = packet.ReadInteger();
                // Online and InRoom are two consecutive booleans, and their order alone decides
                // which property gets which value.
                bool online = packet.ReadBoolean();
                bool inRoom = packet.ReadBoolean();
                string figure = packet.ReadString();
                int display = packet.ReadInteger();
                string motto = packet.ReadString();
                string nameBrackets = packet.ReadString();
                string unknown3 = packet.ReadString();
                bool unknown4 = packet.ReadBoolean();
                bool unknown5 = packet.ReadBoolean();
                // OnTop is the last of three booleans that follow the name-brackets string and one
                // more string.
                bool onTop = packet.ReadBoolean();
                string unknown6 = packet.ReadString();
                friends.Add(
                    new UpdateFriend_Friend() {
                        Unknown1 = unknown1,
                        ID = id,
                        Name = name,
                        Unknown2 = unknown2,
                        Online = online,
                        InRoom = inRoom,
                        Figure = figure,
                        Display = display,
                        Motto = motto,
                        NameBrackets = nameBrackets,
                        Unknown3 = unknown3,
                        Unknown4 = unknown4,
                        Unknown5 = unknown5,
                        OnTop = onTop,
                        Unknown6 = unknown6
                    }
                );
            }
            return new UpdateFriend() {
                Unknown = unknown,
                FriendsUpdateCount = friendsUpdateCount,
                Friends = friends
            };
        }
        public MessengerError InMessengerError(HMessage.HMessage packet) {
            // One integer, stored as ErrorCode with no mapping.
            return new MessengerError() {
                ErrorCode = packet.ReadInteger()
            };
        }
        /// <summary>
        /// A counted list of rooms sits between the profile head and the last-login value.
        /// </summary>
        public UserProfile InUserProfile(HMessage.HMessage packet) {
            // Nine head reads: id, name, figure, motto, two integers and three booleans. The room
            // count follows them.
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            string figure = packet.ReadString();
            string motto = packet.ReadString();
            int activityPoints = packet.ReadInteger();
            int friends = packet.ReadInteger();
            bool isFriend = packet.ReadBoolean();
            bool friendrequestSent = packet.ReadBoolean();
            bool isOnline = packet.ReadBoolean();
            int roomsCount = packet.ReadInteger();
            List<UserProfile_Room> rooms = new List<UserProfile_Room>();
            for (int i = 0; i < roomsCount; i++) {
                // Each room is eight reads, and its two colors are strings here.
                int id1 = packet.ReadInteger();
                string name1 = packet.ReadString();
                string roomAvatar = packet.ReadString();
                string stringColor1 = packet.ReadString();
                string stringColor2 = packet.ReadString();
                bool unknown1 = packet.ReadBoolean();
                int unknown2 = packet.ReadInteger();
                bool unknown3 = packet.ReadBoolean();
                rooms.Add(
                    new UserProfile_Room() {
                        ID = id1,
                        Name = name1,
                        Avatar = roomAvatar,
                        Color1 = stringColor1,
                        Color2 = stringColor2,
                        Unknown1 = unknown1,
                        Unknown2 = unknown2,
                        Unknown3 = unknown3
                    }
                );
            }
            // The last-login value and a flag come after the room list, so the list must be read
            // in full first.
            int lastLoginSecs = packet.ReadInteger();
            bool unknown = packet.ReadBoolean();
            return new UserProfile() {
                ID = id,
                Name = name,
                Figure = figure,
                Motto = motto,
                ActivityPoints = activityPoints,
                Friends = friends,
                IsFriend = isFriend,
                FriendrequestSent = friendrequestSent,
                IsOnline = isOnline,
                RoomsCount = roomsCount,
                Rooms = rooms,
                LastLoginSecs = lastLoginSecs,
                Unknown = unknown
            };
        }
        /// <summary>
        /// The profile's id comes before the friend count.
        /// </summary>
        public ProfileFriends InProfileFriends(HMessage.HMessage packet) {
            // The profile's id is returned as ID beside the list.
            int id = packet.ReadInteger();
            int friendsCount = packet.ReadInteger();
            List<ProfileFriends_Friend> friends = new List<ProfileFriends_Friend>();
            for (int i = 0; i < friendsCount; i++) {
                // Each friend is five reads: position, an integer stored as Others, id, name and
                // figure.
                int position = packet.ReadInteger();
                int others = packet.ReadInteger();
                int id1 = packet.ReadInteger();
                string name = packet.ReadString();
                string figure = packet.ReadString();
                friends.Add(
                    new ProfileFriends_Friend() {
                        Position = position,
                        Others = others,
                        ID = id1,
                        Name = name,
                        Figure = figure
                    }
                );
            }
            return new ProfileFriends() {
                ID = id,
                FriendsCount = friendsCount,
                Friends = friends
            };
        }
        /// <summary>
        /// The guild header, the total member figure and the page's member count all come before
        /// the entries.
        /// </summary>
        public GuildMembers InGuildMembers(HMessage.HMessage packet) {
            // Five header reads: id, name, an integer, avatar and the total member figure.
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            int unknown1 = packet.ReadInteger();
            string avatar = packet.ReadString();
            int allMembers = packet.ReadInteger();
            int membersCount = packet.ReadInteger();
            List<GuildMembers_Member> members = new List<GuildMembers_Member>();
            // membersCount, not allMembers, bounds this loop.
            for (int i = 0; i < membersCount; i++) {
                // Each member is five reads: type, id, name, figure and the joined string.
                int type = packet.ReadInteger();
                int id1 = packet.ReadInteger();
                string name1 = packet.ReadString();
                string figure = packet.ReadString();
                string joined = packet.ReadString();
                members.Add(
                    new GuildMembers_Member() {
                        Type = type,
                        ID = id1,
                        Name = name1,
                        Figure = figure,
                        Joined = joined
                    }
                );
            }
            // Five more fields follow the member list.
            bool isGuildowner = packet.ReadBoolean();
            // The page number and the admins-only value follow the owner flag and an integer, and
            // the search query closes the message.
            int unknown2 = packet.ReadInteger();
            int curPage = packet.ReadInteger();
            int showAdminsOnly = packet.ReadInteger();
            string searchQuery = packet.ReadString();
            return new GuildMembers() {
                ID = id,
                Name = name,
                Unknown1 = unknown1,
                Avatar = avatar,
                AllMembers = allMembers,
                MembersCount = membersCount,
                Members = members,
                IsGuildowner = isGuildowner,
                Unknown2 = unknown2,
                CurPage = curPage,
                ShowAdminsOnly = showAdminsOnly,
                SearchQuery = searchQuery
            };
        }
        public GuideSessionPartnerIsPlaying InGuideSessionPartnerIsPlaying(HMessage.HMessage packet) {
            // One boolean.
            return new GuideSessionPartnerIsPlaying() {
                PartnerIsPlaying = packet.ReadBoolean()
            };
        }
        public ForwardToRoom InForwardToRoom(HMessage.HMessage packet) {
            // One integer, the room id.
            return new ForwardToRoom() {
                RoomID = packet.ReadInteger()
            };
        }
        public JukeBoxNowPlayingMessage InJukeBoxNowPlayingMessage(HMessage.HMessage packet) {
            // Five integers, with the track id first.
            return new JukeBoxNowPlayingMessage() {
                TrackID = packet.ReadInteger(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger()
            };
        }
        public JukeBoxMySongs InJukeBoxMySongs(HMessage.HMessage packet) {
            // One integer.
            return new JukeBoxMySongs() {
                Unknown = packet.ReadInteger()
            };
        }
        public JukeBoxPlayList InJukeBoxPlayList(HMessage.HMessage packet) {
            // One integer comes before the track count.
            int unknown = packet.ReadInteger();
            int tracksCount = packet.ReadInteger();
            List<JukeBoxPlayList_Track> tracks = new List<JukeBoxPlayList_Track>();
            // Each track is two integers: an unnamed one first, then the id.
            for (int i = 0; i < tracksCount; i++) {
                int unknown1 = packet.ReadInteger();
                int id = packet.ReadInteger();
                tracks.Add(
                    new JukeBoxPlayList_Track() {
                        Unknown = unknown1,
                        ID = id
                    }
                );
            }
            return new JukeBoxPlayList() {
                Unknown = unknown,
                TracksCount = tracksCount,
                Tracks = tracks
            };
        }
        public JukeBoxTrackCode InJukeBoxTrackCode(HMessage.HMessage packet) {
            // The code string comes before the id.
            return new JukeBoxTrackCode() {
                Code = packet.ReadString(),
                ID = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Each track reads six values: two integers, the id first and the publisher id, and four
        /// strings.
        /// </summary>
        public JukeBoxTrackData InJukeBoxTrackData(HMessage.HMessage packet) {
            int tracksCount = packet.ReadInteger();
            List<JukeBoxTrackData_Track> tracks = new List<JukeBoxTrackData_Track>();
            for (int i = 0; i < tracksCount; i++) {
                int id = packet.ReadInteger();
                string code = packet.ReadString();
                string name = packet.ReadString();
                string data = packet.ReadString();
                int publisherID = packet.ReadInteger();
                string publishername = packet.ReadString();
                tracks.Add(
                    new JukeBoxTrackData_Track() {
                        ID = id,
                        Code = code,
                        Name = name,
                        Data = data,
                        PublisherID = publisherID,
                        Publishername = publishername
                    }
                );
            }
            // TracksCount is returned as read, beside the list it sized.
            return new JukeBoxTrackData() {
                TracksCount = tracksCount,
                Tracks = tracks
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public InventoryRefresh InInventoryRefresh(HMessage.HMessage packet) {
            return new InventoryRefresh() {
                //Empty packet
            };
        }
        public UserPoints InUserPoints(HMessage.HMessage packet) {
            // Three integers: current points, last action and one unnamed value.
            return new UserPoints() {
                CurPoints = packet.ReadInteger(),
                LastAction = packet.ReadInteger(),
                Unknown = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Four integer coordinates come before the furni id. The two heights follow as strings.
        /// </summary>
        public ObjectOnRoller InObjectOnRoller(HMessage.HMessage packet) {
            // Nine reads in all, and the final integer follows the two height strings.
            return new ObjectOnRoller() {
                FromXPos = packet.ReadInteger(),
                FromYPos = packet.ReadInteger(),
                ToXPos = packet.ReadInteger(),
                ToYPos = packet.ReadInteger(),
                Unknown1 = packet.ReadInteger(),
                FurniID = packet.ReadInteger(),
                FromZPos = packet.ReadString(),
                ToZPos = packet.ReadString(),
                Unknown2 = packet.ReadInteger()
            };
        }
        //Outgoing
        //Room
        public RoomPickupItem OutRoomPickupItem(HMessage.HMessage packet) {
            // The unnamed integer is read before the item id, so ID is the second value.
            return new RoomPickupItem() {
                Unknown = packet.ReadInteger(),
                ID = packet.ReadInteger()
            };
        }
        public RoomPlaceItem OutRoomPlaceItem(HMessage.HMessage packet) {
            // One string carries the item and its placement. It is stored as read, without being
            // split.
            return new RoomPlaceItem() {
                IDPosXPosYRotation = packet.ReadString()
            };
        }
        public MoveWallItem OutMoveWallItem(HMessage.HMessage packet) {
            // Integer id, then the position as one string.
            return new MoveWallItem() {
                ID = packet.ReadInteger(),
                Position = packet.ReadString()
            };
        }
        public ToggleWallItem OutToggleWallItem(HMessage.HMessage packet) {
            // Two integers: id, then toggle.
            return new ToggleWallItem() {
                ID = packet.ReadInteger(),
                Toggle = packet.ReadInteger()
            };
        }
        public RotateMoveItem OutRotateMoveItem(HMessage.HMessage packet) {
            // Four integers: furni id, x, y and rotation.
            return new RotateMoveItem() {
                FurniID = packet.ReadInteger(),
                PosX = packet.ReadInteger(),
                PosY = packet.ReadInteger(),
                Rotation = packet.ReadInteger()
            };
        }
        public ToggleFloorItem OutToggleFloorItem(HMessage.HMessage packet) {
            // Same two reads as OutToggleWallItem.
            return new ToggleFloorItem() {
                ID = packet.ReadInteger(),
                Toggle = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads text, border type and an integer in the order RoomUserTalk.getStructure writes
        /// them. Changing one without the other would make a parsed message and a built one
        /// disagree.
        /// </summary>
        public Objects.Outgoing.RoomUserTalk OutRoomUserTalk(HMessage.HMessage packet) {
            return new Objects.Outgoing.RoomUserTalk() {
                Message = packet.ReadString(),
                Bordertype = packet.ReadInteger(),
                Unknown = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads text, then border type, the two fields RoomUserShout.getStructure writes, in the
        /// same order.
        /// </summary>
        public Objects.Outgoing.RoomUserShout OutRoomUserShout(HMessage.HMessage packet) {
            return new Objects.Outgoing.RoomUserShout() {
                Message = packet.ReadString(),
                Bordertype = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Matches RoomUserWhisper.getStructure, which writes UsernameMessage and then Bordertype.
        /// </summary>
        public Objects.Outgoing.RoomUserWhisper OutRoomUserWhisper(HMessage.HMessage packet) {
            // The recipient and the text share one string, which is stored without being split.
            return new Objects.Outgoing.RoomUserWhisper() {
                UsernameMessage = packet.ReadString(),
                Bordertype = packet.ReadInteger()
            };
        }
        public RoomUserSign OutRoomUserSign(HMessage.HMessage packet) {
            // One integer.
            return new RoomUserSign() {
                Sign = packet.ReadInteger()
            };
        }
        public Objects.Outgoing.RoomUserDance OutRoomUserDance(HMessage.HMessage packet) {
            // One integer, with no unit id.
            return new Objects.Outgoing.RoomUserDance() {
                Dancetype = packet.ReadInteger()
            };
        }
        public RoomUserSit OutRoomUserSit(HMessage.HMessage packet) {
            // One integer.
            return new RoomUserSit() {
                SitToggle = packet.ReadInteger()
            };
        }
        public Objects.Outgoing.RoomUserAction OutRoomUserAction(HMessage.HMessage packet) {
            // One integer.
            return new Objects.Outgoing.RoomUserAction() {
                Actiontype = packet.ReadInteger()
            };
        }
        public RoomUserWalk OutRoomUserWalk(HMessage.HMessage packet) {
            // The x coordinate, then the y coordinate.
            return new RoomUserWalk() {
                PosX = packet.ReadInteger(),
                PosY = packet.ReadInteger()
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public RoomUserStartTyping OutRoomUserStartTyping(HMessage.HMessage packet) {
            return new RoomUserStartTyping() {
                //Empty packet
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public RoomUserStopTyping OutRoomUserStopTyping(HMessage.HMessage packet) {
            return new RoomUserStopTyping() {
                //Empty packet
            };
        }
        public RoomUserLookAtPoint OutRoomUserLookAtPoint(HMessage.HMessage packet) {
            // The x coordinate, then the y coordinate, the same shape as OutRoomUserWalk.
            return new RoomUserLookAtPoint() {
                PosX = packet.ReadInteger(),
                PosY = packet.ReadInteger()
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public RoomUserDropHandItem OutRoomUserDropHandItem(HMessage.HMessage packet) {
            return new RoomUserDropHandItem() {
                //Empty packet
            };
        }
        public ConfirmChangeName OutConfirmChangeName(HMessage.HMessage packet) {
            // One string.
            return new ConfirmChangeName() {
                NewUsername = packet.ReadString()
            };
        }
        public SaveMotto OutSaveMotto(HMessage.HMessage packet) {
            // Reads the single string that SaveMotto.getStructure writes.
            return new SaveMotto() {
                Motto = packet.ReadString()
            };
        }
        public PostItSaveData OutPostItSaveData(HMessage.HMessage packet) {
            // An integer id, then color and content as two strings.
            return new PostItSaveData() {
                ID = packet.ReadInteger(),
                Color = packet.ReadString(),
                Content = packet.ReadString()
            };
        }
        /// <summary>
        /// The recipient's id comes before the text.
        /// </summary>
        public Objects.Outgoing.FriendPrivateMessage OutFriendPrivateMessage(HMessage.HMessage packet) {
            return new Objects.Outgoing.FriendPrivateMessage() {
                UserID = packet.ReadInteger(),
                Message = packet.ReadString()
            };
        }
        /// <summary>
        /// Two integers come before the title and the comment text.
        /// </summary>
        public GuildForumAddComment OutGuildForumAddComment(HMessage.HMessage packet) {
            // The two integers are stored as GuildID and CommentID, in that order.
            return new GuildForumAddComment() {
                GuildID = packet.ReadInteger(),
                CommentID = packet.ReadInteger(),
                CommentTitle = packet.ReadString(),
                Comment = packet.ReadString()
            };
        }
        public GuildChangeNameDesc OutGuildChangeNameDesc(HMessage.HMessage packet) {
            // An integer id, then name and description.
            return new GuildChangeNameDesc() {
                ID = packet.ReadInteger(),
                Name = packet.ReadString(),
                Description = packet.ReadString()
            };
        }
        /// <summary>
        /// GuildID is read between the description and the message. Fifteen integers follow, with
        /// no count.
        /// </summary>
        public RequestGuildBuy OutRequestGuildBuy(HMessage.HMessage packet) {
            // Nineteen reads in all.
            return new RequestGuildBuy() {
                Guildname = packet.ReadString(),
                Guilddescription = packet.ReadString(),
                GuildID = packet.ReadInteger(),
                Message = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger(),
                Unknown5 = packet.ReadInteger(),
                Unknown6 = packet.ReadInteger(),
                Unknown7 = packet.ReadInteger(),
                Unknown8 = packet.ReadInteger(),
                Unknown9 = packet.ReadInteger(),
                Unknown10 = packet.ReadInteger(),
                Unknown11 = packet.ReadInteger(),
                Unknown12 = packet.ReadInteger(),
                Unknown13 = packet.ReadInteger(),
                Unknown14 = packet.ReadInteger(),
                Unknown15 = packet.ReadInteger()
            };
        }
        public RequestCreateRoom OutRequestCreateRoom(HMessage.HMessage packet) {
            // Three strings, then three integers.
            return new RequestCreateRoom() {
                Name = packet.ReadString(),
                Description = packet.ReadString(),
                Model = packet.ReadString(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        public RoomSettingsSave OutRoomSettingsSave(HMessage.HMessage packet) {
            // Four head reads come before the password: id, name, description and door state.
            int id = packet.ReadInteger();
            string name = packet.ReadString();
            string description = packet.ReadString();
            int doorState = packet.ReadInteger();
            // The password sits between the door state and max users. The incoming settings
            // message has no such field.
            string password = packet.ReadString();
            // Max users comes before category here, while InRoomSettings reads category first.
            int maxUsers = packet.ReadInteger();
            int category = packet.ReadInteger();
            // The tag list sits between the category and the trade state.
            int tagsCount = packet.ReadInteger();
            List<RoomSettingsSave_Tag> tags = new List<RoomSettingsSave_Tag>();
            // Each tag is one string.
            for (int i = 0; i < tagsCount; i++) {
                string tag = packet.ReadString();
                tags.Add(
                    new RoomSettingsSave_Tag() {
                        Tag = tag
                    }
                );
            }
            int tradeState = packet.ReadInteger();
            // These toggles are booleans here, but integers in InRoomSettings.
            bool allowPets = packet.ReadBoolean();
            bool allowOtherPetsToEat = packet.ReadBoolean();
            bool allowMoveThoughUsers = packet.ReadBoolean();
            bool hcHideWalls = packet.ReadBoolean();
            // Wall type and floor type stay integers, even though the toggles just before them are
            // booleans.
            int hcWalltype = packet.ReadInteger();
            int hcFloortype = packet.ReadInteger();
            // Mute, kick and ban come before the chat settings here, the opposite of
            // InRoomSettings.
            int muteState = packet.ReadInteger();
            int kickState = packet.ReadInteger();
            int banState = packet.ReadInteger();
            int hcChatmode = packet.ReadInteger();
            int hcBubbletype = packet.ReadInteger();
            int hcScrollSpeed = packet.ReadInteger();
            int hcChatDistance = packet.ReadInteger();
            int hcSpamProtection = packet.ReadInteger();
            // The top-list flag closes the message.
            bool navigatorTopList = packet.ReadBoolean();
            // Every value read is returned, the password included.
            return new RoomSettingsSave() {
                ID = id,
                Name = name,
                Description = description,
                DoorState = doorState,
                Password = password,
                MaxUsers = maxUsers,
                Category = category,
                TagsCount = tagsCount,
                Tags = tags,
                TradeState = tradeState,
                AllowPets = allowPets,
                AllowOtherPetsToEat = allowOtherPetsToEat,
                AllowMoveThoughUsers = allowMoveThoughUsers,
                HCHideWalls = hcHideWalls,
                HCWalltype = hcWalltype,
                HCFloortype = hcFloortype,
                MuteState = muteState,
                KickState = kickState,
                BanState = banState,
                HCChatmode = hcChatmode,
                HCBubbletype = hcBubbletype,
                HCScrollSpeed = hcScrollSpeed,
                HCChatDistance = hcChatDistance,
                HCSpamProtection = hcSpamProtection,
                NavigatorTopList = navigatorTopList
            };
        }
        public BuyRoomPromotion OutBuyRoomPromotion(HMessage.HMessage packet) {
            // Seven reads: two integers, room id, name, a boolean, description and category.
            return new BuyRoomPromotion() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                RoomID = packet.ReadInteger(),
                Name = packet.ReadString(),
                Unknown3 = packet.ReadBoolean(),
                Description = packet.ReadString(),
                Category = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads nine values: two integers, three strings, three integers and a flag.
        /// </summary>
        public CatalogBuyItemAsGift OutCatalogBuyItemAsGift(HMessage.HMessage packet) {
            // The receiver's name and the message are the second and third strings.
            return new CatalogBuyItemAsGift() {
                FurniID = packet.ReadInteger(),
                Furnitype = packet.ReadInteger(),
                Unknown1 = packet.ReadString(),
                ReceiverUsername = packet.ReadString(),
                Message = packet.ReadString(),
                Color = packet.ReadInteger(),
                GiftBox = packet.ReadInteger(),
                GiftBoxDecoration = packet.ReadInteger(),
                Unknown2 = packet.ReadBoolean()
            };
        }
        public BotSaveSettings OutBotSaveSettings(HMessage.HMessage packet) {
            // Same three reads as InBotSettings.
            return new BotSaveSettings() {
                ID = packet.ReadInteger(),
                SettingsID = packet.ReadInteger(),
                Settings = packet.ReadString()
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public LatencyTest OutLatencyTest(HMessage.HMessage packet) {
            return new LatencyTest() {
                //Empty packet
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public Pong OutPong(HMessage.HMessage packet) {
            return new Pong() {
                //Empty packet
            };
        }
        public RequestUserClub OutRequestUserClub(HMessage.HMessage packet) {
            // One string.
            return new RequestUserClub() {
                Request = packet.ReadString()
            };
        }
        public RequestWearingBadges OutRequestWearingBadges(HMessage.HMessage packet) {
            // One integer, the user id.
            return new RequestWearingBadges() {
                UserID = packet.ReadInteger()
            };
        }
        public RequestProfileFriends OutRequestProfileFriends(HMessage.HMessage packet) {
            // One integer.
            return new RequestProfileFriends() {
                UserID = packet.ReadInteger()
            };
        }
        public MoodLightSaveSettings OutMoodLightSaveSettings(HMessage.HMessage packet) {
            // Five reads: settings id, an integer stored as OnlyBackground, the color string,
            // intensity and a boolean.
            return new MoodLightSaveSettings() {
                SettingsID = packet.ReadInteger(),
                OnlyBackground = packet.ReadInteger(),
                Color = packet.ReadString(),
                Intensity = packet.ReadInteger(),
                Unknown = packet.ReadBoolean()
            };
        }
        /// <summary>
        /// Nothing is read from the message.
        /// </summary>
        public MoodLightTurnOn OutMoodLightTurnOn(HMessage.HMessage packet) {
            return new MoodLightTurnOn() {
            };
        }
        public PostItRequestData OutPostItRequestData(HMessage.HMessage packet) {
            // One integer.
            return new PostItRequestData() {
                ID = packet.ReadInteger()
            };
        }
        public RequestNewNavigatorRooms OutRequestNewNavigatorRooms(HMessage.HMessage packet) {
            // Two strings.
            return new RequestNewNavigatorRooms() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString()
            };
        }
        public UserActivity OutUserActivity(HMessage.HMessage packet) {
            // Four strings, then an integer.
            return new UserActivity() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadString(),
                Unknown4 = packet.ReadString(),
                Unknown5 = packet.ReadInteger()
            };
        }
        public ReleaseVersion OutReleaseVersion(HMessage.HMessage packet) {
            // Two strings, then two integers.
            return new ReleaseVersion() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadInteger(),
                Unknown4 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// No fields are read.
        /// </summary>
        public InitCrypto OutInitCrypto(HMessage.HMessage packet) {
            return new InitCrypto() {
                //Empty packet
            };
        }
        public Objects.Outgoing.GenerateSecretKey OutGenerateSecretKey(HMessage.HMessage packet) {
            // One string. The incoming form reads a boolean after it.
            return new Objects.Outgoing.GenerateSecretKey() {
                Unknown = packet.ReadString()
            };
        }
        public ClientVariables OutClientVariables(HMessage.HMessage packet) {
            // An integer, then two strings.
            return new ClientVariables() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadString()
            };
        }
        public MachineID OutMachineID(HMessage.HMessage packet) {
            // Three strings.
            return new MachineID() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadString()
            };
        }
        public SSOTicket OutSSOTicket(HMessage.HMessage packet) {
            // A string, then an integer, both stored as read.
            return new SSOTicket() {
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger()
            };
        }
        public Objects.Outgoing.HotelViewData OutHotelViewData(HMessage.HMessage packet) {
            // One string. The incoming form reads two.
            return new Objects.Outgoing.HotelViewData() {
                Unknown = packet.ReadString()
            };
        }
        /// <summary>
        /// Nothing is read from the message.
        /// </summary>
        public HotelViewRequestBonusRare OutHotelViewRequestBonusRare(HMessage.HMessage packet) {
            return new HotelViewRequestBonusRare() {
            };
        }
        public RequestUserData OutRequestUserData(HMessage.HMessage packet) {
            // Reads nothing, like the other methods here that build an object without setting any
            // member.
            return new RequestUserData() {
            };
        }
        public RequestGameConfigurations OutRequestGameConfigurations(HMessage.HMessage packet) {
            return new RequestGameConfigurations() {
            };
        }
        public RequestFriends OutRequestFriends(HMessage.HMessage packet) {
            return new RequestFriends() {
            };
        }
        public RequestInitFriends OutRequestInitFriends(HMessage.HMessage packet) {
            return new RequestInitFriends() {
            };
        }
        public RequestNewNavigatorData OutRequestNewNavigatorData(HMessage.HMessage packet) {
            return new RequestNewNavigatorData() {
            };
        }
        public RequestUserCredits OutRequestUserCredits(HMessage.HMessage packet) {
            return new RequestUserCredits() {
            };
        }
        public RequestMeMenuSettings OutRequestMeMenuSettings(HMessage.HMessage packet) {
            return new RequestMeMenuSettings() {
            };
        }
        public RequestPromotedRooms OutRequestPromotedRooms(HMessage.HMessage packet) {
            return new RequestPromotedRooms() {
            };
        }
        public Username OutUsername(HMessage.HMessage packet) {
            // One string.
            return new Username() {
                Name = packet.ReadString()
            };
        }
        public RequestRoomCategories OutRequestRoomCategories(HMessage.HMessage packet) {
            return new RequestRoomCategories() {
            };
        }
        public RequestNavigatorSettings OutRequestNavigatorSettings(HMessage.HMessage packet) {
            return new RequestNavigatorSettings() {
            };
        }
        public RequestUserCitizinShip OutRequestUserCitizinShip(HMessage.HMessage packet) {
            // One string.
            return new RequestUserCitizinShip() {
                Unknown = packet.ReadString()
            };
        }
        public RequestTargetOffer OutRequestTargetOffer(HMessage.HMessage packet) {
            return new RequestTargetOffer() {
            };
        }
        public SearchUser OutSearchUser(HMessage.HMessage packet) {
            // One string, the query.
            return new SearchUser() {
                Query = packet.ReadString()
            };
        }
        public RequestRoomData OutRequestRoomData(HMessage.HMessage packet) {
            // Three integers.
            return new RequestRoomData() {
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadInteger(),
                Unknown3 = packet.ReadInteger()
            };
        }
        /// <summary>
        /// The room id comes first, then a string and an integer.
        /// </summary>
        public RequestRoomLoad OutRequestRoomLoad(HMessage.HMessage packet) {
            return new RequestRoomLoad() {
                ID = packet.ReadInteger(),
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger()
            };
        }
        public GetHabboGuildBadgesMessage OutGetHabboGuildBadgesMessage(HMessage.HMessage packet) {
            return new GetHabboGuildBadgesMessage() {
            
            };
        }
        public RequestHeightmap OutRequestHeightmap(HMessage.HMessage packet) {
            return new RequestHeightmap() {
            
            };
        }
        public RequestRoomHeightmap OutRequestRoomHeightmap(HMessage.HMessage packet) {
            return new RequestRoomHeightmap() {
            
            };
        }
        public RequestCameraConfiguration OutRequestCameraConfiguration(HMessage.HMessage packet) {
            return new RequestCameraConfiguration() {
            
            };
        }
        public RequestAchievements OutRequestAchievements(HMessage.HMessage packet) {
            return new RequestAchievements() {
            
            };
        }
        public UserSaveLook OutUserSaveLook(HMessage.HMessage packet) {
            // Gender, then figure, the reverse of the order in the incoming user readers.
            return new UserSaveLook() {
                Gender = packet.ReadString(),
                Figure = packet.ReadString()
            };
        }
        public UserWearBadge OutUserWearBadge(HMessage.HMessage packet) {
            // Exactly five position and badge pairs are read. No count precedes them, so this
            // always reads ten values.
            return new UserWearBadge() {
                Position1 = packet.ReadInteger(),
                Badge1 = packet.ReadString(),
                Position2 = packet.ReadInteger(),
                Badge2 = packet.ReadString(),
                Position3 = packet.ReadInteger(),
                Badge3 = packet.ReadString(),
                Position4 = packet.ReadInteger(),
                Badge4 = packet.ReadString(),
                Position5 = packet.ReadInteger(),
                Badge5 = packet.ReadString()
            };
        }
        public FindNewFriends OutFindNewFriends(HMessage.HMessage packet) {
            return new FindNewFriends() {
            
            };
        }
        public JukeBoxEventOne OutJukeBoxEventOne(HMessage.HMessage packet) {
            return new JukeBoxEventOne() {
            
            };
        }
        public JukeBoxEventTwo OutJukeBoxEventTwo(HMessage.HMessage packet) {
            return new JukeBoxEventTwo() {
            
            };
        }
        public JukeBoxAddSoundTrack OutJukeBoxAddSoundTrack(HMessage.HMessage packet) {
            // Track id, then position.
            return new      JukeBoxAddSoundTrack() {
                TrackID = packet.ReadInteger(),
                Position = packet.ReadInteger()
            };
        }
        public JukeBoxRequestTrackData OutJukeBoxRequestTrackData(HMessage.HMessage packet) {
            // A counted list of track ids. Only the ids are read.
            int tracksCount = packet.ReadInteger();
            List<JukeBoxRequestTrackData_Track> tracks = new List<JukeBoxRequestTrackData_Track>();
            for (int i = 0; i < tracksCount; i++) {
                // Each entry is a single integer id.
                int id = packet.ReadInteger();
                tracks.Add(
                    new JukeBoxRequestTrackData_Track() {
                        ID = id
                    }
                );
            }
            return new JukeBoxRequestTrackData() {
                TracksCount = tracksCount,
                Tracks = tracks
            };
        }
        public JukeBoxRequestTrackCode OutJukeBoxRequestTrackCode(HMessage.HMessage packet) {
            // One string.
            return new JukeBoxRequestTrackCode() {
                Code = packet.ReadString()
            };
        }
        /// <summary>
        /// Reads four values: the guild id, an integer, a string and an integer.
        /// </summary>
        public RequestGuildMembers OutRequestGuildMembers(HMessage.HMessage packet) {
            return new RequestGuildMembers() {
                GuildID = packet.ReadInteger(),
                Unknown1 = packet.ReadInteger(),
                Unknown2 = packet.ReadString(),
                Unknown3 = packet.ReadInteger()
            };
        }
        public EnableEffect OutEnableEffect(HMessage.HMessage packet) {
            // One integer.
            return new EnableEffect() {
                ID = packet.ReadInteger()
            };
        }
        /// <summary>
        /// Reads four values: integer id, integer type, a string and an integer.
        /// </summary>
        public CatalogBuyItem OutCatalogBuyItem(HMessage.HMessage packet) {
            return new CatalogBuyItem() {
                ID = packet.ReadInteger(),
                Type = packet.ReadInteger(),
                Unknown1 = packet.ReadString(),
                Unknown2 = packet.ReadInteger()
            };
        }
    }
}
