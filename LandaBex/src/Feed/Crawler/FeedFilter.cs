/*
 * Holds two FeedType lists, one to include and one to exclude. Both are created once and exposed
 * read-only, so callers fill them in place.
 */
namespace LandaBex.Feed.Crawler
{
	public class FeedFilter
	{
		private FeedTypeCollection m_IncludeFeedTypes = new FeedTypeCollection();
		private FeedTypeCollection m_ExcludeFeedTypes = new FeedTypeCollection();

		public FeedTypeCollection IncludeFeedTypes
		{
			get
			{
				return m_IncludeFeedTypes;
			}
		}

		public FeedTypeCollection ExcludeFeedTypes
		{
			get
			{
				return m_ExcludeFeedTypes;
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public FeedFilter()
		{
		
		}
	}
}
