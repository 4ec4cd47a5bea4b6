/*
 * Typed CollectionBase list of FeedInfo that can also pick out the feeds of one type. It can
 * render the whole list as an OPML 1.1 document, in which each entry contributes the outline
 * produced by FeedInfo.ToString.
 */
using System.Collections;

namespace LandaBex.Feed.Crawler
{
	public class FeedInfoCollection: CollectionBase
	{
		public FeedInfoCollection()
		{
		}

		public FeedInfo this[int index]
		{
			get
			{
				return ((FeedInfo) (List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(FeedInfo feedInfo)
		{
			return (List.Add(feedInfo));
		}

		public bool Contains(FeedInfo feedInfo)
		{
			return List.Contains(feedInfo);
		}

		public void CopyTo(FeedInfo[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(FeedInfo feedInfo)
		{
			return List.IndexOf(feedInfo);
		}

		public void Insert(int index, FeedInfo feedInfo)
		{
			List.Insert(index, feedInfo);
		}

		public void Remove(FeedInfo feedInfo)
		{
			List.Remove(feedInfo);
		}

		/// <summary>
		/// Builds a new collection holding the same FeedInfo objects whose type equals filter. The
		/// source list is unchanged, and no match yields an empty collection, not null.
		/// </summary>
		public FeedInfoCollection GetFeeds(FeedType filter)
		{
			FeedInfoCollection feedInfoCollection = new FeedInfoCollection();
			foreach(FeedInfo feedInfo in List)
			{
				if(feedInfo.FeedType == filter)
				{
					feedInfoCollection.Add(feedInfo);
				}
			}
			return feedInfoCollection;
		}

		public override string ToString() 
		{
			System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
			// Kept only when the list is empty. Otherwise the first entry's FeedParent replaces
			// it, so that FeedParent must be non-null.
			string title = "Test";
			
			strBuilder.Append("<opml version=\"1.1\">");
			strBuilder.Append(System.Environment.NewLine);
			strBuilder.Append("<head>");
			strBuilder.Append(System.Environment.NewLine);

			foreach(FeedInfo feedInfo in List)
			{
				title = feedInfo.FeedParent.ToString();
				break;
			}

			// Titles and URLs are XML-escaped, so a quote or ampersand in them keeps the OPML well formed.
			strBuilder.Append("<title>" + System.Security.SecurityElement.Escape(title) + "</title>");
			strBuilder.Append(System.Environment.NewLine);
			strBuilder.Append("</head>");
			strBuilder.Append(System.Environment.NewLine);
			strBuilder.Append("<body>");
			strBuilder.Append(System.Environment.NewLine);


			// Outlines are appended back to back, with no line breaks between them.
			foreach(FeedInfo feedInfo in List)
			{
				strBuilder.Append(feedInfo.ToString());
			}

			strBuilder.Append("</body>");
			strBuilder.Append(System.Environment.NewLine);
			strBuilder.Append("</opml>");
			
			return strBuilder.ToString();
		}
	}
}
