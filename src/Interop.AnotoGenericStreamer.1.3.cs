namespace AnotoGenericStreamer {
    /// <summary>
    /// These values are passed to and from the native component as plain ints. Each number must
    /// match the type library, so values must not be renumbered or reordered by value.
    /// </summary>
    public enum DecodingStatusType : int {
        DECODE_FAILED = 0,

        LOCKED_SEGMENT = 1,

        NON_ANOTO_PAPER = 2,

        FRAME_SKIPPED = 3,
    }

    /// <summary>
    /// The runtime binds calls on this ComImport interface by vtable slot in declaration order, not
    /// by name or DispId. Reordering, inserting or removing members here sends calls to the wrong
    /// native function. TypeLibType 4288 is 0x10C0, which marks the interface dual, non-extensible
    /// and dispatchable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(4288)))]
    [System.Runtime.InteropServices.Guid("4EAB346B-AA3D-42BE-9E32-3593D39EB883")]
    public interface IPenManager {

        /// <summary>
        /// TypeLibFunc 64 is the hidden flag. The method stays callable but is left out of browsers
        /// and IntelliSense-like listings generated from the type library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(2)]
        void DisconnectBTStreamer();

        /// <summary>
        /// The pen is addressed by its serial string on every per-pen call. Each out string is a
        /// BSTR that the marshaler frees and copies into a managed string. The two UInt16 outs and
        /// the byte out are passed as raw values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void GetPenInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pReportVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pHwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pSwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pBtAddress, out System.UInt16 pVid, out System.UInt16 pPid, out System.Byte pFrameRate);

        /// <summary>
        /// areaType is a plain byte with no enum here. Which values are accepted is decided only by
        /// the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void GetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, out System.UInt16 pAreaValue);

        /// <summary>
        /// timeOn and timeOff are sent unchanged as 16-bit values. Whether they matter for steady
        /// or off actions is decided by the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void SetPenMMI([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenMMIActionType")] PenMMIActionType mmiAction, [System.Runtime.InteropServices.In()] System.UInt16 timeOn, [System.Runtime.InteropServices.In()] System.UInt16 timeOff);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void Start();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Stop();

        /// <summary>
        /// The timeout kind is chosen by PenTimeoutType. The value comes back as an unsigned 16-bit
        /// number, so it ranges from 0 to 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void GetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, out System.UInt16 pTimeout);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void SetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, [System.Runtime.InteropServices.In()] System.UInt16 newValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void SetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, [System.Runtime.InteropServices.In()] System.UInt16 areaValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(11)]
        void ShutdownPen([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        /// <summary>
        /// This call gives the vertex count for an eraser tip. GetEraserVertex takes a UInt16
        /// index, so the valid indices presumably run from 0 to count minus 1. A count of 0 means
        /// there are no vertices to fetch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void GetEraserNbrOfVertices([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, out System.UInt16 pNbrOfVertices);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void GetEraserVertex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, [System.Runtime.InteropServices.In()] System.UInt16 index, out System.Single pX, out System.Single pY);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(14)]
        void SetPenHoverMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Boolean hoverMode);

        /// <summary>
        /// This call writes one 16-bit report value under a byte report id. useControlChannel picks
        /// the channel the report is sent on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(15)]
        void internalSetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.UInt16 reportData, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(16)]
        void internalGetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel, out System.UInt16 pReportData);
    }

    /// <summary>
    /// The numbers are fixed by the native component and arrive as ints, so keep them as declared.
    /// </summary>
    public enum PenErrorCode : int {
        ERROR_UNSUPPORTED_PID = 0,

        ERROR_UNSUPPORTED_HID_VERSION = 1,

        ERROR_TOO_MANY_PENS = 2,

        ERROR_ERASER_TOO_MANY_PAD_ACTIVATED = 3,
    }

    /// <summary>
    /// Each pulse code is its steady code plus 128, with the high bit set. For example, 1 (green)
    /// plus 128 gives 129, and 3 (yellow) plus 128 gives 131. HOST_CONTROLLED_OFF uses 255, the top
    /// byte value.
    /// </summary>
    public enum PenMMIActionType : int {
        ALL_OFF = 0,

        STEADY_GREEN_ON = 1,

        STEADY_RED_ON = 2,

        STEADY_YELLOW_ON = 3,

        PULSE_GREEN_ON = 129,

        PULSE_RED_ON = 130,

        PULSE_YELLOW_ON = 131,

        HOST_CONTROLLED_OFF = 255,
    }

    /// <summary>
    /// This interface shares the IPenManager GUID. The CoClass attribute lets C# code write "new
    /// PenManager()", which actually creates PenManagerClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.CoClass(typeof(PenManagerClass))]
    [System.Runtime.InteropServices.Guid("4EAB346B-AA3D-42BE-9E32-3593D39EB883")]
    public interface PenManager : AnotoGenericStreamer.IPenManager {
    }

    /// <summary>
    /// TypeLibType 2 marks the class as creatable. ClassInterface 0 (None) means no automatic class
    /// interface is generated, so COM clients reach it only through IPenManager and the event
    /// source. The source interface string is a double-null-terminated list, as ComSourceInterfaces
    /// requires.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3DB13CB8-7096-4207-A9E0-C93482AA79FC")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComSourceInterfaces("AnotoGenericStreamer._IPenManagerEvents\0\0")]
    public class PenManagerClass : AnotoGenericStreamer.IPenManager, AnotoGenericStreamer.PenManager, AnotoGenericStreamer._IPenManagerEvents_Event {
        /// <summary>
        /// The extern methods below carry no body. The runtime forwards each one to the matching
        /// IPenManager slot on the COM object, so their signatures and attributes must stay
        /// identical to the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void DisconnectBTStreamer();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void GetPenInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pReportVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pHwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pSwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pBtAddress, out System.UInt16 pVid, out System.UInt16 pPid, out System.Byte pFrameRate);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, out System.UInt16 pAreaValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void SetPenMMI([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenMMIActionType")] PenMMIActionType mmiAction, [System.Runtime.InteropServices.In()] System.UInt16 timeOn, [System.Runtime.InteropServices.In()] System.UInt16 timeOff);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void Start();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void Stop();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void GetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, out System.UInt16 pTimeout);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void SetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, [System.Runtime.InteropServices.In()] System.UInt16 newValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void SetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, [System.Runtime.InteropServices.In()] System.UInt16 areaValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void ShutdownPen([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        /// <summary>
        /// The out count has the same meaning as on the interface method. The tip value must be one
        /// of the PenTipType values the pen reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void GetEraserNbrOfVertices([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, out System.UInt16 pNbrOfVertices);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void GetEraserVertex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, [System.Runtime.InteropServices.In()] System.UInt16 index, out System.Single pX, out System.Single pY);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void SetPenHoverMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Boolean hoverMode);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void internalSetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.UInt16 reportData, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(64)))]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern void internalGetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel, out System.UInt16 pReportData);
    }

    /// <summary>
    /// The values must match PenTimeoutType in the type library, because they cross the COM
    /// boundary as ints.
    /// </summary>
    public enum PenTimeoutType : int {
        HID_DATA_INACTIVITY = 0,

        AUTO_POWEROFF = 1,
    }

    /// <summary>
    /// UNKNOWN is 0, so a zero-initialised field or out value of this type reads as UNKNOWN rather
    /// than as a real tip.
    /// </summary>
    public enum PenTipType : int {
        UNKNOWN = 0,

        BALLPOINT = 1,

        MARKER = 2,

        ERASER_PAD_LARGE = 3,

        ERASER_PAD_SMALL = 4,
    }

    /// <summary>
    /// These values are int codes shared with the native component, and 0 is DP_201. A
    /// default-initialised PenType therefore looks like a real model, not an unset one.
    /// </summary>
    public enum PenType : int {
        DP_201 = 0,

        DP_301 = 1,

        ADP_301 = 2,

        ADP_501 = 3,

        ADE_511 = 4,
    }
}
