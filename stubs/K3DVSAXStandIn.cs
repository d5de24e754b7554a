// A plain stand-in for the K3DVSAX ActiveX control of the 3DViewStation CAD viewer, a Windows-only COM server
// that cannot run here. It renders, parses and converts nothing: it keeps the scene's node ids with their
// transforms, the selection, the context-menu ids and the measured values, and fires the control's events
// through the library's own event provider over its connection point. It never accepts a licence.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using K3DVSAXLib;

public class K3DVSAXStandIn : K3DVSAX, IConnectionPointContainer, IConnectionPoint, IDisposable
{
    const int Success = (int)ERROR_CODE.ERR_SUCCESS;
    const int NotImplemented = (int)ERROR_CODE.ERR_NOT_IMPLEMENTED;
    const int NotFound = (int)ERROR_CODE.ERR_ID_NOT_FOUND;

    readonly Dictionary<string, float[]> nodes = new Dictionary<string, float[]>();
    readonly List<string> selection = new List<string>();
    readonly HashSet<int> menuItems = new HashSet<int>();
    readonly Dictionary<int, _DK3DVSAXEvents> sinks = new Dictionary<int, _DK3DVSAXEvents>();
    int lastCookie;
    INTERACTION_TYPE measurementType;
    float[] measurement = new float[0];
    _DK3DVSAXEvents_Event provider;

    // The user's click on a context-menu item.
    public void ChooseContextMenuItem(int id)
    {
        if (menuItems.Contains(id))
            Fire(s => s.OnCustomContextMenuItemSelected(id));
    }

    // The user's picks for the active measurement.
    public void Measure(params float[] values)
    {
        measurement = values;
        Fire(s => s.OnMeasurementFinished((int)measurementType, (uint)values.Length));
    }

    public void LoseHeartbeat(string host, ushort port, ushort failedBeats)
    {
        Fire(s => s.OnHeartbeatConnectionLost(host, port, failedBeats));
    }

    void Fire(Action<_DK3DVSAXEvents> call)
    {
        foreach (_DK3DVSAXEvents sink in new List<_DK3DVSAXEvents>(sinks.Values))
            call(sink);
    }

    int ClearScene()
    {
        nodes.Clear();
        return Success;
    }

    int Known(string id)
    {
        return nodes.ContainsKey(id) ? Success : NotFound;
    }

    public void AboutBox() { }
    public int OpenModel(string sFileName) { return File.Exists(sFileName) ? ClearScene() : (int)ERROR_CODE.ERR_UNABLE_TO_ACCESS_FILE; }
    public int Start3DVS() { return Success; }
    public int Terminate() { Fire(s => s.OnHeartbeatExit()); return Success; }
    public int CaptureView() { return Success; }
    public int RestoreView() { return Success; }
    public int CloseModel() { return ClearScene(); }
    public int NewScene() { return ClearScene(); }

    public int AddNode(string sNodeId, string sParentNodeId, string sNodeName)
    {
        if (sParentNodeId != "" && !nodes.ContainsKey(sParentNodeId))
            return NotFound;
        if (nodes.ContainsKey(sNodeId))
            return (int)ERROR_CODE.ERR_ID_ALREADY_EXISTS;
        nodes[sNodeId] = new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        return Success;
    }

    public int ImportModelToNode(string sParentNodeId, string sModelPath, string sNewNodeId)
    {
        return File.Exists(sModelPath) ? AddNode(sNewNodeId, sParentNodeId, sNewNodeId) : (int)ERROR_CODE.ERR_UNABLE_TO_ACCESS_FILE;
    }

    public int SetTransform(string sNodeId, float fm00, float fm01, float fm02, float fm03, float fm04, float fm05, float fm06, float fm07, float fm08, float fm09, float fm10, float fm11, float fm12, float fm13, float fm14, float fm15)
    {
        if (!nodes.ContainsKey(sNodeId))
            return NotFound;
        nodes[sNodeId] = new float[] { fm00, fm01, fm02, fm03, fm04, fm05, fm06, fm07, fm08, fm09, fm10, fm11, fm12, fm13, fm14, fm15 };
        return Success;
    }

    public int GetTransform(string sNodeId, ref float pfm00, ref float pfm01, ref float pfm02, ref float pfm03, ref float pfm04, ref float pfm05, ref float pfm06, ref float pfm07, ref float pfm08, ref float pfm09, ref float pfm10, ref float pfm11, ref float pfm12, ref float pfm13, ref float pfm14, ref float pfm15)
    {
        float[] m;
        if (!nodes.TryGetValue(sNodeId, out m))
            return NotFound;
        pfm00 = m[0]; pfm01 = m[1]; pfm02 = m[2]; pfm03 = m[3]; pfm04 = m[4]; pfm05 = m[5]; pfm06 = m[6]; pfm07 = m[7];
        pfm08 = m[8]; pfm09 = m[9]; pfm10 = m[10]; pfm11 = m[11]; pfm12 = m[12]; pfm13 = m[13]; pfm14 = m[14]; pfm15 = m[15];
        return Success;
    }

    public int SelectNode(string sNodeId, int ResetSelections)
    {
        if (!nodes.ContainsKey(sNodeId))
            return NotFound;
        if (ResetSelections != 0)
            selection.Clear();
        if (!selection.Contains(sNodeId))
            selection.Add(sNodeId);
        Fire(s => s.OnSelectionChanged(selection.Count));
        return Success;
    }

    public int DeSelectAll(int nOptions)
    {
        selection.Clear();
        Fire(s => s.OnSelectionChanged(0));
        return Success;
    }

    public string GetSelectionId(int nNummber) { return nNummber >= 0 && nNummber < selection.Count ? selection[nNummber] : null; }
    public int GetSelectionCount() { return selection.Count; }
    public int DeleteNode(string sNodeId) { return nodes.Remove(sNodeId) ? Success : NotFound; }
    public int ShowNode(string sNodeId, SHOW_NODE_OPTIONS NodeOptions) { return Known(sNodeId); }
    public int SetNodeColor(string sNodeId, float fRed, float fGreen, float fBlue, float fAlpha) { return Known(sNodeId); }
    public int RenameNode(string sNodeId, string sNodeName) { return Known(sNodeId); }
    public int UpdateScene() { return Success; }
    public int FitAll() { return Success; }
    public int AlignView(ALIGN_VIEW_OPTIONS AlignViewOptions) { return Success; }
    public int SetRenderMode(RENDER_MODE RenderMode) { return Success; }
    public int Show3DVS(int nShow) { return Success; }
    public int AddContextMenuItem(string sMenuItem, int nMenuItemId) { menuItems.Add(nMenuItemId); return Success; }
    public int RemoveContextMenuItem(int nContextMenuId) { menuItems.Remove(nContextMenuId); return Success; }
    public int SetSelectionMode(string sMode) { return Success; }
    public int WriteModel(string sFileName) { return NotImplemented; }
    public int ValidateLicense(string sLicenseString) { return (int)ERROR_CODE.ERR_LICENSE_ERROR; }
    public int SetImporterSettings(PREFERRED_READING_MODE PreferedReadingMode, TESSELATION_QUALITY TesselationQuality, IMPORTER_SETTINGS_EX ImportSettingsEx) { return Success; }
    public int SetExporterSettings3DVS(EXPORTER_SETTINGS_3DVS ExporterOptions3DVS) { return Success; }
    public int ActivateMeasurement(INTERACTION_TYPE MeasurementType) { measurementType = MeasurementType; return Success; }
    public int ActivateTransformation(INTERACTION_TYPE TransformationType) { return Success; }
    public int ActivateCuttingPlane(INTERACTION_TYPE CuttingPlaneType) { return Success; }
    public float GetMeasurementResult(uint Index) { return measurement[Index]; }
    public int GetProcessID() { return Process.GetCurrentProcess().Id; }
    public int NeighbourhoodSearch(float fRadius) { return NotImplemented; }
    public int ActivateDimensioning(INTERACTION_TYPE MeasurementType) { return Success; }
    public int Activate3DMarkup(INTERACTION_TYPE MarkupType) { return Success; }
    public int SaveScreenshotToClipboard() { return NotImplemented; }
    public int SaveSceneAs3DPDF(string sFileName) { return NotImplemented; }
    public int SaveScreenshotToFile(string sFileName, int Width, int Height, SCREENSHOT_FORMAT ScreenshotFormat) { return NotImplemented; }
    public int DeativateAllInteraction() { return Success; }
    public int Delete3DMarkups(INTERACTION_TYPE DeleteMarkupType) { return Success; }
    public int ExportScene(string sFileName, EXPORT_FORMAT ExportFormat) { return NotImplemented; }
    public int ConvertFile(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT ExportFormat) { return NotImplemented; }
    public int ConvertFileBatch(string sFileNameInput, string sFileNameOutput, EXPORT_FORMAT ExportFormat) { return NotImplemented; }
    public int ShowAll() { return Success; }
    public int ActivateCompare(int nActivate) { return Success; }

    // As the runtime does for the real control: one provider, named by the event interface's ComEventInterface attribute.
    _DK3DVSAXEvents_Event Events
    {
        get
        {
            if (provider == null)
            {
                Type type = typeof(_DK3DVSAXEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                provider = (_DK3DVSAXEvents_Event)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
            }
            return provider;
        }
    }

    public event _DK3DVSAXEvents_OnSelectionChangedEventHandler OnSelectionChanged { add { Events.OnSelectionChanged += value; } remove { Events.OnSelectionChanged -= value; } }
    public event _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler OnCustomContextMenuItemSelected { add { Events.OnCustomContextMenuItemSelected += value; } remove { Events.OnCustomContextMenuItemSelected -= value; } }
    public event _DK3DVSAXEvents_OnMeasurementFinishedEventHandler OnMeasurementFinished { add { Events.OnMeasurementFinished += value; } remove { Events.OnMeasurementFinished -= value; } }
    public event _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler OnHeartbeatConnectionLost { add { Events.OnHeartbeatConnectionLost += value; } remove { Events.OnHeartbeatConnectionLost -= value; } }
    public event _DK3DVSAXEvents_OnHeartbeatExitEventHandler OnHeartbeatExit { add { Events.OnHeartbeatExit += value; } remove { Events.OnHeartbeatExit -= value; } }

    // As the runtime does when the control is released.
    public void Dispose()
    {
        if (provider != null)
            ((IDisposable)provider).Dispose();
        provider = null;
    }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        if (riid != typeof(_DK3DVSAXEvents).GUID)
            throw new COMException("No connection point for this interface", unchecked((int)0x80040200));
        // Handed out as a COM object, as the real control does, so that Marshal.ReleaseComObject applies to it.
        ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(this), Type.GetTypeFromCLSID(riid));
    }

    public void Advise(object pUnkSink, out int pdwCookie)
    {
        pdwCookie = ++lastCookie;
        // The sink is cast directly, so a sink lacking the event interface throws
        // InvalidCastException. A COM connection point instead reports CONNECT_E_CANNOTCONNECT for
        // such a sink.
        sinks[pdwCookie] = (_DK3DVSAXEvents)pUnkSink;
    }

    /// <summary>
    /// An unknown or already removed cookie is silently ignored here, whereas the COM contract has
    /// Unadvise fail with CONNECT_E_NOCONNECTION.
    /// </summary>
    public void Unadvise(int dwCookie) { sinks.Remove(dwCookie); }
    public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_DK3DVSAXEvents).GUID; }
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
    public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
}
