/*
 * Values 0 to 2, where Right is 1 and Center is 2, as in grOrizontalAlignment.
 */
namespace CalleTec
{
	public enum __MIDL___MIDL_itf_BrivaVo_0000_0003
	{
		grOrizAlignLeft,
		grOrizAlignRight,
		grOrizAlignCenter
	}
}
