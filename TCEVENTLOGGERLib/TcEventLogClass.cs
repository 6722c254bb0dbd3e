/*
 * Wraps an unmanaged COM event-logging object for .NET: every member is an extern call that the
 * runtime forwards to the COM object identified by the class GUID, so no managed logic runs in
 * this class. Callers report events, either as two arrays or as a header plus a data array, read
 * counts, clear active or logged events and get enumerators. The same object also implements the
 * enumeration interfaces that those calls return, plus server lifecycle, storage and stream
 * persistence, external-connection and item-container interfaces. Notifications come back through
 * the events, which the runtime connects to the object's source interface.
 */
namespace TCEVENTLOGGERLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// ComImport turns creating this class into a COM activation using the GUID below. The runtime
    /// forwards each extern member to the unmanaged object through the interface that declares it,
    /// and the compiler requires methods on such a class to stay extern.
    /// </summary>
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("TCEVENTLOGGERLib._ITcEventLogEvents\0\0")]
    [GuidAttribute("8754F6DE-6134-11D2-9E29-00E01890498A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class TcEventLogClass : ITcEventLog, TcEventLog, _ITcEventLogEvents_Event, TCSYSTEMLib.ITcServer, ITcEventLogC, ITcEventLogC2, ITcEventLogC3, TCSYSTEMLib.IPersistStorage, IPersistStream, IExternalConnection, IOleItemContainer, ITcEnumEvents, ITcEnumEventsEx {
        
        /// <summary>
        /// Dispatch IDs 1 to 13 identify these members for late-bound IDispatch callers and must
        /// match the numbering the COM object uses; both arrays cross as SAFEARRAYs passed by
        /// reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void ReportEvent([InAttribute()] ref System.Array eventHead, [InAttribute()] ref System.Array eventData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern void ClearActiveEvents();
        
        /// <summary>
        /// The result is marshaled as IDispatch, so callers get a late-bound COM object that must
        /// be cast to a known interface or used dynamically.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetLastEvent();
        
        /// <summary>
        /// EnumActiveEvents and EnumLoggedEvents return a bare IUnknown; the Ex variants further
        /// down return the typed ITcEnumEventsEx instead.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(4)]
        [return: MarshalAsAttribute(UnmanagedType.IUnknown)]
        public virtual extern object EnumActiveEvents();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        [return: MarshalAsAttribute(UnmanagedType.IUnknown)]
        public virtual extern object EnumLoggedEvents();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        public virtual extern void Export([InAttribute()] [MarshalAsAttribute(UnmanagedType.IUnknown)] object pExport);
        
        /// <summary>
        /// The file name is marshaled as a BSTR, and langId passes through unchanged as a 32-bit
        /// integer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        public virtual extern void ExportText([InAttribute()] int langId, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string szFile);
        
        /// <summary>
        /// Property getters appear as get_ methods, so C# callers invoke them as methods rather
        /// than as properties.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(8)]
        public virtual extern int get_ActiveEvents();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(9)]
        public virtual extern int get_LoggedEvents();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(10)]
        public virtual extern void ClearLoggedEvents();
        
        /// <summary>
        /// The ref parameters carry values in both directions, and the three version parts are
        /// written back through them.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        public virtual extern void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEventsEx EnumActiveEventsEx();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEventsEx EnumLoggedEventsEx();
        
        /// <summary>
        /// Init, Start, Shutdown, Stop and Reset are the TCSYSTEMLib.ITcServer lifecycle calls;
        /// each optional parameter is marshaled as a VARIANT (UnmanagedType.Struct).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Init([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object initParm);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Start([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object startParm);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Shutdown([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object shutdownParm);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Stop([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object stopParm);
        
        /// <summary>
        /// This Reset takes a parameter and belongs to the server lifecycle; the parameterless
        /// Reset further down belongs to the enumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Reset([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object resetParm);
        
        /// <summary>
        /// LoadConfig and SaveConfig hand the object a structured-storage IStorage as the place the
        /// configuration is loaded from or saved to.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LoadConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage config);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage config);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnTcSysStart();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnTcSysStop();
        
        /// <summary>
        /// ReportEvent, EnumEventSources and OpenEventSource appear once as public members and
        /// again as explicit implementations for ITcEventLogC2 and ITcEventLogC3, because those
        /// interfaces redeclare the same signatures. A caller holding one of those interface types
        /// goes through that interface's explicit member.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ITcEventLogC2.ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG ITcEventLogC2.EnumEventSources();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC2.OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        /// <summary>
        /// CreateEventSource, RemoveEventSource and RenameEventSource likewise have public members
        /// plus explicit ITcEventLogC3 copies.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage CreateEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RenameEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strOld, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strNew);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ITcEventLogC3.ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG ITcEventLogC3.EnumEventSources();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC3.OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC3.CreateEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ITcEventLogC3.RemoveEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ITcEventLogC3.RenameEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strOld, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strNew);
        
        /// <summary>
        /// ReportEventEx reports the event and returns a TcEvent interface, unlike the void
        /// ReportEvent overloads.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TcEvent ReportEventEx([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        /// <summary>
        /// GetClassID and IsDirty are public for IPersistStorage and explicit for IPersistStream.
        /// Without PreserveSig, a failing HRESULT from any such member is raised as an exception,
        /// while success codes such as S_FALSE return normally.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out System.Guid pClassID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();
        
        /// <summary>
        /// InitNew, Load, Save, SaveCompleted and HandsOffStorage form the IPersistStorage
        /// sequence. Under that protocol a Save is followed by SaveCompleted, and HandsOffStorage
        /// asks the object to release the storage it holds.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void InitNew([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        
        /// <summary>
        /// fSameAsLoad and fClearDirty are Win32 BOOLs passed as int: zero means false and any
        /// other value means true.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Save([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgSave, [InAttribute()] int fSameAsLoad);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SaveCompleted([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgNew);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void HandsOffStorage();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPersistStream.GetClassID(out System.Guid pClassID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void IPersistStream.IsDirty();
        
        /// <summary>
        /// These Load and Save overloads take an IStream and belong to IPersistStream, separate
        /// from the IStorage overloads above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Save([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm, [InAttribute()] int fClearDirty);
        
        /// <summary>
        /// GetSizeMax returns, in a TCSYSTEMLib._LARGE_INTEGER, the most bytes a stream Save may
        /// need.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out TCSYSTEMLib._LARGE_INTEGER pCbSize);
        
        /// <summary>
        /// PreserveSig makes AddConnection and ReleaseConnection return the method's raw 32-bit
        /// result instead of throwing on failing HRESULTs; under IExternalConnection that value is
        /// the count of external connections.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        public virtual extern uint AddConnection([InAttribute()] uint extconn, [InAttribute()] uint reserved);
        
        /// <summary>
        /// A nonzero fLastReleaseCloses asks the object to close itself when the last external
        /// connection is released.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [PreserveSig()]
        public virtual extern uint ReleaseConnection([In] uint extconn, [In] uint reserved, [In] int fLastReleaseCloses);
        
        /// <summary>
        /// pchEaten receives how many characters of pszDisplayName were parsed into the moniker
        /// returned in ppmkOut.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ParseDisplayName([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [MarshalAsAttribute(UnmanagedType.Interface)] out IMoniker ppmkOut);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void EnumObjects([InAttribute()] uint grfFlags, [MarshalAsAttribute(UnmanagedType.Interface)] out IEnumUnknown ppEnum);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void LockContainer([InAttribute()] int fLock);
        
        /// <summary>
        /// ppvObject and ppvStorage come back as raw interface pointers for the interface riid.
        /// Under COM rules the caller owns that reference and must convert it, for example with
        /// Marshal.GetObjectForIUnknown, and then release it with Marshal.Release.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetObject([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem, [InAttribute()] uint dwSpeedNeeded, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] ref System.Guid riid, out System.IntPtr ppvObject);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetObjectStorage([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] ref System.Guid riid, out System.IntPtr ppvStorage);
        
        /// <summary>
        /// IsRunning answers only through its HRESULT, so a failing code reaches the caller as an
        /// exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void IsRunning([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem);
        
        /// <summary>
        /// Next, Reset, Clone and Skip implement ITcEnumEvents over an enumeration position kept
        /// inside the COM object; ppElements is marshaled as a single IDispatch.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Next([InAttribute()] int celt, [MarshalAsAttribute(UnmanagedType.IDispatch)] out object ppElements);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEvents Clone();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([InAttribute()] int cSkipElem);
        
        /// <summary>
        /// VbNext returns elements in a SAFEARRAY that is passed in and out by reference, rather
        /// than through a single out object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int VbNext([InAttribute()] int celt, [InAttribute()] [OutAttribute()] ref System.Array elements);
        
        /// <summary>
        /// Item, Add, get_Count and Remove give ITcEnumEventsEx indexed, collection-style access to
        /// TcEvent objects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TcEvent Item([InAttribute()] int Index);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TcEvent pNewVal);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int get_Count();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([InAttribute()] int Index);
        
        /// <summary>
        /// The custom marshaler turns the object's IEnumVARIANT into a
        /// System.Collections.IEnumerator, so foreach works on this class. The marshaler type is
        /// named by the strong name of the CustomMarshalers assembly, split across concatenated
        /// strings, and must resolve at run time. FRestricted hides the member from late-bound
        /// callers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The events have no managed accessors. The runtime's COM event support for
        /// _ITcEventLogEvents_Event connects each added handler to the object's source interface
        /// and disconnects it on removal, and handlers run when the COM object calls that
        /// interface.
        /// </summary>
        public virtual extern event _ITcEventLogEvents_OnNewEventEventHandler OnNewEvent;
        public virtual extern event _ITcEventLogEvents_OnConfirmEventEventHandler OnConfirmEvent;
        public virtual extern event _ITcEventLogEvents_OnResetEventEventHandler OnResetEvent;
        public virtual extern event _ITcEventLogEvents_OnSignalEventEventHandler OnSignalEvent;
        public virtual extern event _ITcEventLogEvents_OnActiveEventsClearedEventHandler OnActiveEventsCleared;
        public virtual extern event _ITcEventLogEvents_OnLoggedEventsClearedEventHandler OnLoggedEventsCleared;
        public virtual extern event _ITcEventLogEvents_OnClearEventEventHandler OnClearEvent;
        public virtual extern event _ITcEventLogEvents_OnShutdownEventHandler OnShutdown;
        public virtual extern event _ITcEventLogEvents_OnNewEventConfigurationEventHandler OnNewEventConfiguration;
    }
}
