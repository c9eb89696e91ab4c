namespace FenreTro.HabboAPI.JSON
{
    /// <summary>
    /// One entry of the JSON array that the hotel's public achievements API answers for a user
    /// </summary>
    public class Achievements
    {
        public string Name { get; set; }
        public int Level { get; set; }
    }
}
