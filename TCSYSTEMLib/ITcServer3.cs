/*
 * Adds loading configuration by file name to the chain of server interfaces. As before, COM
 * interop builds this interface's vtable from its own declarations only. All ten inherited members
 * are therefore redeclared with new in inherited order: the nine from the first interface, then
 * SaveConfigEx. That places LoadConfigFromFile in the eleventh slot, and reordering any of the
 * redeclarations would misroute calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace TCSYSTEMLib;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[Guid("C3931231-EB56-4FFD-8F6D-2C1DF9A43888")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITcServer3 : ITcServer2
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

	[MethodImpl(MethodImplOptions.InternalCall)]
	new void SaveConfigEx([In][MarshalAs(UnmanagedType.Interface)] IStorage config, [In] bool bSameAsLoad);

	/// <summary>
	/// The managed string is converted to a BSTR for the call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	void LoadConfigFromFile([In][MarshalAs(UnmanagedType.BStr)] string sName);
}
