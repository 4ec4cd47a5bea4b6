/*
 * Options for the crawler: which feed type to accept, file extensions to skip, how link filters
 * match, and a request timeout value.
 */
namespace LandaBex.Feed.Crawler
{
	public enum FeedType
	{
		Rss=0,
		Atom=1,
		Any=2
	}

	public enum IgnoreUrls
	{
		jpg=0,
		gif=1,
		jpeg=2,
		png=3,
		doc=4,
		xls=5,
		pdf=6,
		txt=7,
		html=8,
		htm=9,
		shtml=10,
		mov=11,
		wmv=12
	}

	public enum LinkFilterType
	{
		Wildcard=0,
		RegEx=1
	}

	public enum RequestTimeOut
	{
		TimeOut=5000
	}
}
