/*
 * Turns the event logger's COM connection-point callbacks into .NET delegate calls. The provider
 * wraps the container object passed to its constructor. Each add_ call takes a lock on the
 * provider, looks up the connection point if none is held, creates a new sink holding just that
 * one handler, advises it, and keeps it in a list with its cookie. The connection point then calls
 * the sink's interface methods, which forward to the stored delegate when it is set. Each remove_
 * call unadvises the first sink whose delegate for that event equals the handler, and when that
 * sink was the last one it releases the connection point so the next add_ starts over.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

using TCEVENTLOGGERLib;

namespace TCEVENTLOGGERLib
{
	// Summary:
	//     This class helps you to sink ActiveX control events of the _ITcEventLogEvents
	//     interface. Use the System.Runtime.InteropServices.ComTypes.IConnectionPoint interface
	//     for native COM event handling.
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ITcEventLogEvents_SinkHelper : _ITcEventLogEvents
	{
        /// <summary>
        /// Internal, so only the provider creates sinks; a new sink has cookie 0 and no handlers,
        /// and the provider sets the cookie and exactly one delegate right after Advise.
        /// </summary>
        internal _ITcEventLogEvents_SinkHelper()
        {
			this.m_dwCookie = 0;
			this.m_OnNewEventDelegate = null;
			this.m_OnConfirmEventDelegate = null;
			this.m_OnResetEventDelegate = null;
			this.m_OnSignalEventDelegate = null;
			this.m_OnActiveEventsClearedDelegate = null;
			this.m_OnLoggedEventsClearedDelegate = null;
			this.m_OnClearEventDelegate = null;
			this.m_OnShutdownDelegate = null;
			this.m_OnNewEventConfigurationDelegate = null;
		}

		/// <summary>
		/// Each add_ call fills just one of these nine fields on its own sink, so the other eight
		/// stay null and their callbacks do nothing on that sink.
		/// </summary>
		public _ITcEventLogEvents_OnNewEventEventHandler m_OnNewEventDelegate;

		public _ITcEventLogEvents_OnConfirmEventEventHandler m_OnConfirmEventDelegate;

		public _ITcEventLogEvents_OnResetEventEventHandler m_OnResetEventDelegate;

		public _ITcEventLogEvents_OnSignalEventEventHandler m_OnSignalEventDelegate;

		public _ITcEventLogEvents_OnActiveEventsClearedEventHandler m_OnActiveEventsClearedDelegate;

		public _ITcEventLogEvents_OnLoggedEventsClearedEventHandler m_OnLoggedEventsClearedDelegate;

		public _ITcEventLogEvents_OnClearEventEventHandler m_OnClearEventDelegate;

		public _ITcEventLogEvents_OnShutdownEventHandler m_OnShutdownDelegate;

		public _ITcEventLogEvents_OnNewEventConfigurationEventHandler m_OnNewEventConfigurationDelegate;

		
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink; remove_ passes it to Unadvise
		/// to detach exactly this sink.
		/// </summary>
		public int m_dwCookie;


		/// <summary>
		/// Called through the COM event interface when the logger raises this event; passes the
		/// event object unchanged to the handler, or does nothing if this sink was advised for
		/// another event.
		/// </summary>
		public void OnNewEvent(object evtObj)
		{
			if (this.m_OnNewEventDelegate != null)
			{
				this.m_OnNewEventDelegate(evtObj);
				return;
			}
        }

		public void OnConfirmEvent(object evtObj)
		{
			if (this.m_OnConfirmEventDelegate != null)
			{
				this.m_OnConfirmEventDelegate(evtObj);
				return;
			}
        }

		public void OnResetEvent(object evtObj)
		{
			if (this.m_OnResetEventDelegate != null)
			{
				this.m_OnResetEventDelegate(evtObj);
				return;
			}
        }

		public void OnSignalEvent(object evtObj)
		{
			if (this.m_OnSignalEventDelegate != null)
			{
                this.m_OnSignalEventDelegate(evtObj);
				return;
			}
        }

		/// <summary>
		/// The cleared notifications carry no arguments, so the handler is called with none.
		/// </summary>
		public void OnActiveEventsCleared()
		{
			if (this.m_OnActiveEventsClearedDelegate != null)
			{
                this.m_OnActiveEventsClearedDelegate();
				return;
			}
        }

		public void OnLoggedEventsCleared()
		{
			if (this.m_OnLoggedEventsClearedDelegate != null)
			{
                this.m_OnLoggedEventsClearedDelegate();
				return;
			}
        }

        public void OnClearEvent(object evtObj)
		{
			if (this.m_OnClearEventDelegate != null)
			{
                this.m_OnClearEventDelegate(evtObj);
				return;
			}
        }

		/// <summary>
		/// The shutdown parameter object is passed on as received and is not inspected here.
		/// </summary>
		public void OnShutdown(object shutdownParm)
		{
			if (this.m_OnShutdownDelegate != null)
			{
                this.m_OnShutdownDelegate(shutdownParm);
				return;
			}
        }

		/// <summary>
		/// Last of the nine callbacks; like the others it does not catch an exception thrown by the
		/// handler.
		/// </summary>
		public void OnNewEventConfiguration()
		{
			if (this.m_OnNewEventConfigurationDelegate != null)
			{
				this.m_OnNewEventConfigurationDelegate();
				return;
			}
        }
    }





    // Summary:
    //     This class handles all IConnectionPoint related issues of the _ITcEventLogEvents
    //     interface.
    internal sealed partial class _ITcEventLogEvents_EventProvider : _ITcEventLogEvents_Event, IDisposable
	{
        /// <summary>
        /// Runs under the add_ lock whenever no connection point is held, which means on the first
        /// subscription and again after the last removal released it. It asks the container for the
        /// connection point of the event interface _ITcEventLogEvents, and starts an empty sink
        /// list.
        /// </summary>
        private void Init()
        {
            Guid riid = typeof(_ITcEventLogEvents).GUID;
            // If this call throws, the finally in add_ still releases the lock, and no sink is
            // created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            // A new list each time Init runs, because the last removal set it to null.
            this.m_aEventSinkHelpers = new ArrayList();
        }

		/// <summary>
		/// The COM object passed to the constructor, cast once; kept so Init can look up the
		/// connection point again after a full release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Every advised sink across all nine events, in subscription order; null before the first
		/// add_ and after the last sink is removed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means no subscription is active; add_ tests it to decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;



		/// <summary>
		/// Each subscription gets its own sink and its own Advise, so adding the same handler twice
		/// gives two sinks and two calls per event.
		/// </summary>
		public void add_OnNewEvent(_ITcEventLogEvents_OnNewEventEventHandler handler)
		{
            // Locks on the provider instance so that add_ and remove_ calls on different threads
            // take turns changing the list and the connection point.
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				// From here the connection point calls this sink's interface methods; the cookie
				// it returns later identifies the sink to Unadvise.
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnNewEventDelegate = handler;
				// If Advise threw, control never reaches this line and the sink is not recorded.
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Detaches one subscription, the first sink whose OnNewEvent delegate equals the handler.
		/// Delegate equality compares target and method, so a new delegate to the same method on
		/// the same object also matches.
		/// </summary>
		public void remove_OnNewEvent(_ITcEventLogEvents_OnNewEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				// Null when nothing is subscribed; removing then does nothing, as does removing a
				// handler that was never added.
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read before removal, so count <= 1 below means the sink being
					// removed was the last one of any event type.
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							// Sinks for other events have null here and are skipped.
							if (tcEventLogEvents_SinkHelper.m_OnNewEventDelegate != null && tcEventLogEvents_SinkHelper.m_OnNewEventDelegate.Equals(handler))
							{
								// Example: with sinks [A, B] for this event, removing B sees count
								// 2; index 0 fails the test, index 1 matches, B is removed and
								// unadvised, and because 2 > 1 the connection point stays.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								// Removing A next sees count 1: the connection point is released
								// and both fields are set to null, so the next add_ calls Init
								// again.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								// Stops after one match, so a handler added twice must be removed
								// twice.
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The remaining add_ and remove_ pairs repeat this pattern for their own event; only the
		/// sink field they set or compare differs.
		/// </summary>
		public void add_OnConfirmEvent(_ITcEventLogEvents_OnConfirmEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnConfirmEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Compares m_OnConfirmEventDelegate only; a sink advised for another event with the same
		/// handler object is left alone.
		/// </summary>
		public void remove_OnConfirmEvent(_ITcEventLogEvents_OnConfirmEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnConfirmEventDelegate != null && tcEventLogEvents_SinkHelper.m_OnConfirmEventDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// All nine events share one connection point and one sink list, so a live reset
		/// subscription keeps the point alive for the others.
		/// </summary>
		public void add_OnResetEvent(_ITcEventLogEvents_OnResetEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnResetEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnResetEvent(_ITcEventLogEvents_OnResetEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnResetEventDelegate != null && tcEventLogEvents_SinkHelper.m_OnResetEventDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnSignalEvent(_ITcEventLogEvents_OnSignalEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnSignalEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnSignalEvent(_ITcEventLogEvents_OnSignalEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnSignalEventDelegate != null && tcEventLogEvents_SinkHelper.m_OnSignalEventDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// This handler type takes no arguments, matching the sink's parameterless
		/// OnActiveEventsCleared callback.
		/// </summary>
		public void add_OnActiveEventsCleared(_ITcEventLogEvents_OnActiveEventsClearedEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnActiveEventsClearedDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The release path runs when this removal empties the shared list, whatever event the
		/// remaining sinks were for before.
		/// </summary>
		public void remove_OnActiveEventsCleared(_ITcEventLogEvents_OnActiveEventsClearedEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnActiveEventsClearedDelegate != null && tcEventLogEvents_SinkHelper.m_OnActiveEventsClearedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnLoggedEventsCleared(_ITcEventLogEvents_OnLoggedEventsClearedEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnLoggedEventsClearedDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnLoggedEventsCleared(_ITcEventLogEvents_OnLoggedEventsClearedEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnLoggedEventsClearedDelegate != null && tcEventLogEvents_SinkHelper.m_OnLoggedEventsClearedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnClearEvent(_ITcEventLogEvents_OnClearEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnClearEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnClearEvent(_ITcEventLogEvents_OnClearEventEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnClearEventDelegate != null && tcEventLogEvents_SinkHelper.m_OnClearEventDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Shutdown handlers are advised like any other and occupy a slot in the shared list until
		/// removed.
		/// </summary>
		public void add_OnShutdown(_ITcEventLogEvents_OnShutdownEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnShutdownDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnShutdown(_ITcEventLogEvents_OnShutdownEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnShutdownDelegate != null && tcEventLogEvents_SinkHelper.m_OnShutdownDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_OnNewEventConfiguration(_ITcEventLogEvents_OnNewEventConfigurationEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = new _ITcEventLogEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogEvents_SinkHelper, out tcEventLogEvents_SinkHelper.m_dwCookie);
				tcEventLogEvents_SinkHelper.m_OnNewEventConfigurationDelegate = handler;
				this.m_aEventSinkHelpers.Add(tcEventLogEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Last remove_ method; when it empties the list, the same release path as the others runs.
		/// </summary>
		public void remove_OnNewEventConfiguration(_ITcEventLogEvents_OnNewEventConfigurationEventHandler handler)
		{
            Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogEvents_SinkHelper tcEventLogEvents_SinkHelper = (_ITcEventLogEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogEvents_SinkHelper.m_OnNewEventConfigurationDelegate != null && tcEventLogEvents_SinkHelper.m_OnNewEventConfigurationDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogEvents_SinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						}
						while (i < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		
		/// <summary>
		/// The cast makes a container that is not an IConnectionPointContainer fail here at
		/// construction; no connection point is looked up until the first add_.
		/// </summary>
		public _ITcEventLogEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Runs the class's finalization logic directly, then suppresses the finalizer so the
		/// garbage collector does not run it a second time.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
