using System;
using System.IO;
using LandaBex.Feed;
using LandaBex.Feed.Crawler;

namespace LandaBex.Example
{
	/// <summary>
	/// Loads a page from a web address or a file and prints the feeds it advertises as OPML.
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: FeedDiscover.exe ADDRESS-OR-FILE");
				return 2;
			}
			Uri page = File.Exists(args[0]) ? new Uri(Path.GetFullPath(args[0])) : new Uri(args[0]);
			Stream html = FeedManager.Load(page);
			if (html == null)
			{
				Console.Error.WriteLine("Nothing could be loaded from " + page);
				return 1;
			}
			FeedInfoCollection feeds = new FeedCrawler().Discover(html, false, false);
			// A stream has no address of its own, so the feeds are marked as found on the page.
			foreach (FeedInfo feed in feeds)
				feed.FeedParent = page;
			Console.WriteLine(feeds.ToString());
			return 0;
		}
	}
}
