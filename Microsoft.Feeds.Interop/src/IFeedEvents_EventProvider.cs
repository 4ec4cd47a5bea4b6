/*
 * Turns .NET event subscriptions for the feed events into COM connection-point advisories on the
 * object passed to the constructor. Each add_ method looks up the IFeedEvents connection point on
 * first use. It then creates a new IFeedEvents_SinkHelper with only the matching delegate field
 * set, advises it, and stores it with its cookie in a shared list. Each remove_ method finds the
 * first sink holding an equal delegate of that kind and unadvises it by cookie; if that sink was
 * the last in the list, it releases the connection point and clears both fields, so the next add
 * starts over through Init. Every add_ and remove_ holds the instance's monitor, so only one
 * thread at a time changes the list and the connection point.
 */
namespace Microsoft.Feeds.Interop
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	
	
	internal sealed partial class IFeedEvents_EventProvider : Microsoft.Feeds.Interop.IFeedEvents_Event, System.IDisposable
	{
		
		/// <summary>
		/// Set once by the constructor; Init asks it for the connection point whenever
		/// subscriptions start again from none.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Holds one IFeedEvents_SinkHelper per added handler, in the order added. It is null
		/// before the first add and again after the last sink is removed, and remove_ methods test
		/// for that null to return early.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Null means no sink is advised; add_ methods test this field to decide whether Init must
		/// run first.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint = null;
		
		/// <summary>
		/// Runs only inside an add_ method's lock. The point is looked up by the GUID of
		/// IFeedEvents, the interface IFeedEvents_SinkHelper implements, so the container returns
		/// the point whose callbacks the sinks can receive.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
			System.Guid CIID_Tmp = typeof(Microsoft.Feeds.Interop.IFeedEvents).GUID;
            // If this call throws, m_ConnectionPoint stays null and no list is created, so the
            // add_ caller sees the exception with nothing registered.
            m_ConnectionPointContainer.FindConnectionPoint(ref CIID_Tmp, out pCP);
			m_ConnectionPoint = pCP;
			// A fresh empty list is made only when m_ConnectionPoint was null, and at those times
			// the list is already null.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Each call gets its own sink and cookie, even for a delegate that is already added:
		/// adding handler h twice leaves two sinks, and one remove takes away only the first.
		/// </summary>
		public void add_FeedItemCountChanged(Microsoft.Feeds.Interop.IFeedEvents_FeedItemCountChangedEventHandler value)
		{
			// Every add_ and remove_ locks this same object, so Init, Advise and the list update
			// happen as one step with respect to other subscribers.
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				// Advise registers the sink with the COM object and returns the cookie that
				// Unadvise needs later. If it throws, the sink is never stored.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				// The delegate is set only after Advise, so a callback that arrives in between
				// finds a null field in the sink and is ignored.
				sinkHelper.m_FeedItemCountChangedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
                System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matching uses Delegate.Equals, so a delegate built again over the same target and method
		/// matches the one that was added.
		/// </summary>
		public void remove_FeedItemCountChanged(Microsoft.Feeds.Interop.IFeedEvents_FeedItemCountChangedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				// Removing before any add, or after the last sink is gone, does nothing.
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				// The count is read once. After a match, RemoveAt shifts the list, but the loop
				// breaks at once, so the old count is never used to index it.
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					// Only sinks created by add_FeedItemCountChanged have this field set, so sinks
					// for other events are skipped. A sink added with a null handler never
					// matches.
					if (((sinkHelper.m_FeedItemCountChangedDelegate != null) 
								&& sinkHelper.m_FeedItemCountChangedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						// The cookie stored at add time identifies this sink's advisory to the
						// connection point.
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// count is the size before removal, so count <= 1 means the list is now
						// empty. With one sink, count is 1 and the point is released; with two
						// sinks, count is 2 and the point stays open for the other.
						if ((count <= 1)) {
							// Releases this wrapper's reference to the COM connection point.
							// Nulling both fields afterwards makes the next add_ call Init again.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// At most one matching sink is removed per call.
						break;
					}
				}
			}
			finally {
                System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same steps as add_FeedItemCountChanged, but the handler goes into the sink's
		/// download-completed field. Sinks for all events share the one connection point and list.
		/// </summary>
		public void add_FeedDownloadCompleted(Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadCompletedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedDownloadCompletedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
                System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Searches only sinks whose download-completed field is set, then unadvises the first
		/// match and releases the point if it was the last sink.
		/// </summary>
		public void remove_FeedDownloadCompleted(Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadCompletedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedDownloadCompletedDelegate != null) 
								&& sinkHelper.m_FeedDownloadCompletedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// The last-sink test counts sinks of every event kind. With one
						// FeedDownloading sink and one FeedDownloadCompleted sink, count is 2
						// here, so the point stays open.
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Advises a new sink carrying only the downloading handler, running Init first if no point
		/// is held.
		/// </summary>
		public void add_FeedDownloading(Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadingEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedDownloadingDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Finds the first sink whose downloading field equals the value; a value that was never
		/// added leaves everything unchanged.
		/// </summary>
		public void remove_FeedDownloading(Microsoft.Feeds.Interop.IFeedEvents_FeedDownloadingEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedDownloadingDelegate != null) 
								&& sinkHelper.m_FeedDownloadingDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Gives the moved handler a sink of its own, so removing it later does not disturb
		/// handlers for other events.
		/// </summary>
		public void add_FeedMoved(Microsoft.Feeds.Interop.IFeedEvents_FeedMovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedMovedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches on the moved field alone, then unadvises by the sink's cookie.
		/// </summary>
		public void remove_FeedMoved(Microsoft.Feeds.Interop.IFeedEvents_FeedMovedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedMovedDelegate != null) 
								&& sinkHelper.m_FeedMovedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Advises a new sink for the URL-changed handler, under the same lock as every other
		/// subscription.
		/// </summary>
		public void add_FeedUrlChanged(Microsoft.Feeds.Interop.IFeedEvents_FeedUrlChangedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedUrlChangedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes only the first equal URL-changed handler; a second copy stays advised until it
		/// is removed separately.
		/// </summary>
		public void remove_FeedUrlChanged(Microsoft.Feeds.Interop.IFeedEvents_FeedUrlChangedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedUrlChangedDelegate != null) 
								&& sinkHelper.m_FeedUrlChangedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Advises a new sink holding only the renamed handler.
		/// </summary>
		public void add_FeedRenamed(Microsoft.Feeds.Interop.IFeedEvents_FeedRenamedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedRenamedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// The matched sink leaves the list before Unadvise runs, and only the first match is
		/// removed.
		/// </summary>
		public void remove_FeedRenamed(Microsoft.Feeds.Interop.IFeedEvents_FeedRenamedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedRenamedDelegate != null) 
								&& sinkHelper.m_FeedRenamedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Advises a new sink holding only the deleted handler; Init runs first if the point was
		/// released earlier.
		/// </summary>
		public void add_FeedDeleted(Microsoft.Feeds.Interop.IFeedEvents_FeedDeletedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_FeedDeletedDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// After the last sink of any kind is removed here, the connection point is released and
		/// both fields become null.
		/// </summary>
		public void remove_FeedDeleted(Microsoft.Feeds.Interop.IFeedEvents_FeedDeletedEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_FeedDeletedDelegate != null) 
								&& sinkHelper.m_FeedDeletedDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// The Error handler takes no arguments, but its sink is advised like any other.
		/// </summary>
		public void add_Error(Microsoft.Feeds.Interop.IFeedEvents_ErrorEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_ConnectionPoint == null)) {
					Init();
				}
				IFeedEvents_SinkHelper sinkHelper = new Microsoft.Feeds.Interop.IFeedEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ErrorDelegate = value;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Matches on the error field; an Error handler that was never added leaves the list
		/// untouched.
		/// </summary>
		public void remove_Error(Microsoft.Feeds.Interop.IFeedEvents_ErrorEventHandler value)
		{
			System.Threading.Monitor.Enter(this);
			try {
				if ((m_aEventSinkHelpers == null)) {
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int index = 0; (index < count); index = (index + 1)) {
					Microsoft.Feeds.Interop.IFeedEvents_SinkHelper sinkHelper = ((Microsoft.Feeds.Interop.IFeedEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					if (((sinkHelper.m_ErrorDelegate != null) 
								&& sinkHelper.m_ErrorDelegate.Equals(value))) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if ((count <= 1)) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		
		/// <summary>
		/// The argument must be castable to UCOMIConnectionPointContainer, or this cast throws. No
		/// connection point is looked up until the first add_ call.
		/// </summary>
		public IFeedEvents_EventProvider(object connectionPointContainer)
		{
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(connectionPointContainer));
		}
		
		public void Dispose()
		{
			// Invoking the virtual Finalize through reflection runs the finalizer of the
			// instance's actual type. SuppressFinalize then stops the garbage collector from
			// running it a second time.
			System.Reflection.MethodInfo finalizer = typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			finalizer.Invoke(this, null);
            System.GC.SuppressFinalize(this);
		}
	}
}
