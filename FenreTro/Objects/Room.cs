namespace FenreTro.Objects
{
    /// <summary>
    /// The room a module's user is in
    /// </summary>
    public class Room
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int OwnerID { get; set; }
        public string Ownername { get; set; }
        public int MaxVisitors { get; set; }
        public string Description { get; set; }
    }
}
