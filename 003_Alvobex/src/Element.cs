/*
 * Holds one parsed piece of markup, either a run of text or a tag with its alignment, direction
 * and class, and gives a one-line description of it.
 */
using System;

namespace Alvobex
{
	public class Element
	{
		private string _textOrTagName = "";
		public Element()
		{
		}
		public Element(ElementType type, string textcontent_or_tagName)
		{
			this.Type = type;
			this.TextOrTagName = textcontent_or_tagName;
		}
		public ElementType Type { get; set; }
		public Alignment Alignment { get; set; }
		public Direction Direction { get; set; }
		public string TextOrTagName { get { return _textOrTagName; } set { _textOrTagName = value; } }
		public string ClassName { get; set; }
		/// <summary>
		/// Text elements print only their content; tags also list their type, alignment, direction
		/// and class.
		/// </summary>
		public override string ToString()
		{
			if(Type == ElementType.Text) return TextOrTagName;
			else return Type + " " + TextOrTagName + "   align=" + this.Alignment + "   dir=" + this.Direction  + "  class=" + this.ClassName;
		}
	}
}
