/*
 * Describes one discovered feed with plain settable properties: its type, content type, feed URL,
 * title and the page it came from. Its ToString renders the entry as an OPML outline line.
 */
using System;
using System.Security;

namespace LandaBex.Feed.Crawler
{
	public class FeedInfo
	{
		private FeedType m_FeedType;
		private string m_FeedContentType;
		private Uri m_FeedUrl;
		private string m_FeedTitle;
		private Uri m_FeedParent;

		public FeedType FeedType
		{
			get
			{
				return m_FeedType;
			}
			set
			{
				m_FeedType = value;
			}
		}

		public string FeedContentType
		{
			get
			{
				return m_FeedContentType;
			}
			set
			{
				m_FeedContentType = value;
			}
		}

		public Uri FeedUrl
		{
			get
			{
				return m_FeedUrl;
			}
			set
			{
				m_FeedUrl = value;
			}
		}

		public string FeedTitle
		{
			get
			{
				return m_FeedTitle;
			}
			set
			{
				m_FeedTitle = value;
			}
		}

		public Uri FeedParent
		{
			get
			{
				return m_FeedParent;
			}
			set
			{
				m_FeedParent = value;
			}
		}

		public FeedInfo()
		{
		}

		/// <summary>
		/// Renders one OPML outline element; values are XML-escaped and null members appear as
		/// empty attributes.
		/// </summary>
		public override string ToString()
		{
			// FeedContentType is not written out, and the type name is inserted unescaped; a title
			// such as A & B becomes A &amp; B.
			return "<outline" + 
				" title=\"" + SecurityElement.Escape(FeedTitle) + 
				"\" type=\"" + FeedType.ToString() + 
				"\" htmlUrl=\"" + SecurityElement.Escape(Convert.ToString(FeedParent)) + 
				"\" xmlUrl=\"" + SecurityElement.Escape(Convert.ToString(FeedUrl)) + "\" />";
		}
	}
}
