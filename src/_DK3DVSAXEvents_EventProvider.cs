/*
 * Bridges COM connection-point events from a K3DVSAXLib control to .NET delegates, and declares
 * the option, error and interaction enums used with it. _DK3DVSAXEvents_EventProvider wraps the
 * control's IConnectionPointContainer. On the first add_ call it looks up the connection point for
 * the _DK3DVSAXEvents interface. Each add_ call then creates a fresh _DK3DVSAXEvents_SinkHelper,
 * advises it and keeps it in a list. The control calls the sink's interface methods, which forward
 * to the delegate stored on that sink, and remove_ calls unadvise the matching sink, releasing the
 * connection point when the last one goes.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace K3DVSAXLib
{
	/// <summary>
	/// Callback object that the connection point invokes. ClassInterfaceType.None means COM reaches
	/// it only through the _DK3DVSAXEvents interface. The provider creates one instance per add_
	/// call and sets only one of its five delegate fields.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]	
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DK3DVSAXEvents_SinkHelper : _DK3DVSAXEvents
	{
		public _DK3DVSAXEvents_OnSelectionChangedEventHandler m_OnSelectionChangedDelegate;
		public _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler m_OnCustomContextMenuItemSelectedDelegate;
		public _DK3DVSAXEvents_OnMeasurementFinishedEventHandler m_OnMeasurementFinishedDelegate;
		public _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler m_OnHeartbeatConnectionLostDelegate;
		public _DK3DVSAXEvents_OnHeartbeatExitEventHandler m_OnHeartbeatExitDelegate;
		/// <summary>
		/// Cookie returned by Advise and stored here so the matching remove_ call can pass it to
		/// Unadvise; it is 0 until the sink is advised.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Each sink receives all five events, but only the event whose delegate field is set does
		/// anything; the others are dropped by the null check.
		/// </summary>
		public void OnSelectionChanged(int NumSelected)
		{
			if (m_OnSelectionChangedDelegate != null)
				m_OnSelectionChangedDelegate(NumSelected);
		}
		public void OnCustomContextMenuItemSelected(int MenuItemId)
		{
			if (m_OnCustomContextMenuItemSelectedDelegate != null)
				m_OnCustomContextMenuItemSelectedDelegate(MenuItemId);
		}
		public void OnMeasurementFinished(int MeasurementType, uint NumFloats)
		{
			if (m_OnMeasurementFinishedDelegate != null)
				m_OnMeasurementFinishedDelegate(MeasurementType, NumFloats);
		}
		/// <summary>
		/// Host, port and failed-heartbeat count are passed to the delegate unchanged.
		/// </summary>
		public void OnHeartbeatConnectionLost(string sHost, ushort nPort, ushort nFailedHeartBeats)
		{
			if (m_OnHeartbeatConnectionLostDelegate != null)
				m_OnHeartbeatConnectionLostDelegate(sHost, nPort, nFailedHeartBeats);
		}
		public void OnHeartbeatExit()
		{
			if (m_OnHeartbeatExitDelegate != null)
				m_OnHeartbeatExitDelegate();
		}
		/// <summary>
		/// Internal, so only this assembly creates sinks; every field starts cleared.
		/// </summary>
		internal _DK3DVSAXEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnSelectionChangedDelegate = null;
			m_OnCustomContextMenuItemSelectedDelegate = null;
			m_OnMeasurementFinishedDelegate = null;
			m_OnHeartbeatConnectionLostDelegate = null;
			m_OnHeartbeatExitDelegate = null;
		}
	}
	internal sealed partial class _DK3DVSAXEvents_EventProvider : _DK3DVSAXEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor from the caller's container; it is the only source of the
		/// connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer 
			m_ConnectionPointContainer;
		/// <summary>
		/// Advised sinks, one per add_ call across all five events. It is null before the first
		/// add_ and again after the last sink is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null here doubles as the "not initialized" marker that makes add_ call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Finds the connection point by the GUID of the _DK3DVSAXEvents interface and starts an
		/// empty sink list. It runs only from add_ methods while m_ConnectionPoint is null, so it
		/// always precedes Advise.
		/// </summary>
		private void Init()
		{
			Guid g = typeof(_DK3DVSAXEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public void add_OnSelectionChanged(_DK3DVSAXEvents_OnSelectionChangedEventHandler h)
		{
			// Locking on the provider serializes every add_ and remove_ call, since they share the
			// sink list and the connection point.
			lock(this)
			{
				_DK3DVSAXEvents_SinkHelper sh;
				if (m_ConnectionPoint == null) Init();
				sh = new _DK3DVSAXEvents_SinkHelper();
				// Advise writes its cookie straight into the sink. If Advise throws, the sink
				// never reaches the list and no delegate is stored.
				m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
				// Combining with the still-null field yields h itself, so the field holds exactly
				// h and the Equals test in remove_OnSelectionChanged can match it.
				sh.m_OnSelectionChangedDelegate = (_DK3DVSAXEvents_OnSelectionChangedEventHandler) _DK3DVSAXEvents_OnSelectionChangedEventHandler.Combine(sh.m_OnSelectionChangedDelegate, h);
				m_aEventSinkHelpers.Add(sh);
			}
		}
		public void remove_OnSelectionChanged(_DK3DVSAXEvents_OnSelectionChangedEventHandler h)
		{
			lock(this)
			{
				// A null list means nothing was added, or everything was removed, so the call does
				// nothing.
				if (m_aEventSinkHelpers != null)
				{
					// imax is the count before any removal; it drives both the loop bound and the
					// last-sink test below.
					int imax = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < imax)
					{
						_DK3DVSAXEvents_SinkHelper sh;
						do 
						{
							sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
							// Only the first sink whose delegate equals h is removed. If h was
							// added twice, two remove calls are needed.
							if (null != sh  &&  null != sh.m_OnSelectionChangedDelegate  &&  sh.m_OnSelectionChangedDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sh.m_dwCookie);
								// imax of 1 means this was the only sink of any event type. The
								// connection point is released and both fields are cleared, so the
								// next add_ calls Init again.
								if (1 >= imax)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
		
								break;
							}
		
							// If no sink matches h, the loop runs out and nothing changes.
							i++;
						} while (i < imax);
					}
				}
			}
		}
		/// <summary>
		/// Same advise-per-handler pattern as add_OnSelectionChanged, filling the context-menu
		/// delegate.
		/// </summary>
		public void add_OnCustomContextMenuItemSelected(_DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler h)
		{
			lock(this)
			{
				_DK3DVSAXEvents_SinkHelper sh;
				if (m_ConnectionPoint == null) Init();
				sh = new _DK3DVSAXEvents_SinkHelper();
				m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
				sh.m_OnCustomContextMenuItemSelectedDelegate = (_DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler) _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler.Combine(sh.m_OnCustomContextMenuItemSelectedDelegate, h);
				m_aEventSinkHelpers.Add(sh);
			}
		}
		/// <summary>
		/// Same search-and-unadvise logic as remove_OnSelectionChanged, matching on the
		/// context-menu delegate.
		/// </summary>
		public void remove_OnCustomContextMenuItemSelected(_DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int imax = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < imax)
					{
						_DK3DVSAXEvents_SinkHelper sh;
						do 
						{
							sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (null != sh  &&  null != sh.m_OnCustomContextMenuItemSelectedDelegate  &&  sh.m_OnCustomContextMenuItemSelectedDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sh.m_dwCookie);
								if (1 >= imax)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
		
								break;
							}
		
							i++;
						} while (i < imax);
					}
				}
			}
		}
		/// <summary>
		/// Same pattern, filling the measurement-finished delegate.
		/// </summary>
		public void add_OnMeasurementFinished(_DK3DVSAXEvents_OnMeasurementFinishedEventHandler h)
		{
			lock(this)
			{
				_DK3DVSAXEvents_SinkHelper sh;
				if (m_ConnectionPoint == null) Init();
				sh = new _DK3DVSAXEvents_SinkHelper();
				m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
				sh.m_OnMeasurementFinishedDelegate = (_DK3DVSAXEvents_OnMeasurementFinishedEventHandler) _DK3DVSAXEvents_OnMeasurementFinishedEventHandler.Combine(sh.m_OnMeasurementFinishedDelegate, h);
				m_aEventSinkHelpers.Add(sh);
			}
		}
		/// <summary>
		/// Same removal logic, matching on the measurement-finished delegate.
		/// </summary>
		public void remove_OnMeasurementFinished(_DK3DVSAXEvents_OnMeasurementFinishedEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int imax = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < imax)
					{
						_DK3DVSAXEvents_SinkHelper sh;
						do 
						{
							sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (null != sh  &&  null != sh.m_OnMeasurementFinishedDelegate  &&  sh.m_OnMeasurementFinishedDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sh.m_dwCookie);
								if (1 >= imax)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
		
								break;
							}
		
							i++;
						} while (i < imax);
					}
				}
			}
		}
		/// <summary>
		/// Same pattern, filling the connection-lost delegate.
		/// </summary>
		public void add_OnHeartbeatConnectionLost(_DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler h)
		{
			lock(this)
			{
				_DK3DVSAXEvents_SinkHelper sh;
				if (m_ConnectionPoint == null) Init();
				sh = new _DK3DVSAXEvents_SinkHelper();
				m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
				sh.m_OnHeartbeatConnectionLostDelegate = (_DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler) _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler.Combine(sh.m_OnHeartbeatConnectionLostDelegate, h);
				m_aEventSinkHelpers.Add(sh);
			}
		}
		/// <summary>
		/// Same removal logic, matching on the connection-lost delegate.
		/// </summary>
		public void remove_OnHeartbeatConnectionLost(_DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int imax = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < imax)
					{
						_DK3DVSAXEvents_SinkHelper sh;
						do 
						{
							sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (null != sh  &&  null != sh.m_OnHeartbeatConnectionLostDelegate  &&  sh.m_OnHeartbeatConnectionLostDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sh.m_dwCookie);
								if (1 >= imax)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
		
								break;
							}
		
							i++;
						} while (i < imax);
					}
				}
			}
		}
		/// <summary>
		/// Same pattern, filling the heartbeat-exit delegate.
		/// </summary>
		public void add_OnHeartbeatExit(_DK3DVSAXEvents_OnHeartbeatExitEventHandler h)
		{
			lock(this)
			{
				_DK3DVSAXEvents_SinkHelper sh;
				if (m_ConnectionPoint == null) Init();
				sh = new _DK3DVSAXEvents_SinkHelper();
				m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
				sh.m_OnHeartbeatExitDelegate = (_DK3DVSAXEvents_OnHeartbeatExitEventHandler) _DK3DVSAXEvents_OnHeartbeatExitEventHandler.Combine(sh.m_OnHeartbeatExitDelegate, h);
				m_aEventSinkHelpers.Add(sh);
			}
		}
		/// <summary>
		/// Same removal logic, matching on the heartbeat-exit delegate.
		/// </summary>
		public void remove_OnHeartbeatExit(_DK3DVSAXEvents_OnHeartbeatExitEventHandler h)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int imax = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < imax)
					{
						_DK3DVSAXEvents_SinkHelper sh;
						do 
						{
							sh = (_DK3DVSAXEvents_SinkHelper) m_aEventSinkHelpers[i];
							if (null != sh  &&  null != sh.m_OnHeartbeatExitDelegate  &&  sh.m_OnHeartbeatExitDelegate.Equals(h))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sh.m_dwCookie);
								if (1 >= imax)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
		
								break;
							}
		
							i++;
						} while (i < imax);
					}
				}
			}
		}
		/// <summary>
		/// The cast queries the container for IConnectionPointContainer and throws
		/// InvalidCastException if it lacks it. No connection point is looked up until the first
		/// add_.
		/// </summary>
		public _DK3DVSAXEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		public void Dispose()
		{
			// Runs the non-public instance Finalize found by reflection. SuppressFinalize then
			// keeps the garbage collector from running it a second time.
			GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// View directions numbered upward from ISO = 0. The FORCE_DWORD member is 0x7FFFFFFF, the
	/// largest int value.
	/// </summary>
	public enum ALIGN_VIEW_OPTIONS
	{
		ISO,
		TOP,
		LEFT,
		FRONT,
		BOTTOM,
		RIGHT,
		BACK,
		ALIGN_VIEW_OPTIONS_FORCE_DWORD = 0x7FFFFFFF
	}
	/// <summary>
	/// Codes fall in bands: 0 success, 1 generic, 100s library, 1000s file and model, 10000
	/// license, 20000 API, 30000 AX and 100000 a warning. Unset members count up from the previous
	/// one, e.g. ERR_UNABLE_TO_INIT_3DX_LIB = 101 and ERR_UNABLE_TO_ACCESS_FILE = 1001.
	/// </summary>
	public enum ERROR_CODE
	{
		ERR_SUCCESS,
		ERR_GENERIC_ERROR,
		ERR_UNABLE_TO_LOAD_3DX_LIB = 100,
		ERR_UNABLE_TO_INIT_3DX_LIB,
		ERR_UNABLE_TO_SET_PROGRESS_CALLBACKS,
		ERR_3DX_NOT_INITIALIZED,
		ERR_UNABLE_TO_LOAD_FILE = 1000,
		ERR_UNABLE_TO_ACCESS_FILE,
		ERR_UNSUPPORTED_FILE_FORMAT,
		ERR_UNSUPPORTED_3DVS_FILE_FORMAT,
		ERR_UNABLE_TO_FIND_3D_CONTENT,
		ERR_UNABLE_TO_CREATE_TEMP_FILE,
		ERR_UNABLE_TO_PARSE_MODEL,
		ERR_UNABLE_TO_CREATE_FILE,
		ERR_UNABLE_TO_READ_XML,
		ERR_UNABLE_TO_CREATE_MARKUP,
		ERR_NO_MARKUP_CREATED,
		ERR_NO_GLYPH_CREATED,
		ERR_UNABLE_TO_WRITE_PREVIEW,
		ERR_UNABLE_TO_READ_VIEW_XML,
		ERR_NO_FILE_LOADED,
		ERR_USER_CANCELED_LOAD,
		ERR_NOT_IMPLEMENTED,
		ERR_UNABLE_TO_FIND_VS,
		ERR_BUFFER,
		ERR_ID_ALREADY_EXISTS,
		ERR_ID_NOT_FOUND,
		ERR_ID_VS_ALLREADY_RUNNING,
		ERR_LICENSE_ERROR = 10000,
		ERR_API = 20000,
		ERR_API_UNABLE_TO_START_3DVS,
		ERR_API_INVALID_PARAMETER,
		ERR_AX = 30000,
		WARN_FILE_FORMAT_WITH_NEWER_VERSION = 100000,
		/// <summary>
		/// -1 lies below every band, so it cannot collide with any other code.
		/// </summary>
		ERR_NONE = -1
	}
	public enum EXPORTER_SETTINGS_3DVS
	{
		Standard
		,EXPORTER_SETTINGS_FORCE_DWORD  = 0x7FFFFFFF
	}
	/// <summary>
	/// Each format is a single bit, so formats combine with |. For example, PRC | STEP = 2 | 8 =
	/// 10, and NONE = 0 has no bits set.
	/// </summary>
	public enum EXPORT_FORMAT
	{
		NONE = 0,
		_3DVS = 1<<0,
		PRC = 1<<1,
		PDFPRC = 1<<2,
		STEP = 1<<3,
		IGES = 1<<4,
		Parasolid = 1<<5,
		STL = 1<<6,
		U3D = 1<<7,
		ACIS = 1<<8,
		JT = 1<<9,
		VRML = 1<<10,
		_3DVSXML = 1<<11,
		EXPORTER_FORMAT_FORCE_DWORD = 0x7FFFFFFF
	}
	/// <summary>
	/// MaximumSpeed is 0 and MaximumAccuracy follows as 1.
	/// </summary>
	public enum IMPORTER_SETTINGS
	{
		MaximumSpeed = 0
		,MaximumAccuracy
		,IMPORTER_SETTINGS_FORCE_DWORD = 0x7FFFFFFF
	}
	/// <summary>
	/// Bit flags that combine with |, e.g. ReadSolids | ReadPMIs = 1 | 8 = 9. The value 0 has no
	/// read bits set.
	/// </summary>
	public enum IMPORTER_SETTINGS_EX
	{
		UseCurrentSettingImporterOptionsEx = 0
	,ReadSolids = 1<<0
	,ReadSurfaces = 1<<1
	,ReadWireframes = 1<<2
	,ReadPMIs = 1<<3
	,ReadAttributes = 1<<4
	,ReadHiddenObjects = 1<<5
	,ReadConstructionAndReferences = 1<<6
	,ReadActiveFilter = 1<<7
	,ReadDrawings = 1<<8
	,IMPORTER_OPTIONS_EX_FORCE_DWORD = 0x7FFFFFFF
	}
	/// <summary>
	/// Values are grouped in hundreds by prefix, and unset members count up within their group. For
	/// example, MT_PointCoordinate is 101 and MT_BoundingBoxPart is 130.
	/// </summary>
	public enum INTERACTION_TYPE
	{
		Undefined_Interaction = 0,
		MT_DeactivateMeasurement = 100,
		MT_PointCoordinate,
		MT_EdgeLength,
		MT_EdgeLengthAccumulated,
		MT_CircleRadius,
		MT_CircleDiameter,
		MT_CirclePerimeter,
		MT_CircleCenter,
		MT_CircleThreePoints,
		MT_Distance,
		MT_DistancePointToPoint,
		MT_DistancePointToEdge,
		MT_DistancePointToPlane,
		MT_DistancePointToSolid,
		MT_DistanceEdgeToEdge,
		MT_DistanceEdgeToPlane,
		MT_DistanceEdgeToSolid,
		MT_DistancePlaneToPlane,
		MT_DistancePlaneToSolid,
		MT_DistanceAxisToAxis,
		MT_DistanceSolidToSolid,
		MT_Angle,
		MT_AngleFromThreePoints,
		MT_AngleBetweenTwoLines,
		MT_AngleBetweenTwoAxes,
		MT_AngleBetweenTwoPlanes,
		MT_Thickness,
		MT_WallThickness,
		MT_BoundingBox,
		MT_BoundingBoxWorld,
		MT_BoundingBoxPart,
		CPT_DeactivateCuttingPlane = 200,
		CPT_CuttingPlane,
		CPT_CuttingPlaneFromFaceNormal,
		TT_DeactivateTransformation = 300,
		TT_FreeDrag,
		TT_Move,
		TT_Rotate,
		TT_Mirror,
		TT_ResetPosition,
		/// <summary>
		/// ST_Select is 400, followed by ST_Hide 401, ST_Delete 402 and ST_Ghost 403.
		/// </summary>
		ST_Select = 400, 
		ST_Hide, 
		ST_Delete,
		ST_Ghost,
		NST_IntersectingNeighborhood = 500,
		ANT_AddAnnotation = 600,
		MUT_DeactivateMarkup = 700,
		MUT_AddMarkupRectangle = 701,
		MUT_AddMarkupCircle = 702,
		MUT_AddMarkupFreehand = 703,
		/// <summary>
		/// DEL_AllMarkups is 800, and DEL_Annotation through DEL_MarkupFreehand follow as 801 to
		/// 804.
		/// </summary>
		DEL_AllMarkups = 800,	
		DEL_Annotation,	
		DEL_MarkupRectangle,
		DEL_MarkupCircle,
		DEL_MarkupFreehand,
		/// <summary>
		/// EF_BOM is 10000 and EF_Deactivate is 10001, well clear of the hundreds groups.
		/// </summary>
		EF_BOM = 10000,
		EF_Deactivate,	
		DeactivateInteraction = 20000,
		TYPE_FORCE_DWORD = 0x7FFFFFFF
	}
}
