/*
 * Exposes the logger's nine COM connection-point events as .NET events. The ComEventInterface
 * attribute ties _ITcEventLogEvents_Event to the outgoing interface _ITcEventLogEvents and to the
 * provider class, whose explicit event implementations hand each handler, unchanged, to the
 * matching add_ or remove_ method. Finalize tears the connection down under a lock on the provider
 * itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace TCEVENTLOGGERLib
{
	/// <summary>
	/// The logger's events as .NET events; the runtime serves them on a logger object through
	/// _ITcEventLogEvents_EventProvider.
	/// </summary>
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComEventInterface(typeof(_ITcEventLogEvents), typeof(_ITcEventLogEvents_EventProvider))]
	public interface _ITcEventLogEvents_Event
	{
		event _ITcEventLogEvents_OnNewEventEventHandler OnNewEvent;
		event _ITcEventLogEvents_OnConfirmEventEventHandler OnConfirmEvent;
		event _ITcEventLogEvents_OnResetEventEventHandler OnResetEvent;
		event _ITcEventLogEvents_OnSignalEventEventHandler OnSignalEvent;
		event _ITcEventLogEvents_OnActiveEventsClearedEventHandler OnActiveEventsCleared;
		event _ITcEventLogEvents_OnLoggedEventsClearedEventHandler OnLoggedEventsCleared;
		event _ITcEventLogEvents_OnClearEventEventHandler OnClearEvent;
		event _ITcEventLogEvents_OnShutdownEventHandler OnShutdown;
		event _ITcEventLogEvents_OnNewEventConfigurationEventHandler OnNewEventConfiguration;
	}

	internal sealed partial class _ITcEventLogEvents_EventProvider
	{
		/// <summary>
		/// These explicit implementations make the events reachable only through the
		/// _ITcEventLogEvents_Event type, not through the provider's own members.
		/// </summary>
		event _ITcEventLogEvents_OnNewEventEventHandler _ITcEventLogEvents_Event.OnNewEvent { add { add_OnNewEvent(value); } remove { remove_OnNewEvent(value); } }
		event _ITcEventLogEvents_OnConfirmEventEventHandler _ITcEventLogEvents_Event.OnConfirmEvent { add { add_OnConfirmEvent(value); } remove { remove_OnConfirmEvent(value); } }
		event _ITcEventLogEvents_OnResetEventEventHandler _ITcEventLogEvents_Event.OnResetEvent { add { add_OnResetEvent(value); } remove { remove_OnResetEvent(value); } }
		event _ITcEventLogEvents_OnSignalEventEventHandler _ITcEventLogEvents_Event.OnSignalEvent { add { add_OnSignalEvent(value); } remove { remove_OnSignalEvent(value); } }
		event _ITcEventLogEvents_OnActiveEventsClearedEventHandler _ITcEventLogEvents_Event.OnActiveEventsCleared { add { add_OnActiveEventsCleared(value); } remove { remove_OnActiveEventsCleared(value); } }
		event _ITcEventLogEvents_OnLoggedEventsClearedEventHandler _ITcEventLogEvents_Event.OnLoggedEventsCleared { add { add_OnLoggedEventsCleared(value); } remove { remove_OnLoggedEventsCleared(value); } }
		event _ITcEventLogEvents_OnClearEventEventHandler _ITcEventLogEvents_Event.OnClearEvent { add { add_OnClearEvent(value); } remove { remove_OnClearEvent(value); } }
		event _ITcEventLogEvents_OnShutdownEventHandler _ITcEventLogEvents_Event.OnShutdown { add { add_OnShutdown(value); } remove { remove_OnShutdown(value); } }
		event _ITcEventLogEvents_OnNewEventConfigurationEventHandler _ITcEventLogEvents_Event.OnNewEventConfiguration { add { add_OnNewEventConfiguration(value); } remove { remove_OnNewEventConfiguration(value); } }

		/// <summary>
		/// Unadvises every sink still in the list and releases the connection point, under the same
		/// lock as the add_ and remove_ methods; Dispose calls it.
		/// </summary>
		public void Finalize()
		{
			Monitor.Enter(this);
			try
			{
				// With no connection point the loop is skipped, so the sink list is not read and
				// may be null in that case.
				if (this.m_ConnectionPoint != null)
				{
					foreach (_ITcEventLogEvents_SinkHelper sink in this.m_aEventSinkHelpers)
					{
						// Unadvise takes the cookie that Advise returned for this sink.
						this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					}
					// The connection point is released only after every Unadvise, since those
					// calls go through it.
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
				// Nulling both fields makes a second call find no connection point and do nothing.
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	}
}
