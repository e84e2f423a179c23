using System.Windows.Forms;
using System.IO;

namespace Alvobex
{
    public class MisatixPicture
    {
        /// <summary>
        /// Chooses the subfolder under bin\Images that GetMisatixPicDirectory returns.
        /// </summary>
        public enum MisatixPctureType
        {
            Background,
            Logo,
            About
        }

        public static System.Drawing.Image GetBackgroundImage()
        {
            // The file name depends on the current language, so each language can have its own
            // background.
            string path = MisatixPicture.GetMisatixPicDirectory(MisatixPicture.MisatixPctureType.Background) + Languages.CurrentLanguage.BackgroungFileName;
                try
                {
                    // Returns null rather than throwing when the file is missing or cannot be read
                    // as an image. The bytes are read through File, which finds the "\" path
                    // under Mono as well (Image.FromFile does not), and the file is not kept open.
                    if(File.Exists(path))
                    {
                        return System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
        }

        public static System.Drawing.Image GetLogoImage()
        {
            string path = MisatixPicture.GetMisatixPicDirectory(MisatixPicture.MisatixPctureType.Logo) + Languages.CurrentLanguage.LogoFileName;
            try
            {
                if (File.Exists(path))
                {
                    return System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        public static System.Drawing.Image GetAboutImage()
        {
            string path = MisatixPicture.GetMisatixPicDirectory(MisatixPicture.MisatixPctureType.About) + Languages.CurrentLanguage.AboutFileName;
            try
            {
                if (File.Exists(path))
                {
                    return System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds "&lt;startup&gt;\bin\Images\&lt;type&gt;\" with a trailing backslash. Unlike the
        /// news folder, it is not created here.
        /// </summary>
        public static string GetMisatixPicDirectory(MisatixPctureType type)
        {
            string path = Application.StartupPath;
            
            // refers to local program root directory
            path += path.Substring(path.Length - 1) == "\\" ? "" : "\\";

            // refers to the images directory under the program root
            string path2 = path + @"bin\Images\";
            switch (type)
            {
                case MisatixPctureType.Background:
                    path2 += @"Background\";
                    break;
                case MisatixPctureType.Logo:
                    path2 += @"Logo\"; 
                    break;
                case MisatixPctureType.About:
                    path2 += @"About\";
                    break;
            }
            // A value outside the enum leaves the path at the Images root.
            return path2;
        }
    }
   
}
