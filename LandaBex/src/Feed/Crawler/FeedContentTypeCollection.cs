/*
 * Typed list of FeedContentType built on CollectionBase: each member forwards to the inner List,
 * and the indexer casts entries back on read.
 */
using System.Collections;

using LandaBex.ExceptionFramework;

namespace LandaBex.Feed.Crawler
{
	public class FeedContentTypeCollection: CollectionBase
	{
		public FeedContentTypeCollection()
		{
		}

		public FeedContentType this[int index]
		{
			get
			{
				return ((FeedContentType) (List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		public int Add(FeedContentType feedContentType)
		{
			return (List.Add(feedContentType));
		}

		/// <summary>
		/// Matching here, in IndexOf and in Remove uses FeedContentType's inherited Equals, which
		/// is reference identity, so a new instance with the same values is not found.
		/// </summary>
		public bool Contains(FeedContentType feedContentType)
		{
			return List.Contains(feedContentType);
		}

		public void CopyTo(FeedContentType[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(FeedContentType feedContentType)
		{
			return List.IndexOf(feedContentType);
		}

		public void Insert(int index, FeedContentType feedContentType)
		{
			List.Insert(index, feedContentType);
		}

		public void Remove(FeedContentType feedContentType)
		{
			List.Remove(feedContentType);
		}
	}
}
