/*
 * Mutable record of one room user. CurPos and ToPos hold two separate positions, each with an int
 * X and Y but a string Z; the look, direction and status values are strings too.
 */
namespace FenreTro.Objects
{
    /// <summary>
    /// A user in the room, as a module tracks it
    /// </summary>
    public class User
    {
        public int ID { get; set; }
        public int RoomID { get; set; }
        public string Name { get; set; }
        public string Motto { get; set; }
        public string Figure { get; set; }
        public int CurPosX { get; set; }
        public int CurPosY { get; set; }
        /// <summary>
        /// Kept as text, so a height is stored without parsing or rounding; compare it as a string
        /// or parse it first.
        /// </summary>
        public string CurPosZ { get; set; }
        public string Gender { get; set; }
        public string FavoriteGuild { get; set; }
        public string Action { get; set; }
        public string Badges { get; set; }
        public string BodyDir { get; set; }
        public string HeadDir { get; set; }
        public string Controller { get; set; }
        public string Item { get; set; }
        public string Sign { get; set; }
        public string Stance { get; set; }
        public int ToPosX { get; set; }
        public int ToPosY { get; set; }
        public string ToPosZ { get; set; }
        public string Typing { get; set; }
    }
}
