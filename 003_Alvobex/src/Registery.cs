/*
 * Each setting is stored as a string value under one HKEY_CURRENT_USER key: colors as "R;G;B",
 * Font objects as "Name;Size", plain strings unchanged, and the base URL as groups of digits. A
 * getter loads the value once into a static field. Null, or Color.Transparent for colors, means
 * not yet loaded. When the value is absent or cannot be parsed, the getter falls back to a
 * hard-coded default, and it swallows every registry error. Setters update the field first and
 * then write. A failed write keeps the new value for strings and fonts but resets colors to their
 * defaults. CreateSubKey is also used for reads, so reading creates the key if it does not exist.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Security;
namespace Alvobex
{
    /// <summary>
    /// User settings kept under HKEY_CURRENT_USER\MisatixLibrary. Each property caches its value
    /// after the first read and writes through to the registry on set.
    /// </summary>
    public class Registery
    {

        /// <summary>
        /// Transparent marks the value as not loaded, so any get that finds it reads the registry
        /// again.
        /// </summary>
        private static Color _textViewerBackgroundColor = Color.Transparent;
        public static Color TextViewerBackgroundColor
        {
            get
            {
              
                if (_textViewerBackgroundColor == Color.Transparent)
                {
                    try
                    {
                        // The default is assigned before reading, so a missing value or a parse
                        // failure leaves 255,255,217.
                        _textViewerBackgroundColor = Color.FromArgb(255, 255, 217); ;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("TextViewerBackgroundColor");
                        if (obj != null)
                        {
                            // Expects three decimal parts, e.g. "255;255;217". Fewer parts, a
                            // non-number, or a part outside 0 to 255 throws and is caught, which
                            // keeps the default. Parts after the third are ignored.
                            string[] colorValues = obj.ToString().Split(';');
                            int red = int.Parse(colorValues[0]);
                            int green = int.Parse(colorValues[1]);
                            int blue = int.Parse(colorValues[2]);
                            _textViewerBackgroundColor = Color.FromArgb(red, green, blue);
                        }
                    }
                    catch { }
                }
                return _textViewerBackgroundColor;
                
            }
            set
            {
                _textViewerBackgroundColor = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    // Alpha is not stored, so a color read back is always fully opaque.
                    rk.SetValue("TextViewerBackgroundColor" , value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    // A failed write also drops the chosen color from the cache, so the rest of
                    // the session shows the default.
                    _textViewerBackgroundColor = Color.FromArgb(255, 255, 217); ;
                }
            }
        }

        private static Font _textViewFont = null;
        public static Font TextViewFont
        {
            get
            {
               
                // The default is created before reading, so a missing value or any failure while
                // parsing or building the font keeps 12.25 pt Times New Roman.
                if (_textViewFont == null)
                {
                    _textViewFont = new Font("Times New Roman",12.25f);
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("TextViewerFont");
                        if (obj != null)
                        {
                            // Expects "Name;Size", e.g. "Times New Roman;12.25". The size is
                            // parsed with the current culture, the same one the setter formats it
                            // with. The style is always Regular.
                            string[] fontValues = obj.ToString().Split(';');
                            string fontName = fontValues[0];
                            float fontSize = float.Parse(fontValues[1]);
                            _textViewFont = new Font(fontName, fontSize, FontStyle.Regular);
                        }
                    }
                    catch{ }
                }
                return _textViewFont;
            }
            set
            {                    
                _textViewFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    // Only name and size are stored, so a bold or italic style becomes Regular on
                    // the next load.
                    rk.SetValue("TextViewerFont", value.Name + ";" + value.Size);

                }
                catch
                { }
            }
        }

        private static Font _programFont = null;
        public static Font ProgramFont
        {
            get
            {

                // Unlike the other getters, no default is assigned up front. Both a missing value
                // and any failure go through SetDefaultProgramUIFont, which fills the cache.
                if (_programFont == null)
                {
                    
                    string fontName = "";
                    float fontSize = 0;
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("ProgramFont");
                        string programFont = "";
                        if (obj != null)
                        {
                            programFont = obj.ToString();                          
                            string[] fontValues = programFont.Split(';');
                            fontName = fontValues[0];
                            fontSize= float.Parse(fontValues[1]);
                            _programFont = new Font(fontName, fontSize, FontStyle.Regular);
                        }
                        else
                        {
                            SetDefaultProgramUIFont();
                        }

                    }
                    catch
                    {
                        SetDefaultProgramUIFont();
                    }
                }
                return _programFont;
            }
            set
            {
                _programFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("ProgramFont", value.Name + ";" + value.Size);

                }
                catch
                { }
            }
        }

        /// <summary>
        /// Uses IRNazanin at 13 pt when Tools.CheckFontExist reports it and arial at 12 pt
        /// otherwise. The result is cached but not written, so each new process repeats the check
        /// until a font is set.
        /// </summary>
        private static void SetDefaultProgramUIFont()
        {
            if (Alvobex.Tools.CheckFontExist("IRNazanin"))
                _programFont = new Font("IRNazanin", 13, FontStyle.Regular);
            else
                _programFont = new Font("arial", 12, FontStyle.Regular);
        }

        private static string _bookLanguageFilter = null;
        public static string BookLanguageFilter
        {
            get
            {
                if (_bookLanguageFilter == null)
                {
                    // Default "all", kept when the value is missing or unreadable.
                    _bookLanguageFilter = "all";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("BookLanguageFilter");
                        if (obj != null)
                        {
                            string temp = obj.ToString();
                            _bookLanguageFilter = temp;
                        }
                    }
                    catch { }
                }
                return _bookLanguageFilter;
            }
            set
            {
                // A null value is cached, SetValue then throws, and the exception is swallowed, so
                // the next get reloads the stored value. The string setters below behave the same
                // way.
                _bookLanguageFilter = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("BookLanguageFilter",value);
                }
                catch
                {
                }
            }
        }

        private static string _porgramLanguage = null;
        public static string ProgramLanguage
        {
            get
            {
                if (_porgramLanguage == null)
                {
                    // Stored under the value name SelectedLanguage; default "farsi".
                    _porgramLanguage = "farsi";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("SelectedLanguage");
                        if (obj != null)
                        {                         
                             _porgramLanguage = obj.ToString();                           
                        }
                    }
                    catch { }
                }
                return _porgramLanguage;
            }
            set
            {
                _porgramLanguage = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("SelectedLanguage", value);
                   
                }
                catch
                { }
            }
        }


        private static string _editorTextFont = null;
        public static string EditorTextFont
        {
            get
            {
                if (_editorTextFont == null)
                {
                    // The editor font settings hold only a family name, with no size. This one
                    // defaults to IRNazanin.
                    _editorTextFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorTextFont");
                        if (obj != null)
                        {
                            _editorTextFont = obj.ToString();
                        }
                    }
                    catch { }
                }
                return _editorTextFont;
            }
            set
            {
                _editorTextFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorTextFont", value);

                }
                catch
                { }
            }
        }

        private static Color _editorTextColor = Color.Transparent;
        public static Color EditorTextColor
        {
            get
            {
                if (_editorTextColor == Color.Transparent)
                {
                    // Default black for a missing or unparsable value. The R;G;B format and
                    // failure rules are the same as for TextViewerBackgroundColor.
                    _editorTextColor = Color.Black;
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorTextColor");
                        if (obj != null)
                        {
                            string[] colorValues = obj.ToString().Split(';');
                            int red = int.Parse(colorValues[0]);
                            int green = int.Parse(colorValues[1]);
                            int blue = int.Parse(colorValues[2]);
                            _editorTextColor = Color.FromArgb(red, green, blue);
                        }
                    }
                    catch { }
                }
                return _editorTextColor;
            }
            set
            {
                _editorTextColor = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorTextColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    // As with the other colors, a failed write resets the cache to the default.
                    _editorTextColor = Color.Black;
                }
            }
        }

        private static string _editorAyahFont = null;
        public static string EditorAyahFont
        {
            get
            {
                if (_editorAyahFont == null)
                {
                    // Default family for a missing or unreadable EditorAyahFont value.
                    _editorAyahFont = "KFGQPC Uthmanic Script HAFS";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorAyahFont");
                        if (obj != null)
                        {
                            _editorAyahFont = obj.ToString();

                        }
                    }
                    catch { }
                }
                return _editorAyahFont;
            }
            set
            {
                _editorAyahFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorAyahFont", value);

                }
                catch
                { }
            }
        }

        private static Color _editorAyahColor = Color.Transparent;
        public static Color EditorAyahColor
        {
            get
            {
              
                if (_editorAyahColor == Color.Transparent)
                {
                    try
                    {
                        // Default green, assigned inside the try before reading, so any later
                        // failure leaves it in place.
                        _editorAyahColor = Color.Green;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorAyahColor");
                        if (obj != null)
                        {


                            string[] colorValues = obj.ToString().Split(';');
                            int red = int.Parse(colorValues[0]);
                            int green = int.Parse(colorValues[1]);
                            int blue = int.Parse(colorValues[2]);
                            _editorAyahColor = Color.FromArgb(red, green, blue);

                        }
                    }
                    catch { }
                }
                return _editorAyahColor;
            }
            set
            {
                _editorAyahColor = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorAyahColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorAyahColor = Color.Green;
                }
            }
        }

        private static string _editorFootNoteFont = null;
        public static string EditorFootNoteFont
        {
            get
            {
                if (_editorFootNoteFont == null)
                {
                    // Default IRNazanin, kept when EditorFootNoteFont is absent or the read fails.
                    _editorFootNoteFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorFootNoteFont");
                        if (obj != null)
                            _editorFootNoteFont = obj.ToString();
                    }
                    catch { }
                }
                return _editorFootNoteFont;
            }
            set
            {
                _editorFootNoteFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorFootNoteFont", value);

                }
                catch
                { }
            }
        }

        
        private static Color _editorFootNoteColor = Color.Transparent;
        public static Color EditorFootNoteColor
        {
            get
            {
                if (_editorFootNoteColor == Color.Transparent)
                {
                    try
                    {
                        // Default blue, set before reading.
                        _editorFootNoteColor = Color.Blue ;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorFootNoteColor");
                        if (obj != null)
                        {
                            string[] colorValues = obj.ToString().Split(';');
                            int red = int.Parse(colorValues[0]);
                            int green = int.Parse(colorValues[1]);
                            int blue = int.Parse(colorValues[2]);
                            _editorFootNoteColor = Color.FromArgb(red, green, blue);

                        }
                    }
                    catch { }
                }
                return _editorFootNoteColor;
            }
            set
            {
                _editorFootNoteColor = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorFootNoteColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorFootNoteColor = Color.Blue;
                }
            }
        }

        private static string _editorTitleFont = null;
        public static string EditorTitleFont
        {
            get
            {
                if (_editorTitleFont == null)
                {
                    // Default IRNazanin for EditorTitleFont.
                    _editorTitleFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorTitleFont");
                        if (obj != null)
                            _editorTitleFont = obj.ToString();
                    }
                    catch { }
                }
                return _editorTitleFont;
            }
            set
            {
                _editorTitleFont = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorTitleFont", value);

                }
                catch
                { }
            }
        }
        
        private static Color _editorTitleColor= Color.Transparent;
        public static Color EditorTitleColor
        {
            get
            {
                if (_editorTitleColor == Color.Transparent)
                {
                    try
                    {
                        // Default CornflowerBlue, set before reading.
                        _editorTitleColor = Color.CornflowerBlue; ;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        object obj = rk.GetValue("EditorTitleColor");
                        if (obj != null)
                        {
                            string[] colorValues = obj.ToString().Split(';');
                            int red = int.Parse(colorValues[0]);
                            int green = int.Parse(colorValues[1]);
                            int blue = int.Parse(colorValues[2]);
                            _editorTitleColor = Color.FromArgb(red, green, blue);
                        }
                    }
                    catch { }
                }
                return _editorTitleColor;
            }
            set
            {
                _editorTitleColor = value;
                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("EditorTitleColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorTitleColor = Color.CornflowerBlue;
                }
            }
        }

        /// <summary>
        /// Unlike the other fields, null here also means no usable stored value, so every get
        /// retries the registry until a non-blank URL is loaded or set.
        /// </summary>
        private static string _baseUrl = null;
        public static string BaseUrl
        {
            get
            {
                if (_baseUrl == null)
                {
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                        // The URL is kept under the value name AppIntallSerial, encoded by the
                        // setter as 4-digit groups.
                        object obj = rk.GetValue("AppIntallSerial");
                        if (obj != null)
                        {
                            string temp = obj.ToString();
                            int tempIndex = 0;
                            string tempBaseUrl = "";
                            // Each full 4-digit group is one character, and its number minus 1972
                            // is the character code. Example: "2076" gives 2076 - 1972 = 104,
                            // which is 'h'. A trailing group shorter than four digits is ignored.
                            // A group that is not a number throws and is caught, leaving the
                            // fallback.
                            while (tempIndex + 4 <= temp.Length)
                            {
                                int c = System.Convert.ToInt32(temp.Substring(tempIndex, 4));
                                c -= 1972;
                                tempBaseUrl += System.Convert.ToChar(c).ToString(); ;
                                tempIndex += 4;
                            }

                            // A blank decoded result is not cached.
                            if (tempBaseUrl.Trim() != "")
                                _baseUrl = tempBaseUrl;
                        }
                    }
                    catch { }
                }

                // The fallback applies to null or blank, which includes an empty or whitespace
                // string assigned through the setter.
                if (_baseUrl != null && _baseUrl.Trim() != "")
                    return _baseUrl;
                else
                    return "http://www.books-portal.example/";
            }
            set
            {
                // The cache takes the value before encoding, so it serves this session even if the
                // write fails. A null value throws in the loop and is caught, which leads to the
                // fallback.
                _baseUrl = value;
                try
                {
                    string registeryUrl = "";
                    foreach (char chr in value)
                    {
                        
                        // Encodes each character as its code plus 1972, zero-padded to four
                        // digits. 'h' (104) becomes "2076", so "ht" is stored as "20762088".
                        registeryUrl += (chr + 1972).ToString().PadLeft(4,'0');

                    }

                    RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"MisatixLibrary");
                    rk.SetValue("AppIntallSerial", registeryUrl);

                }
                catch
                { }
            }
        } 
    }
}
