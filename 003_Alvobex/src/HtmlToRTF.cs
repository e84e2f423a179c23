/*
 * Turns a small subset of HTML into an RTF body and a matching plain-text string. GetHtmlElements
 * splits the input into text, open, close and single-tag elements, and GetRtfAndText walks them in
 * order with two stacks, newest at index 0: the open elements, and the TextStyle that RefreshStyle
 * made for each. Text is written through AddTextToRTB in the style on top, while tags push or pop
 * styles or add line breaks. GetRtfHeader separately builds the font and colour tables that
 * control words such as \f2 and \cf3 refer to; the returned RTF holds neither that header nor a
 * closing brace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace Alvobex
{
	/// <summary>
	/// Each GetRtfAndText call starts from empty builders, so its result holds only that document.
	/// </summary>
	public class HtmlToRTF
	{
		public class RtfHeaderOption
		{
			/// <summary>
			/// Each font comes from its Registery editor setting, with arial used when
			/// Tools.CheckFontExist reports the font missing; colours are taken from the settings
			/// unchecked.
			/// </summary>
			public RtfHeaderOption()
			{
				bool qurantFontExist = Tools.CheckFontExist(@"Traditional Arabic") ;
				bool ayahFontExist = Tools.CheckFontExist(Registery.EditorAyahFont);
				bool textFontExist = Tools.CheckFontExist(Registery.EditorTextFont);
				bool footNoteFontExist = Tools.CheckFontExist(Registery.EditorFootNoteFont);
				bool titleFontExist = Tools.CheckFontExist(Registery.EditorTitleFont);
				bool cTraditionalArabicFontExist = Tools.CheckFontExist(@"CTraditional Arabic");

				this.DefaultFont = textFontExist ? Registery.EditorTextFont : "arial";
				this.TitleFont = titleFontExist ? Registery.EditorTitleFont : "arial";
				this.NoteBodyFont = footNoteFontExist ? Registery.EditorFootNoteFont : "arial";
				this.QuranFont = qurantFontExist ? @"Traditional Arabic" : "arial";
				// The ayah font wins when present; otherwise Traditional Arabic is used, and arial
				// when neither exists.
				this.QuranFont = ayahFontExist ? Registery.EditorAyahFont : this.QuranFont;
				this.SymbolsFont = cTraditionalArabicFontExist ? @"CTraditional Arabic": @"CTraditional Arabic";
				this.RightToLeft = true;

				this.DefaultColor = Registery.EditorTextColor;
				this.TitleColor = Registery.EditorTitleColor;
				this.QuranColor = Registery.EditorAyahColor;
				this.SymbolsColor = Color.FromArgb(3, 0, 0);
				// Note bodies and note numbers share one colour but get separate colour table
				// entries, \cf5 and \cf6.
				this.NoteBodyColor = Registery.EditorFootNoteColor; ;
				this.NoteNumberColor = Registery.EditorFootNoteColor;
			}
			public string DefaultFont { get; set; }
			public string TitleFont { get; set; }
			public string QuranFont { get; set; }
			public string SymbolsFont { get; set; }
			public string NoteBodyFont { get; set; }
			public bool RightToLeft { get; set; }
			public Color DefaultColor { get; set; }
			public Color TitleColor { get; set; }
			public Color QuranColor { get; set; }
			public Color SymbolsColor { get; set; }
			public Color NoteBodyColor { get; set; }
			public Color NoteNumberColor { get; set; }
		}
		public enum ElementAlignment { None, Left, Right, Center }
		public enum ElementDirection { None, RightToLeft, LeftToRight }
		public enum ElementType { OpenTag, CloseTag, Text, SingleTag }
		/// <summary>
		/// One token from GetHtmlElements: TextOrTagName is the raw text for Text elements and the
		/// tag name, in its written case, for tags.
		/// </summary>
		public class HtmlElement
		{
			public HtmlElement() 
			{
				// Starts empty because GetHtmlElementWithClass builds the tag name by appending
				// one character at a time.
				this.TextOrTagName = "";
			}
			public HtmlElement(ElementType type, string textcontent_or_tagName)
			{
				this.Type = type; 
				this.TextOrTagName = textcontent_or_tagName; 
			}
			public ElementType Type { get; set; }
			public ElementAlignment Alignment { get; set; }
			public ElementDirection Direction { get; set; }
			public string TextOrTagName { get; set; }
			public string ClassName { get; set; }
		}
		public class TextRenderResult
		{
			public string Text { get; set; }
			public string RTF { get; set; }
		}
		/// <summary>
		/// Static, so it is shared by all instances; each style adds its FontSize offset to it to
		/// form the \fs value, which is in half-points, so 40 gives 20 pt.
		/// </summary>
		private static int _defaultFontSize = 40;
		public static int DefaultFontSize
		{
			get
			{
				return _defaultFontSize;
			}
			set { _defaultFontSize = value; }
		}

		private string _horizontalLine = "______________________________________________";
		/// <summary>
		/// Open elements, newest at index 0; a close tag pops the newest whatever its name, so in
		/// "&lt;i&gt;&lt;u&gt;x&lt;/i&gt;" the u is removed.
		/// </summary>
		private List<HtmlElement> _elementsQueue = new List<HtmlElement>();
		/// <summary>
		/// Kept in step with _elementsQueue, plus a base style at the bottom that close tags never
		/// pop, so index 0 exists throughout a conversion.
		/// </summary>
		private List<TextStyle> _styleQueue = new List<TextStyle>();

		/// <summary>
		/// Tag names that end a line, separated by dots; a tag counts only when its whole name is listed.
		/// </summary>
		private const string BREAK_LINE_ELEMNTS =  "h1.h2.h3.h4.h5.h6.p.br";

		private StringBuilder _rtfStringBuilder = new StringBuilder();
		private StringBuilder _txtStringBuilder = new StringBuilder();
		/// <summary>
		/// Font order fixes the indices styles use: f0 default, f1 title, f2 Quran, f3 symbols, f4
		/// note body. The colour table starts with an empty entry, so \cf1 is the default colour
		/// and \cf2 to \cf6 follow in the order below.
		/// </summary>
		public static string GetRtfHeader(RtfHeaderOption headerOption)
		{
			string rtfHeader = @"{\rtf1\fbidis\ansi\ansicpg1256\deff0\deflang1065{\fonttbl";
			rtfHeader += @"{"+ string.Format(@"\f0\fnil\fcharset178 {0};", headerOption.DefaultFont) + "}";
			rtfHeader += @"{" + string.Format(@"\f1\fnil\fcharset178 {0};", headerOption.TitleFont) + "}";
			rtfHeader += @"{" + string.Format(@"\f2\fnil\fcharset178 {0};", headerOption.QuranFont) + "}";
			rtfHeader += @"{" + string.Format(@"\f3\fnil\fcharset178 {0};", headerOption.SymbolsFont) + "}";
			rtfHeader += @"{" + string.Format(@"\f4\fnil\fcharset178 {0};", headerOption.NoteBodyFont) + "}";
			rtfHeader += @"}";

			rtfHeader += @"{\colortbl ;";
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.DefaultColor.R, headerOption.DefaultColor.G, headerOption.DefaultColor.B);
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.TitleColor.R, headerOption.TitleColor.G, headerOption.TitleColor.B);
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.QuranColor.R, headerOption.QuranColor.G, headerOption.QuranColor.B);
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.SymbolsColor.R, headerOption.SymbolsColor.G, headerOption.SymbolsColor.B);
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.NoteBodyColor.R, headerOption.NoteBodyColor.G, headerOption.NoteBodyColor.B);
			rtfHeader += string.Format(@"\red{0}\green{1}\blue{2};", headerOption.NoteNumberColor.R, headerOption.NoteNumberColor.G, headerOption.NoteNumberColor.B);
			rtfHeader += @"}";

			rtfHeader += @"\viewkind4\uc1\pard\rtlpar\qr";
			return rtfHeader;
		}
		/// <summary>
		/// Plain text gets Environment.NewLine wherever the RTF gets \line, both built in one pass
		/// over the elements.
		/// </summary>
		public TextRenderResult GetRtfAndText(string html)
		{
			// Otherwise "</br>" would parse as a close tag and pop the enclosing element's style.
			html = html.Replace("</br>", "<br/>");
			html = html.Replace("–", "-");
			
			_elementsQueue.Clear();
			_styleQueue.Clear();
			_rtfStringBuilder.Clear();
			_txtStringBuilder.Clear();
			// Reset so the first text always writes its formatting.
			_lastFormatting = "";
			_styleQueue.Add(new TextStyle());
			HtmlElement element;
			List<HtmlElement> elementsCollection = GetHtmlElements(html);
			for (int i = 0; i < elementsCollection.Count; i++)
			{
				element = elementsCollection[i] as HtmlElement;
				if (element.Type == ElementType.Text)
				{
					element.TextOrTagName = CorrectText(element.TextOrTagName);
					AddTextToRTB(element.TextOrTagName);
					AddTextToText(element.TextOrTagName);
				}
				else if (element.Type == ElementType.OpenTag)
				{
					if (element.ClassName == "notebody")
					{
						_rtfStringBuilder.Append(@"\line");
						_txtStringBuilder.Append(Environment.NewLine);
					}
					// The element must be on top before RefreshStyle, which reads it from index 0
					// and pushes the matching style.
					_elementsQueue.Insert(0, element);
					RefreshStyle();
				}
				else if (element.Type == ElementType.CloseTag)
				{
					// Closing h1 to h6, p or br adds a line break only once some RTF exists, so
					// leading closes add no blank lines; the name is compared lowercased.
					if ((_rtfStringBuilder.Length > 0) && (Array.IndexOf(BREAK_LINE_ELEMNTS.Split('.'), element.TextOrTagName.ToLower()) >= 0))
					{
						_rtfStringBuilder.Append(@"\line");
						_txtStringBuilder.Append(Environment.NewLine);
					}
					// A close tag with nothing open is ignored, which keeps the base style in
					// place.
					if (_elementsQueue.Count > 0)
					{						
						_elementsQueue.RemoveAt(0);
						_styleQueue.RemoveAt(0);
					}
				}
				else if (element.Type == ElementType.SingleTag)
				{
					  // "<hr>" and "<br>" count as single tags with or without the slash.
					  if(element.TextOrTagName == "hr")
					  {
						  // Writes a line break, then the underscore line in the current style,
						  // with no break after it.
						  _rtfStringBuilder.Append(@"\line");
						  _txtStringBuilder.Append(Environment.NewLine);
						   AddTextToRTB(_horizontalLine);
						   AddTextToText(_horizontalLine);	
					  }
					 else if (Array.IndexOf(BREAK_LINE_ELEMNTS.Split('.'), element.TextOrTagName.ToLower()) >= 0)
					 {
						 // Single tags named p, br or h1 to h6 (compared lowercased) only add a
						 // line break.
						 _rtfStringBuilder.Append(@"\line");
						 _txtStringBuilder.Append(Environment.NewLine);
					 }
				}
			}
			TextRenderResult result = new TextRenderResult();
			result.Text = _txtStringBuilder.ToString();
			result.RTF = _rtfStringBuilder.ToString();
			
			return result;
		}
		public void AddTextToRTB(string text)
		{
			TextStyle style = _styleQueue[0] as TextStyle;
			string txtUnicode = "";
			foreach (char c in text)
				txtUnicode += @"\u" + ((int)c).ToString() + "?";

			// Control words are written only when the formatting differs from the last one
			// written. Text outside any tag gets the base style's formatting, which also ends a
			// closed tag's formatting.
			if (_lastFormatting != ((TextStyle)_styleQueue[0]).RtfFormatting)
			{
				_lastFormatting = ((TextStyle)_styleQueue[0]).RtfFormatting;
				_rtfStringBuilder.Append(((TextStyle)_styleQueue[0]).RtfFormatting);
			}
			_rtfStringBuilder.Append(txtUnicode);
		}
		public void AddTextToText(string text)
		{
			_txtStringBuilder.Append(text);
		}
		/// <summary>
		/// Replaces a ZWNJ wrapped in [zwnj] markers with a space, and heh with yeh above (U+06C0)
		/// with plain heh (U+0647).
		/// </summary>
		public static string CorrectText(string text)
		{
		  text=text.Replace("[zwnj]\u200C[/zwnj]", " ");
		  text=text.Replace("ۀ","ه");
		  return text;
		}
		/// <summary>
		/// '&lt;' ends any pending text and starts a tag buffer, '&gt;' turns the buffer into a tag
		/// element, and whatever is left at the end becomes text, even an unclosed tag.
		/// </summary>
		public List<HtmlElement> GetHtmlElements(string htmlText)
		{
			List<HtmlElement> textElements = new List<HtmlElement>();
			char letter;
			string buff = ""; char lastLetter = Convert.ToChar(0);
			for (int i = 0; i < htmlText.Length; i++)
			{
				letter = htmlText[i];
				// Drops characters below 14, such as tab, newline and carriage return, and a space
				// after a space, so "a  b" gives "a b".
				if (letter < 14 || (htmlText[i] == ' ' && lastLetter == ' '))
					continue;
				if (letter == '<')
				{
					if (buff != string.Empty)
					{
						textElements.Add(new HtmlElement(ElementType.Text, buff));
						buff =  "";
					}
					buff = letter.ToString();
				}
				else if (letter == '>')
				{
					buff += letter;
					textElements.Add( GetHtmlElementWithClass(buff));
					buff = "";
				}
				else
				{
					buff += letter;
					lastLetter = letter;
				}
			}
			if (buff != string.Empty)
				textElements.Add(new HtmlElement(ElementType.Text, buff));
			return textElements;
		}
		private int _indexOfAtt = 0;
		/// <summary>
		/// The tag name is the first run of characters other than "&lt;", "/", "&gt;" and space.
		/// "&lt;/" marks a close tag, "/&gt;" or the name br or hr a single tag, and anything else an
		/// open tag.
		/// </summary>
		public HtmlElement GetHtmlElementWithClass(string txtTag)
		{
			HtmlElement element = new HtmlElement();
			char ch;
			//Tag Name .....................
			for (int i = 0; i < txtTag.Length; i++)
			{
				ch = txtTag[i];
				if (ch != '<' && ch != '/' && ch != '>' && ch != ' ')
					element.TextOrTagName += ch;
				else if (element.TextOrTagName.Length > 0) break;
			}
			element.Type = ElementType.OpenTag;
			if (txtTag.IndexOf("</") >= 0)
				element.Type = ElementType.CloseTag;
			else if (txtTag.IndexOf("/>") >= 0 || element.TextOrTagName == "br" || element.TextOrTagName == "hr")
				element.Type = ElementType.SingleTag;

			//Tag Attribute Align .....................
			string textAlign = GetAttributeByName("align", txtTag);
			// None keeps the alignment of the enclosing tag in RefreshStyle.
			element.Alignment = ElementAlignment.None;
			if (textAlign != null)
			{
				if (textAlign == "left")        element.Alignment = ElementAlignment.Left;
				else if (textAlign == "center") element.Alignment = ElementAlignment.Center;
				else if (textAlign == "right")  element.Alignment = ElementAlignment.Right;
			}
			//Tag Attribute Direction .....................
			string dir = GetAttributeByName("dir", txtTag);
			element.Direction = ElementDirection.RightToLeft;
			// dir is applied after align and overrides it: align=center with dir=ltr ends as Left.
			if (dir != null)
			{
				if (dir == "ltr") { element.Direction = ElementDirection.LeftToRight; element.Alignment = ElementAlignment.Left; }
				if (dir == "rtl") { element.Direction = ElementDirection.RightToLeft; element.Alignment = ElementAlignment.Right; }
			}

			//Tag Attribute Class Name .....................
			element.ClassName = GetAttributeByName("class", txtTag);

			return element;
		}
		
		/// <summary>
		/// Finds the lowercased name after a space and before a space or '=', then takes the first
		/// run after the next '=' without spaces, '=' or double quotes: ' class="aya"' gives aya,
		/// class="a b" gives only a, and a missing name or value gives null.
		/// </summary>
		public string GetAttributeByName(string attName, string txtTag)
		{
			attName = attName.ToLower();
			txtTag = txtTag.ToLower();

			_indexOfAtt = txtTag.IndexOf(" " + attName + " ");
			if (_indexOfAtt == -1) _indexOfAtt = txtTag.IndexOf(" " + attName + "=");
			if (_indexOfAtt == -1) return null;

			string txtStyle = txtTag;
			string styleValue = "";

			int col_index = txtTag.IndexOf("=", _indexOfAtt + attName.Length);
			if (col_index == -1) return null;

			char ch;
			for (int i = col_index; i < txtTag.Length; i++)
			{
				ch = txtTag[i];
				if (ch != ' ' && ch != '=' && ch != '"')
					styleValue += ch;
				else if (styleValue != "") break;
			}
			return styleValue.Length == 0 ? null : styleValue;
		}
		/// <summary>
		/// Clones the enclosing style, then applies tag name, class and alignment in that order, so
		/// a class overrides the tag: &lt;h1 class="title1"&gt; gets size 12 from h1, then 6 from
		/// title1, giving \fs46 with the default 40. The joined control words, including inherited
		/// off words such as \b0, become the new style's RtfFormatting.
		/// </summary>
		public void RefreshStyle()
		{
			TextStyle newStyle = _styleQueue[0].Clone();
			HtmlElement curHtmlElem = _elementsQueue[0];

			string rtfFormatting = "";
			switch (curHtmlElem.TextOrTagName)
			{
				case "h6": newStyle.FontSize = 2; newStyle.Bold = "\\b"; break;
				case "h5": newStyle.FontSize = 4; newStyle.Bold = "\\b"; break;
				case "h4": newStyle.FontSize = 6; newStyle.Bold = "\\b"; break;
				case "h3": newStyle.FontSize = 8; newStyle.Bold = "\\b"; break;
				case "h2": newStyle.FontSize = 10; newStyle.Bold = "\\b"; break;
				case "h1": newStyle.FontSize = 12; newStyle.Bold = "\\b"; break;
				case "strong": newStyle.Bold = "\\b"; break;
				case "i": newStyle.Italic = "\\i"; break;
				case "a": newStyle.Underline = "\\ul"; break;
				case "u": newStyle.Underline = "\\ul";	break;
			}
			switch (curHtmlElem.ClassName)
			{
				case "title1": newStyle.FontName = "\\f1"; newStyle.Color = "\\cf2"; newStyle.FontSize = 6; newStyle.Bold = "\\b"; break;
				case "title2": newStyle.FontName = "\\f1"; newStyle.Color = "\\cf2"; break;
				case "aya": newStyle.FontName = "\\f2"; newStyle.Color = "\\cf3"; break;
				case "kfgqpc1": newStyle.FontName = "\\f0"; newStyle.Color = "\\cf3"; break;
				case "notebody": newStyle.FontName = "\\f4"; newStyle.Color = "\\cf5"; break;
				case "footnote": newStyle.FontName = "\\f4"; newStyle.Color = "\\cf6"; break;
				case "symbol": newStyle.FontName = "\\f3"; newStyle.Color = "\\cf4"; break;
			}
			if (curHtmlElem.Alignment != ElementAlignment.None)
			{
				if (curHtmlElem.Alignment == ElementAlignment.Left) newStyle.Align = @"\ql";
				else if (curHtmlElem.Alignment == ElementAlignment.Center) newStyle.Align = @"\qc";
				else if (curHtmlElem.Alignment == ElementAlignment.Right) newStyle.Align = @"\qr";
			}

			rtfFormatting += newStyle.FontName;
			rtfFormatting += newStyle.Align;
			rtfFormatting += newStyle.Bold;
			rtfFormatting += newStyle.Italic;
			rtfFormatting += newStyle.Underline;
			rtfFormatting += @"\fs" + (newStyle.FontSize + DefaultFontSize);

			rtfFormatting += newStyle.Color;

			newStyle.RtfFormatting = rtfFormatting;
			_styleQueue.Insert(0, newStyle);
		}
		/// <summary>
		/// Each field holds one RTF control word, except FontSize, an offset added to
		/// DefaultFontSize.
		/// </summary>
		public  class TextStyle
		{
			public string Align;
			public string Bold;
			public string Italic;
			public string Underline;
			public string Color;
			public string FontName;
			public int FontSize;


			public TextStyle()
			{
				Align = @"\qr";
				Bold = @"\b0";
				Italic = @"\i0";
				Underline = @"\ulnone";
				Color = @"\cf1";
				FontName = @"\f0";
				FontSize = 0;
				RtfFormatting = FontName + Align + Bold + Italic + Underline + @"\fs" + (FontSize + DefaultFontSize) + Color;
			}
			public string RtfFormatting { get; set; }
			/// <summary>
			/// Copies every field but RtfFormatting, which keeps the constructor's default until
			/// RefreshStyle sets it.
			/// </summary>
			public TextStyle Clone()
			{
				TextStyle newStyle = new TextStyle();
				newStyle.Align = this.Align;
				newStyle.Bold = this.Bold;
				newStyle.Italic = this.Italic;
				newStyle.Underline = this.Underline;
				newStyle.Color = this.Color;
				newStyle.FontName = this.FontName;
				newStyle.FontSize = this.FontSize;
				return newStyle;
			}
		}
		/// <summary>
		/// The formatting string last appended to the RTF, compared in AddTextToRTB.
		/// </summary>
		private string _lastFormatting = "";
	}
}
