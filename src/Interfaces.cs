/*
 * Declares the managed bindings for a COM control that manages a scene of nodes and models. The
 * bindings have three parts: a dispatch interface of commands, a source interface of callbacks,
 * and the delegates and event interface that expose those callbacks as .NET events. A caller
 * creates the control through K3DVSAX, which resolves to K3DVSAXClass, then invokes commands by
 * dispatch id and subscribes handlers that the event provider links to the control's callbacks. No
 * method body runs in these declarations, and the int results go back to the caller unchecked.
 */
namespace K3DVSAXLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls are late-bound through IDispatch, so each member is matched by its DispId, not by its
    /// position. The ids must equal those the control publishes, and declaration order may differ,
    /// as with 0x36 placed before 0x35.
    /// </summary>
    [ComImport, Guid("3425ECB1-46A5-44C7-903F-80C36A7061FA"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DK3DVSAX
    {
        /// <summary>
        /// -552 is the standard OLE dispatch id for showing a control's About box.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        [DispId(2)]
        int OpenModel([MarshalAs(UnmanagedType.BStr)] string sFileName);
        [DispId(3)]
        int Start3DVS();
        [DispId(4)]
        int Terminate();
        [DispId(5)]
        int CaptureView();
        [DispId(6)]
        int RestoreView();
        [DispId(7)]
        int CloseModel();
        /// <summary>
        /// These three strings are marshalled as null-terminated wide strings rather than BSTRs,
        /// unlike most string parameters in this interface, so changing either attribute changes
        /// what the control receives.
        /// </summary>
        [DispId(8)]
        int AddNode([MarshalAs(UnmanagedType.LPWStr)] string sNodeId, [MarshalAs(UnmanagedType.LPWStr)] string sParentNodeId, [MarshalAs(UnmanagedType.LPWStr)] string sNodeName);
        [DispId(9)]
        int NewScene();
        [DispId(10)]
        int ImportModelToNode([MarshalAs(UnmanagedType.BStr)] string sParentNodeId, [MarshalAs(UnmanagedType.BStr)] string sModelPath, [MarshalAs(UnmanagedType.BStr)] string sNewNodeId);
        /// <summary>
        /// Sixteen floats, fm00 to fm15, are sent by value in that order. GetTransform under id
        /// 0x10 takes the same sixteen by ref so the control can write each one back into the
        /// caller's variables.
        /// </summary>
        [DispId(11)]
        int SetTransform([MarshalAs(UnmanagedType.BStr)] string sNodeId, float fm00, float fm01, float fm02, float fm03, float fm04, float fm05, float fm06, float fm07, float fm08, float fm09, float fm10, float fm11, float fm12, float fm13, float fm14, float fm15);
        [DispId(12)]
        int SelectNode([MarshalAs(UnmanagedType.LPWStr)] string sNodeId, int ResetSelections);
        /// <summary>
        /// The returned BSTR is converted to a managed string and then freed by the interop
        /// marshaller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(13)]
        string GetSelectionId(int nNummber);
        [DispId(14)]
        int DeleteNode([MarshalAs(UnmanagedType.LPWStr)] string sNodeId);
        [DispId(15)]
        int ShowNode([MarshalAs(UnmanagedType.BStr)] string sNodeId, SHOW_NODE_OPTIONS NodeOptions);
        [DispId(0x10)]
        int GetTransform([MarshalAs(UnmanagedType.BStr)] string sNodeId, ref float pfm00, ref float pfm01, ref float pfm02, ref float pfm03, ref float pfm04, ref float pfm05, ref float pfm06, ref float pfm07, ref float pfm08, ref float pfm09, ref float pfm10, ref float pfm11, ref float pfm12, ref float pfm13, ref float pfm14, ref float pfm15);
        [DispId(0x11)]
        int UpdateScene();
        [DispId(0x12)]
        int FitAll();
        [DispId(0x13)]
        int RenameNode([MarshalAs(UnmanagedType.LPWStr)] string sNodeId, [MarshalAs(UnmanagedType.LPWStr)] string sNodeName);
        [DispId(0x15)]
        int AlignView(ALIGN_VIEW_OPTIONS AlignViewOptions);
        [DispId(0x16)]
        int SetRenderMode(RENDER_MODE RenderMode);
        [DispId(0x17)]
        int GetSelectionCount();
        [DispId(0x1a)]
        int DeSelectAll(int nOptions);
        [DispId(0x1b)]
        int Show3DVS(int nShow);
        [DispId(0x1c)]
        int RemoveContextMenuItem(int nContextMenuId);
        [DispId(0x1d)]
        int AddContextMenuItem([MarshalAs(UnmanagedType.BStr)] string sMenuItem, int nMenuItemId);
        [DispId(30)]
        int SetSelectionMode([MarshalAs(UnmanagedType.BStr)] string sMode);
        [DispId(0x1f)]
        int WriteModel([MarshalAs(UnmanagedType.BStr)] string sFileName);
        [DispId(0x20)]
        int ValidateLicense([MarshalAs(UnmanagedType.BStr)] string sLicenseString);
        [DispId(0x22)]
        int SetImporterSettings(PREFERRED_READING_MODE PreferedReadingMode, TESSELATION_QUALITY TesselationQuality, IMPORTER_SETTINGS_EX ImportSettingsEx);
        [DispId(0x23)]
        int SetExporterSettings3DVS(EXPORTER_SETTINGS_3DVS ExporterOptions3DVS);
        [DispId(0x2b)]
        int ActivateMeasurement(INTERACTION_TYPE MeasurementType);
        [DispId(0x2c)]
        int SetNodeColor([MarshalAs(UnmanagedType.BStr)] string sNodeId, float fRed, float fGreen, float fBlue, float fAlpha);
        [DispId(0x2d)]
        int ActivateTransformation(INTERACTION_TYPE TransformationType);
        [DispId(0x2e)]
        int ActivateCuttingPlane(INTERACTION_TYPE CuttingPlaneType);
        /// <summary>
        /// Index is a uint, the same type as the NumFloats count delivered by
        /// OnMeasurementFinished.
        /// </summary>
        [DispId(0x2f)]
        float GetMeasurementResult(uint Index);
        [DispId(0x30)]
        int GetProcessID();
        [DispId(0x31)]
        int NeighbourhoodSearch(float fRadius);
        [DispId(50)]
        int ActivateDimensioning(INTERACTION_TYPE MeasurementType);
        [DispId(0x33)]
        int Activate3DMarkup(INTERACTION_TYPE MarkupType);
        [DispId(0x34)]
        int SaveScreenshotToClipboard();
        [DispId(0x36)]
        int SaveSceneAs3DPDF([MarshalAs(UnmanagedType.BStr)] string sFileName);
        [DispId(0x35)]
        int SaveScreenshotToFile([MarshalAs(UnmanagedType.BStr)] string sFileName, int Width, int Height, SCREENSHOT_FORMAT ScreenshotFormat);
        [DispId(0x38)]
        int DeativateAllInteraction();
        [DispId(0x39)]
        int Delete3DMarkups(INTERACTION_TYPE DeleteMarkupType);
        [DispId(0x3a)]
        int ExportScene([MarshalAs(UnmanagedType.BStr)] string sFileName, EXPORT_FORMAT ExportFormat);
        [DispId(0x3b)]
        int ConvertFile([MarshalAs(UnmanagedType.BStr)] string sFileNameInput, [MarshalAs(UnmanagedType.BStr)] string sFileNameOutput, EXPORT_FORMAT ExportFormat);
        [DispId(0x3d)]
        int ConvertFileBatch([MarshalAs(UnmanagedType.BStr)] string sFileNameInput, [MarshalAs(UnmanagedType.BStr)] string sFileNameOutput, EXPORT_FORMAT ExportFormat);
        [DispId(60)]
        int ShowAll();
        [DispId(0x3e)]
        int ActivateCompare(int nActivate);
    }

    /// <summary>
    /// Sharing the dispatch interface's GUID and naming K3DVSAXClass as its CoClass lets C# code
    /// write new K3DVSAX() to create that class and see both the commands and the events through
    /// one type.
    /// </summary>
    [ComImport, CoClass(typeof(K3DVSAXClass)), Guid("3425ECB1-46A5-44C7-903F-80C36A7061FA")]
    public interface K3DVSAX : _DK3DVSAX, _DK3DVSAXEvents_Event
    {
    }

    /// <summary>
    /// Hidden from COM. Adding or removing a handler on these events goes through
    /// _DK3DVSAXEvents_EventProvider, which ties the delegate to the matching callback in
    /// _DK3DVSAXEvents.
    /// </summary>
    [ComEventInterface(typeof(_DK3DVSAXEvents), typeof(_DK3DVSAXEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DK3DVSAXEvents_Event
    {
        event _DK3DVSAXEvents_OnSelectionChangedEventHandler OnSelectionChanged;
        event _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler OnCustomContextMenuItemSelected;
        event _DK3DVSAXEvents_OnMeasurementFinishedEventHandler OnMeasurementFinished;
        event _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler OnHeartbeatConnectionLost;
        event _DK3DVSAXEvents_OnHeartbeatExitEventHandler OnHeartbeatExit;
    }

    /// <summary>
    /// The control calls these methods on the subscribed sink by DispId 1 to 5, and each one maps
    /// to the event of the same name in _DK3DVSAXEvents_Event.
    /// </summary>
    [ComImport, Guid("66E2EF75-3885-47DA-A54A-A0E5F3687EE8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DK3DVSAXEvents
    {
        [DispId(1)]
        void OnSelectionChanged(int NumSelected);
        [DispId(2)]
        void OnCustomContextMenuItemSelected(int MenuItemId);
        [DispId(3)]
        void OnMeasurementFinished(int MeasurementType, uint NumFloats);
        /// <summary>
        /// nPort and nFailedHeartBeats arrive as unsigned 16-bit values, so each lies between 0 and
        /// 65535.
        /// </summary>
        [DispId(4)]
        void OnHeartbeatConnectionLost([MarshalAs(UnmanagedType.BStr)] string sHost, ushort nPort, ushort nFailedHeartBeats);
        [DispId(5)]
        void OnHeartbeatExit();
    }

    /// <summary>
    /// Each delegate mirrors the parameter list of its callback in _DK3DVSAXEvents, so a change to
    /// one must also be made to the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler(int MenuItemId);

    /// <summary>
    /// The BStr attribute matches the string parameter of OnHeartbeatConnectionLost in the source
    /// interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler([MarshalAs(UnmanagedType.BStr)] string sHost, ushort nPort, ushort nFailedHeartBeats);

    [ComVisible(false)]
    public delegate void _DK3DVSAXEvents_OnHeartbeatExitEventHandler();

    [ComVisible(false)]
    public delegate void _DK3DVSAXEvents_OnMeasurementFinishedEventHandler(int MeasurementType, uint NumFloats);

    [ComVisible(false)]
    public delegate void _DK3DVSAXEvents_OnSelectionChangedEventHandler(int NumSelected);
}
