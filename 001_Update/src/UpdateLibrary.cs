/*
 * Builds the update archive address from the stored server base and hands out fresh temporary file
 * paths under the user's local application data folder.
 */
using System;
using System.IO;

namespace Update
{
    class UpdateLibrary
    {
        /// <summary>
        /// Computed once at type initialization, so a later change to Registery.BaseUrl does not
        /// reach it.
        /// </summary>
        public static string UpdateFileAddress_FTP = Registery.BaseUrl + "book_files/app/Library.zip";

        public static string GetTempFileName()
        {
            string userLocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\";
            string folderPath = userLocalApplicationData + "LibraryUpdateFile\\";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            // Returns only a unique path; the file itself is not created and the name has no
            // extension.
            string tempFileName = folderPath + Guid.NewGuid().ToString();
            return tempFileName;
        }
    }
}
