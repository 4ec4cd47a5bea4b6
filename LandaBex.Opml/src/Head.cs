using System.Xml;
using System.Xml.Serialization;

namespace LandaBex.Opml {
/// <summary>
/// Assorted metadata about an OPML Document.
/// </summary>
public class Head
{
	/// <summary>The title of the OPML Document</summary>
	[XmlElement("title")] public string Title;
	/// <summary>Date of creation expressed in RFC 822 format as per the OPML spec.</summary>
	[XmlElement("dateCreated")] public string DateCreated;
	/// <summary>Date of modification expressed in RFC 822 format as per the OPML spec.</summary>
	[XmlElement("dateModified")] public string DateModified;
	/// <summary>Name of the person who owns this OPML document.</summary>
	[XmlElement("ownerName")] public string OwnerName;
	/// <summary>Email address of the person who owns this OPML document.</summary>
	[XmlElement("ownerEmail")] public string OwnerEmail;
	/// <summary>A semicolon-delimited list of integers, with each integer specifying which
	/// <see cref="Outline">Outline</see> is expanded, as per the OPML spec.</summary>
	[XmlElement("expansionState")] public string ExpansionState;
	/// <summary>The vertical scroll state, as per the OPML spec.</summary>
	[XmlElement("vertScrollState")] public string VertScrollState;
	/// <summary>The top of the window, as per the OPML spec.</summary>
	[XmlElement("windowTop")] public string WindowTop;
	/// <summary>The left of the window, as per the OPML spec.</summary>
	[XmlElement("windowLeft")] public string WindowLeft;
	/// <summary>The bottom of the window, as per the OPML spec.</summary>
	[XmlElement("windowBottom")] public string WindowBottom;
	/// <summary>The right of the window, as per the OPML spec.</summary>
	[XmlElement("windowRight")] public string WindowRight;
	/// <summary>A URL to user information about this document, as per the OPML spec.</summary>
	[XmlElement("ownerId")] public string OwnerId;
	/// <summary>A URL to the OPML Doc format, as per the OPML spec.</summary>
	[XmlElement("docs")] public string Docs;
}
}
