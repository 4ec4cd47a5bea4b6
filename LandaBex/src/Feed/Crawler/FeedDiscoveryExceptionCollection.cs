/*
 * Keeps FeedDiscoveryException instances in a CollectionBase-backed list with typed accessors.
 * Every method defers to the inner List, and the indexer casts what it reads back to the exception
 * type.
 */
using System.Collections;

using LandaBex.ExceptionFramework;

namespace LandaBex.Feed.Crawler
{
	[System.CLSCompliant( false )]
	public class FeedDiscoveryExceptionCollection: CollectionBase
	{
		public FeedDiscoveryExceptionCollection()
		{
		}

		public FeedDiscoveryException this[int index]
		{
			get
			{
				return ((FeedDiscoveryException) (List[index]));
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the new item's zero-based index; CollectionBase rejects a null item with
		/// ArgumentNullException.
		/// </summary>
		public int Add(FeedDiscoveryException exception)
		{
			return (List.Add(exception));
		}

		public bool Contains(FeedDiscoveryException exception)
		{
			return List.Contains(exception);
		}

		public void CopyTo(FeedDiscoveryException[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(FeedDiscoveryException exception)
		{
			return List.IndexOf(exception);
		}

		public void Insert(int index, FeedDiscoveryException exception)
		{
			List.Insert(index, exception);
		}

		public void Remove(FeedDiscoveryException exception)
		{
			List.Remove(exception);
		}
	}
}
