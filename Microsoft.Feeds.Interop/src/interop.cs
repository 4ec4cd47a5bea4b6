namespace Microsoft.Feeds.Interop {

    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    ///The class FeedsManagerClass implements the COM object 'feeds manager class'. If a variable is typed as FeedsManagerClass, you should use the interface FeedsManager instead.</summary>
    [ComImport()]
    [Guid("FAEB54C4-F66F-4806-83A0-805299F5E3AD")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FeedsManagerClass : IFeedsManager, FeedsManager {

        /// <summary>
        /// The root folder of the common feed list, as an IDispatch object that callers cast to
        /// IFeedFolder.
        /// </summary>
        [DispId(4096)]
        public virtual extern object RootFolder { [DispId(4096)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        /// Each method keeps the DispId from the type library, so late-bound callers dispatch by
        /// this number and not by name or order. Renumbering one breaks those calls even though the
        /// code still compiles.
        /// </summary>
        [DispId(4097)]
        public virtual extern bool IsSubscribed([In, MarshalAs(UnmanagedType.BStr)] string feedUrl);

        /// <summary>
        /// This takes a store path, not a URL. IsSubscribed and GetFeedByUrl are the URL-based
        /// counterparts.
        /// </summary>
        [DispId(4098)]
        public virtual extern bool ExistsFeed([In, MarshalAs(UnmanagedType.BStr)] string feedPath);

        /// <summary>
        /// The result is marshalled as a bare IDispatch object, so callers must cast it to the feed
        /// interface themselves. The cast fails at run time, not compile time, if the object does
        /// not support that interface.
        /// </summary>
        [DispId(4099)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetFeed([In, MarshalAs(UnmanagedType.BStr)] string feedPath);

        /// <summary>
        /// The DispId is out of sequence with its neighbours on purpose. The number identifies the
        /// member, so the declaration order here can change but the value cannot.
        /// </summary>
        [DispId(4104)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetFeedByUrl([In, MarshalAs(UnmanagedType.BStr)] string feedUrl);

        /// <summary>
        /// Like ExistsFeed, this takes a path within the store. The result comes back as a managed
        /// bool.
        /// </summary>
        [DispId(4100)]
        public virtual extern bool ExistsFolder([In, MarshalAs(UnmanagedType.BStr)] string folderPath);

        /// <summary>
        /// Like GetFeed, this returns an untyped IDispatch object that callers cast to the folder
        /// interface.
        /// </summary>
        [DispId(4101)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetFolder([In, MarshalAs(UnmanagedType.BStr)] string folderPath);

        /// <summary>
        /// The path identifies the feed in the store. Any failure from the COM side surfaces as a
        /// COMException.
        /// </summary>
        [DispId(4102)]
        public virtual extern void DeleteFeed([In, MarshalAs(UnmanagedType.BStr)] string feedPath);

        /// <summary>
        /// The folder is addressed by store path, the same as in ExistsFolder and GetFolder.
        /// </summary>
        [DispId(4103)]
        public virtual extern void DeleteFolder([In, MarshalAs(UnmanagedType.BStr)] string folderPath);

        /// <summary>
        /// The ComAliasName ties this enum parameter back to the type library name. The value
        /// crosses into COM as its underlying integer, so enum members must keep their numeric
        /// values.
        /// </summary>
        [DispId(4105)]
        public virtual extern void BackgroundSync([In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_BACKGROUNDSYNC_ACTION")] FEEDS_BACKGROUNDSYNC_ACTION action);

        /// <summary>
        /// This returns without waiting for the sync. Completion is not reported through this call.
        /// </summary>
        [DispId(4108)]
        public virtual extern void AsyncSyncAll();

        /// <summary>
        /// The input and output are both BSTRs, so the whole XML document is copied across the
        /// interop boundary in each direction.
        /// </summary>
        [DispId(4109)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Normalize([In, MarshalAs(UnmanagedType.BStr)] string feedXmlIn);
    }

    /// <summary>
    ///Sort properties</summary>
    public enum FEEDS_XML_SORT_PROPERTY {

        /// <summary>
        ///No sorting</summary>
        FXSP_NONE = 0x0,

        /// <summary>
        ///Sort by PubDate</summary>
        FXSP_PUBDATE = 0x1,

        /// <summary>
        ///Sort by download time</summary>
        FXSP_DOWNLOADTIME = 0x2,
    }

    /// <summary>
    ///Represents the Feed object model, that is used to download/inspect/store feeds.</summary>
    [ComImport()]
    [Guid("F7F915D8-2EDE-42BC-98E7-A5D05063A757")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IFeed {

        /// <summary>
        ///Returns the XML content and metadata of the feed.
        ///Note: that to get the metadata, one needs to explicitly specify flag:
        ///include metadata.</summary>
        [DispId(16384)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Xml([In] int Count, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_XML_SORT_PROPERTY")] FEEDS_XML_SORT_PROPERTY sortProperty, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_XML_SORT_ORDER")] FEEDS_XML_SORT_ORDER sortOrder, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_XML_FILTER_FLAGS")] FEEDS_XML_FILTER_FLAGS filterFlags, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_XML_INCLUDE_FLAGS")] FEEDS_XML_INCLUDE_FLAGS includeFlags);

        /// <summary>
        ///Returns the feed Name.</summary>
        [DispId(16385)]
        string Name { [DispId(16385)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Renames a feed.</summary>
        [DispId(16386)]
        void Rename([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        ///Returns the feed url. Or sets the feed url.</summary>
        [DispId(16387)]
        string Url {
            // The getter and setter share the property's DispId. A setter with a different id
            // would dispatch to a different member.
            [DispId(16387)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The new URL is passed in as a BSTR. The setter's DispId must stay equal to the
            // getter's.
            [DispId(16387)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        ///Returns the local id of the feed.</summary>
        [DispId(16388)]
        string LocalId { [DispId(16388)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///The local path to a feed in this store. It can be passed to FeedsManager to retrieve the feed.</summary>
        [DispId(16389)]
        string Path { [DispId(16389)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Moves the current feed to the new parent path.</summary>
        [DispId(16390)]
        void Move([In, MarshalAs(UnmanagedType.BStr)] string newParentPath);

        /// <summary>
        ///Returns the Parent folder of the feed.</summary>
        [DispId(16391)]
        object Parent { [DispId(16391)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        ///Last Write Time of the feed.</summary>
        [DispId(16392)]
        System.DateTime LastWriteTime { [DispId(16392)]
        get; }

        /// <summary>
        ///Deletes the current feed.</summary>
        [DispId(16393)]
        void Delete();

        /// <summary>
        ///Downloads the feed synchronously. This blocks until the download is complete.</summary>
        [DispId(16394)]
        void Download();

        /// <summary>
        ///Downloads the feed asynchronously.</summary>
        [DispId(16395)]
        void AsyncDownload();

        /// <summary>
        /// This DispId sits between AsyncDownload and Interval. Interval is declared after
        /// SyncSetting but has the lower id, 16397.
        /// </summary>
        [DispId(16396)]
        void CancelAsyncDownload();

        /// <summary>
        ///Sync setting of the feed, whether to sync it along with other feeds.</summary>
        [DispId(16398)]
        [ComAliasName("Microsoft.Feeds.Interop.FEEDS_SYNC_SETTING")]
        FEEDS_SYNC_SETTING SyncSetting { [DispId(16398)]
        [return: ComAliasName("Microsoft.Feeds.Interop.FEEDS_SYNC_SETTING")]
        get;
        // This setter uses the same DispId and alias as the getter, so the enum round-trips as the
        // same type library type.
        [DispId(16398)]
        [param: In]
        [param: ComAliasName("Microsoft.Feeds.Interop.FEEDS_SYNC_SETTING")]
        set; }

        /// <summary>
        ///Interval to download a feed.</summary>
        [DispId(16397)]
        int Interval { [DispId(16397)]
        get;
        // Interval is passed as a plain int with no alias. The setter shares the getter's DispId.
        [DispId(16397)]
        [param: In]
        set; }

        /// <summary>
        ///Last Download Time.</summary>
        [DispId(16399)]
        System.DateTime LastDownloadTime { [DispId(16399)]
        get; }

        /// <summary>
        /// This returns a path string marshalled as a BSTR. It can be read without a setter.
        /// </summary>
        [DispId(16400)]
        string LocalEnclosurePath { [DispId(16400)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Items of the feed.</summary>
        [DispId(16401)]
        object Items { [DispId(16401)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        ///Retrieves the Feed Item object given the local itemId.</summary>
        [DispId(16402)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetItem([In] int itemId);

        /// <summary>
        ///Title of the feed.</summary>
        [DispId(16403)]
        string Title { [DispId(16403)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Feed description.</summary>
        [DispId(16404)]
        string Description { [DispId(16404)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Site Link.</summary>
        [DispId(16405)]
        string Link { [DispId(16405)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Image of the feed.</summary>
        [DispId(16406)]
        string Image { [DispId(16406)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Last Build Date of the feed.</summary>
        [DispId(16407)]
        System.DateTime LastBuildDate { [DispId(16407)]
        get; }

        /// <summary>
        ///Pub Date for the feed.</summary>
        [DispId(16408)]
        System.DateTime PubDate { [DispId(16408)]
        get; }

        /// <summary>
        ///Time to live for the feed.</summary>
        [DispId(16409)]
        int Ttl { [DispId(16409)]
        get; }

        /// <summary>
        ///Language.</summary>
        [DispId(16410)]
        string Language { [DispId(16410)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Copyright.</summary>
        [DispId(16411)]
        string Copyright { [DispId(16411)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Max Item Count.</summary>
        [DispId(16422)]
        int MaxItemCount { [DispId(16422)]
        get;
        // The setter shares DispId 16422 with the getter. This id is numbered after the
        // neighbouring properties, so ids are not contiguous with declaration order.
        [DispId(16422)]
        [param: In]
        set; }

        /// <summary>
        ///Download setting of the feed (whether to automatically download the enclosures)</summary>
        [DispId(16412)]
        bool DownloadEnclosuresAutomatically { [DispId(16412)]
        get;
        // The bool setter reuses the getter's DispId.
        [DispId(16412)]
        [param: In]
        set; }

        /// <summary>
        ///Download Status of the feed.</summary>
        [DispId(16413)]
        [ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_STATUS")]
        FEEDS_DOWNLOAD_STATUS DownloadStatus { [DispId(16413)]
        [return: ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_STATUS")]
        get; }

        /// <summary>
        ///Last Download Error.</summary>
        [DispId(16414)]
        [ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")]
        FEEDS_DOWNLOAD_ERROR LastDownloadError { [DispId(16414)]
        [return: ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")]
        get; }

        /// <summary>
        ///Merges the specified feed xml into the specified feed.</summary>
        [DispId(16415)]
        void Merge([In, MarshalAs(UnmanagedType.BStr)] string feedXml, [In, MarshalAs(UnmanagedType.BStr)] string feedUrl);

        /// <summary>
        ///Last download url.</summary>
        [DispId(16416)]
        string DownloadUrl { [DispId(16416)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///IsList returns whether this feed represents a list view.</summary>
        [DispId(16417)]
        bool IsList { [DispId(16417)]
        get; }

        /// <summary>
        ///MarkAllItemsRead sets all the items in this feed as read.</summary>
        [DispId(16418)]
        void MarkAllItemsRead();

        /// <summary>
        /// The watcher comes back as an untyped IDispatch object. The scope and mask enums are
        /// passed as their integer values, so their numbering must match the type library.
        /// </summary>
        [DispId(16419)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetWatcher([In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_EVENTS_SCOPE")] FEEDS_EVENTS_SCOPE scope, [In, ComAliasName("Microsoft.Feeds.Interop.FEEDS_EVENTS_MASK")] FEEDS_EVENTS_MASK mask);

        /// <summary>
        /// This property is read-only. It is an int count fetched from the COM object on each
        /// access.
        /// </summary>
        [DispId(16420)]
        int UnreadItemCount { [DispId(16420)]
        get; }

        /// <summary>
        /// ItemCount is read-only and, like UnreadItemCount, is read from COM on every access
        /// rather than cached.
        /// </summary>
        [DispId(16421)]
        int ItemCount { [DispId(16421)]
        get; }
    }

    /// <summary>
    ///Represents the Feed Enclosure.</summary>
    [ComImport()]
    [Guid("361C26F7-90A4-4E67-AE09-3A36A546436A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IFeedEnclosure {

        /// <summary>
        ///URL of the enclosure.</summary>
        [DispId(24576)]
        string Url { [DispId(24576)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Type of the enclosure.</summary>
        [DispId(24577)]
        string Type { [DispId(24577)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Length of the media.</summary>
        [DispId(24578)]
        int Length { [DispId(24578)]
        get; }

        /// <summary>
        ///Asynchronously downloads the enclosure.</summary>
        [DispId(24579)]
        void AsyncDownload();

        /// <summary>
        ///Cancels the Async download of the enclosure.</summary>
        [DispId(24580)]
        void CancelAsyncDownload();

        /// <summary>
        ///Download Status of the enclosure.</summary>
        [DispId(24581)]
        [ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_STATUS")]
        FEEDS_DOWNLOAD_STATUS DownloadStatus { [DispId(24581)]
        [return: ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_STATUS")]
        get; }

        /// <summary>
        ///Last Download Error.</summary>
        [DispId(24582)]
        [ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")]
        FEEDS_DOWNLOAD_ERROR LastDownloadError { [DispId(24582)]
        [return: ComAliasName("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")]
        get; }

        /// <summary>
        ///Gets the local path for the enclosure.</summary>
        [DispId(24583)]
        string LocalPath { [DispId(24583)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Gets the Parent Feed Item.</summary>
        [DispId(24584)]
        object Parent { [DispId(24584)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        /// <summary>
        ///Gets the last download URL.</summary>
        [DispId(24585)]
        string DownloadUrl { [DispId(24585)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Gets the last download MIME type.</summary>
        [DispId(24586)]
        string DownloadMimeType { [DispId(24586)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        ///Remove the file.</summary>
        [DispId(24587)]
        void RemoveFile();

        /// <summary>
        ///Sets the enclosure file.</summary>
        [DispId(24588)]
        void SetFile([In, MarshalAs(UnmanagedType.BStr)] string DownloadUrl, [In, MarshalAs(UnmanagedType.BStr)] string downloadFilePath, [In, MarshalAs(UnmanagedType.BStr)] string DownloadMimeType, [In, MarshalAs(UnmanagedType.BStr)] string enclosureFilename);
    }
}
