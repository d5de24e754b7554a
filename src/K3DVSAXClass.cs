/*
 * Declares the managed COM interop surface for a native 3D viewer control: the K3DVSAXClass
 * coclass and the enumerations its methods take. Creating K3DVSAXClass makes the runtime
 * instantiate the COM class registered under its Guid. Every method is an extern member that the
 * runtime forwards to that object, matched by its DispId rather than by its name or declaration
 * order. Because of PreserveSig, results come back as the raw native return values, so callers
 * inspect the integer codes themselves. Native notifications arrive through the five extern
 * events, which the runtime connects to the _DK3DVSAXEvents source interface once a handler is
 * added.
 */
namespace K3DVSAXLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FCanCreate marks the coclass as creatable. ClassInterface(None) stops the runtime from
    /// generating a class interface, so clients reach the members through the implemented
    /// interfaces. The ComSourceInterfaces string lists event interfaces separated by null
    /// characters and ends with two of them, the terminator that attribute's format expects.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("58975526-D596-4BE5-B5AF-21F9FEFC55C6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("K3DVSAXLib._DK3DVSAXEvents\0\0")]
    [ComImport()]
    public class K3DVSAXClass : _DK3DVSAX, K3DVSAX, _DK3DVSAXEvents_Event {
        
        /// <summary>
        /// Negative dispatch ids are reserved by OLE for standard members. This is the only member
        /// here that returns nothing; the others return an int, a float or a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// The file name is marshaled as a BSTR, and a null string arrives on the native side as a
        /// null pointer. Under PreserveSig, a failure code comes back as the int result rather than
        /// as a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int OpenModel([MarshalAs(UnmanagedType.BStr)] string sFileName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int Start3DVS();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int Terminate();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int CaptureView();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int RestoreView();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int CloseModel();
        
        /// <summary>
        /// Unlike ImportModelToNode, these three strings are marshaled as null-terminated UTF-16
        /// pointers rather than as BSTRs, so each MarshalAs attribute must match what the native
        /// member reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int AddNode(
                        [MarshalAs(UnmanagedType.LPWStr)] string sNodeId, 
                        [MarshalAs(UnmanagedType.LPWStr)] string sParentNodeId, 
                        [MarshalAs(UnmanagedType.LPWStr)] string sNodeName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int NewScene();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int ImportModelToNode(
                        [MarshalAs(UnmanagedType.BStr)] string sParentNodeId, 
                        [MarshalAs(UnmanagedType.BStr)] string sModelPath, 
                        [MarshalAs(UnmanagedType.BStr)] string sNewNodeId);
        
        /// <summary>
        /// The sixteen floats fm00 through fm15 are passed by value in parameter order, and the
        /// native side decides how they map onto a matrix. GetTransform fills the same sixteen
        /// slots in the same order, so values read there and passed back here keep their positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int SetTransform(
                        [MarshalAs(UnmanagedType.BStr)] string sNodeId, 
                        float fm00, 
                        float fm01, 
                        float fm02, 
                        float fm03, 
                        float fm04, 
                        float fm05, 
                        float fm06, 
                        float fm07, 
                        float fm08, 
                        float fm09, 
                        float fm10, 
                        float fm11, 
                        float fm12, 
                        float fm13, 
                        float fm14, 
                        float fm15);
        
        /// <summary>
        /// ResetSelections is a plain int rather than a bool, so the caller supplies the native
        /// numeric value directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int SelectNode(
                        [MarshalAs(UnmanagedType.LPWStr)] string sNodeId, 
                        int ResetSelections);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string by the marshaler and then freed.
        /// nNummber is a plain int that is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSelectionId(int nNummber);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern int DeleteNode([MarshalAs(UnmanagedType.LPWStr)] string sNodeId);
        
        /// <summary>
        /// NodeOptions takes a SHOW_NODE_OPTIONS value, whose named members are single bits: 1, 2
        /// and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int ShowNode(
                        [MarshalAs(UnmanagedType.BStr)] string sNodeId, 
                        SHOW_NODE_OPTIONS NodeOptions);
        
        /// <summary>
        /// Each parameter is passed by reference so that the native side can write into it. C#
        /// requires every variable passed with ref to be definitely assigned first, so callers must
        /// initialise all sixteen locals, for example to 0f, before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern int GetTransform(
                        [MarshalAs(UnmanagedType.BStr)] string sNodeId, 
                        ref float pfm00, 
                        ref float pfm01, 
                        ref float pfm02, 
                        ref float pfm03, 
                        ref float pfm04, 
                        ref float pfm05, 
                        ref float pfm06, 
                        ref float pfm07, 
                        ref float pfm08, 
                        ref float pfm09, 
                        ref float pfm10, 
                        ref float pfm11, 
                        ref float pfm12, 
                        ref float pfm13, 
                        ref float pfm14, 
                        ref float pfm15);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern int UpdateScene();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int FitAll();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int RenameNode(
                        [MarshalAs(UnmanagedType.LPWStr)] string sNodeId, 
                        [MarshalAs(UnmanagedType.LPWStr)] string sNodeName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern int AlignView(ALIGN_VIEW_OPTIONS AlignViewOptions);
        
        /// <summary>
        /// RENDER_MODE members are distinct bits. For example, RENDER_MODE_SOLID |
        /// RENDER_MODE_SHADOW is 1 | 65536 = 65537, and the result is passed on as that single int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern int SetRenderMode(RENDER_MODE RenderMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int GetSelectionCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int DeSelectAll(int nOptions);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int Show3DVS(int nShow);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int RemoveContextMenuItem(int nContextMenuId);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int AddContextMenuItem(
                        [MarshalAs(UnmanagedType.BStr)] string sMenuItem, 
                        int nMenuItemId);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern int SetSelectionMode([MarshalAs(UnmanagedType.BStr)] string sMode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern int WriteModel([MarshalAs(UnmanagedType.BStr)] string sFileName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern int ValidateLicense([MarshalAs(UnmanagedType.BStr)] string sLicenseString);
        
        /// <summary>
        /// In the first two enums, the value 0 is the UseCurrentSetting member, and it is passed
        /// through like any other value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern int SetImporterSettings(
                        PREFERRED_READING_MODE PreferedReadingMode, 
                        TESSELATION_QUALITY TesselationQuality, 
                        IMPORTER_SETTINGS_EX ImportSettingsEx);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern int SetExporterSettings3DVS(EXPORTER_SETTINGS_3DVS ExporterOptions3DVS);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern int ActivateMeasurement(INTERACTION_TYPE MeasurementType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int SetNodeColor(
                        [MarshalAs(UnmanagedType.BStr)] string sNodeId, 
                        float fRed, 
                        float fGreen, 
                        float fBlue, 
                        float fAlpha);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern int ActivateTransformation(INTERACTION_TYPE TransformationType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern int ActivateCuttingPlane(INTERACTION_TYPE CuttingPlaneType);
        
        /// <summary>
        /// Index is unsigned, so an int argument needs an explicit cast. A negative int wraps under
        /// that cast: -1 becomes 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern float GetMeasurementResult(uint Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern int GetProcessID();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern int NeighbourhoodSearch(float fRadius);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern int ActivateDimensioning(INTERACTION_TYPE MeasurementType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern int Activate3DMarkup(INTERACTION_TYPE MarkupType);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern int SaveScreenshotToClipboard();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern int SaveSceneAs3DPDF([MarshalAs(UnmanagedType.BStr)] string sFileName);
        
        /// <summary>
        /// This member is declared after DispId 54 but is dispatched as 53. Calls resolve by id, so
        /// reordering these declarations changes nothing, whereas editing an id would route the
        /// call to a different native member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern int SaveScreenshotToFile(
                        [MarshalAs(UnmanagedType.BStr)] string sFileName, 
                        int Width, 
                        int Height, 
                        SCREENSHOT_FORMAT ScreenshotFormat);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern int DeativateAllInteraction();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern int Delete3DMarkups(INTERACTION_TYPE DeleteMarkupType);
        
        /// <summary>
        /// ExportScene, ConvertFile and ConvertFileBatch all take the same EXPORT_FORMAT
        /// enumeration for the output type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern int ExportScene(
                        [MarshalAs(UnmanagedType.BStr)] string sFileName, 
                        EXPORT_FORMAT ExportFormat);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern int ConvertFile(
                        [MarshalAs(UnmanagedType.BStr)] string sFileNameInput, 
                        [MarshalAs(UnmanagedType.BStr)] string sFileNameOutput, 
                        EXPORT_FORMAT ExportFormat);
        
        /// <summary>
        /// This member is declared before DispId 60 and carries 61. As elsewhere, only the id
        /// decides which native member runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern int ConvertFileBatch(
                        [MarshalAs(UnmanagedType.BStr)] string sFileNameInput, 
                        [MarshalAs(UnmanagedType.BStr)] string sFileNameOutput, 
                        EXPORT_FORMAT ExportFormat);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern int ShowAll();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern int ActivateCompare(int nActivate);
        
        /// <summary>
        /// Adding the first handler to any of these events makes the runtime subscribe to the
        /// native object's event source. Handlers then run when the native side raises the matching
        /// dispatch member of _DK3DVSAXEvents.
        /// </summary>
        public virtual extern event _DK3DVSAXEvents_OnSelectionChangedEventHandler OnSelectionChanged;
        
        public virtual extern event _DK3DVSAXEvents_OnCustomContextMenuItemSelectedEventHandler OnCustomContextMenuItemSelected;
        
        public virtual extern event _DK3DVSAXEvents_OnMeasurementFinishedEventHandler OnMeasurementFinished;
        
        public virtual extern event _DK3DVSAXEvents_OnHeartbeatConnectionLostEventHandler OnHeartbeatConnectionLost;
        
        public virtual extern event _DK3DVSAXEvents_OnHeartbeatExitEventHandler OnHeartbeatExit;
    }

    /// <summary>
    /// Passed as the first argument of SetImporterSettings. The value 0 is the UseCurrentSetting
    /// member, and 1 and 2 are the two explicit modes.
    /// </summary>
    public enum PREFERRED_READING_MODE {

        UseCurrentSettingReadingMode = 0,

        Brep = 1,

        Tesselation = 2,

        /// <summary>
        /// 2147483647 is int.MaxValue. A native enum that contains a member this large is stored in
        /// 32 bits, which keeps its size equal to this int-backed managed enum.
        /// </summary>
        PREFERRED_READING_MODE_FORCE_DWORD = 2147483647,
    }

    /// <summary>
    /// The first five members occupy bits 0 to 4, and the last four start at bit 16 (65536). None
    /// of them overlaps another, so any OR of members can be split back into its parts.
    /// </summary>
    public enum RENDER_MODE {

        RENDER_MODE_SOLID = 1,

        RENDER_MODE_WIREFRAME = 2,

        RENDER_MODE_WIRES = 4,

        RENDER_MODE_ILLUSTRATION = 8,

        RENDER_MODE_OPAQUE = 16,

        RENDER_MODE_SHADOW = 65536,

        RENDER_MODE_REFLECTION = 131072,

        RENDER_MODE_SILHOUETTE = 262144,

        RENDER_MODE_AMBIENT_OCCLUSION = 524288,

        /// <summary>
        /// Equal to int.MaxValue, like the other FORCE_DWORD members, and it shares no single-bit
        /// pattern with the rendering members above it.
        /// </summary>
        RENDER_MODE_FORCE_DWORD = 2147483647,
    }

    /// <summary>
    /// Passed to SaveScreenshotToFile. No member has the value 4, so casting 4 to this type yields
    /// an unnamed value that Enum.IsDefined reports as undefined.
    /// </summary>
    public enum SCREENSHOT_FORMAT {

        PDF = 0,

        PNG = 1,

        JPG = 2,

        BMP = 3,

        CLIPBOARD = 5,

        SCREENSHOT_FORMAT_FORCE_DWORD = 2147483647,
    }

    /// <summary>
    /// The Guid attribute gives this enumeration its own identity for COM type information. SHOW,
    /// HIDE and ISOLATE are the bits 1, 2 and 4.
    /// </summary>
    [Guid("B4177F15-92A0-4312-8AAE-C1B728AAF7FD")]
    public enum SHOW_NODE_OPTIONS {

        SHOW = 1,

        HIDE = 2,

        ISOLATE = 4,

        SHOW_NODE_OPTIONS_FORCE_DWORD = 2147483647,
    }

    /// <summary>
    /// ExtraLow through ExtraHigh rise by one, from 1 to 5, so comparisons such as quality &gt;=
    /// TESSELATION_QUALITY.Medium order them. The value 0, UseCurrentSettingTesselationQuality,
    /// sorts below all of them numerically.
    /// </summary>
    public enum TESSELATION_QUALITY {

        UseCurrentSettingTesselationQuality = 0,

        ExtraLow = 1,

        Low = 2,

        Medium = 3,

        High = 4,

        ExtraHigh = 5,

        TESSELATION_QUALITY_FORCE_DWORD = 2147483647,
    }

    /// <summary>
    /// Holds a single member, FIT, with the value 1.
    /// </summary>
    public enum ZOOM_OPTION {

        FIT = 1,
    }
}
