/*
 * Turns each known FeedSource value into a new provider instance. A value outside those three
 * members falls through to null.
 */
namespace LandaBex.Feed
{
	/// <summary>
	/// Summary description for FeedProviderFactory.
	/// </summary>
	internal class FeedProviderFactory
	{
		internal IFeedSourceProvider GetFeedProvider(FeedSource provider)
		{
			switch(provider)
			{
				case FeedSource.CommonFeedList:
					return new CommonFeedListProvider();
				case FeedSource.File:
					return new FileProvider();
				case FeedSource.Url:
					return new UrlProvider();
			
			}
			return null;
		}
	}
}
