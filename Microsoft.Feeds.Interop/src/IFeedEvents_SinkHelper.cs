/*
 * Receives IFeedEvents callbacks from COM and passes each one to the matching delegate field when
 * that field is set. IFeedEvents_EventProvider creates one instance per subscribed handler and
 * sets one delegate field plus the cookie returned by Advise. It later uses that cookie to
 * unadvise the sink. A callback whose field is null is ignored.
 */
namespace Microsoft.Feeds.Interop
{
	
	
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented IFeedEvents interface to COM, which is
	/// the interface the connection point calls.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFeedEvents_SinkHelper : Microsoft.Feeds.Interop.IFeedEvents
	{
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedItemCountChangedEventHandler m_FeedItemCountChangedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadCompletedEventHandler m_FeedDownloadCompletedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadingEventHandler m_FeedDownloadingDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedMovedEventHandler m_FeedMovedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedUrlChangedEventHandler m_FeedUrlChangedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedRenamedEventHandler m_FeedRenamedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_FeedDeletedEventHandler m_FeedDeletedDelegate = null;
		
		public Microsoft.Feeds.Interop.IFeedEvents_ErrorEventHandler m_ErrorDelegate = null;
		
		/// <summary>
		/// Holds the cookie returned by Advise for this sink. It is 0 until the provider stores it,
		/// and the provider passes it back to Unadvise on removal.
		/// </summary>
		public int m_dwCookie = 0;
		
		/// <summary>
		/// Internal, so only code in this assembly, such as the provider, can create sinks.
		/// </summary>
		internal IFeedEvents_SinkHelper()
		{
		}
		
		public void FeedItemCountChanged(string bstrFeedItemFullPath, int iTotalItem)
		{
			// The null check turns events for which this sink holds no handler into a no-op.
			// Arguments pass through unchanged.
			if ((m_FeedItemCountChangedDelegate != null)) {
				m_FeedItemCountChangedDelegate(bstrFeedItemFullPath, iTotalItem);
			}
		}
		
		public void FeedDownloadCompleted(string bstrFeedItemFullPath, Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR lError)
		{
			if ((m_FeedDownloadCompletedDelegate != null)) {
				m_FeedDownloadCompletedDelegate(bstrFeedItemFullPath, lError);
			}
		}
		
		public void FeedDownloading(string bstrFeedItemFullPath)
		{
			if ((m_FeedDownloadingDelegate != null)) {
				m_FeedDownloadingDelegate(bstrFeedItemFullPath);
			}
		}
		
		public void FeedMoved(string bstrSrcFeedFullPath, string bstrDestFeedFullPath)
		{
			if ((m_FeedMovedDelegate != null)) {
				m_FeedMovedDelegate(bstrSrcFeedFullPath, bstrDestFeedFullPath);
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
				m_FeedRenamedDelegate(bstrSrcFeedFullPath, bstrDestFeedFullPath);
			}
		}
		
		public void FeedDeleted(string bstrFeedFullPath)
		{
			if ((m_FeedDeletedDelegate != null)) {
				m_FeedDeletedDelegate(bstrFeedFullPath);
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
