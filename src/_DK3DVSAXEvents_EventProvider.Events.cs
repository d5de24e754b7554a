/*
 * Completes the event provider that links .NET handlers to the control's COM connection point.
 * Each of the five interface events is implemented explicitly and forwards adding and removing to
 * the class's add_ and remove_ methods. The finalizer unadvises the cookie of every remaining sink
 * helper and then releases the connection point.
 */
namespace K3DVSAXLib
{
	internal sealed partial class _DK3DVSAXEvents_EventProvider
	{
		event _DK3DVSAXEvents_OnSelectionChangedEventHandler _DK3DVSAXEvents_Event.OnSelectionChanged
		{
			add { add_OnSelectionChanged(value); }
			remove { remove_OnSelectionChanged(value); }
		}
		event _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler _DK3DVSAXEvents_Event.OnCustomContextMenuItemSelected
		{
			add { add_OnCustomContextMenuItemSelected(value); }
			remove { remove_OnCustomContextMenuItemSelected(value); }
		}
		event _DK3DVSAXEvents_OnMeasurementFinishedEventHandler _DK3DVSAXEvents_Event.OnMeasurementFinished
		{
			add { add_OnMeasurementFinished(value); }
			remove { remove_OnMeasurementFinished(value); }
		}
		event _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler _DK3DVSAXEvents_Event.OnHeartbeatConnectionLost
		{
			add { add_OnHeartbeatConnectionLost(value); }
			remove { remove_OnHeartbeatConnectionLost(value); }
		}
		event _DK3DVSAXEvents_OnHeartbeatExitEventHandler _DK3DVSAXEvents_Event.OnHeartbeatExit
		{
			add { add_OnHeartbeatExit(value); }
			remove { remove_OnHeartbeatExit(value); }
		}
		~_DK3DVSAXEvents_EventProvider()
		{
			lock(this)
			{
				if (m_ConnectionPoint != null)
				{
					int imax = m_aEventSinkHelpers.Count;
					for (int i = 0; i < imax; i++)
					{
						_DK3DVSAXEvents_SinkHelper sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
						m_ConnectionPoint.Unadvise(sh.m_dwCookie);
					}
					// With K3DVSAXStandIn the connection point is a COM wrapper, which is what
					// lets ReleaseComObject accept it. A plain managed object here would make that
					// call throw ArgumentException.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
		}
	}
}
