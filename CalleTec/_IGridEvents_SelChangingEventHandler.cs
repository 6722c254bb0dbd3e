/*
 * Declares a parameterless callback type, marked ComVisible(false) so COM type-library export
 * skips it.
 */
namespace CalleTec
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IGridEvents_SelChangingEventHandler();
}
