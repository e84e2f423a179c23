/*
 * Packs the database file into a single backup file and, in full mode, every file from the book,
 * author-image and book-image folders as well; it can also unpack that file. The file contents
 * come first, back to back. After them comes a BinaryFormatter-serialized list of BackupFileInfo
 * entries, and last a fixed 2000-byte trailer that holds a serialized BackupInfo pointing at that
 * list. Restore reads the trailer, then the list, then the file contents in list order, and writes
 * each to its folder. The shared formatter's binder lets only these backup types through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace Alvobex
{
    /// <summary>
    /// StartByte counts from the start of the backup file. Restore reads entries one after another
    /// and never seeks to StartByte.
    /// </summary>
    [Serializable()]
    public class BackupFileInfo
    {
        public string FileType, FileName;
        public long StartByte, Lenght;
        public BackupFileInfo(string fileType, string fileName, long startByte, long lenght)
        {
            FileType = fileType;
            FileName = fileName;
            StartByte = startByte;
            Lenght = lenght;
        }
    }

    [Serializable()]
    public class BackupInfo
    {
        /// <summary>
        /// BackupModel holds the upper-cased BackupMode name and Version is written as "1"; Restore
        /// checks neither.
        /// </summary>
        public string BackupModel;
        public string Version;
        public long FileInfoStartIndex, FileInfoLenght;
    }
    class Backup
    {
        /// <summary>
        /// One formatter is shared by backup and restore, so both use the same type binder.
        /// </summary>
        private static BinaryFormatter formatter = new BinaryFormatter { Binder = new BackupSerializationBinder() };

        private class BackupSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Matches on the type name only and ignores the assembly name. Any other type throws,
            /// so deserializing a stream that contains one fails.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(BackupInfo).FullName) return typeof(BackupInfo);
                if (typeName == typeof(BackupFileInfo).FullName) return typeof(BackupFileInfo);
                if (typeName == typeof(BackupFileInfo[]).FullName) return typeof(BackupFileInfo[]);
                // The generic list's name includes its type argument qualified by assembly, so
                // only the part up to the first comma is compared.
                if (typeName.StartsWith("System.Collections.Generic.List`1[[" + typeof(BackupFileInfo).FullName + ","))
                    return typeof(List<BackupFileInfo>);
                throw new SerializationException("Unexpected type in backup file: " + typeName);
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file at this address. Any mode other than Full
        /// backs up the database alone.
        /// </summary>
        public static void FullBackup(string backupFileAddress, BackupMode backupMode)
        {
            FileStream fst = new FileStream(backupFileAddress, FileMode.Create, FileAccess.ReadWrite);
            try
            {

                List<BackupFileInfo> BackupFilesInfo = new List<BackupFileInfo>();
                long fileIndex = 0;

                string DBAddress = Connection.GetDBAddress();
                string bookDirectory = Book.GetBookDirectory();
                string bookImageDirectory = Book.GetBookImageDirectory();
                string authorImageDirectory = Author.GetAuthorImageDirectory();

                FileInfo fileInfo = new FileInfo(DBAddress);
                // The database always comes first, at offset 0.
                BackupFilesInfo.Add(new BackupFileInfo("DATABASE", fileInfo.Name, fileIndex, fileInfo.Length));
                fileIndex += fileInfo.Length;

                WriteFileToStream(ref fst, fileInfo.FullName);


                // Offsets add up in write order: book files, then author images, then book images.
                // For example, a 1000-byte database and a 500-byte book file give StartBytes of 0,
                // 1000, then 1500 for the next file.
                if (backupMode == BackupMode.Full)
                {
                    foreach (string file in Directory.GetFiles(bookDirectory))
                    {
                        FileInfo f2 = new FileInfo(file);
                        BackupFilesInfo.Add(new BackupFileInfo("BOOK_FILE", f2.Name, fileIndex, f2.Length));
                        fileIndex += f2.Length;
                        WriteFileToStream(ref fst, f2.FullName);
                    }
                    foreach (string file in Directory.GetFiles(authorImageDirectory))
                    {
                        FileInfo f2 = new FileInfo(file);
                        BackupFilesInfo.Add(new BackupFileInfo("AUTHOR_IMAGE", f2.Name, fileIndex, f2.Length));
                        fileIndex += f2.Length;
                        WriteFileToStream(ref fst, f2.FullName);
                    }
                    foreach (string file in Directory.GetFiles(bookImageDirectory))
                    {
                        FileInfo f2 = new FileInfo(file);
                        BackupFilesInfo.Add(new BackupFileInfo("BOOK_IMAGE", f2.Name, fileIndex, f2.Length));
                        fileIndex += f2.Length;
                        WriteFileToStream(ref fst, f2.FullName);
                    }
                }


                // The entry list starts exactly where the last file's bytes end.
                long fileInfo_StartIndex = fst.Length;
                MemoryStream fileInfo_ms = new MemoryStream();
                formatter.Serialize(fileInfo_ms, BackupFilesInfo);
                byte[] fileInfo_Buffer = fileInfo_ms.ToArray();
                long fileInfo_Lenght = fileInfo_ms.Length;
                fst.Write(fileInfo_Buffer, 0, fileInfo_Buffer.Length);

                BackupInfo backupInfo = new BackupInfo();
                backupInfo.BackupModel = backupMode.ToString().ToUpper();
                backupInfo.Version = "1";
                backupInfo.FileInfoLenght = fileInfo_Lenght;
                backupInfo.FileInfoStartIndex = fileInfo_StartIndex;



                MemoryStream mstream = new MemoryStream();

                formatter.Serialize(mstream, backupInfo);

                // BackupInfo is zero-padded to a fixed 2000 bytes so Restore can find it from the
                // end of the file. A serialized BackupInfo longer than 2000 bytes makes CopyTo
                // throw.
                byte[] buffer = new byte[2000];
                mstream.ToArray().CopyTo(buffer, 0);
                // Place array into file
                fst.Write(buffer, 0, 2000);
            }
            finally
            {
                // The stream is closed even on failure, which leaves a partial backup file behind.
                fst.Close();
            }
        }



        /// <summary>
        /// Reads the whole source file into memory and appends it at the write stream's current
        /// position.
        /// </summary>
        private static void WriteFileToStream(ref FileStream writeStream, string fileAddress)
        {
            using (FileStream fs = new FileStream(fileAddress, FileMode.Open, FileAccess.Read))
            {
                byte[] temp = new byte[fs.Length];
                fs.Read(temp, 0, temp.Length);
                writeStream.Write(temp, 0, temp.Length);
                fs.Close();
            }
        }

        public static void Restore(string backupFileAddress)
        {

            using (FileStream fst = new FileStream(backupFileAddress, FileMode.Open, FileAccess.Read))
            {


                byte[] buffer = new byte[2000];
                MemoryStream backupInfoStream = new MemoryStream();

                // The trailer is always the last 2000 bytes. A file shorter than that makes the
                // seek go before the start and throw.
                fst.Seek(fst.Length - 2000, SeekOrigin.Begin);
                fst.Read(buffer, 0, buffer.Length);
                backupInfoStream.Write(buffer, 0, buffer.Length);
                backupInfoStream.Seek(0, SeekOrigin.Begin);

                // Deserialization stops at the end of the object, so the zero padding after it is
                // ignored.
                BackupInfo backupInfo = (BackupInfo)formatter.Deserialize(backupInfoStream);

                backupInfoStream.Dispose();

                MemoryStream fileinfo = new MemoryStream();
                byte[] fileInfo_Buffer = new byte[backupInfo.FileInfoLenght];
                fst.Seek(backupInfo.FileInfoStartIndex, SeekOrigin.Begin);
                fst.Read(fileInfo_Buffer, 0, fileInfo_Buffer.Length);
                fileinfo.Write(fileInfo_Buffer, 0, fileInfo_Buffer.Length);
                fileinfo.Seek(0, SeekOrigin.Begin);

                List<BackupFileInfo> BackupFileInfo = (List<BackupFileInfo>)formatter.Deserialize(fileinfo);

                fileinfo.Dispose();

                // Rewinds to the first file's bytes, because entries are read back one after
                // another in list order, with no gaps between them.
                fst.Seek(0, SeekOrigin.Begin);

                string DBAddress = Connection.GetDBAddress();
                string bookDirectory = Book.GetBookDirectory();
                string bookImageDirectory = Book.GetBookImageDirectory();
                string authorImageDirectory = Author.GetAuthorImageDirectory();
                foreach (BackupFileInfo item in BackupFileInfo)
                {
                    byte[] fileByte = new byte[item.Lenght];
                    fst.Read(fileByte, 0, fileByte.Length);

                    string destinationAddress = "";
                    switch (item.FileType)
                    {
                        case "DATABASE":
                            destinationAddress = DBAddress;
                            break;
                        case "BOOK_FILE":
                            destinationAddress = GetPathInsideDirectory(bookDirectory, item.FileName);
                            break;
                        case "BOOK_IMAGE":
                            destinationAddress = GetPathInsideDirectory(bookImageDirectory, item.FileName);
                            break;
                        case "AUTHOR_IMAGE":
                            destinationAddress = GetPathInsideDirectory(authorImageDirectory, item.FileName);
                            break;
                        // An unknown type leaves the destination empty. Its bytes have still been
                        // read, so the entries after it stay aligned, and SaveFile skips writing
                        // it.
                        default:
                            break;
                    }
                    // A DATABASE entry overwrites the file at the live database address.
                    SaveFile(fileByte, destinationAddress);
                }
            }

        }

        /// <summary>
        /// Returns the full path only when the name resolves to a file strictly inside the folder;
        /// otherwise, or when the path is invalid, it returns "". For example, "..\x" under
        /// "C:\Books\" resolves to "C:\x" and gives "". The separator added to basePath stops
        /// "C:\Books2\a" from passing as inside "C:\Books". Joining the two strings directly
        /// assumes the folder ends with a separator.
        /// </summary>
        private static string GetPathInsideDirectory(string directory, string fileName)
        {
            try
            {
                string basePath = Path.GetFullPath(directory);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(directory + fileName);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length ? fullPath : "";
            }
            catch { return ""; }
        }

        /// <summary>
        /// Overwrites any existing file. Only the empty destination of a skipped entry fails here
        /// unseen; a file that cannot be written fails the restore.
        /// </summary>
        private static void SaveFile(byte[] fileByte, string destinationAddress)
        {
            try
            {
                // An empty path makes the FileStream constructor throw ArgumentException, which is
                // the case caught below.
                using (FileStream fs = new FileStream(destinationAddress, FileMode.Create, FileAccess.ReadWrite))
                {
                    fs.Write(fileByte, 0, fileByte.Length);
                    fs.Close();
                }
            }
            catch (ArgumentException) { }
        }
    }
}
