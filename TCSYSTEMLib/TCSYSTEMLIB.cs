/*
 * Declares COM interop views of a native ADS component library. A client connects to a server's
 * AmsNetId and port, hands over an ITcAdsAsyncRes sink for replies, and gets back synchronous and
 * asynchronous request interfaces. A server does the reverse: it registers its own ITcAdsSync and
 * ITcAdsAsync implementations under a port and receives a result sink to answer through. Other
 * interfaces expose address helpers, named data sets in structured storage, and project
 * persistence. All are IUnknown-based, so calls bind by vtable slot in declaration order, and
 * failed HRESULTs surface as exceptions because no method uses PreserveSig.
 */
namespace TCSYSTEMLib;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Reply sink implemented on the managed side when passed to ConnectTo, or obtained from ConnectAs.
/// Each callback carries the peer AmsAddr, and most carry an invokeId and an nResult code. The GUID
/// must match the native interface ID exactly, or the QueryInterface for it fails at runtime.
/// </summary>
[ComImport, Guid("FB52B1D0-A7C5-11D2-9F2F-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcAdsAsyncRes
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WriteRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult, [In] int cbRead, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadWriteRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult, [In] int cbRead, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WriteControlRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadStateRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult, [In] int adsState, [In] int deviceState, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadDeviceInfoRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult, [MarshalAs(UnmanagedType.BStr)] string sName, ref TCSYSTEMLib.AdsVersion pVersion);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AddDeviceNotificationRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult, [In] int hNote);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DelDeviceNotificationRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeviceNotificationRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int cbLength, [In] ref TCSYSTEMLib.AdsNotificationStream notes);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AdsSyncNotificationRes([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] ref TCSYSTEMLib.AdsNotificationHeader2 pNote, [In] uint hUser);
}

[ComImport, Guid("695502E0-9E2E-11D2-9F26-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcAdsClient
{
    /// <summary>
    /// ppSrvSync and ppSrvAsync are [In, Out] refs, so the caller reads the two request interfaces
    /// from them once the call returns. nBuffer and nQueueSize marshal as VARIANTs, so any numeric
    /// type can be passed, and [Optional] lets C# callers omit them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ConnectTo([In] ref TCSYSTEMLib.AmsNetId srvNetId, [In] int srvPort, [In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.ITcAdsAsyncRes pThis, [In, Out, MarshalAs(UnmanagedType.Interface)] ref TCSYSTEMLib.ITcAdsSync ppSrvSync, [In, Out, MarshalAs(UnmanagedType.Interface)] ref TCSYSTEMLib.ITcAdsAsync ppSrvAsync, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nBuffer, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nQueueSize);
}

/// <summary>
/// Plain getters for the local endpoint. The struct and int results come back through the method's
/// retval slot rather than as out parameters.
/// </summary>
[ComImport, Guid("D9BFA614-6DA2-11D2-9E88-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcAdsHelper
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    TCSYSTEMLib.AmsAddr GetAmsAddr();
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetPort();
    [MethodImpl(MethodImplOptions.InternalCall)]
    TCSYSTEMLib.AmsNetId GetNetId();
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetPortType();
}

[ComImport, Guid("EBD169D0-A635-11D2-9F2C-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcAdsServer
{
    /// <summary>
    /// Mirror of ConnectTo. Here the server's own ITcAdsSync and ITcAdsAsync objects go in, and the
    /// ITcAdsAsyncRes to reply through comes back in ppRes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ConnectAs([In] int srvPort, [In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.ITcAdsSync pSrvSync, [In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.ITcAdsAsync pSrvAsync, [In, Out, MarshalAs(UnmanagedType.Interface)] ref TCSYSTEMLib.ITcAdsAsyncRes ppRes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nBuffer, [In, Optional, MarshalAs(UnmanagedType.Struct)] object nQueueSize);
}

/// <summary>
/// Request interface addressed by indexGroup and indexOffset, with raw buffers passed as pointer
/// plus byte count.
/// </summary>
[ComImport, Guid("0A1C64C1-A7CB-11D2-9F2F-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ITcAdsSync
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Write([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Read([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int ReadEx([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int ReadWrite([In] int indexGroup, [In] int indexOffset, [In] int cbRdLen, [In] IntPtr pRdData, [In] int cbWrLen, [In] IntPtr pWrData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WriteControl([In] int adsState, [In] int deviceState, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadDeviceInfo([MarshalAs(UnmanagedType.BStr)] ref string sName, ref TCSYSTEMLib.AdsVersion pVersion);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadState([In, Out] ref int pAdsState, [In, Out] ref int pDeviceState, [In, Out] ref int pcbLen, [In, Out] ref IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int AddDeviceNotification([In] int indexGroup, [In] int indexOffset, [In] ref TCSYSTEMLib.AdsNotificationAttrib pAttrib, [In] int hUser);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DelDeviceNotification([In] int hNote);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int cbLength, [In] ref TCSYSTEMLib.AdsNotificationStream notes);
}

/// <summary>
/// .NET COM interop does not place inherited members in a derived interface's vtable. So all ten
/// ITcAdsSync methods are redeclared here in the same order, with SetTimeout and GetTimeout
/// following in the next slots. Moving or inserting a member shifts every later slot.
/// </summary>
[ComImport, Guid("DAEA7DF8-4064-475C-AF0A-9E79E7FB1012"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ITcAdsSync2 : TCSYSTEMLib.ITcAdsSync
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Write([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Read([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int ReadEx([In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int ReadWrite([In] int indexGroup, [In] int indexOffset, [In] int cbRdLen, [In] IntPtr pRdData, [In] int cbWrLen, [In] IntPtr pWrData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WriteControl([In] int adsState, [In] int deviceState, [In] int cbLen, [In] IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadDeviceInfo([MarshalAs(UnmanagedType.BStr)] ref string sName, ref TCSYSTEMLib.AdsVersion pVersion);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReadState([In, Out] ref int pAdsState, [In, Out] ref int pDeviceState, [In, Out] ref int pcbLen, [In, Out] ref IntPtr pData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int AddDeviceNotification([In] int indexGroup, [In] int indexOffset, [In] ref TCSYSTEMLib.AdsNotificationAttrib pAttrib, [In] int hUser);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DelDeviceNotification([In] int hNote);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int cbLength, [In] ref TCSYSTEMLib.AdsNotificationStream notes);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetTimeout([In] int pTimeout);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetTimeout();
}

/// <summary>
/// Manages named data sets inside one structured storage. It is opened either from an existing
/// IStorage or from a file path, and individual sets are then addressed by the szStg name.
/// </summary>
[ComImport, Guid("AF3FDC30-DD03-11D2-B6E5-00E01890521E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ITcDataStorage
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OpenDataStorage([In, MarshalAs(UnmanagedType.Interface)] IStorage pDataStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OpenCreateDataStorageFile([In, MarshalAs(UnmanagedType.BStr)] string szDataFile);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CloseDataStorage();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void AppendData([In, MarshalAs(UnmanagedType.Interface)] IStorage pStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveCurrentDataAs([In, MarshalAs(UnmanagedType.BStr)] string szStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IEnumSTATSTG EnumData();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeleteData([In, MarshalAs(UnmanagedType.BStr)] string szStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IStorage GetData([In, MarshalAs(UnmanagedType.BStr)] string szStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ActivateData([In, MarshalAs(UnmanagedType.BStr)] string szStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string CurrentDataName();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CommitDataStorage();
}

/// <summary>
/// Because inherited members do not reach the vtable, GetClassID and the IPersistStorage methods
/// are repeated first, in their standard order, before the project-specific members.
/// </summary>
[ComImport, Guid("9C593183-9A54-11D2-9F22-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcProject : IPersistStorage
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetClassID(out System.Guid pClassID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsDirty();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void InitNew([In, MarshalAs(UnmanagedType.Interface)] IStorage pStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Load([In, MarshalAs(UnmanagedType.Interface)] IStorage pStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save([In, MarshalAs(UnmanagedType.Interface)] IStorage pStgSave, [In] int fSameAsLoad);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveCompleted([In, MarshalAs(UnmanagedType.Interface)] IStorage pStgNew);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void HandsOffStorage();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetName([Out, MarshalAs(UnmanagedType.BStr)] out string pName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetName([In, MarshalAs(UnmanagedType.BStr)] string sName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IStorage CreateServerStg([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IStorage OpenServerStg([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IEnumSTATSTG EnumServerStgs();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CommitChanges();
}

/// <summary>
/// Repeats every ITcProject member in the same order so the slots line up, then appends
/// DeleteServerStg as the only new slot.
/// </summary>
[ComImport, Guid("7775BF90-67B3-11D4-9A0B-00E01890498A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcProject2 : TCSYSTEMLib.ITcProject
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetClassID(out System.Guid pClassID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void IsDirty();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void InitNew([In, MarshalAs(UnmanagedType.Interface)] IStorage pStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Load([In, MarshalAs(UnmanagedType.Interface)] IStorage pStg);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save([In, MarshalAs(UnmanagedType.Interface)] IStorage pStgSave, [In] int fSameAsLoad);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveCompleted([In, MarshalAs(UnmanagedType.Interface)] IStorage pStgNew);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void HandsOffStorage();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetName([Out, MarshalAs(UnmanagedType.BStr)] out string pName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetName([In, MarshalAs(UnmanagedType.BStr)] string sName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IStorage CreateServerStg([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IStorage OpenServerStg([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IEnumSTATSTG EnumServerStgs();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CommitChanges();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DeleteServerStg([In, MarshalAs(UnmanagedType.BStr)] string sServerName);
}

/// <summary>
/// Shares ITcAdsClient's GUID. The CoClass attribute lets C# compile new TcAdsClient(), which
/// creates the TcAdsClientClass coclass and returns it as this interface.
/// </summary>
[ComImport, Guid("695502E0-9E2E-11D2-9F26-00E01890498A"), CoClass(typeof(TcAdsClientClass))]
public interface TcAdsClient : ITcAdsClient
{
}

/// <summary>
/// Same pattern for the server: new TcAdsServer() creates TcAdsServerClass and exposes it through
/// ITcAdsServer's GUID.
/// </summary>
[ComImport, Guid("EBD169D0-A635-11D2-9F2C-00E01890498A"), CoClass(typeof(TcAdsServerClass))]
public interface TcAdsServer : ITcAdsServer
{
}
