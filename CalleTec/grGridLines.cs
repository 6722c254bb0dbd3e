/*
 * Values 0 to 3 in the order NONE, HORZ, VERT, BOTH.
 */
namespace CalleTec
{
	public enum grGridLines
	{
		GVL_NONE,
		GVL_HORZ,
		GVL_VERT,
		GVL_BOTH
	}
}
