namespace FenreTro.Packets.Objects.Outgoing
{
    /// <summary>
    /// Outgoing UserSaveLook message, as read by Parser.OutUserSaveLook
    /// </summary>
    public class UserSaveLook
    {
        public string Gender { get; set; }
        public string Figure { get; set; }
    }
}
