using System;
using System.IO;

namespace LandaBex.Feed
{
	/// <summary>
	/// A source that feeds can be loaded from.
	/// </summary>
	internal interface IFeedSourceProvider
	{
		/// <summary>
		/// Each implementation decides how null or unreachable addresses are handled; callers must
		/// allow for both null results and exceptions.
		/// </summary>
		Stream Load(Uri feedUrl);
		Stream Load(string feedUrl);
		Stream Load(Uri feedUrl, string userName, string password);
		Stream Load(string feedUrl, string userName, string password);
	}
}
