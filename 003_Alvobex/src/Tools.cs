using System;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Alvobex
{
    static class Tools
    {
        #region Check Font

        public static bool CheckFontExist(string fontName)
        {
            fontName = fontName.ToLower();
            foreach (FontFamily font in FontFamily.Families)
            {
                if (font.Name.ToLower() == fontName)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region Text

        /// <summary>
        /// Turns HTML entities such as "&amp;quot;" or "&amp;#1575;" into the characters they stand for.
        /// </summary>
        public static string EliminateHtmlEntities(string text)
        {
            return WebUtility.HtmlDecode(text);
        }

        /// <summary>
        /// Puts the shadda before a short vowel written after it, the order the Arabic fonts
        /// draw correctly (e.g. fatha + shadda becomes shadda + fatha).
        /// </summary>
        public static string FixErab(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            for (int i = 1; i < sb.Length; i++)
            {
                if (sb[i] == '\u0651' && sb[i - 1] >= '\u064B' && sb[i - 1] <= '\u0650')
                {
                    sb[i] = sb[i - 1];
                    sb[i - 1] = '\u0651';
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The text for a search that ignores case and letter forms: lower case, and the Arabic
        /// forms of yeh, kaf, alef and heh written as one letter each. The length stays the same,
        /// so a position found in it is the same position in the original text.
        /// </summary>
        public static string Get_No_MatchCaseText(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                switch (c)
                {
                    case 'ي': case 'ى': case 'ئ': sb.Append('ی'); break;
                    case 'ك': sb.Append('ک'); break;
                    case 'أ': case 'إ': case 'آ': case 'ٱ': sb.Append('ا'); break;
                    case 'ة': case 'ۀ': sb.Append('ه'); break;
                    case 'ؤ': sb.Append('و'); break;
                    default: sb.Append(char.ToLowerInvariant(c)); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Removes the characters that a file name may not hold.
        /// </summary>
        public static string EliminateFileNameFromIllegalChar(string fileName)
        {
            foreach (char c in new char[] { '/', '\\', ':', '?', '"', '>', '<', '|', '*' })
                fileName = fileName.Replace(c.ToString(), "");
            return fileName;
        }

        #endregion

        #region Date

        public static DateTime? CurrentDateTime
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// The date as year/month/day in the given calendar, e.g. 2014-06-16 gives "1393/03/26"
        /// in the Shamsi (Persian) calendar, followed by the calendar's name.
        /// </summary>
        public static string GetDate(DateShowMode showMode, DateTime date, Calendars calendar)
        {
            PersianCalendar pc = new PersianCalendar();
            string text = string.Format("{0:0000}/{1:00}/{2:00}", pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date));
            if (showMode == DateShowMode.WhitCalendarName)
                text += " " + Languages.GetTextByCode(1462);
            return text;
        }

        /// <summary>
        /// Whole seconds from 1970-01-01 to the date.
        /// </summary>
        public static long GetUnixTimeStamp(DateTime date)
        {
            return (long)(date - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        #endregion

        #region Web

        /// <summary>
        /// The address as a web request takes it: spaces and non-ASCII letters of the file name
        /// escaped.
        /// </summary>
        public static string GetFilesAddressOnWeb(string address)
        {
            return new Uri(address).AbsoluteUri;
        }

        #endregion

        #region Keyboard

        public static void SwitchToPersianKeyboard()
        {
            SwitchKeyboard("fa");
        }

        public static void SwitchToLatinKeyboard()
        {
            SwitchKeyboard("en");
        }

        /// <summary>
        /// Makes the first installed input language of the given language current; nothing
        /// changes when none is installed.
        /// </summary>
        private static void SwitchKeyboard(string languageName)
        {
            foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
            {
                if (language.Culture.TwoLetterISOLanguageName == languageName)
                {
                    InputLanguage.CurrentInputLanguage = language;
                    return;
                }
            }
        }

        #endregion
    }
}
