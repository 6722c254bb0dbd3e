using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace TcEventLogProxyLib
{
	/// <summary>
	/// The proxy's disconnect notification as a .NET event; the runtime serves it on a proxy
	/// object through _ITcEventLogAdsProxyEvents_EventProvider.
	/// </summary>
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComEventInterface(typeof(_ITcEventLogAdsProxyEvents), typeof(_ITcEventLogAdsProxyEvents_EventProvider))]
	public interface _ITcEventLogAdsProxyEvents_Event
	{
		event _ITcEventLogAdsProxyEvents_OnDisconnectEventHandler OnDisconnect;
	}

	internal sealed partial class _ITcEventLogAdsProxyEvents_EventProvider
	{
		event _ITcEventLogAdsProxyEvents_OnDisconnectEventHandler _ITcEventLogAdsProxyEvents_Event.OnDisconnect { add { add_OnDisconnect(value); } remove { remove_OnDisconnect(value); } }

		/// <summary>
		/// Unadvises every sink still in the list and releases the connection point, under the same
		/// lock as add_OnDisconnect and remove_OnDisconnect; Dispose calls it.
		/// </summary>
		public void Finalize()
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (_ITcEventLogAdsProxyEvents_SinkHelper sink in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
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
