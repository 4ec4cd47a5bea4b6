namespace Microsoft.Feeds.Interop {
    /// <summary>
    /// Represents the method that will handle the ErrorEvent event of a IFeedFolderEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFeedFolderEvents_ErrorEventHandler();
    
    /// <summary>
    /// Represents the method that will handle the FeedDownloadCompletedEvent event of a IFeedFolderEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IFeedFolderEvents_FeedDownloadCompletedEventHandler(
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, 
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("Microsoft.Feeds.Interop.FEEDS_DOWNLOAD_ERROR")] FEEDS_DOWNLOAD_ERROR Error);
}
