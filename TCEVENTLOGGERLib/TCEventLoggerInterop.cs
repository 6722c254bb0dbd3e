/*
 * Declares managed views of COM types so .NET code can call an event-log formatter object and
 * receive its event callbacks. Every method is extern and marked InternalCall, so each call goes
 * through the runtime's COM interop to the native object and no state is kept on the managed side.
 * TcLogFormatterClass offers both dispatch-style members (DispIds, Array and int parameters) and
 * typed variants (TcEventHeader, TcEventClass, ITcEnumEventDocLink). _ITcEventLogEvents is a
 * dispatch source interface, and the nine delegates match its nine methods one to one. The structs
 * copy native layouts with 4-byte packing for authentication and bind options.
 */
namespace TCEVENTLOGGERLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;


  /// <summary>
  /// ClassInterface None means no class interface is built, so callers reach the object only
  /// through the interfaces it lists. ComConversionLoss marks that some members lost type detail
  /// and carry raw IntPtr values instead.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [Guid("48232582-B09C-11D2-9F51-00E01890498A")]
  [ComConversionLoss]
  [ClassInterface(ClassInterfaceType.None)]
  public class TcLogFormatterClass : ITcLogFormatter, TcLogFormatter, ITcLogFormatterC, ITcEnumEventDocLink {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId);
    /// <summary>
    /// The two arrays cross as SAFEARRAYs passed by reference, but [In] marshals them inward only,
    /// so changes made by the callee are not copied back.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetCompleteString([In] int nEventId, [In] int nSrcId, [In] int langId, [In] ref Array eventHead, [In] ref Array eventData);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId, [In, MarshalAs(UnmanagedType.BStr)] string szFormatString);
    /// <summary>
    /// pClass and pPriority are marshaled in both directions, so the caller should set them before
    /// the call and read them afterwards.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetClassPrio([In] int nEventId, [In] int nSrcId, [In][Out] ref int pClass, [In][Out] ref int pPriority);
    /// <summary>
    /// The enumerator comes back as a plain IUnknown object. The ITcLogFormatterC version below
    /// returns the same call already typed as ITcEnumEventDocLink.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    public virtual extern object EnumDocLinks([In] int nEventId, [In] int nSrcId, [In] int langId);
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetSourceName(int nSrcId, int nLangId);
    /// <summary>
    /// This has the same signature as the public GetFormatString, so it is written as an explicit
    /// implementation and is reached only through an ITcLogFormatterC reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string ITcLogFormatterC.GetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId);
    /// <summary>
    /// This overload differs only in taking eventHead as a typed TcEventHeader instead of an Array,
    /// so the caller picks the interface by the argument type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetCompleteString([In] int nEventId, [In] int nSrcId, [In] int langId, [In] ref TcEventHeader eventHead, [In] ref Array eventData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void ITcLogFormatterC.SetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId, [In, MarshalAs(UnmanagedType.BStr)] string szFormatString);
    /// <summary>
    /// This is the typed counterpart of the int-based GetClassPrio, with the class passed as
    /// TcEventClass.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetClassPrio([In] int nEventId, [In] int nSrcId, [In][Out] ref TcEventClass pClass, [In][Out] ref int pPriority);
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern ITcEnumEventDocLink ITcLogFormatterC.EnumDocLinks([In] int nEventId, [In] int nSrcId, [In] int langId);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetSourceNameC([In] int nSrcId, [In] int nLangId);
    /// <summary>
    /// ppElements is a raw pointer passed by value, so the caller must supply native memory with
    /// room for celt elements and release whatever lands there.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Next([In] int celt, [Out] IntPtr ppElements);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Reset();
    /// <summary>
    /// Clone returns a second enumerator. Reset and Skip move the position kept inside the native
    /// object, not any managed cursor.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ITcEnumEventDocLink Clone();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Skip([In] int cSkipElem);
  }

  /// <summary>
  /// The three BStr fields are marshaled as COM strings, so each crossing allocates and frees
  /// native string memory.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4)]
  public struct TcPropertyStruct {
    [MarshalAs(UnmanagedType.BStr)]
    public string strName;
    [MarshalAs(UnmanagedType.BStr)]
    public string strValue;
    [MarshalAs(UnmanagedType.BStr)]
    public string strComment;
  }

  /// <summary>
  /// User, Domain and Password are raw pointers with separate length fields, so the caller must
  /// allocate, fill and free that native memory.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
  public struct _COAUTHIDENTITY {
    [ComConversionLoss]
    public IntPtr User;
    public uint UserLength;
    [ComConversionLoss]
    public IntPtr Domain;
    public uint DomainLength;
    [ComConversionLoss]
    public IntPtr Password;
    public uint PasswordLength;
    public uint Flags;
  }

  /// <summary>
  /// pAuthIdentityData is a raw pointer. To pass credentials, the caller marshals a _COAUTHIDENTITY
  /// into native memory by hand and stores its address here.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
  public struct _COAUTHINFO {
    public uint dwAuthnSvc;
    public uint dwAuthzSvc;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string pwszServerPrincName;
    public uint dwAuthnLevel;
    public uint dwImpersonationLevel;
    [ComConversionLoss]
    public IntPtr pAuthIdentityData;
    public uint dwCapabilities;
  }

  /// <summary>
  /// pwszName is marshaled as a null-terminated wide string. pAuthInfo is a raw pointer that, if
  /// used, must point to a native copy of a _COAUTHINFO.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
  public struct _COSERVERINFO {
    public uint dwReserved1;
    [MarshalAs(UnmanagedType.LPWStr)]
    public string pwszName;
    [ComConversionLoss]
    public IntPtr pAuthInfo;
    public uint dwReserved2;
  }

  /// <summary>
  /// Because this is an IDispatch interface, the source object calls its members by DispId rather
  /// than by vtable slot, so the DispId values must stay as declared.
  /// </summary>
  [ComImport, Guid("8754F6DF-6134-11D2-9E29-00E01890498A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _ITcEventLogEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnNewEvent([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
    void OnConfirmEvent([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnResetEvent([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnSignalEvent([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
    void OnActiveEventsCleared();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
    void OnLoggedEventsCleared();
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnClearEvent([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    /// <summary>
    /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so shutdownParm
    /// arrives boxed with whatever type the source puts in it.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnShutdown([In, MarshalAs(UnmanagedType.Struct)] object shutdownParm);
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnNewEventConfiguration();
  }

  /// <summary>
  /// ComVisible(false) keeps these handler delegates out of the COM view of the assembly. Each one
  /// matches the parameters of its source method.
  /// </summary>
  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnActiveEventsClearedEventHandler();

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnClearEventEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnConfirmEventEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnLoggedEventsClearedEventHandler();

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnNewEventConfigurationEventHandler();

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnNewEventEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnResetEventEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnShutdownEventHandler([In, MarshalAs(UnmanagedType.Struct)] object shutdownParm);

  [ComVisible(false)]
  public delegate void _ITcEventLogEvents_OnSignalEventEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object evtObj);

  /// <summary>
  /// Without PreserveSig, a failing HRESULT from any member here is thrown as an exception and a
  /// success code is discarded.
  /// </summary>
  [ComImport, Guid("00000109-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IPersistStream {
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetClassID(out Guid pClassID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsDirty();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Load([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm);
    /// <summary>
    /// fClearDirty is a COM BOOL carried as int, so any nonzero value counts as true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm, [In] int fClearDirty);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetSizeMax(out TCSYSTEMLib._LARGE_INTEGER pCbSize);
  }

  /// <summary>
  /// PreserveSig keeps the raw uint result of these calls, so the caller checks it directly and no
  /// exception is thrown.
  /// </summary>
  [ComImport, Guid("00000019-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IExternalConnection {
    [PreserveSig]
    [MethodImpl(MethodImplOptions.InternalCall)]
    uint AddConnection([In] uint extconn, [In] uint reserved);
    [PreserveSig]
    [MethodImpl(MethodImplOptions.InternalCall)]
    uint ReleaseConnection([In] uint extconn, [In] uint reserved, [In] int fLastReleaseCloses);
  }

  /// <summary>
  /// No members are declared here, so through this type the interface serves only as a typed handle
  /// for EnumObjects to return.
  /// </summary>
  [ComImport, Guid("00000100-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IEnumUnknown {
  }

  [ComImport, Guid("0000011C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IOleItemContainer {
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ParseDisplayName([In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [MarshalAs(UnmanagedType.Interface)] out System.Runtime.InteropServices.ComTypes.IMoniker ppmkOut);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void EnumObjects([In] uint grfFlags, [MarshalAs(UnmanagedType.Interface)] out IEnumUnknown ppEnum);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LockContainer([In] int fLock);
    /// <summary>
    /// ppvObject is a raw interface pointer for the interface named by riid. The caller must wrap
    /// it, for example with Marshal.GetObjectForIUnknown, and release its reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetObject([In, MarshalAs(UnmanagedType.LPWStr)] string pszItem, [In] uint dwSpeedNeeded, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In] ref Guid riid, out IntPtr ppvObject);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetObjectStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pszItem, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In] ref Guid riid, out IntPtr ppvStorage);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsRunning([In, MarshalAs(UnmanagedType.LPWStr)] string pszItem);
  }

  /// <summary>
  /// cbStruct must be set to the size of the struct before it is passed, so the receiver knows
  /// which fields are present. pServerInfo points to a native _COSERVERINFO.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
  public struct tagBIND_OPTS2 {
    public uint cbStruct;
    public uint grfFlags;
    public uint grfMode;
    public uint dwTickCountDeadline;
    public uint dwTrackFlags;
    public uint dwClassContext;
    public uint locale;
    [ComConversionLoss]
    public IntPtr pServerInfo;
  }
}
