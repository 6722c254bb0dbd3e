/*
 * Four values numbered 0 to 3, matching grGridLines member for member.
 */
namespace CalleTec
{
	public enum __MIDL___MIDL_itf_BrivaVo_0000_0001
	{
		GVL_NONE,
		GVL_HORZ,
		GVL_VERT,
		GVL_BOTH
	}
}
