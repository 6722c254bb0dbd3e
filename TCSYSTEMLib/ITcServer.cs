/*
 * Binds a native COM server interface by its GUID, so managed code can drive the object's
 * lifecycle, save and load its configuration through a structured storage object, and pass on
 * system start and stop events. The interface derives from IUnknown rather than IDispatch. Calls
 * therefore go through vtable slots in declaration order, and no member may be reordered or
 * inserted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace TCSYSTEMLib;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[Guid("D9BFA610-6DA2-11D2-9E88-00E01890498A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcServer
{
	/// <summary>
	/// Every lifecycle parameter is marshaled as a VARIANT and marked optional, so callers may
	/// leave it out.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void Init(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object initParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Start(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object startParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Shutdown(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object shutdownParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Stop(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object stopParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void Reset(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object resetParm);

	/// <summary>
	/// The storage is passed as a COM interface pointer, not as data, so the native side reads from
	/// or writes into it directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void LoadConfig([In][MarshalAs(UnmanagedType.Interface)] IStorage config);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void SaveConfig([In][MarshalAs(UnmanagedType.Interface)] IStorage config);

	[MethodImpl(MethodImplOptions.InternalCall)]
	void OnTcSysStart();

	[MethodImpl(MethodImplOptions.InternalCall)]
	void OnTcSysStop();
}
