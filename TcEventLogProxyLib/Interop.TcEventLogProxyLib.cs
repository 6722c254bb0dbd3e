/*
 * Declares the .NET view of a COM event-log proxy and its callback types, so managed code can
 * create the proxy, call into it and receive its notifications. Every member of
 * TcEventLogAdsProxyClass is extern with a runtime call type, so the CLR forwards each call to the
 * COM object created for the CLSID in its Guid attribute, marshaling arguments as the attributes
 * state. The class gathers connection control, event reporting and querying, event-source
 * management and enumeration over events behind one object. Notifications travel the other way
 * through the source interfaces named in ComSourceInterfaces, with the delegate types supplying
 * handler signatures and the enum listing numbered disconnect reasons.
 */
namespace TcEventLogProxyLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using TCEVENTLOGGERLib;
    
    
    /// <summary>
    /// Creating an instance with new activates the COM class registered under this Guid;
    /// ClassInterfaceType.None exposes no extra class interface, so callers reach members through
    /// the listed interfaces or this class's public members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D6323F0B-6422-4D26-BA58-1B0A2989F90F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TcEventLogProxyLib._ITcEventLogAdsProxyEvents\0TCEVENTLOGGERLib._ITcEven" +
        "tLogEvents, Interop.TCEVENTLOGGERLib, Version=1.0.0.0, Culture=neutral, PublicKey" +
        "Token=null\0\0")]
    [ComImport()]
    public class TcEventLogAdsProxyClass : ITcEventLogAdsProxy, TcEventLogAdsProxy, _ITcEventLogAdsProxyEvents_Event, TCEVENTLOGGERLib.ITcEventLog, TCEVENTLOGGERLib.ITcEventLogC, TCEVENTLOGGERLib.ITcEventLogC2, TCEVENTLOGGERLib.ITcEventLogC3, TCEVENTLOGGERLib.ITcEnumEvents, TCEVENTLOGGERLib.ITcEnumEventsEx, _ITcEventLogEvents_Event 
    {
        
        /// <summary>
        /// Connect and Disconnect carry DispIds 1 and 2, so late-bound callers reach them by those
        /// identifiers; Address travels as a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In] [MarshalAs(UnmanagedType.BStr)] string Address);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
        
        /// <summary>
        /// Both arrays go out as SAFEARRAY references under the default Array marshaling; this
        /// overload takes the header as an array, while the later overload takes a typed
        /// TcEventHeader struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReportEvent([In] ref Array eventHead, [In] ref Array eventData);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearActiveEvents();
        
        /// <summary>
        /// The result comes back as a late-bound IDispatch object, so callers either use dynamic
        /// access or cast it to an event interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetLastEvent();
        
        /// <summary>
        /// Returned as plain IUnknown; casting it to the enumerator interface performs the
        /// QueryInterface, whereas EnumActiveEventsEx below returns the typed ITcEnumEventsEx
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object EnumActiveEvents();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object EnumLoggedEvents();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Export([In] [MarshalAs(UnmanagedType.IUnknown)] object pExport);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExportText([In] int langId, [In] [MarshalAs(UnmanagedType.BStr)] string szFile);
        
        /// <summary>
        /// Type-library property getters appear here as plain get_ methods, so on this class they
        /// are called as methods rather than read as properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ActiveEvents();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_LoggedEvents();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearLoggedEvents();
        
        /// <summary>
        /// All three numbers come back through the ref parameters, and C# requires the caller to
        /// initialize each int before passing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.ITcEnumEventsEx EnumActiveEventsEx();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.ITcEnumEventsEx EnumLoggedEventsEx();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReportEvent([In] ref TCEVENTLOGGERLib.TcEventHeader pEventHead, [In] ref Array pEventData);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage OpenEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        /// <summary>
        /// ITcEventLogC2 and ITcEventLogC3 each declare ReportEvent, EnumEventSources and
        /// OpenEventSource again; these explicit implementations give each interface its own
        /// forwarding entry, while the public members above serve the remaining interface that
        /// declares them. Calls made through an ITcEventLogC2 reference land here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void TCEVENTLOGGERLib.ITcEventLogC2.ReportEvent([In] ref TCEVENTLOGGERLib.TcEventHeader pEventHead, [In] ref Array pEventData);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG TCEVENTLOGGERLib.ITcEventLogC2.EnumEventSources();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage TCEVENTLOGGERLib.ITcEventLogC2.OpenEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        /// <summary>
        /// Source-management calls take the source name as a BSTR; CreateEventSource and
        /// OpenEventSource hand back a TCSYSTEMLib IStorage for that source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage CreateEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RenameEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strOld, [In] [MarshalAs(UnmanagedType.BStr)] string strNew);
        
        /// <summary>
        /// Explicit ITcEventLogC3 implementations are reachable only through a reference typed as
        /// that interface; the same call on a class-typed reference goes to the public member
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void TCEVENTLOGGERLib.ITcEventLogC3.ReportEvent([In] ref TCEVENTLOGGERLib.TcEventHeader pEventHead, [In] ref Array pEventData);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG TCEVENTLOGGERLib.ITcEventLogC3.EnumEventSources();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage TCEVENTLOGGERLib.ITcEventLogC3.OpenEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage TCEVENTLOGGERLib.ITcEventLogC3.CreateEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void TCEVENTLOGGERLib.ITcEventLogC3.RemoveEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strSource);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void TCEVENTLOGGERLib.ITcEventLogC3.RenameEventSource([In] [MarshalAs(UnmanagedType.BStr)] string strOld, [In] [MarshalAs(UnmanagedType.BStr)] string strNew);
        
        /// <summary>
        /// Unlike ReportEvent, this returns a TcEvent interface, so the caller gets an event object
        /// back from the report call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.TcEvent ReportEventEx([In] ref TCEVENTLOGGERLib.TcEventHeader pEventHead, [In] ref Array pEventData);
        
        /// <summary>
        /// Next, Reset, Clone and Skip follow the COM enumerator pattern: Next returns up to celt
        /// elements through ppElements as one IDispatch object, Skip advances by cSkipElem, Reset
        /// rewinds and Clone yields a separate enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Next([In] int celt, [MarshalAs(UnmanagedType.IDispatch)] out object ppElements);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.ITcEnumEvents Clone();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int cSkipElem);
        
        /// <summary>
        /// [In][Out] on the ref Array sends the caller's array to the server and copies the filled
        /// array back, so the same variable holds the results after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int VbNext([In] int celt, [In] [Out] ref Array elements);
        
        /// <summary>
        /// Item, Add, get_Count and Remove work on the event collection by int index with no
        /// managed-side range check; a failing HRESULT from the server surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.TcEvent Item([In] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In] [MarshalAs(UnmanagedType.Interface)] TCEVENTLOGGERLib.TcEvent pNewVal);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Count();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int Index);
        
        /// <summary>
        /// The custom marshaler turns the COM IEnumVARIANT into a System.Collections.IEnumerator,
        /// which lets foreach iterate the proxy; FRestricted hides the member from tools that
        /// browse the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Adding or removing a handler subscribes to or unsubscribes from the matching source
        /// interface listed in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _ITcEventLogAdsProxyEvents_OnDisconnectEventHandler OnDisconnect;
        
        /// <summary>
        /// These events use the handler delegates from TCEVENTLOGGERLib, not the same-named
        /// delegates declared later in this namespace, so handlers must match those
        /// TCEVENTLOGGERLib types.
        /// </summary>
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnNewEventEventHandler OnNewEvent;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnConfirmEventEventHandler OnConfirmEvent;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnResetEventEventHandler OnResetEvent;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnSignalEventEventHandler OnSignalEvent;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnActiveEventsClearedEventHandler OnActiveEventsCleared;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnLoggedEventsClearedEventHandler OnLoggedEventsCleared;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnClearEventEventHandler OnClearEvent;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnShutdownEventHandler OnShutdown;
        public virtual extern event TCEVENTLOGGERLib._ITcEventLogEvents_OnNewEventConfigurationEventHandler OnNewEventConfiguration;
    }
    
    /// <summary>
    /// Dispatch-only source interface: the server calls the client through IDispatch::Invoke,
    /// matching members by DispId rather than by vtable order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("8754F6DF-EBEB-11D2-9E29-00E01890498B")]
    [ComImport()]
    public interface _ITcEventLogAdsProxyEvents
    {
        
        /// <summary>
        /// DispId 1 is the identifier the server invokes, so changing it would stop disconnect
        /// notifications from reaching this method.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDisconnect([In] [ComAliasName("TcEventLogProxyLib.DisconnectReason")] DisconnectReason reason);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the handler delegates out of COM; they serve only managed
    /// subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITcEventLogAdsProxyEvents_OnDisconnectEventHandler([In] [ComAliasName("TcEventLogProxyLib.DisconnectReason")] DisconnectReason reason);
    
    /// <summary>
    /// Handlers for the cleared and configuration notifications take no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnLoggedEventsClearedEventHandler();
    
    /// <summary>
    /// evtObj arrives as a late-bound IDispatch object; handlers cast it or use dynamic access to
    /// read it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnResetEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnNewEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnNewEventConfigurationEventHandler();
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnSignalEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnClearEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnActiveEventsClearedEventHandler();
    
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnConfirmEventEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object evtObj);
    
    /// <summary>
    /// shutdownParm is marshaled as a VARIANT, so its runtime type depends on what the server
    /// sends.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ITcEventLogEvents_OnShutdownEventHandler([In] [MarshalAs(UnmanagedType.Struct)] object shutdownParm);
    
    /// <summary>
    /// Values start at 1, so a default or uninitialized instance holds 0, which matches no member;
    /// a switch over this enum needs a default branch.
    /// </summary>
    public enum __MIDL___MIDL_itf_TcEventLogAdsProxy_0000_0001
    {
        
        DR_USER = 1,
        
        DR_CLIENTSHUTDOWN = 2,
        
        DR_SERVERSHUTDOWN = 3,
        
        DR_QUEUEOVERFLOW = 4,
        
        DR_TIMEOUT = 5,
    }
}
