/*
 * Declares the project's dispatch-only outgoing interface, which has no members, and its .NET
 * event interface, which therefore offers no events to subscribe to. The provider's Finalize takes
 * down its connection under a lock on the provider itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TCSYSTEMLib
{
    /// <summary>
    /// The project's outgoing event interface; it has no members.
    /// </summary>
    [ComImport]
    [Guid("9C593185-9A54-11D2-9F22-00E01890498A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ITcProjectEvents
    {
    }

    /// <summary>
    /// ComEventInterface pairs this with _ITcProjectEvents and the provider; with no members, there
    /// is nothing to add or remove.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_ITcProjectEvents), typeof(_ITcProjectEvents_EventProvider))]
    public interface _ITcProjectEvents_Event
    {
    }

    internal sealed partial class _ITcProjectEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point; Dispose
        /// calls it.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // With no connection point the sink list is not read; clearing both fields below
                // makes a second call a no-op.
                if (m_ConnectionPoint != null)
                {
                    foreach (_ITcProjectEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
