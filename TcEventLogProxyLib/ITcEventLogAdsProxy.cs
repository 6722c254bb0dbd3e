/*
 * COM interface of the logging proxy: Connect opens a connection to the given address, passed as a
 * BSTR, and Disconnect closes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TcEventLogProxyLib
{
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("93AD739A-F41E-49D0-96D5-0D002D7C802F")]
	public interface ITcEventLogAdsProxy
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string Address);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void Disconnect();
	}

	[ComImport, Guid("93AD739A-F41E-49D0-96D5-0D002D7C802F"), CoClass(typeof(TcEventLogAdsProxyClass))]
	public interface TcEventLogAdsProxy : ITcEventLogAdsProxy, _ITcEventLogAdsProxyEvents_Event
	{
	}
}
