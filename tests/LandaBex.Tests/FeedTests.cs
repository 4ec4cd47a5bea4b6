using System;
using System.IO;
using LandaBex.Feed;
using LandaBex.Feed.Crawler;
using LandaBex.ExceptionFramework;
using Xunit;

namespace LandaBex.Tests
{
	public class FeedTests
	{
		/// <summary>
		/// Disposing the reader also closes the stream that Load returned.
		/// </summary>
		private static string Read(Stream stream)
		{
			using (StreamReader reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}

		[Fact]
		public void LoadReadsWebAddressesWithCredentialsInTheAddressOrAsArguments()
		{
			using (LocalServer server = new LocalServer())
			{
				string open = server.Add("open.xml", "text/xml", "<rss>open</rss>");
				// The fourth argument makes the server answer 401 until these Basic credentials
				// come with the request.
				string locked = server.Add("locked.xml", "text/xml", "<rss>locked</rss>", "reader:secret");

				Assert.Equal("<rss>open</rss>", Read(FeedManager.Load(open)));
				Assert.Equal("<rss>locked</rss>", Read(FeedManager.Load(locked, "reader", "secret")));
				// Credentials in the user-info part of the address must reach the server just as
				// arguments do.
				Assert.Equal("<rss>locked</rss>", Read(FeedManager.Load(locked.Replace("http://", "http://reader:secret@"))));
				string dotted = server.Add("locked-2.xml", "text/xml", "<rss>dotted</rss>", "a.reader:se-cret");
				// Dots and hyphens in the user-info and a query after the path must still give
				// working credentials. The server matches only the path, so the query does not
				// change the page served.
				Assert.Equal("<rss>dotted</rss>", Read(FeedManager.Load(dotted.Replace("http://", "http://a.reader:se-cret@") + "?page=2")));
				// A rejected password surfaces as a WebException, not as a null stream.
				Assert.Throws<System.Net.WebException>(() => FeedManager.Load(locked, "reader", "wrong"));
			}
		}

		[Fact]
		public void LoadReadsFilesAndGivesNullForMissingFilesAndUnknownSchemes()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<rss>file</rss>");

			Assert.Equal("<rss>file</rss>", Read(FeedManager.Load(new Uri(file))));
			// A file address that does not exist gives null rather than an exception.
			Assert.Null(FeedManager.Load(new Uri(file + ".missing")));
			// An ftp address gives null, as any scheme other than file or http does here.
			Assert.Null(FeedManager.Load("ftp://127.0.0.1/feed.xml"));
		}

		/// <summary>
		/// The head advertises two feeds and a stylesheet. The body links five pages that differ by
		/// extension, content type and body, so each probing rule of advanced mode gets one case.
		/// main.rss and news.atom are never registered, so their titles and types can only come
		/// from the link tags.
		/// </summary>
		private static string Page(LocalServer server)
		{
			return "<html><head>" +
				"<link rel=\"alternate\" type=\"application/rss+xml\" title=\"Main\" href=\"" + server.Root + "main.rss\">" +
				"<link rel=\"alternate\" type=\"application/atom+xml\" title=\"News\" href=\"" + server.Root + "news.atom\">" +
				"<link rel=\"alternate\" type=\"text/css\" title=\"Style\" href=\"" + server.Root + "style.css\">" +
				"</head><body>" +
				"<a href=\"" + server.Add("extra.rss", "text/plain", "<rss><title>Extra</title></rss>") + "\">rss</a> " +
				"<a href=\"" + server.Add("by-type", "application/atom+xml", "<feed><title>Typed</title></feed>") + "\">typed</a> " +
				"<a href=\"" + server.Add("by-body", "text/xml", "<rss version=\"2.0\"><title>Body</title></rss>") + "\">body</a> " +
				"<a href=\"" + server.Add("skipped.skip", "application/rss+xml", "<rss><title>Skipped</title></rss>") + "\">skip</a> " +
				"<a href=\"" + server.Add("plain", "text/html", "<html>no feed</html>") + "\">plain</a> " +
				"</body></html>";
		}

		private static Stream Html(string html)
		{
			return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(html));
		}

		[Fact]
		public void DiscoverOnAStreamFindsAdvertisedFeedsAndInAdvancedModeProbesLinks()
		{
			using (LocalServer server = new LocalServer())
			{
				string html = Page(server);

				// Basic mode reads only the link tags, and the text/css one is left out by its
				// type.
				FeedInfoCollection basic = new FeedCrawler().Discover(Html(html), false, false);
				Assert.Equal(new[] { "Main", "News" }, new[] { basic[0].FeedTitle, basic[1].FeedTitle });
				Assert.Equal(new[] { FeedType.Rss, FeedType.Atom }, new[] { basic[0].FeedType, basic[1].FeedType });

				// The test configuration lists "skip" among the ignored extensions and the atom
				// content types, so the link served as application/atom+xml counts by its type.
				FeedInfoCollection advanced = new FeedCrawler().Discover(Html(html), true, false);
				// The five are the two advertised feeds plus extra.rss by extension, by-type by
				// content type and by-body by its body. skipped.skip and plain are not counted.
				Assert.Equal(5, advanced.Count);
				Assert.Equal("Extra", advanced[2].FeedTitle);
				Assert.Equal(FeedType.Atom, advanced[3].FeedType);
				Assert.Equal("Typed", advanced[3].FeedTitle);
				Assert.Equal(FeedType.Rss, advanced[4].FeedType);
				Assert.Equal("Body", advanced[4].FeedTitle);
			}
		}

		[Fact]
		public void DiscoverOnAnAddressWorksInBasicModeAndRefusesPremiumFormsWithoutLicence()
		{
			using (LocalServer server = new LocalServer())
			{
				string page = server.Add("page.html", "text/html", Page(server));

				FeedInfoCollection feeds = new FeedCrawler().Discover(page, false, false);
				Assert.Equal(2, feeds.Count);
				// Each feed found records the page it came from as its parent.
				Assert.Equal(new Uri(page), feeds[0].FeedParent);

				// The short overload and advanced mode need a licence, so both throw here.
				Assert.Throws<RestrictedFeatureException>(() => new FeedCrawler().Discover(page));
				Assert.Throws<RestrictedFeatureException>(() => new FeedCrawler().Discover(page, true, false));
			}
		}

		[Fact]
		public void DiscoverOnTheSamePageFindsItsFeedsEachTime()
		{
			using (LocalServer server = new LocalServer())
			{
				string page = server.Add("page.html", "text/html", Page(server));

				// A fresh crawler each pass must still find exactly two, so nothing from an
				// earlier pass may add to the count.
				for (int i = 0; i < 3; i++)
					Assert.Equal(2, new FeedCrawler().Discover(page, false, false).Count);
			}
		}

		[Fact]
		public void DiscoveredFeedsBecomeOpmlAndAreSelectedByTypeAndFilter()
		{
			using (LocalServer server = new LocalServer())
			{
				string page = server.Add("page.html", "text/html", Page(server));
				FeedInfoCollection feeds = new FeedCrawler().Discover(page, false, false);

				// A newline follows each head and body tag but none comes between outlines. The
				// page address serves as both title and htmlUrl.
				Assert.Equal("<opml version=\"1.1\">" + Environment.NewLine + "<head>" + Environment.NewLine +
					"<title>" + page + "</title>" + Environment.NewLine + "</head>" + Environment.NewLine +
					"<body>" + Environment.NewLine +
					"<outline title=\"Main\" type=\"Rss\" htmlUrl=\"" + page + "\" xmlUrl=\"" + server.Root + "main.rss\" />" +
					"<outline title=\"News\" type=\"Atom\" htmlUrl=\"" + page + "\" xmlUrl=\"" + server.Root + "news.atom\" />" +
					"</body>" + Environment.NewLine + "</opml>", feeds.ToString());
				Assert.Equal("News", feeds.GetFeeds(FeedType.Atom)[0].FeedTitle);
				FeedInfo[] copy = new FeedInfo[2];
				feeds.CopyTo(copy, 0);
				Assert.Equal("News", copy[1].FeedTitle);

				FeedFilter include = new FeedFilter();
				include.IncludeFeedTypes.Add(FeedType.Atom);
				// A type both included and excluded is kept, so inclusion wins.
				include.ExcludeFeedTypes.Add(FeedType.Atom);
				FeedInfoCollection included = new FeedCrawler().Discover(page, include, false, false);
				Assert.Equal("News", ((FeedInfo)Assert.Single(included)).FeedTitle);

				FeedFilter exclude = new FeedFilter();
				exclude.ExcludeFeedTypes.Add(FeedType.Atom);
				FeedInfoCollection excluded = new FeedCrawler().Discover(page, exclude, false, false);
				Assert.Equal("Main", ((FeedInfo)Assert.Single(excluded)).FeedTitle);

				// An empty filter keeps nothing.
				Assert.Empty(new FeedCrawler().Discover(page, new FeedFilter(), false, false));
				FeedType[] types = new FeedType[1];
				include.IncludeFeedTypes.CopyTo(types, 0);
				Assert.Equal(FeedType.Atom, types[0]);
				FeedContentTypeCollection contentTypes = new FeedContentTypeCollection();
				contentTypes.Add(new FeedContentType());
				// Copying a one-element collection into a one-element array at index 0 must not
				// throw.
				contentTypes.CopyTo(new FeedContentType[1], 0);

				// Both the title and the page's query hold bare ampersands. The OPML must still
				// parse as XML and give the title back unchanged.
				string quoted = server.Add("quoted.html", "text/html", "<link rel=\"alternate\" type=\"application/rss+xml\" title=\"News & Views\" href=\"" + server.Root + "main.rss\">") + "?a=1&b=2";
				System.Xml.Linq.XDocument opml = System.Xml.Linq.XDocument.Parse(new FeedCrawler().Discover(quoted, false, false).ToString());
				Assert.Equal("News & Views", opml.Root.Element("body").Element("outline").Attribute("title").Value);
			}
		}

		[Fact]
		public void FeedEventsIgnoreRemovingAHandlerThatWasNeverAdded()
		{
			// Windows makes the event provider for a feed's connection point; Mono has no COM, so the test does.
			Type provider = typeof(Microsoft.Feeds.Interop.IFeedEvents_Event).Assembly.GetType("Microsoft.Feeds.Interop.IFeedEvents_EventProvider");
			// The provider gets null as its constructor argument. Removing handlers that were
			// never added must still return without throwing.
			Microsoft.Feeds.Interop.IFeedEvents_Event events = (Microsoft.Feeds.Interop.IFeedEvents_Event)Activator.CreateInstance(provider, new object[] { null });
			events.remove_Error(delegate { });
			events.remove_FeedRenamed(delegate { });
		}

		[Fact]
		public void FeedUriResolvesARelativeLinkAgainstItsPage()
		{
			Assert.Equal("http://127.0.0.1/blog/feed.xml", new FeedUri("feed.xml", "http://127.0.0.1/blog/index.html").AbsoluteUri);
			// A bare fragment resolves to the page itself, and the "#" is dropped.
			Assert.Equal("http://127.0.0.1/blog/index.html", new FeedUri("#", "http://127.0.0.1/blog/index.html").AbsoluteUri);
		}
	}
}
