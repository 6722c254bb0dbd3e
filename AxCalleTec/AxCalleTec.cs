/*
 * Defines the argument objects handed to grid event handlers, together with one handler delegate
 * type per object. Each class only stores the row and/or column it is given, with no range checks,
 * so negative or out-of-range indices pass through unchanged. Two of the classes also carry a
 * cancel flag. Callers build an object, invoke the matching delegate with a sender and that
 * object, then read the object back.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AxCalleTec
{
	public class _IGridEvents_BeforeEditEvent
	{
		public int row;

		public int col;

		public bool cancel;

		/// <summary>
		/// The fields are public and the object is a reference type, so any change a handler makes
		/// to cancel is visible to whoever raised the event.
		/// </summary>
		public _IGridEvents_BeforeEditEvent(int row, int col, bool cancel)
		{
			this.row = row;
			this.col = col;
			this.cancel = cancel;
		}
	}

	/// <summary>
	/// Same shape as the before-edit arguments, so a handler can again report rejection through
	/// cancel.
	/// </summary>
	public class _IGridEvents_ValidateEditEvent
	{
		public int row;

		public int col;

		public bool cancel;

		public _IGridEvents_ValidateEditEvent(int row, int col, bool cancel)
		{
			this.row = row;
			this.col = col;
			this.cancel = cancel;
		}
	}

	public class _IGridEvents_AfterEditEvent
	{
		public int row;

		public int col;

		public _IGridEvents_AfterEditEvent(int row, int col)
		{
			this.row = row;
			this.col = col;
		}
	}

	public class _IGridEvents_EnterCellEvent
	{
		public int row;

		public int col;

		public _IGridEvents_EnterCellEvent(int row, int col)
		{
			this.row = row;
			this.col = col;
		}
	}

	public class _IGridEvents_LeaveCellEvent
	{
		public int row;

		public int col;

		public _IGridEvents_LeaveCellEvent(int row, int col)
		{
			this.row = row;
			this.col = col;
		}
	}

	/// <summary>
	/// Carries only a column index, since no row applies.
	/// </summary>
	public class _IGridEvents_ColumnClickEvent
	{
		public int col;

		public _IGridEvents_ColumnClickEvent(int col)
		{
			this.col = col;
		}
	}

	public class _IGridEvents_RowClickEvent
	{
		public int row;

		public _IGridEvents_RowClickEvent(int row)
		{
			this.row = row;
		}
	}

	public class _IGridEvents_CellDblClickEvent
	{
		public int row;

		public int col;

		public _IGridEvents_CellDblClickEvent(int row, int col)
		{
			this.row = row;
			this.col = col;
		}
	}

	/// <summary>
	/// Every delegate here takes an untyped sender plus one of the argument classes above, matched
	/// by name.
	/// </summary>
	public delegate void _IGridEvents_AfterEditEventHandler(object sender, _IGridEvents_AfterEditEvent e);

	public delegate void _IGridEvents_BeforeEditEventHandler(object sender, _IGridEvents_BeforeEditEvent e);

	public delegate void _IGridEvents_CellDblClickEventHandler(object sender, _IGridEvents_CellDblClickEvent e);

	public delegate void _IGridEvents_ColumnClickEventHandler(object sender, _IGridEvents_ColumnClickEvent e);

	public delegate void _IGridEvents_EnterCellEventHandler(object sender, _IGridEvents_EnterCellEvent e);

	public delegate void _IGridEvents_LeaveCellEventHandler(object sender, _IGridEvents_LeaveCellEvent e);

	public delegate void _IGridEvents_RowClickEventHandler(object sender, _IGridEvents_RowClickEvent e);

	public delegate void _IGridEvents_ValidateEditEventHandler(object sender, _IGridEvents_ValidateEditEvent e);
}
