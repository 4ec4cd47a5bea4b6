/*
 * Public entry point that returns a feed as a stream. Overloads that take a string build a Uri
 * first, so a null or malformed string throws there. Overloads without a FeedSource pick one from
 * the URI scheme. Every path ends in Load(Uri, FeedSource, userName, password), which gets a
 * provider from FeedProviderFactory and hands it the call. FeedLicenseContext keeps one static
 * license shared by all callers and checks it in EnsurePremium.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Schema;
using LandaBex;
using LandaBex.ExceptionFramework;
using LandaBex.Security;
using LandaBex.Feed;
using Microsoft.Feeds.Interop;

namespace LandaBex.Feed
{
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	public class FeedLicenseContext : Web20LicenseContext
	{	
		/// <summary>
		/// Starts as a new Web20License until the write-only License setter replaces it.
		/// </summary>
		private static Web20License _license = new Web20License();
		public static Web20License License
		{
			set
			{				
				_license= value;
			}
		}		
		public static void EnsurePremium()
		{
			// An evaluation license passes. Any other license must have the Premium feature set,
			// or RestrictedFeatureException is thrown.
			if (!_license.IsEvaluation && !_license.IsFeatureSet((short)FeedFeature.Premium))
				throw new RestrictedFeatureException();
		}
	}

	/// <summary>
	/// The main class 
	/// </summary>
	public class FeedManager
	{
		public FeedManager()
		{
		}

		#region overloads

		public static Stream Load(Uri feedUrl)
		{
			return Load(feedUrl,string.Empty,string.Empty);
		}

		public static Stream Load(string feedUrl, FeedSource source)
		{
			return Load(new Uri(feedUrl),source,string.Empty, string.Empty);
		}

		public static Stream Load(string feedUrl, FeedSource source, string userName, string password)
		{
			return Load(new Uri(feedUrl),source,userName, password);
		}

		public static Stream Load(string feedUrl)
		{
			return Load(new Uri(feedUrl),string.Empty,string.Empty);
		}

		public static Stream Load(string feedUrl, string userName, string password)
		{
			return Load(new Uri(feedUrl),userName,password);
		}

		public static Stream Load(Uri feedUrl, FeedSource source)
		{
			return Load(feedUrl,source,string.Empty, string.Empty);
		}

		public static Stream Load(Uri feedUrl, string userName, string password)
		{
			if(feedUrl==null)
				throw new ArgumentNullException("feedUrl");

			// http and https map to Url, and file maps to File. Any other scheme, for example ftp,
			// returns null. CommonFeedList is never chosen here.
			switch(feedUrl.Scheme)
			{
				case "http":
				case "https":
					return Load(feedUrl,LandaBex.Feed.FeedSource.Url,userName,password);					
				case "file":
					return Load(feedUrl,LandaBex.Feed.FeedSource.File,userName,password);					
				default:
					return null;
			}
		}

		public static Stream Load(Uri feedUrl, FeedSource source, string userName, string password)
		{
			//feed provider setup
			FeedProviderFactory factory = new FeedProviderFactory();
			IFeedSourceProvider	provider = factory.GetFeedProvider(source);

			// A FeedSource value the factory does not know gives no provider, so the caller gets
			// null.
			if(provider ==null)
				return null;
			
			return provider.Load(feedUrl,userName,password);
		}

		#endregion
	}
}
