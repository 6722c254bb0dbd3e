/*
 * Three values numbered 0 to 2, with the same names and order as grPictOrientation.
 */
namespace CalleTec
{
	public enum __MIDL___MIDL_itf_BrivaVo_0000_0002
	{
		grPictOrientationLeft,
		grPictOrientationCenter,
		grPictOrientationRight
	}
}
