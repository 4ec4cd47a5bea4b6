/*
 * Declares a COM import of a dual, dispatchable interface for a folder that holds feeds and
 * subfolders, so managed code can create, find, rename, move and delete them and read counts and
 * location. Each member has the InternalCall flag and a DispId, so the runtime sends the call to
 * the underlying COM object through its vtable, while script or late-bound clients reach the same
 * member by id. The ids run in declaration order from 12288 to 12305. For a ComImport interface,
 * declaration order sets the vtable slots, so adding, removing or reordering members would send
 * calls to the wrong native methods. Strings cross as BStr. Feeds, folders and watchers come back
 * as plain IDispatch objects, so callers cast them or bind late.
 */
namespace Microsoft.Feeds.Interop {
    /// <summary>
    /// IFeedFolder Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("81F04AD1-4194-4D7D-86D6-11813CEC163C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IFeedFolder {
        /// <summary>
        /// Feeds Collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12288)]
        object Feeds {
            // The getter repeats the property's DispId 12288; the two must agree or late-bound and
            // early-bound callers would reach different members. The UnmanagedType.IDispatch
            // return means the caller gets an untyped runtime callable wrapper, not a typed
            // collection, so it must cast it or enumerate it late-bound.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12288)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Subfolders Collection
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12289)]
        object Subfolders {
            // Only a getter is declared, so assigning Subfolders is a compile error; new
            // subfolders come from CreateSubfolder (12291). Like Feeds, the result is an IDispatch
            // wrapper whose members are known only at run time.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12289)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Create Feed
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12290)]
        [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateFeed(
                    [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string feedName, 
                    [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string feedUrl);
        
        /// <summary>
        /// Create Subfolder
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12291)]
        [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateSubfolder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderName);
        
        /// <summary>
        /// ExistsFeed
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12292)]
        bool ExistsFeed([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string feedName);
        
        /// <summary>
        /// GetFeed
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12293)]
        [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetFeed([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string feedName);
        
        /// <summary>
        /// ExistsSubfolder
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12294)]
        bool ExistsSubfolder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderName);
        
        /// <summary>
        /// GetSubfolder
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12295)]
        [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSubfolder([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderName);
        
        /// <summary>
        /// Delete
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12296)]
        void Delete();
        
        /// <summary>
        /// Name
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12297)]
        string Name {
            // The BStr from the COM side becomes a managed string, so the value read is a copy
            // that does not follow a later Rename. There is no setter; a name change goes through
            // Rename (12298), and the old value must then be read again.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12297)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Rename
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12298)]
        void Rename([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string folderName);
        
        /// <summary>
        /// Path
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12299)]
        string Path {
            // Path is read-only as well and is also marshaled from a BStr into a separate managed
            // string. After Move (12300) or Rename, a Path read earlier may no longer match the
            // folder, so read it again after either call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12299)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Move
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12300)]
        void Move([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string newParentPath);
        
        /// <summary>
        /// Parent
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12301)]
        object Parent {
            // The parent comes back as an IDispatch object. Casting the wrapper to a ComImport
            // interface such as IFeedFolder makes the runtime call QueryInterface, which throws
            // InvalidCastException if the object does not support that interface. Check IsRoot
            // before relying on a parent.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12301)]
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// IsRoot
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12302)]
        bool IsRoot {
            // With no MarshalAs, a bool on a COM interface method is marshaled as VARIANT_BOOL by
            // default, which matches an automation-compatible dual interface. Adding a different
            // MarshalAs here would change how the native value is read.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12302)]
            get;
        }
        
        /// <summary>
        /// TotalUnreadItemCount
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12303)]
        int TotalUnreadItemCount {
            // The count is a 32-bit signed int read from the COM object on each access. Every read
            // crosses the interop boundary, so a loop that needs it more than once should keep it
            // in a local.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12303)]
            get;
        }
        
        /// <summary>
        /// TotalItemCount
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12304)]
        int TotalItemCount {
            // TotalItemCount also uses the next id in order, 12304, and is read live on each
            // access. It is not stored with TotalUnreadItemCount, so the two reads can reflect
            // different moments if the folder changes between them.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(12304)]
            get;
        }
        
        /// <summary>
        /// GetWatcher
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12305)]
        [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetWatcher(
                    [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasNameAttribute("Microsoft.Feeds.Interop.FEEDS_EVENTS_SCOPE")] FEEDS_EVENTS_SCOPE scope, 
                    [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasNameAttribute("Microsoft.Feeds.Interop.FEEDS_EVENTS_MASK")] FEEDS_EVENTS_MASK mask);
    }
}
