/*
 * Three text-breaking modes numbered 0 to 2, so a default value means Normal.
 */
namespace CalleTec
{
	public enum grBreakingTextWords
	{
		grBreakingTWNormal,
		grBreakingTWWordBreak,
		grBreakingTWEndEllipsis
	}
}
