/*
 * Fields are laid out in declared order with 4-byte packing, and sName is marshalled as a COM BSTR
 * string; bEnableCell is a 16-bit short.
 */
using System.Runtime.InteropServices;
namespace CalleTec
{
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct __MIDL___MIDL_itf_BrivaVo_0000_0008
	{
		public int nSize;

		[MarshalAs(UnmanagedType.BStr)]
		public string sName;

		public int nVisible;

		public short bEnableCell;

		public int nID;
	}
}
