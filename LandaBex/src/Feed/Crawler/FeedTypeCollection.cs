/*
 * Stores FeedType values in a CollectionBase list as objects and casts them back in the indexer.
 * FeedFilter uses two of these as its include and exclude lists.
 */
using System.Collections;
using LandaBex.ExceptionFramework;

namespace LandaBex.Feed.Crawler
{
	public class FeedTypeCollection: CollectionBase
	{
		public FeedTypeCollection()
		{
		}

		public FeedType this[int index]
		{
			get
			{
				return ((FeedType) (List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the zero-based position of the added value; adding the same type twice keeps
		/// both entries.
		/// </summary>
		public int Add(FeedType feedType)
		{
			return (List.Add(feedType));
		}

		public bool Contains(FeedType feedType)
		{
			return List.Contains(feedType);
		}

		public void CopyTo(FeedType[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(FeedType feedType)
		{
			return List.IndexOf(feedType);
		}

		public void Insert(int index, FeedType feedType)
		{
			List.Insert(index, feedType);
		}

		public void Remove(FeedType feedType)
		{
			List.Remove(feedType);
		}
	}
}
