/*
 * Pairs a FeedType with a content-type string. FeedCrawler's constructor fills a list of these,
 * mapping three Atom types and one RSS type.
 */
using LandaBex.ExceptionFramework;

namespace LandaBex.Feed.Crawler
{
	public class FeedContentType
	{
		private FeedType m_FeedType;
		private string m_ContentType;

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

		public string ContentType
		{
			get
			{
				return m_ContentType;
			}
			set
			{
				m_ContentType = value;
			}
		}

		public FeedContentType()
		{

		}
	}
}
