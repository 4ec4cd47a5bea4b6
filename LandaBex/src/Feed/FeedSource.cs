using System;

namespace LandaBex.Feed
{
	/// <summary>
	/// Where a feed is loaded from.
	/// </summary>
	[Serializable]
	public enum FeedSource
	{
		/// <summary>
		/// FeedProviderFactory maps these values to providers. A value with no mapping gives no
		/// provider.
		/// </summary>
		Url=0,
		File=1,
		CommonFeedList=2
	}

	internal enum FeedFeature : short
	{
		/// <summary>
		/// Tested as a flag against the licence in FeedLicenseContext.EnsurePremium.
		/// </summary>
		Premium=1
	}
}
