/*
 * Receives grid event callbacks as an implementation of _IGridEvents and hands each one to a
 * delegate stored in a public field. Every callback method checks its delegate for null first, so
 * an event with no handler attached is silently dropped. The constructor is internal and starts
 * every delegate as null and the cookie at 0, so only code in this assembly creates sinks.
 */
namespace CalleTec
{
  using System.Runtime.InteropServices;
  using Microsoft.Win32;

  /// <summary>
  /// FHidden hides this type in the type library, and ClassInterfaceType.None exposes it to COM
  /// only through _IGridEvents.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class _IGridEvents_SinkHelper : CalleTec._IGridEvents
  {
    /// <summary>
    /// Each delegate field is public and assigned directly. Using = replaces any earlier handler,
    /// while += combines handlers so all of them run for one event.
    /// </summary>
    public _IGridEvents_BeforeEditEventHandler m_BeforeEditDelegate;
    public _IGridEvents_ValidateEditEventHandler m_ValidateEditDelegate;
    public _IGridEvents_AfterEditEventHandler m_AfterEditDelegate;
    public _IGridEvents_EnterCellEventHandler m_EnterCellDelegate;
    public _IGridEvents_LeaveCellEventHandler m_LeaveCellDelegate;
    public _IGridEvents_ColumnClickEventHandler m_ColumnClickDelegate;
    public _IGridEvents_RowClickEventHandler m_RowClickDelegate;
    public _IGridEvents_SelChangingEventHandler m_SelChangingDelegate;
    public _IGridEvents_SelChangedEventHandler m_SelChangedDelegate;
    public _IGridEvents_CellDblClickEventHandler m_CellDblClickDelegate;
    /// <summary>
    /// The constructor sets m_dwCookie to 0, and nothing else in this class reads or changes it.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// cancel is forwarded by reference. For example, a handler that sets it to true leaves true in
    /// the caller's variable after BeforeEdit returns. With no handler, it keeps the value it came
    /// in with.
    /// </summary>
    public void BeforeEdit (int row, int col, ref bool cancel)
    {
      if (m_BeforeEditDelegate != null)
        m_BeforeEditDelegate (row, col, ref cancel);
    }

    /// <summary>
    /// ValidateEdit passes cancel the same way as BeforeEdit, so a handler's change reaches the
    /// caller.
    /// </summary>
    public void ValidateEdit (int row, int col, ref bool cancel)
    {
      if (m_ValidateEditDelegate != null)
        m_ValidateEditDelegate (row, col, ref cancel);
    }

    public void AfterEdit (int row, int col)
    {
      if (m_AfterEditDelegate != null)
        m_AfterEditDelegate (row, col);
    }

    public void EnterCell (int row, int col)
    {
      if (m_EnterCellDelegate != null)
        m_EnterCellDelegate (row, col);
    }

    public void LeaveCell (int row, int col)
    {
      if (m_LeaveCellDelegate != null)
        m_LeaveCellDelegate (row, col);
    }

    public void ColumnClick (int col)
    {
      if (m_ColumnClickDelegate != null)
        m_ColumnClickDelegate (col);
    }

    public void RowClick (int row)
    {
      if (m_RowClickDelegate != null)
        m_RowClickDelegate (row);
    }

    /// <summary>
    /// SelChanging and SelChanged carry no arguments, so the handler learns nothing about the
    /// selection from the call itself.
    /// </summary>
    public void SelChanging ()
    {
      if (m_SelChangingDelegate != null)
        m_SelChangingDelegate ();
    }

    public void SelChanged ()
    {
      if (m_SelChangedDelegate != null)
        m_SelChangedDelegate ();
    }

    public void CellDblClick (int row, int col)
    {
      if (m_CellDblClickDelegate != null)
        m_CellDblClickDelegate (row, col);
    }

    internal _IGridEvents_SinkHelper ()
    {
      m_dwCookie = 0;
      m_BeforeEditDelegate = null;
      m_ValidateEditDelegate = null;
      m_AfterEditDelegate = null;
      m_EnterCellDelegate = null;
      m_LeaveCellDelegate = null;
      m_ColumnClickDelegate = null;
      m_RowClickDelegate = null;
      m_SelChangingDelegate = null;
      m_SelChangedDelegate = null;
      m_CellDblClickDelegate = null;
    }
  }
}
