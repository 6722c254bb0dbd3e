/*
 * Exposes a creatable COM class whose extern members the runtime forwards to the native object, so
 * constructing it with new activates the coclass by its GUID. The class offers two request styles.
 * Overloads that take both an AmsAddr and an invokeId return nothing and only hand the request to
 * the native side. Overloads without an invokeId pass or return data in the call itself. ConnectTo
 * links the two styles: it takes a response interface, which the server class implements, and
 * gives back sync and async interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TCSYSTEMLib;

namespace TCSYSTEMLib;

/// <summary>
/// With ClassInterfaceType.None no class interface is generated, so the object is reached only
/// through the listed interfaces.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("A335A65B-A5A7-11D2-9F2C-00E01890498A")]
[ClassInterface(ClassInterfaceType.None)]
public class TcAdsClientClass : ITcAdsClient, TcAdsClient, ITcAdsAsync, ITcAdsSync
{
	/// <summary>
	/// srvNetId is passed by reference but is input only. The two ref interface parameters are
	/// in/out and come back from the call holding the sync and async views. nBuffer and nQueueSize
	/// are optional VARIANTs.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ConnectTo(
		[In] ref AmsNetId srvNetId,
		[In] int srvPort,
		[In][MarshalAs(UnmanagedType.Interface)] ITcAdsAsyncRes pThis,
		[In][Out][MarshalAs(UnmanagedType.Interface)] ref ITcAdsSync ppSrvSync,
		[In][Out][MarshalAs(UnmanagedType.Interface)] ref ITcAdsAsync ppSrvAsync,
		[Optional][In][MarshalAs(UnmanagedType.Struct)] object nBuffer,
		[Optional][In][MarshalAs(UnmanagedType.Struct)] object nQueueSize);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Write(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbLen,
		[In] nint pData);

	/// <summary>
	/// Unlike the synchronous Read further down, this overload takes no buffer, so no read data can
	/// come back through this call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Read(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbLen);

	/// <summary>
	/// This async ReadWrite shares one pData between separate read and write lengths and returns
	/// void. The synchronous overload takes a separate read pointer and write pointer and returns
	/// an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadWrite(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbRdLen,
		[In] int cbWrLen,
		[In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void WriteControl(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int adsState,
		[In] int deviceState,
		[In] int cbLength,
		[In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadState([In] ref AmsAddr pAddr, [In] int invokeId);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadDeviceInfo([In] ref AmsAddr pAddr, [In] int invokeId);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void AddDeviceNotification(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int indexGroup,
		[In] int indexOffset,
		[In] ref AdsNotificationAttrib pAttrib);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DelDeviceNotification(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int hNote);

	/// <summary>
	/// This overload is told apart from the synchronous DeviceNotification only by its invokeId
	/// parameter.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DeviceNotification(
		[In] ref AmsAddr pAddr,
		[In] int invokeId,
		[In] int cbLength,
		[In] ref AdsNotificationStream notes);

	/// <summary>
	/// Synchronous overloads start here. pData is a raw pointer, so the caller must keep at least
	/// cbLen bytes valid and fixed in memory until the call returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Write(
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbLen,
		[In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Read(
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbLen,
		[In] nint pData);

	/// <summary>
	/// Has the same parameters as the Read just above it; the only visible difference is the int
	/// this one returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int ReadEx(
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbLen,
		[In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int ReadWrite(
		[In] int indexGroup,
		[In] int indexOffset,
		[In] int cbRdLen,
		[In] nint pRdData,
		[In] int cbWrLen,
		[In] nint pWrData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void WriteControl([In] int adsState, [In] int deviceState, [In] int cbLen, [In] nint pData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadDeviceInfo(
		[MarshalAs(UnmanagedType.BStr)] ref string sName,
		ref AdsVersion pVersion);

	/// <summary>
	/// All four arguments are in/out, so pData is an address the native side may replace, not a
	/// buffer the caller fills beforehand.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void ReadState(
		[In][Out] ref int pAdsState,
		[In][Out] ref int pDeviceState,
		[In][Out] ref int pcbLen,
		[In][Out] ref nint pData);

	/// <summary>
	/// Returns an int and takes an hUser, whereas the matching async overload takes an invokeId and
	/// returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern int AddDeviceNotification(
		[In] int indexGroup,
		[In] int indexOffset,
		[In] ref AdsNotificationAttrib pAttrib,
		[In] int hUser);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DelDeviceNotification([In] int hNote);

	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void DeviceNotification(
		[In] ref AmsAddr pAddr,
		[In] int cbLength,
		[In] ref AdsNotificationStream notes);
}
