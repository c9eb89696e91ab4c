namespace FenreTro
{
    #region Imports/Namespaces
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    #endregion

    /// <summary>
    /// Downloads files from the update server at FENRETRO_UPDATE_URL ({url}/{folder}/{file})
    /// </summary>
    public class Update
    {
        /// <summary>
        /// Downloads a file from the update server
        /// </summary>
        /// <param name="path">where the file is saved</param>
        /// <param name="folder">folder on the update server, e.g. the hotel id or "default"</param>
        /// <param name="file">file name on the update server</param>
        /// <returns>true when the file was downloaded and saved</returns>
        public bool GetNewFile(string path, string folder, string file)
        {
            try
            {
                byte[] data = Download(folder, file);
                if (data == null)
                    return false;
                File.WriteAllBytes(path, data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks if the file on the update server differs from the local one
        /// </summary>
        /// <param name="path">local file</param>
        /// <param name="folder">folder on the update server</param>
        /// <param name="file">file name on the update server</param>
        /// <returns>true when the served file differs from the local one</returns>
        public bool CheckUpdateFile(string path, string folder, string file)
        {
            try
            {
                byte[] data = Download(folder, file);
                if (data == null)
                    return false;
                return !File.Exists(path) || !File.ReadAllBytes(path).SequenceEqual(data);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The served file, or null when no update server is set
        /// </summary>
        private byte[] Download(string folder, string file)
        {
            string url = Environment.GetEnvironmentVariable("FENRETRO_UPDATE_URL");
            if (String.IsNullOrEmpty(url))
                return null;
            using (WebClient webClient = new WebClient())
            {
                return webClient.DownloadData(String.Format("{0}/{1}/{2}", url.TrimEnd('/'), folder, file));
            }
        }
    }
}
