using System;
using System.Configuration;
using System.Xml;
using System.Xml.XPath;

namespace LandaBex.Configuration
{
	/// <summary>
	/// Reads the library's sections from the application's configuration file (app.config,
	/// Web.config). Each section is declared in configSections with this class as its handler:
	/// &lt;section name="Web2Tools_FeedCrawler" type="LandaBex.Configuration.LandaBexSettings, LandaBex"/&gt;
	/// </summary>
	public class LandaBexSettings : IConfigurationSectionHandler
	{
		/// <summary>
		/// The named section as XML, or null when the configuration has no such section.
		/// </summary>
		public XPathNavigator GetSection(string name)
		{
			XmlNode section = ConfigurationManager.GetSection(name) as XmlNode;
			return section == null ? null : section.CreateNavigator();
		}

		/// <summary>
		/// Hands the section's XML on as it stands.
		/// </summary>
		public object Create(object parent, object configContext, XmlNode section)
		{
			return section;
		}
	}
}
