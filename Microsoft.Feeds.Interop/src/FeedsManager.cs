namespace Microsoft.Feeds.Interop {

    using System.Runtime.InteropServices;

    /// <summary>
    ///The feeds manager interface: what CommonFeedListProvider calls on the Windows RSS Platform.</summary>
    [ComImport()]
    [Guid("A74029CC-1F1A-4906-88F0-810638D86591")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IFeedsManager {

        /// <summary>
        ///Returns the root folder of the common feed list.</summary>
        [DispId(4096)]
        object RootFolder { [DispId(4096)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        ///Returns whether the feed url is subscribed.</summary>
        [DispId(4097)]
        bool IsSubscribed([In, MarshalAs(UnmanagedType.BStr)] string feedUrl);

        /// <summary>
        ///Returns the subscribed feed for the url, as an IDispatch object to cast to IFeed.</summary>
        [DispId(4104)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFeedByUrl([In, MarshalAs(UnmanagedType.BStr)] string feedUrl);
    }

    /// <summary>
    ///The coclass interface of FeedsManagerClass.</summary>
    [ComImport()]
    [Guid("A74029CC-1F1A-4906-88F0-810638D86591")]
    [CoClass(typeof(FeedsManagerClass))]
    public interface FeedsManager : IFeedsManager {
    }

    /// <summary>
    ///Event source interface; IFeedEvents_SinkHelper receives its calls.</summary>
    [ComImport()]
    [Guid("ABF35C99-0681-47EA-9A8C-1436A375A99E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFeedEvents {
        /// <summary>
        /// A path arrives as a managed string converted from a COM BSTR, and a null BSTR arrives as
        /// null.
        /// </summary>
        void FeedItemCountChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In] int iTotalItem);
        /// <summary>
        /// ComAliasName only records the COM type name. The enum is marshalled as its underlying
        /// int.
        /// </summary>
        void FeedDownloadCompleted([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")] FEEDS_DOWNLOAD_ERROR lError);
        void FeedDownloading([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath);
        /// <summary>
        /// Source path comes first, then destination.
        /// </summary>
        void FeedMoved([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);
        void FeedUrlChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);
        void FeedRenamed([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);
        void FeedDeleted([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);
        /// <summary>
        /// Takes no arguments, matching IFeedEvents_ErrorEventHandler.
        /// </summary>
        void Error();
    }

    /// <summary>
    ///Event source interface; IFeedFolderEvents_SinkHelper receives its calls.</summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFeedFolderEvents {
        void FeedItemCountChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In] int iTotalItem);
        void FeedDownloadCompleted([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")] FEEDS_DOWNLOAD_ERROR lError);
        void FeedDownloading([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath);
        /// <summary>
        /// A folder sees a move through FeedMovedTo and FeedMovedFrom, each carrying both the
        /// source and the destination path.
        /// </summary>
        void FeedMovedTo([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);
        void FeedMovedFrom([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);
        void FeedUrlChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);
        void FeedRenamed([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);
        void FeedDeleted([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);
        /// <summary>
        /// FeedAdded and the Folder events exist only on the folder interface, not on IFeedEvents.
        /// </summary>
        void FeedAdded([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);
        void FolderItemCountChanged([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath, [In] int iTotalItem);
        void FolderMovedTo([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);
        void FolderMovedFrom([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);
        void FolderRenamed([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);
        void FolderDeleted([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath);
        void FolderAdded([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath);
        void Error();
    }

    /// <summary>
    ///The add and remove methods of the IFeedEvents events, implemented by IFeedEvents_EventProvider.</summary>
    [ComVisible(false)]
    public interface IFeedEvents_Event {
        /// <summary>
        /// Each event has an add_ and remove_ pair. remove_ detaches a handler only when given a
        /// delegate equal to the one added, with the same target and method.
        /// </summary>
        void add_FeedItemCountChanged(IFeedEvents_FeedItemCountChangedEventHandler value);
        void remove_FeedItemCountChanged(IFeedEvents_FeedItemCountChangedEventHandler value);
        void add_FeedDownloadCompleted(IFeedEvents_FeedDownloadCompletedEventHandler value);
        void remove_FeedDownloadCompleted(IFeedEvents_FeedDownloadCompletedEventHandler value);
        void add_FeedDownloading(IFeedEvents_FeedDownloadingEventHandler value);
        void remove_FeedDownloading(IFeedEvents_FeedDownloadingEventHandler value);
        void add_FeedMoved(IFeedEvents_FeedMovedEventHandler value);
        void remove_FeedMoved(IFeedEvents_FeedMovedEventHandler value);
        void add_FeedUrlChanged(IFeedEvents_FeedUrlChangedEventHandler value);
        void remove_FeedUrlChanged(IFeedEvents_FeedUrlChangedEventHandler value);
        void add_FeedRenamed(IFeedEvents_FeedRenamedEventHandler value);
        void remove_FeedRenamed(IFeedEvents_FeedRenamedEventHandler value);
        void add_FeedDeleted(IFeedEvents_FeedDeletedEventHandler value);
        void remove_FeedDeleted(IFeedEvents_FeedDeletedEventHandler value);
        /// <summary>
        /// IFeedEvents_ErrorEventHandler is declared beside the download-completed delegate rather
        /// than with the delegates below.
        /// </summary>
        void add_Error(IFeedEvents_ErrorEventHandler value);
        void remove_Error(IFeedEvents_ErrorEventHandler value);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported from the assembly.
    /// Parameters mirror the matching IFeedEvents method, BStr marshalling included.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFeedEvents_FeedItemCountChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In] int iTotalItem);

    [ComVisible(false)]
    public delegate void IFeedEvents_FeedDownloadingEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath);

    [ComVisible(false)]
    public delegate void IFeedEvents_FeedMovedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedEvents_FeedUrlChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedEvents_FeedRenamedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedEvents_FeedDeletedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);

    /// <summary>
    /// The folder delegates repeat the feed ones under their own names. Being distinct delegate
    /// types, a folder handler cannot be passed where a feed handler is expected, even with the
    /// same signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedItemCountChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath, [In] int iTotalItem);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedDownloadingEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedItemFullPath);

    /// <summary>
    /// MovedTo and MovedFrom share one signature: source path, then destination path.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedMovedToEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedMovedFromEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedUrlChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedRenamedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFeedFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedDeletedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FeedAddedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFeedFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderItemCountChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath, [In] int iTotalItem);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderMovedToEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderMovedFromEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderRenamedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFolderFullPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrDestFolderFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderDeletedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath);

    [ComVisible(false)]
    public delegate void IFeedFolderEvents_FolderAddedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrFolderFullPath);

    /// <summary>
    ///Sort order</summary>
    public enum FEEDS_XML_SORT_ORDER {

        /// <summary>
        ///Descending</summary>
        FXSO_DESCENDING = 2,
    }

    /// <summary>
    ///Item filter</summary>
    public enum FEEDS_XML_FILTER_FLAGS {

        /// <summary>
        ///All items</summary>
        FXFF_ALL = 0,
    }

    /// <summary>
    ///What the XML includes</summary>
    public enum FEEDS_XML_INCLUDE_FLAGS {

        /// <summary>
        ///Common feed extensions</summary>
        FXIF_CF_EXTENSIONS = 1,
    }

    /// <summary>
    ///Background sync action</summary>
    public enum FEEDS_BACKGROUNDSYNC_ACTION {
    }

    /// <summary>
    ///Sync setting</summary>
    public enum FEEDS_SYNC_SETTING {
    }

    /// <summary>
    ///Download status</summary>
    public enum FEEDS_DOWNLOAD_STATUS {
    }

    /// <summary>
    ///Download error</summary>
    public enum FEEDS_DOWNLOAD_ERROR {
    }

    /// <summary>
    ///Events scope</summary>
    public enum FEEDS_EVENTS_SCOPE {
    }

    /// <summary>
    ///Events mask</summary>
    public enum FEEDS_EVENTS_MASK {
    }
}
