/*
 * Opens a local feed file for reading. Every overload ends in Load(string, userName, password),
 * which turns a file URI into a local path. It returns null for a null path or a missing file, and
 * it ignores credentials.
 */
using System;
using System.IO;

namespace LandaBex.Feed
{
	/// <summary>
	/// Summary description for FileProvider.
	/// </summary>
	internal class FileProvider:IFeedSourceProvider
	{
		internal FileProvider()
		{
		}

		#region IFeedSourceProvider Members

		public Stream Load(Uri feedUrl)
		{
			return Load(feedUrl,string.Empty,string.Empty);
		}

		public Stream Load(string feedUrl)
		{

			return Load(feedUrl,string.Empty,string.Empty);
		}

		public Stream Load(Uri feedUrl, string userName, string password)
		{
			return Load(feedUrl.ToString(),userName,password);
		}

		public Stream Load(string path, string userName, string password)
		{
			if(path!=null)
			{
				path= new Uri(path).LocalPath;

				if(File.Exists(path)==false)
					return null;

				// ReadWrite sharing lets other writers keep the file open while this stream is
				// read. The caller owns the stream and must dispose it.
				return new FileStream(path,FileMode.Open,FileAccess.Read,
					FileShare.ReadWrite);
			}

			return null;
		}

		#endregion
	}
}
