namespace TCEVENTLOGGERLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("TCEVENTLOGGERLib._ITcEventLogEvents\0\0")]
    [GuidAttribute("8754F6DE-6134-11D2-9E29-00E01890498A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class TcEventLogClass : ITcEventLog, TcEventLog, _ITcEventLogEvents_Event, TCSYSTEMLib.ITcServer, ITcEventLogC, ITcEventLogC2, ITcEventLogC3, TCSYSTEMLib.IPersistStorage, IPersistStream, IExternalConnection, IOleItemContainer, ITcEnumEvents, ITcEnumEventsEx {
        
        [DispIdAttribute(1)]
        public virtual extern void ReportEvent([InAttribute()] ref System.Array eventHead, [InAttribute()] ref System.Array eventData);
        
        [DispIdAttribute(2)]
        public virtual extern void ClearActiveEvents();
        
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        public virtual extern object GetLastEvent();
        
        [DispIdAttribute(4)]
        [return: MarshalAsAttribute(UnmanagedType.IUnknown)]
        public virtual extern object EnumActiveEvents();
        
        [DispIdAttribute(5)]
        [return: MarshalAsAttribute(UnmanagedType.IUnknown)]
        public virtual extern object EnumLoggedEvents();
        
        [DispIdAttribute(6)]
        public virtual extern void Export([InAttribute()] [MarshalAsAttribute(UnmanagedType.IUnknown)] object pExport);
        
        [DispIdAttribute(7)]
        public virtual extern void ExportText([InAttribute()] int langId, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string szFile);
        
        [DispIdAttribute(10)]
        public virtual extern void ClearLoggedEvents();
        
        [DispIdAttribute(11)]
        public virtual extern void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild);
        
        [DispIdAttribute(12)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEventsEx EnumActiveEventsEx();
        
        [DispIdAttribute(13)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEventsEx EnumLoggedEventsEx();
        
        public virtual extern void Init([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object initParm);
        
        public virtual extern void Start([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object startParm);
        
        public virtual extern void Shutdown([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object shutdownParm);
        
        public virtual extern void Stop([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object stopParm);
        
        public virtual extern void Reset([InAttribute()] [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object resetParm);
        
        public virtual extern void LoadConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage config);
        
        public virtual extern void SaveConfig([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage config);
        
        public virtual extern void OnTcSysStart();
        
        public virtual extern void OnTcSysStop();
        
        public virtual extern void ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        extern void ITcEventLogC2.ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG ITcEventLogC2.EnumEventSources();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC2.OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TCSYSTEMLib.IStorage CreateEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        public virtual extern void RemoveEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        public virtual extern void RenameEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strOld, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strNew);
        
        extern void ITcEventLogC3.ReportEvent([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IEnumSTATSTG ITcEventLogC3.EnumEventSources();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC3.OpenEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        extern TCSYSTEMLib.IStorage ITcEventLogC3.CreateEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        extern void ITcEventLogC3.RemoveEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strSource);
        
        extern void ITcEventLogC3.RenameEventSource([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strOld, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string strNew);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TcEvent ReportEventEx([InAttribute()] ref TcEventHeader pEventHead, [InAttribute()] ref System.Array pEventData);
        
        public virtual extern void GetClassID(out System.Guid pClassID);
        
        public virtual extern void IsDirty();
        
        public virtual extern void InitNew([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        
        public virtual extern void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        
        public virtual extern void Save([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgSave, [InAttribute()] int fSameAsLoad);
        
        public virtual extern void SaveCompleted([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgNew);
        
        public virtual extern void HandsOffStorage();
        
        extern void IPersistStream.GetClassID(out System.Guid pClassID);
        
        extern void IPersistStream.IsDirty();
        
        public virtual extern void Load([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm);
        
        public virtual extern void Save([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TCSYSTEMLib.IStream pStm, [InAttribute()] int fClearDirty);
        
        public virtual extern void GetSizeMax(out TCSYSTEMLib._LARGE_INTEGER pCbSize);
        
        [PreserveSig()]
        public virtual extern uint AddConnection([InAttribute()] uint extconn, [InAttribute()] uint reserved);
        
        [PreserveSig()]
        public virtual extern uint ReleaseConnection([In] uint extconn, [In] uint reserved, [In] int fLastReleaseCloses);
        
        public virtual extern void ParseDisplayName([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, [MarshalAsAttribute(UnmanagedType.Interface)] out IMoniker ppmkOut);
        
        public virtual extern void EnumObjects([InAttribute()] uint grfFlags, [MarshalAsAttribute(UnmanagedType.Interface)] out IEnumUnknown ppEnum);
        
        public virtual extern void LockContainer([InAttribute()] int fLock);
        
        public virtual extern void GetObject([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem, [InAttribute()] uint dwSpeedNeeded, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] ref System.Guid riid, out System.IntPtr ppvObject);
        
        public virtual extern void GetObjectStorage([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBindCtx pbc, [InAttribute()] ref System.Guid riid, out System.IntPtr ppvStorage);
        
        public virtual extern void IsRunning([InAttribute()] [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszItem);
        
        public virtual extern int Next([InAttribute()] int celt, [MarshalAsAttribute(UnmanagedType.IDispatch)] out object ppElements);
        
        public virtual extern void Reset();
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern ITcEnumEvents Clone();
        
        public virtual extern void Skip([InAttribute()] int cSkipElem);
        
        public virtual extern int VbNext([InAttribute()] int celt, [InAttribute()] [OutAttribute()] ref System.Array elements);
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        public virtual extern TcEvent Item([InAttribute()] int Index);
        
        public virtual extern void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] TcEvent pNewVal);
        
        public virtual extern void Remove([InAttribute()] int Index);
        
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FRestricted)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
