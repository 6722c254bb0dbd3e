/*
 * Left is 0, Center is 1 and Right is 2, in declared order.
 */
namespace CalleTec
{
	public enum grPictOrientation
	{
		grPictOrientationLeft,
		grPictOrientationCenter,
		grPictOrientationRight
	}
}
