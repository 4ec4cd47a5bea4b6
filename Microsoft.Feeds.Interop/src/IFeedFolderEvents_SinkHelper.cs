/*
 * Receives IFeedFolderEvents callbacks from COM and passes each one to the delegate field for that
 * event when it is set, doing nothing otherwise. Besides the feed events, it has separate moved-to
 * and moved-from callbacks for feeds and for folders. It also has folder added, deleted, renamed
 * and item-count callbacks, and an Error callback with no arguments. Nothing in this class assigns
 * the public delegate fields or m_dwCookie after construction, so whatever code advises the sink
 * must fill them in.
 */
namespace Microsoft.Feeds.Interop
{
	
	
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented IFeedFolderEvents interface to COM, so
	/// callbacks arrive through that interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFeedFolderEvents_SinkHelper : Microsoft.Feeds.Interop.IFeedFolderEvents
	{
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedItemCountChangedEventHandler m_FeedItemCountChangedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedDownloadCompletedEventHandler m_FeedDownloadCompletedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedDownloadingEventHandler m_FeedDownloadingDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedMovedToEventHandler m_FeedMovedToDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedMovedFromEventHandler m_FeedMovedFromDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedUrlChangedEventHandler m_FeedUrlChangedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedRenamedEventHandler m_FeedRenamedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedDeletedEventHandler m_FeedDeletedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FeedAddedEventHandler m_FeedAddedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderItemCountChangedEventHandler m_FolderItemCountChangedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderMovedToEventHandler m_FolderMovedToDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderMovedFromEventHandler m_FolderMovedFromDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderRenamedEventHandler m_FolderRenamedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderDeletedEventHandler m_FolderDeletedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_FolderAddedEventHandler m_FolderAddedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedFolderEvents_ErrorEventHandler m_ErrorDelegate = null;
		
		/// <summary>
		/// Holds the connection-point cookie for this sink. It stays 0 unless the code that advises
		/// the sink stores the value from Advise.
		/// </summary>
		public int m_dwCookie = 0;
		
		/// <summary>
		/// Internal, so only code in this assembly can create sinks.
		/// </summary>
		internal IFeedFolderEvents_SinkHelper()
		{
		}
		
		public void FeedItemCountChanged(string bstrFeedItemFullPath, int iTotalItem)
		{
			// If no handler is set, the event is dropped. An exception thrown by a handler
			// propagates out of this method to the caller.
			if ((m_FeedItemCountChangedDelegate != null)) {
				m_FeedItemCountChangedDelegate(bstrFeedItemFullPath, iTotalItem);
			}
		}
		
		public void FeedDownloadCompleted(string bstrFeedItemFullPath, Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR lError)
		{
			if ((m_FeedDownloadCompletedDelegate != null)) {
				// The download error value is passed to the handler unchanged, along with the feed
				// item's path.
				m_FeedDownloadCompletedDelegate(bstrFeedItemFullPath, lError);
			}
		}
		
		public void FeedDownloading(string bstrFeedItemFullPath)
		{
			if ((m_FeedDownloadingDelegate != null)) {
				m_FeedDownloadingDelegate(bstrFeedItemFullPath);
			}
		}
		
		/// <summary>
		/// FeedMovedTo and FeedMovedFrom take the same source and destination paths and differ only
		/// in which delegate they reach.
		/// </summary>
		public void FeedMovedTo(string bstrSrcFeedFullPath, string bstrDestFeedFullPath)
		{
			if ((m_FeedMovedToDelegate != null)) {
				m_FeedMovedToDelegate(bstrSrcFeedFullPath, bstrDestFeedFullPath);
			}
		}
		
		/// <summary>
		/// A sink with only m_FeedMovedToDelegate set ignores this callback, and the reverse holds
		/// for FeedMovedTo.
		/// </summary>
		public void FeedMovedFrom(string bstrSrcFeedFullPath, string bstrDestFeedFullPath)
		{
			if ((m_FeedMovedFromDelegate != null)) {
				m_FeedMovedFromDelegate(bstrSrcFeedFullPath, bstrDestFeedFullPath);
			}
		}
		
		public void FeedUrlChanged(string bstrFeedFullPath)
		{
			if ((m_FeedUrlChangedDelegate != null)) {
				m_FeedUrlChangedDelegate(bstrFeedFullPath);
			}
		}
		
		public void FeedRenamed(string bstrSrcFeedFullPath, string bstrDestFeedFullPath)
		{
			if ((m_FeedRenamedDelegate != null)) {
				// Renames pass old and new paths as the source and destination arguments, in that
				// order.
				m_FeedRenamedDelegate(bstrSrcFeedFullPath, bstrDestFeedFullPath);
			}
		}
		
		public void FeedDeleted(string bstrFeedFullPath)
		{
			if ((m_FeedDeletedDelegate != null)) {
				m_FeedDeletedDelegate(bstrFeedFullPath);
			}
		}
		
		public void FeedAdded(string bstrFeedFullPath)
		{
			if ((m_FeedAddedDelegate != null)) {
				// Each feed-level callback forwards one path and reaches only its own field.
				m_FeedAddedDelegate(bstrFeedFullPath);
			}
		}
		
		public void FolderItemCountChanged(string bstrFolderFullPath, int iTotalItem)
		{
			if ((m_FolderItemCountChangedDelegate != null)) {
				// Passes the folder path and total count as given, separately from the feed-level
				// count callback.
				m_FolderItemCountChangedDelegate(bstrFolderFullPath, iTotalItem);
			}
		}
		
		public void FolderMovedTo(string bstrSrcFolderFullPath, string bstrDestFolderFullPath)
		{
			if ((m_FolderMovedToDelegate != null)) {
				// Folder moves have their own to and from delegates, separate from the feed move
				// fields, so each needs its own handler.
				m_FolderMovedToDelegate(bstrSrcFolderFullPath, bstrDestFolderFullPath);
			}
		}
		
		public void FolderMovedFrom(string bstrSrcFolderFullPath, string bstrDestFolderFullPath)
		{
			if ((m_FolderMovedFromDelegate != null)) {
				m_FolderMovedFromDelegate(bstrSrcFolderFullPath, bstrDestFolderFullPath);
			}
		}
		
		public void FolderRenamed(string bstrSrcFolderFullPath, string bstrDestFolderFullPath)
		{
			if ((m_FolderRenamedDelegate != null)) {
				// Folder renames use a separate field from feed renames, so a feed-rename handler
				// never sees folder renames.
				m_FolderRenamedDelegate(bstrSrcFolderFullPath, bstrDestFolderFullPath);
			}
		}
		
		public void FolderDeleted(string bstrFolderFullPath)
		{
			if ((m_FolderDeletedDelegate != null)) {
				m_FolderDeletedDelegate(bstrFolderFullPath);
			}
		}
		
		public void FolderAdded(string bstrFolderFullPath)
		{
			if ((m_FolderAddedDelegate != null)) {
				// Add and delete notifications for folders each forward only the folder path.
				m_FolderAddedDelegate(bstrFolderFullPath);
			}
		}
		
		/// <summary>
		/// Error carries no data, so its handler learns only that an error was reported.
		/// </summary>
		public void Error()
		{
			if ((m_ErrorDelegate != null)) {
				m_ErrorDelegate();
			}
		}
	}
}
