namespace FenreTro.Various
{
    /// <summary>
    /// Checks what kind of value a text holds
    /// </summary>
    public static class CheckType
    {
        /// <summary>
        /// Checks whether the text is a whole number that int.Parse accepts
        /// </summary>
        /// <param name="value">text to check</param>
        /// <returns>true when the text is a whole number within the range of int</returns>
        public static bool IsInt(string value)
        {
            return int.TryParse(value, out _);
        }
    }
}
