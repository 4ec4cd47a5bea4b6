using System;
using System.IO;
using System.Xml.Schema;
using System.Collections.Specialized;

using LandaBex.ExceptionFramework;

namespace LandaBex.Feed.Crawler
{
	/// <summary>
	/// Discovers feeds linked from a page or stream and accumulates them in one result collection
	/// that persists across calls.
	/// </summary>
	public class FeedCrawler
	{
		private FeedInfoCollection m_Feeds = new FeedInfoCollection();
		private StringCollection m_IgnoreUrls = new StringCollection();
		private string m_UserAgent;
		private FeedContentTypeCollection m_FeedContentType = new FeedContentTypeCollection();

		public StringCollection IgnoreUrls
		{
			get
			{
				return m_IgnoreUrls;
			}
		}

		public string UserAgent
		{
			get
			{
				return m_UserAgent;
			}
			set
			{
				m_UserAgent = value;
			}
		}

		public FeedCrawler()
		{
			// File extensions whose links are skipped as feed candidates; callers can add or
			// remove entries through IgnoreUrls.
			m_IgnoreUrls.Add("jpg");
			m_IgnoreUrls.Add("gif");
			m_IgnoreUrls.Add("jpeg");
			m_IgnoreUrls.Add("png");
			m_IgnoreUrls.Add("doc");
			m_IgnoreUrls.Add("xls");
			m_IgnoreUrls.Add("pdf");
			m_IgnoreUrls.Add("txt");
			m_IgnoreUrls.Add("html");
			m_IgnoreUrls.Add("htm");
			m_IgnoreUrls.Add("shtml");
			m_IgnoreUrls.Add("mov");
			m_IgnoreUrls.Add("wmv");

			// A new instance for every Add, so each entry keeps its own type and content type.
			FeedContentType feedContentType = new FeedContentType();
			feedContentType.FeedType = FeedType.Atom;
			feedContentType.ContentType = "application/atom+xml";
			m_FeedContentType.Add(feedContentType);
			feedContentType = new FeedContentType();
			feedContentType.FeedType = FeedType.Atom;
			feedContentType.ContentType = "application/x.atom+xml";
			m_FeedContentType.Add(feedContentType);
			feedContentType = new FeedContentType();
			feedContentType.FeedType = FeedType.Atom;
			feedContentType.ContentType = "application/x-atom+xml";
			m_FeedContentType.Add(feedContentType);

			feedContentType = new FeedContentType();
			feedContentType.FeedType = FeedType.Rss;
			feedContentType.ContentType = "application/rss+xml";
			m_FeedContentType.Add(feedContentType);
		}

		/// <summary>
		/// A string that is not an absolute URI makes the Uri constructor throw here, outside the
		/// try block.
		/// </summary>
		public FeedInfoCollection Discover( string parentPage )
		{
			return Discover( new Uri( parentPage ) );
		}

		public FeedInfoCollection Discover( Uri parentPage )
		{
			return Discover( parentPage, null );
		}

		public FeedInfoCollection Discover( string parentPage, FeedFilter fdFilter )
		{
			return Discover( new Uri( parentPage ), fdFilter );
		}

		public FeedInfoCollection Discover( Uri parentPage, FeedFilter fdFilter )
		{
			// Throws before any request when the premium check fails, so the basic overload is
			// premium-only.
			FeedLicenseContext.EnsurePremium();
			FeedRequest feedRequest = new FeedRequest();
			FeedInfoCollection fddInfoCol;

			try
			{
				fddInfoCol = feedRequest.Search(parentPage, fdFilter);
			
				// A null search result is passed on as null, not as the accumulated collection.
				if(fddInfoCol == null)
				{
					return null;
				}
			}
			catch(Exception)
			{
				// Any search failure is swallowed and the feeds from earlier calls are returned
				// unchanged.
				return m_Feeds;
			}

			// Results are appended without duplicate checks, so repeated calls on the same page
			// list each feed again.
			foreach(FeedInfo fddInfo in fddInfoCol)
			{
				m_Feeds.Add(fddInfo);
			}

			return m_Feeds;
		}

		public FeedInfoCollection Discover( string parentPage, bool advanceMode, bool restrictDomain )
		{
			return Discover( new Uri( parentPage ), advanceMode, restrictDomain );
		}

		public FeedInfoCollection Discover( Uri parentPage, bool advanceMode, bool restrictDomain )
		{
			return Discover( parentPage, null, advanceMode, restrictDomain);
		}

		public FeedInfoCollection Discover(string parentPage, FeedFilter fdFilter, bool advanceMode, bool restrictDomain)
		{
			return Discover(new Uri(parentPage), fdFilter, advanceMode, restrictDomain);
		}

		public FeedInfoCollection Discover(Uri parentPage, FeedFilter fdFilter,	bool advanceMode, bool restrictDomain)
		{
			// Only advanced mode needs the premium check; plain discovery by page is unrestricted
			// in this overload.
			if( advanceMode )
			{
				FeedLicenseContext.EnsurePremium();
			}

			FeedRequest feedRequest = new FeedRequest();
			FeedInfoCollection fddInfoCol;

			try
			{
				fddInfoCol = feedRequest.Search( parentPage, fdFilter, advanceMode, restrictDomain );
			
				if(fddInfoCol == null)
				{
					return null;
				}
			}
			catch(Exception)
			{
				return m_Feeds;
			}

			foreach( FeedInfo fddInfo in fddInfoCol )
			{
				m_Feeds.Add(fddInfo);
			}

			return m_Feeds;
		}

        /// <summary>
        /// Discover discovers the feeds on the web page represented by this HTML stream
        /// </summary>
        /// <param name="htmlStream">The HTML content</param>
        /// <param name="advanceMode">When set to true, advanced discovery is active. Default is false</param>
        /// <param name="restrictDomain">When set to true, the discovery is restricted only to the specified domain</param>
        public FeedInfoCollection Discover(Stream htmlStream, FeedFilter fdFilter, bool advanceMode, bool restrictDomain)
        {
            // Unlike the Uri overloads, no premium check is made even when advanceMode is true.
            FeedRequest feedRequest = new FeedRequest();
            FeedInfoCollection fddInfoCol;

            try
            {
                fddInfoCol = feedRequest.Search(htmlStream, fdFilter, advanceMode, restrictDomain);

                if (fddInfoCol == null)
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return m_Feeds;
            }

            foreach (FeedInfo fddInfo in fddInfoCol)
            {
                m_Feeds.Add(fddInfo);
            }

            return m_Feeds;
        }

        /// <summary>
        /// Discover discovers the feeds on the web page represented by this HTML stream
        /// </summary>
        /// <param name="htmlStream">The HTML content</param>
        /// <param name="advanceMode">When set to true, advanced discovery is active. Default is false</param>
        /// <param name="restrictDomain">When set to true, the discovery is restricted only to the specified domain</param>
        public FeedInfoCollection Discover(Stream htmlStream, bool advanceMode, bool restrictDomain)
        {
            return Discover(htmlStream, null, advanceMode, restrictDomain);
        }
	}
}
