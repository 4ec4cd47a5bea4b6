using System.Xml;
using System.Xml.Serialization;

namespace LandaBex.Opml {
/// <summary>
/// 
/// The &lt;body&gt; element of an OPML document. Simply 
/// has a collection of <see cref="Outline"></see>s.
/// 
/// </summary>
public class Body
{
    /// <summary>
    /// Mapping the collection with XmlElement, not XmlArray, makes each outline a direct child of
    /// body with no wrapper element.
    /// </summary>
    [XmlElement("outline")] 
		public OutlineCollection Outlines = new OutlineCollection();
}
}
