/*
 * Loads a feed from the Windows common feed list through the Feeds interop. The Uri overloads and
 * the credential overloads all end in Load(string), which returns the stored feed XML as an
 * in-memory stream when the URL is subscribed, and null otherwise. User names and passwords are
 * accepted but never used.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Feeds.Interop;

namespace LandaBex.Feed
{
	
	
	
	internal class CommonFeedListProvider: IFeedSourceProvider
	{
		internal CommonFeedListProvider()
		{
		}

		#region IFeedSourceProvider Members

		public Stream Load(Uri feedUrl)
		{
			if(feedUrl==null)
				throw new ArgumentNullException("feedUrl");

			return Load(feedUrl.ToString());
		}

		public Stream Load(Uri feedUrl, string userName, string password)
		{
			if(feedUrl==null)
				throw new ArgumentNullException("feedUrl");

			return Load(feedUrl.ToString());
		}

		public Stream Load(string feedUrl, string userName, string password)
		{
			if(feedUrl==null)
				throw new ArgumentNullException("feedUrl");

			return Load(feedUrl);
		}

		public Stream Load(string url)
		{
			if(url!=null)
			{
				IFeedsManager feedManager = new FeedsManagerClass();
				IFeedFolder rootFolder = (IFeedFolder)feedManager.RootFolder;
			
				// Only feeds already subscribed in the list can be read; any other URL gives null,
				// not an exception.
				if(feedManager.IsSubscribed(url))
				{
					IFeed feed = (IFeed)feedManager.GetFeedByUrl(url);
					// Asks for every stored item, newest first by publication date, with no filter
					// and with the common feed extensions kept.
					string xml = feed.Xml(feed.ItemCount,FEEDS_XML_SORT_PROPERTY.FXSP_PUBDATE,FEEDS_XML_SORT_ORDER.FXSO_DESCENDING,FEEDS_XML_FILTER_FLAGS.FXFF_ALL,FEEDS_XML_INCLUDE_FLAGS.FXIF_CF_EXTENSIONS);
					
					// The XML is encoded as UTF-8, the encoding readers assume without a byte-order mark.
					return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml));
				}
			
				return null;
			}
			else
				return null;
		}

		#endregion
	}
}
