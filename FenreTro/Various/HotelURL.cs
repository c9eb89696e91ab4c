namespace FenreTro.Various
{
    #region Imports/Namespaces
    using Sulakore.Communication;
    using Sulakore.Habbo;
    #endregion

    /// <summary>
    /// Web addresses of the hotels
    /// </summary>
    public static class HotelURL
    {
        /// <summary>
        /// Gets the web address of the hotel
        /// </summary>
        /// <param name="hotel">hotel the client is connected to</param>
        /// <param name="connection">connection to the game server; not read</param>
        /// <returns>the hotel's address without a trailing '/', "https://www.habbo.unknown" for any other hotel</returns>
        public static string getURL(HHotel hotel, IHConnection connection)
        {
            switch (hotel)
            {
                case HHotel.Com:
                    return "https://www.habbo.com";
                case HHotel.ComBr:
                    return "https://www.habbo.com.br";
                case HHotel.ComTr:
                    return "https://www.habbo.com.tr";
                case HHotel.De:
                    return "https://www.habbo.de";
                case HHotel.Es:
                    return "https://www.habbo.es";
                case HHotel.Fi:
                    return "https://www.habbo.fi";
                case HHotel.Fr:
                    return "https://www.habbo.fr";
                case HHotel.It:
                    return "https://www.habbo.it";
                case HHotel.Nl:
                    return "https://www.habbo.nl";
                default:
                    return "https://www.habbo.unknown";
            }
        }
    }
}
