/*
 * Left is 0, Right is 1 and Center is 2, so Center comes last.
 */
namespace CalleTec
{
	public enum grOrizontalAlignment
	{
		grOrizAlignLeft,
		grOrizAlignRight,
		grOrizAlignCenter
	}
}
