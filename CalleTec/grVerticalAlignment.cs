/*
 * Bottom is 0, Top is 1 and Center is 2, so a default value means Bottom.
 */
namespace CalleTec
{
	public enum grVerticalAlignment
	{
		grVertAlignBottom,
		grVertAlignTop,
		grVertAlignCenter
	}
}
