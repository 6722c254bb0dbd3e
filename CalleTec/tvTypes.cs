/*
 * Five values numbered 0 to 4, with tvMax, the last, equal to 4.
 */
namespace CalleTec
{
	public enum tvTypes
	{
		tvAxisParam,
		tvVariableExternal,
		tvZeroPoint,
		tvChannelVars,
		tvMax
	}
}
