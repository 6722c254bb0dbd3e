/*
 * Declares a callback that receives a row and column; because Cancel is passed by ref, a handler's
 * assignment reaches the caller.
 */
using System.Runtime.InteropServices;
namespace CalleTec
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IGridEvents_ValidateEditEventHandler(int Row, int Col, ref bool Cancel);
}
