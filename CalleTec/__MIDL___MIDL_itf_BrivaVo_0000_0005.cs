/*
 * Values 0 to 2 matching grBreakingTextWords, so Normal is the default zero.
 */
namespace CalleTec
{
	public enum __MIDL___MIDL_itf_BrivaVo_0000_0005
	{
		grBreakingTWNormal,
		grBreakingTWWordBreak,
		grBreakingTWEndEllipsis
	}
}
