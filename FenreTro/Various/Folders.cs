namespace FenreTro.Various
{
    #region Imports/Namespaces
    using System.Collections.Generic;
    using System.IO;
    #endregion

    public static class Folders
    {
        /// <summary>
        /// Creates every folder of the list that doesn't exist yet
        /// </summary>
        /// <param name="folders">paths of the folders</param>
        public static void CreateFolders(List<string> folders)
        {
            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
        }
    }
}
