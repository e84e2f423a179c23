/*
 * Persists user settings as string values under one subkey of HKEY_CURRENT_USER, with a cached
 * static field behind each public property. A getter reads the registry only while its field holds
 * a sentinel, either null or Color.Transparent for colors. It assigns a built-in default first, so
 * a missing value or a parse error leaves that default in place. Setters update the field before
 * writing; string and font setters keep the new value if the write fails, while color setters
 * reset it to their default. Colors are stored as "R;G;B" and fonts as "Name;Size", so alpha and
 * style are lost, and the server address is stored as fixed-width digit groups.
 */
using System;
using Microsoft.Win32;
using System.Drawing;

namespace Update
{
    public class Registery
    {
        /// <summary>
        /// Color.Transparent is only a not-loaded marker here; setting the property to
        /// Color.Transparent writes "255;255;255", its stored RGB, and the next get reloads that as
        /// opaque white.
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
                        // A stored "200;230;255" becomes Color.FromArgb(200, 230, 255); fewer than
                        // three parts or a non-number throws and is swallowed, and since the field
                        // is no longer Transparent the bad value is not read again this run.
                        _textViewerBackgroundColor = Color.FromArgb(255, 255, 217);
                        // CreateSubKey opens the subkey or creates it when absent, so the first
                        // getter on a fresh profile creates an empty key and then finds no value.
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("TextViewerBackgroundColor");
                        if (obj != null)
                        {
                            // Each part must be within 0 to 255, because Color.FromArgb throws for
                            // anything outside that range, which also ends in the default.
                            string[] cs = obj.ToString().Split(';');
                            int R = int.Parse(cs[0]);
                            int G = int.Parse(cs[1]);
                            int B = int.Parse(cs[2]);
                            _textViewerBackgroundColor = Color.FromArgb(R, G, B);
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    // Alpha is dropped on write, so a semi-transparent color comes back fully
                    // opaque after a restart.
                    rk.SetValue("TextViewerBackgroundColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _textViewerBackgroundColor = Color.FromArgb(255, 255, 217);
                }
            }
        }

        private static Font _textViewFont = null;
        public static Font TextViewFont
        {
            get
            {
                // After the first get the field is no longer null, so later outside edits to the
                // registry value are not seen until the program restarts.
                if (_textViewFont == null)
                {
                    // A stored "Name;14" gives that family at 14 points, always in Regular style;
                    // the size text comes from float.ToString and is read back by float.Parse,
                    // both using the current culture.
                    _textViewFont = new Font("Times New Roman", 12.25f);
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("TextViewerFont");
                        if (obj != null)
                        {
                            string[] cs = obj.ToString().Split(';');
                            string name = cs[0];
                            float size = float.Parse(cs[1]);
                            // A family that lacks a Regular style makes the Font constructor
                            // throw, which also lands in the catch and keeps the default.
                            _textViewFont = new Font(name, size, FontStyle.Regular);
                        }
                    }
                    catch { }
                }

                return _textViewFont;
            }
            set
            {
                // Only Name and Size are written, so a bold or italic font set here comes back as
                // Regular when a new run reloads it.
                _textViewFont = value;

                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("TextViewerFont", value.Name + ";" + value.Size);
                }
                catch { }
            }
        }

        private static Font _programFont = null;
        public static Font ProgramFont
        {
            get
            {
                if (_programFont == null)
                {
                    // Unlike the other getters, no default is assigned up front: a missing value
                    // and any read or parse error both fall through to SetDefaultProgramUIFont.
                    string name = "";
                    float size = 0;
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("ProgramFont");
                        string objS = "";
                        if (obj != null)
                        {
                            objS = obj.ToString();
                            string[] cs = objS.Split(';');
                            name = cs[0];
                            size = float.Parse(cs[1]);
                            _programFont = new Font(name, size, FontStyle.Regular);
                        }
                        else
                        {
                            //پیش فرض با توجه به نصب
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
                // Assigning null leaves the field null, because the write throws on value.Name and
                // is swallowed, so the next get reloads from the registry.
                _programFont = value;

                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("ProgramFont", value.Name + ";" + value.Size);
                }
                catch { }
            }
        }
        /// <summary>
        /// Uses the first family at 13 pt when Tools.CheckFontExist finds it installed, otherwise
        /// the second family at 12 pt; either way _programFont ends up non-null.
        /// </summary>
        private static void SetDefaultProgramUIFont()
        {
            if (Tools.CheckFontExist("IRNazanin"))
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
                    // "all" is the default filter; any stored string is taken as it is, without
                    // validation.
                    _bookLanguageFilter = "all";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj= rk.GetValue("BookLanguageFilter");
                        if (obj != null)
                        {
                            string filter = obj.ToString();
                            _bookLanguageFilter = filter;
                        }
                    }
                    catch { }
                }
                return _bookLanguageFilter;
            }
            set
            {
                _bookLanguageFilter = value;

                try
                {
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    // A null value makes SetValue throw, which is swallowed; the field is then
                    // null again, so the next get returns the stored value or "all".
                    rk.SetValue("BookLanguageFilter", value);
                }
                catch { }
            }
        }

        private static string _porgramLanguage = null;
        public static string ProgramLanguage
        {
            get
            {
                if (_porgramLanguage == null)
                {
                    // Stored under the value name SelectedLanguage, not ProgramLanguage, so
                    // renaming either side would lose saved choices.
                    _porgramLanguage = "farsi";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("SelectedLanguage", value);
                }
                catch { }
            }
        }

        #region BOOK EDITOR

        #region General

        /// <summary>
        /// The four editor font settings hold only a family name, with no size or style.
        /// </summary>
        private static string _editorTextFont = null;
        public static string EditorTextFont
        {
            get
            {
                if (_editorTextFont == null)
                {
                    _editorTextFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorTextFont");
                        if (obj != null)
                        {
                            // An empty stored string is not null, so it is returned as it is
                            // instead of being replaced by the default.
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorTextFont", value);
                }
                catch { }
            }
        }

        private static Color _editorTextColor = Color.Transparent;
        public static Color EditorTextColor
        {
            get
            {
                // Black is the default; the sentinel and the stored form work as in
                // TextViewerBackgroundColor.
                if (_editorTextColor == Color.Transparent)
                {
                    _editorTextColor = Color.Black;
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorTextColor");
                        if (obj != null)
                        {
                            string[] cs = obj.ToString().Split(';');
                            int R = int.Parse(cs[0]);
                            int G = int.Parse(cs[1]);
                            int B = int.Parse(cs[2]);
                            _editorTextColor = Color.FromArgb(R, G, B);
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    // Written in the same R;G;B form the getter parses, so Color.Black is stored
                    // as "0;0;0".
                    rk.SetValue("EditorTextColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorTextColor = Color.Black;
                }
            }
        }

        #endregion General

        #region Ayah 

        private static string _editorAyahFont = null;
        public static string EditorAyahFont
        {
            get
            {
                if (_editorAyahFont == null)
                {
                    // Default family for Ayah text when nothing is stored.
                    _editorAyahFont = "KFGQPC Uthmanic Script HAFS";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorAyahFont", value);
                }
                catch { }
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
                        // Green is the fallback both when nothing is stored and when a setter
                        // write fails.
                        _editorAyahColor = Color.Green;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorAyahColor");
                        if (obj != null)
                        {
                            string[] cs = obj.ToString().Split(';');
                            int R = int.Parse(cs[0]);
                            int G = int.Parse(cs[1]);
                            int B = int.Parse(cs[2]);
                            _editorAyahColor = Color.FromArgb(R, G, B);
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorAyahColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorAyahColor = Color.Green;
                }
            }
        }

        #endregion

        #region FootNote

        private static string _editorFootNoteFont = null;
        public static string EditorFootNoteFont
        {
            get
            {
                if (_editorFootNoteFont == null)
                {
                    _editorFootNoteFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorFootNoteFont");
                        if (obj != null) _editorFootNoteFont = obj.ToString();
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorFootNoteFont", value);
                }
                catch { }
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
                        // Blue plays the same double role for footnotes, being the default on load
                        // and the rollback value in the setter.
                        _editorFootNoteColor = Color.Blue;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorFootNoteColor");
                        if (obj != null)
                        {
                            string[] cs = obj.ToString().Split(';');
                            int R = int.Parse(cs[0]);
                            int G = int.Parse(cs[1]);
                            int B = int.Parse(cs[2]);
                            _editorFootNoteColor = Color.FromArgb(R, G, B);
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorFootNoteColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorFootNoteColor = Color.Blue;
                }
            }
        }

        #endregion

        #region TITLE
        private static string _editorTitleFont = null;
        public static string EditorTitleFont
        {
            get
            {
                if (_editorTitleFont == null)
                {
                    _editorTitleFont = "IRNazanin";
                    try
                    {
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorTitleFont");
                        if (obj != null) _editorTitleFont = obj.ToString();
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorTitleFont", value);
                }
                catch { }
            }
        }

        private static Color _editorTitleColor = Color.Transparent;
        public static Color EditorTitleColor
        {
            get
            {
                if (_editorTitleColor == Color.Transparent)
                {
                    try
                    {
                        // CornflowerBlue is the title default on load and the rollback value after
                        // a failed write.
                        _editorTitleColor = Color.CornflowerBlue;
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("EditorTitleColor");
                        if (obj != null)
                        {
                            string[] cs = obj.ToString().Split(';');
                            int R = int.Parse(cs[0]);
                            int G = int.Parse(cs[1]);
                            int B = int.Parse(cs[2]);
                            _editorTitleColor = Color.FromArgb(R, G, B);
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
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    rk.SetValue("EditorTitleColor", value.R + ";" + value.G + ";" + value.B);
                }
                catch
                {
                    _editorTitleColor = Color.CornflowerBlue;
                }
            }
        }

        #endregion

        #endregion BOOK EDITOR

        #region Server Stuffs

        /// <summary>
        /// Cached decoded address; it stays null when the stored value is missing, unparsable or
        /// blank after decoding, so each get then retries the registry before returning the
        /// fallback.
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
                        // Despite its value name, this entry holds the encoded server address
                        // written by the setter below.
                        RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                        object obj = rk.GetValue("AppIntallSerial");
                        if (obj != null)
                        {
                            string es = obj.ToString();
                            int i = 0;
                            string os = "";
                            // Each four-digit group is a character code plus 1972, so the group
                            // 2076 becomes code 104; trailing digits that don't fill a group are
                            // ignored, and a group with non-digits throws FormatException, which
                            // is swallowed below.
                            while (i + 4 <= es.Length)
                            {
                                int j = Convert.ToInt32(es.Substring(i, 4));
                                j -= 1972;
                                os += Convert.ToChar(j);
                                i += 4;
                            }

                            if (os.Trim() != "")
                                _baseUrl = os;

                        }
                    }
                    catch { }
                }

                // A missing or whitespace-only address gives the built-in fallback, which ends
                // with a slash as the paths appended in UpdateLibrary need.
                if (_baseUrl != null && _baseUrl.Trim() != "")
                    return _baseUrl;
                else
                    return "http://updates.example/";
            }
            set
            {
                // The raw value is cached as given, with no check for a trailing slash or scheme.
                _baseUrl = value;

                try
                {
                    string r = "";
                    foreach (char c in value)
                    {
                        // Code 104 is written as 2076; PadLeft never pads, since every sum is at
                        // least 1972, and characters above code 8027 produce five digits, which
                        // the four-digit reader does not round-trip.
                        r += ((int)c + 1972).ToString().PadLeft(4, '0');
                    }
                    RegistryKey rk = Registry.CurrentUser.CreateSubKey("MisatixLibrary");
                    // The cache already holds the new address, so nothing reads this entry again
                    // during the run.
                    rk.SetValue("AppIntallSerial", r);
                }
                catch { }
            }
        }

        #endregion Server Stuffs
    }
}
