/*
 * Exposes a creatable COM class for the serving end of the connection. ConnectAs mirrors the
 * client's ConnectTo from the other side: it takes the sync and async interfaces by value and
 * hands back a response interface by reference. Most of the other methods answer one async request
 * kind of the client class. Each repeats the request's address and invokeId and adds an nResult
 * code plus any data being returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TCSYSTEMLib;

namespace TCSYSTEMLib;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[Guid("A335A65E-A5A7-11D2-9F2C-00E01890498A")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class TcAdsServerClass : ITcAdsServer, TcAdsServer, ITcAdsAsyncRes
{
	/// <summary>
	/// Only ppRes is in/out; the sync and async interfaces are passed in. The buffer and queue
	/// sizes are optional VARIANTs, as in ConnectTo.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ConnectAs(
		[In] int srvPort,
		[In][MarshalAs(UnmanagedType.Interface)] ITcAdsSync pSrvSync,
		[In][MarshalAs(UnmanagedType.Interface)] ITcAdsAsync pSrvAsync,
		[In][Out][MarshalAs(UnmanagedType.Interface)] ref ITcAdsAsyncRes ppRes,
		[Optional][In][MarshalAs(UnmanagedType.Struct)] object nBuffer,
		[Optional][In][MarshalAs(UnmanagedType.Struct)] object nQueueSize);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void WriteRes([In] ref AmsAddr pAddr, [In] int invokeId, [In] int nResult);

	/// <summary>
	/// cbRead and pData describe the bytes being returned, so pData must point to at least cbRead
	/// valid bytes until the call returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult,
		[In] int cbRead,
		[In] nint pData);

	/// <summary>
	/// Has the same signature as ReadRes, so only the method name separates an answer to a
	/// read-write request from an answer to a plain read.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadWriteRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult,
		[In] int cbRead,
		[In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void WriteControlRes([In] ref AmsAddr pAddr, [In] int invokeId, [In] int nResult);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadStateRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult,
		[In] int adsState,
		[In] int deviceState,
		[In] int cbLen,
		[In] nint pData);

	/// <summary>
	/// The device name is marshaled as a BSTR. The version structure is passed by reference without
	/// In or Out markings.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadDeviceInfoRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult,
		[MarshalAs(UnmanagedType.BStr)] string sName,
		ref AdsVersion pVersion);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddDeviceNotificationRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult,
		[In] int hNote);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DelDeviceNotificationRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int nResult);

	/// <summary>
	/// Unlike its neighbours this method carries no nResult, only the notification stream and its
	/// byte length.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DeviceNotificationRes(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int cbLength,
		[In] ref AdsNotificationStream notes);

	/// <summary>
	/// This is the only member with no invokeId. It takes a notification header by reference and an
	/// unsigned hUser, whereas the client's synchronous AddDeviceNotification takes a signed int
	/// hUser.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AdsSyncNotificationRes(
		[In] ref AmsAddr pAddr,
		[In] ref AdsNotificationHeader2 pNote,
		[In] uint hUser);
}
