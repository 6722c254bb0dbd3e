/*
 * Extends the first server interface with a save call that takes an extra flag. COM interop lays
 * out a derived ComImport interface's vtable only from the members that interface itself declares.
 * For that reason all nine inherited methods are redeclared with new, in the base's exact order,
 * ahead of the added one. Dropping or moving any of them would shift the slot used to call
 * SaveConfigEx.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace TCSYSTEMLib;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[Guid("09F3D3E0-7D8B-11D4-9A56-00E01890498A")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcServer2 : ITcServer
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Init(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object initParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Start(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object startParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Shutdown(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object shutdownParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Stop(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object stopParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void Reset(
		[Optional][In][MarshalAs(UnmanagedType.Struct)]
object resetParm);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void LoadConfig([In][MarshalAs(UnmanagedType.Interface)] IStorage config);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void SaveConfig([In][MarshalAs(UnmanagedType.Interface)] IStorage config);

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void OnTcSysStart();

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void OnTcSysStop();

	/// <summary>
	/// This member sits in the tenth slot, right after OnTcSysStop. Any member added to this
	/// interface has to go below it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void SaveConfigEx([In][MarshalAs(UnmanagedType.Interface)] IStorage config, [In] bool bSameAsLoad);
}
