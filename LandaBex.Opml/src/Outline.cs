using System;
using System.Xml;
using System.Xml.Serialization;

namespace LandaBex.Opml {
/// <summary>
/// 
/// The common element in an OPML doc, containing links, as well as 
/// having further outlines within it.
/// 
/// </summary>
public class Outline
{
	// the following are specific outline types as defined by the OPML Spec and
	// custom extensions and uses proliferating on the Web. Source:
	// http://www.opml.org/doc and
	// http://cyber.law.harvard.edu/blogs/gems/tech/opml.html

	/// <summary>Specifies inner links.</summary>
	[XmlAttribute("type")] public string Type;
	/// <summary>The title of the link destination.</summary>
	[XmlAttribute("title")] public string Title;
	/// <summary>A description of the link destination.</summary>
	[XmlAttribute("description")] public string Description;
	/// <summary>The link itself.</summary>
	[XmlAttribute("xmlUrl")] public string XMLURL;
	/// <summary>An HTML representation of the above link.</summary>
	[XmlAttribute("htmlUrl")] public string HTMLURL;
	/// <summary>The HTML display text for the outline element this attribute belongs to.</summary>
	[XmlAttribute("text")] public string Text;
	/// <summary>Is this outline element a comment?</summary>
	[XmlAttribute("isComment")] public string IsComment;
	/// <summary>Does this outline element have a breakpoint?</summary>
	[XmlAttribute("isBreakpoint")] public string IsBreakPoint;
	/// <summary>The category this outline element belongs to.</summary>
	[XmlAttribute("category")] public string Category;
	/// <summary>The language of the link destination.</summary>
	[XmlAttribute("language")] public string Language;
	/// <summary>The version of the link destination. Uncommon.</summary>
	[XmlAttribute("version")] public string Version;
	/// <summary>The creation date of the link destination. Uncommon.</summary>
	[XmlAttribute("created")] public string Created;
	/// <summary>Uncommon, but possibly an alternative to <see cref="XMLURL">XMLURL</see></summary>
	[XmlAttribute("url")] public string Url;

	// the OPML specification allows for recursive outlines
	// if this is a standard OPML feed
	[XmlElement("outline")] 
		public OutlineCollection Outlines = new OutlineCollection();
}
}
