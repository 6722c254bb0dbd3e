/*
 * Carries the logging proxy's disconnect notification to .NET delegates using the same
 * connection-point pattern. The provider looks up the connection point on the first subscription,
 * advises one sink per added handler and stores its cookie. The sink passes the reason from
 * OnDisconnect to its handler. Removing the last sink releases the connection point, and the next
 * subscription looks it up again.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace TcEventLogProxyLib
{
	// Summary:
	//     This class helps you to sink ActiveX control events of the _ITcEventLogAdsProxyEvents
	//     interface. Use the System.Runtime.InteropServices.ComTypes.IConnectionPoint interface
	//     for native COM event handling.
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ITcEventLogAdsProxyEvents_SinkHelper : _ITcEventLogAdsProxyEvents
	{
		/// <summary>
		/// Only the provider creates these; it sets the cookie and the handler after Advise.
		/// </summary>
		internal _ITcEventLogAdsProxyEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnDisconnectDelegate = null;
		}

		/// <summary>
		/// Receives the reason from the connection point and passes it to the handler as is; values
		/// outside the enum's named members are not filtered here.
		/// </summary>
		public void OnDisconnect(DisconnectReason reason)
		{
			if (this.m_OnDisconnectDelegate != null)
			{
                this.m_OnDisconnectDelegate(reason);
				return;
			}
        }

		public _ITcEventLogAdsProxyEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;

		public int m_dwCookie;

	}




	// Summary:
	//     This class handles all IConnectionPoint related issues of the _ITcEventLogAdsProxyEvents
	//     interface.
	internal sealed partial class _ITcEventLogAdsProxyEvents_EventProvider : _ITcEventLogAdsProxyEvents_Event, IDisposable
	{
		/// <summary>
		/// Same lookup as the event logger's provider, but for the proxy's event interface,
		/// _ITcEventLogAdsProxyEvents; it runs on the first add_ or after the last removal.
		/// </summary>
		private void Init()
		{
            Guid riid = typeof(_ITcEventLogAdsProxyEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

		
		/// <summary>
		/// Every call advises a new sink, even for a handler that was already added.
		/// </summary>
		public void add_OnDisconnect(_ITcEventLogAdsProxyEvents_OnDisconnectEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_ITcEventLogAdsProxyEvents_SinkHelper tcEventLogAdsProxyEvents_SinkHelper = new _ITcEventLogAdsProxyEvents_SinkHelper();
				this.m_ConnectionPoint.Advise(tcEventLogAdsProxyEvents_SinkHelper, out tcEventLogAdsProxyEvents_SinkHelper.m_dwCookie);
				tcEventLogAdsProxyEvents_SinkHelper.m_OnDisconnectDelegate = handler;

                this.m_aEventSinkHelpers.Add(tcEventLogAdsProxyEvents_SinkHelper);
            }
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_OnDisconnect(_ITcEventLogAdsProxyEvents_OnDisconnectEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt, so with one sink left count is 1, and
					// removing it releases the connection point and sets the list to null.
					int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
					if (0 < count)
					{
						do
						{
							_ITcEventLogAdsProxyEvents_SinkHelper tcEventLogAdsProxyEvents_SinkHelper = (_ITcEventLogAdsProxyEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if (tcEventLogAdsProxyEvents_SinkHelper.m_OnDisconnectDelegate != null && tcEventLogAdsProxyEvents_SinkHelper.m_OnDisconnectDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tcEventLogAdsProxyEvents_SinkHelper.m_dwCookie);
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
		/// Takes the proxy object as the connection point container; the cast fails here if it is
		/// not one.
		/// </summary>
		public _ITcEventLogAdsProxyEvents_EventProvider(object container)
		{
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Runs finalization directly, then suppresses the finalizer so it is not run twice.
		/// </summary>
		public void Dispose()
		{
			this.Finalize();
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;
	}
}
