/*
 * Declares the managed side of a COM component that handles pen input. Calls go out through
 * IPenManager, which is implemented by PenManagerClass and can be created through the PenManager
 * interface. Notifications come back through the _IPenManagerEvents source interface. Subscribing
 * to any event on PenManagerClass goes through _IPenManagerEvents_EventProvider, which advises a
 * single _IPenManagerEvents_SinkHelper on the component's connection point and stores each handler
 * in one of that sink's delegate fields. Native callbacks land on the sink, which forwards them to
 * those delegates, and removing the last handler or disposing the provider unadvises the sink. The
 * enums fix the int values passed across in both directions, so their numbers must match what the
 * native side uses.
 */
namespace AnotoGenericStreamer {
    /// <summary>
    /// Delivered as the status argument of the DecodingStatus event. Each member is marshalled as
    /// the plain int shown, so renumbering a member makes incoming statuses map to the wrong name.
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
    /// native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("4EAB346B-AA3D-42BE-9E32-3593D39EB883")]
    public interface IPenManager {

        /// <summary>
        /// FHidden hides the method: it stays callable but is left out of browsers
        /// and IntelliSense-like listings generated from the type library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(2)]
        void DisconnectBTStreamer();

        /// <summary>
        /// Every result comes back through out parameters. The marshaller converts the five BStr
        /// outs into managed strings, and the two UInt16 outs and the Byte out are written through
        /// pointers. The method is not PreserveSig, so a failing HRESULT is thrown as an exception
        /// and no out value reaches the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void GetPenInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pReportVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pHwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pSwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pBtAddress, out System.UInt16 pVid, out System.UInt16 pPid, out System.Byte pFrameRate);

        /// <summary>
        /// areaType is a raw Byte with no enum, and it is passed through unchanged.
        /// SetPenActionArea takes the same serial and Byte and writes the UInt16 that this method
        /// reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void GetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, out System.UInt16 pAreaValue);

        /// <summary>
        /// mmiAction crosses as the int value of a PenMMIActionType member. ComAliasName only
        /// records the type library alias and does not change marshalling. timeOn and timeOff are
        /// UInt16, so each is limited to 0 to 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void SetPenMMI([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenMMIActionType")] PenMMIActionType mmiAction, [System.Runtime.InteropServices.In()] System.UInt16 timeOn, [System.Runtime.InteropServices.In()] System.UInt16 timeOff);

        /// <summary>
        /// Takes no arguments and returns nothing. Like every method of this interface, a failing
        /// HRESULT from native code surfaces as a managed exception rather than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void Start();

        /// <summary>
        /// Stop is declared next to Start with the next DispId. Any ordering between the two is up
        /// to the native component, because nothing here tracks whether Start was called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Stop();

        /// <summary>
        /// Reads the UInt16 that SetPenTimeout writes for the same serial and PenTimeoutType. The
        /// enum goes across as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void GetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, out System.UInt16 pTimeout);

        /// <summary>
        /// newValue is a UInt16, so a larger managed value has to be narrowed by the caller before
        /// this call compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void SetPenTimeout([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTimeoutType")] PenTimeoutType timeoutType, [System.Runtime.InteropServices.In()] System.UInt16 newValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void SetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, [System.Runtime.InteropServices.In()] System.UInt16 areaValue);

        /// <summary>
        /// The serial string is passed as a BSTR that the marshaller allocates for the duration of
        /// the call and frees afterwards. The same holds for every In BStr parameter here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(11)]
        void ShutdownPen([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        /// <summary>
        /// The parameter shares its name with the enum type PenTipType, which C# allows. The count
        /// comes back in a UInt16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void GetEraserNbrOfVertices([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, out System.UInt16 pNbrOfVertices);

        /// <summary>
        /// The index is passed to native code unchanged. No managed check relates it to the count
        /// returned by GetEraserNbrOfVertices for the same serial and tip type. The vertex arrives
        /// as two Single values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void GetEraserVertex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, [System.Runtime.InteropServices.In()] System.UInt16 index, out System.Single pX, out System.Single pY);

        /// <summary>
        /// hoverMode has no MarshalAs, so in a COM interface method it is marshalled with the COM
        /// default for Boolean, a VARIANT_BOOL, and not as a 4-byte BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(14)]
        void SetPenHoverMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Boolean hoverMode);

        /// <summary>
        /// reportId selects the report as a raw Byte and reportData carries a UInt16 payload.
        /// useControlChannel follows the same Boolean marshalling as hoverMode above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(15)]
        void internalSetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.UInt16 reportData, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel);

        /// <summary>
        /// Unlike internalSetReport, the Boolean comes before the out UInt16 here. The argument
        /// order must match the native signature exactly, because slots and parameters are bound by
        /// position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(16)]
        void internalGetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel, out System.UInt16 pReportData);
    }

    /// <summary>
    /// Arrives as the errorCode argument of the PenError event. The numbering starts at 0, so a
    /// zero error code still names a member.
    /// </summary>
    public enum PenErrorCode : int {
        ERROR_UNSUPPORTED_PID = 0,

        ERROR_UNSUPPORTED_HID_VERSION = 1,

        ERROR_TOO_MANY_PENS = 2,

        ERROR_ERASER_TOO_MANY_PAD_ACTIVATED = 3,
    }

    /// <summary>
    /// Passed to SetPenMMI. The steady members use 1 to 3, and each PULSE_ member equals its
    /// STEADY_ counterpart plus 128, for example 1 and 129.
    /// </summary>
    public enum PenMMIActionType : int {
        ALL_OFF = 0,

        STEADY_GREEN_ON = 1,

        STEADY_RED_ON = 2,

        STEADY_YELLOW_ON = 3,

        /// <summary>
        /// 129, 130 and 131 sit above the steady block, so a switch over this enum cannot assume
        /// the values are contiguous.
        /// </summary>
        PULSE_GREEN_ON = 129,

        PULSE_RED_ON = 130,

        PULSE_YELLOW_ON = 131,

        /// <summary>
        /// 255 is the largest value in this enum. ALL_OFF is 0, so a default-initialized field of
        /// this type reads as ALL_OFF.
        /// </summary>
        HOST_CONTROLLED_OFF = 255,
    }

    /// <summary>
    /// Because of CoClass, C# lets code write new PenManager(), and the runtime then creates a
    /// PenManagerClass. The Guid repeats that of IPenManager, so both names refer to the same COM
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.CoClass(typeof(PenManagerClass))]
    [System.Runtime.InteropServices.Guid("4EAB346B-AA3D-42BE-9E32-3593D39EB883")]
    public interface PenManager : AnotoGenericStreamer.IPenManager {
    }

    /// <summary>
    /// FCanCreate marks the class as creatable. ClassInterfaceType.None means no automatic class
    /// interface is generated, so COM clients reach it only through IPenManager and the event
    /// source. The source interface string is a double-null-terminated list, as ComSourceInterfaces
    /// requires.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3DB13CB8-7096-4207-A9E0-C93482AA79FC")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("AnotoGenericStreamer._IPenManagerEvents\0\0")]
    public class PenManagerClass : AnotoGenericStreamer.IPenManager, AnotoGenericStreamer.PenManager, AnotoGenericStreamer._IPenManagerEvents_Event {
        /// <summary>
        /// Each extern member has no managed body, and the runtime forwards the call to the wrapped
        /// COM object. Each DispId and signature here repeats the matching IPenManager member, and
        /// they must stay identical so callers holding either type reach the same native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void DisconnectBTStreamer();

        /// <summary>
        /// Same out-parameter behavior as IPenManager.GetPenInfo, because the call reaches the same
        /// native function.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void GetPenInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pProductName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pReportVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pHwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pSwVersion, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String pBtAddress, out System.UInt16 pVid, out System.UInt16 pPid, out System.Byte pFrameRate);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void GetPenActionArea([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte areaType, out System.UInt16 pAreaValue);

        /// <summary>
        /// Takes the PenMMIActionType enum, so the caller passes a member of it instead of a raw
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void SetPenMMI([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenMMIActionType")] PenMMIActionType mmiAction, [System.Runtime.InteropServices.In()] System.UInt16 timeOn, [System.Runtime.InteropServices.In()] System.UInt16 timeOff);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void Start();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void Stop();

        /// <summary>
        /// Pairs with SetPenTimeout below, which uses the same serial and PenTimeoutType key.
        /// </summary>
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
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void ShutdownPen([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        /// <summary>
        /// Returns the count in a UInt16, which makes 65535 the highest value a caller can receive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void GetEraserNbrOfVertices([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, out System.UInt16 pNbrOfVertices);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void GetEraserVertex([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType PenTipType, [System.Runtime.InteropServices.In()] System.UInt16 index, out System.Single pX, out System.Single pY);

        /// <summary>
        /// Uses the same VARIANT_BOOL default marshalling as the interface declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void SetPenHoverMode([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Boolean hoverMode);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void internalSetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.UInt16 reportData, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel);

        /// <summary>
        /// Keeps the interface's argument order, with the Boolean before the out UInt16.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern void internalGetReport([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Byte reportId, [System.Runtime.InteropServices.In()] System.Boolean useControlChannel, out System.UInt16 pReportData);

        /// <summary>
        /// Adding a handler to any of these events is routed by the runtime through the
        /// ComEventInterface on _IPenManagerEvents_Event to _IPenManagerEvents_EventProvider. That
        /// provider advises the sink on the first add.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_PenConnectedEventHandler PenConnected;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_PenDisconnectedEventHandler PenDisconnected;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_PenDownEventHandler PenDown;

        /// <summary>
        /// Handlers receive x and y as Single and force as a Byte, so force spans 0 to 255.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_NewCoordinateEventHandler NewCoordinate;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_PenUpEventHandler PenUp;

        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_PenErrorEventHandler PenError;

        /// <summary>
        /// DecodingStatus is the last of the seven events and matches the last method of
        /// _IPenManagerEvents.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event AnotoGenericStreamer._IPenManagerEvents_DecodingStatusEventHandler DecodingStatus;
    }

    /// <summary>
    /// Used as the key for GetPenTimeout and SetPenTimeout. Each member crosses as the int shown.
    /// </summary>
    public enum PenTimeoutType : int {
        HID_DATA_INACTIVITY = 0,

        AUTO_POWEROFF = 1,
    }

    /// <summary>
    /// Appears in three places: the PenDown event and the two eraser-vertex calls. UNKNOWN is 0, so
    /// an uninitialized value reads as UNKNOWN.
    /// </summary>
    public enum PenTipType : int {
        UNKNOWN = 0,

        BALLPOINT = 1,

        MARKER = 2,

        ERASER_PAD_LARGE = 3,

        ERASER_PAD_SMALL = 4,
    }

    /// <summary>
    /// Delivered with PenConnected. Values run from 0 to 4, and each member crosses as its int.
    /// </summary>
    public enum PenType : int {
        DP_201 = 0,

        DP_301 = 1,

        ADP_301 = 2,

        ADP_501 = 3,

        ADE_511 = 4,
    }

    /// <summary>
    /// The source interface of PenManagerClass: the native component calls these on each advised sink.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B8C60D50-006D-4FA2-89EB-C236CC0B9815")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPenManagerEvents {
        /// <summary>
        /// The interface is IDispatch-only, so native code reaches each sink method through Invoke
        /// by DispId. These DispIds, 1 to 7, must match the component's type library, while
        /// declaration order does not matter here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void PenConnected([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenType")] PenType penType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void PenDisconnected([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void PenDown([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenTipType")] PenTipType penTipType);

        /// <summary>
        /// The arguments come in the order serial, x, y, force, and the NewCoordinate delegate and
        /// sink method keep that same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void NewCoordinate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] System.Single x, [System.Runtime.InteropServices.In()] System.Single y, [System.Runtime.InteropServices.In()] System.Byte force);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void PenUp([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial);

        /// <summary>
        /// errorCode arrives as an int and is marshalled into the PenErrorCode enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void PenError([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.PenErrorCode")] PenErrorCode errorCode);

        /// <summary>
        /// status arrives as an int and is marshalled into the DecodingStatusType enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void DecodingStatus([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String penSerial, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("AnotoGenericStreamer.DecodingStatusType")] DecodingStatusType status);
    }

    /// <summary>
    /// Each delegate repeats the parameter list of the same-named method of _IPenManagerEvents, so
    /// the sink forwards the arguments unchanged. Changing one side without the other breaks the
    /// forwarding call in _IPenManagerEvents_SinkHelper at compile time.
    /// </summary>
    public delegate void _IPenManagerEvents_PenConnectedEventHandler(System.String penSerial, PenType penType);

    public delegate void _IPenManagerEvents_PenDisconnectedEventHandler(System.String penSerial);

    public delegate void _IPenManagerEvents_PenDownEventHandler(System.String penSerial, PenTipType penTipType);

    /// <summary>
    /// force stays a Byte here, matching the source method, so no conversion happens on the way to
    /// handlers.
    /// </summary>
    public delegate void _IPenManagerEvents_NewCoordinateEventHandler(System.String penSerial, System.Single x, System.Single y, System.Byte force);

    public delegate void _IPenManagerEvents_PenUpEventHandler(System.String penSerial);

    public delegate void _IPenManagerEvents_PenErrorEventHandler(System.String penSerial, PenErrorCode errorCode);

    public delegate void _IPenManagerEvents_DecodingStatusEventHandler(System.String penSerial, DecodingStatusType status);

    /// <summary>
    /// ComEventInterface tells the runtime which source interface the events mirror and which
    /// provider type implements them. PenManagerClass implements this interface, so its extern
    /// events resolve to that provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(AnotoGenericStreamer._IPenManagerEvents), typeof(AnotoGenericStreamer._IPenManagerEvents_EventProvider))]
    public interface _IPenManagerEvents_Event {
        /// <summary>
        /// The seven events here pair one to one with the seven methods of _IPenManagerEvents.
        /// </summary>
        event AnotoGenericStreamer._IPenManagerEvents_PenConnectedEventHandler PenConnected;
        event AnotoGenericStreamer._IPenManagerEvents_PenDisconnectedEventHandler PenDisconnected;
        event AnotoGenericStreamer._IPenManagerEvents_PenDownEventHandler PenDown;
        event AnotoGenericStreamer._IPenManagerEvents_NewCoordinateEventHandler NewCoordinate;
        event AnotoGenericStreamer._IPenManagerEvents_PenUpEventHandler PenUp;
        event AnotoGenericStreamer._IPenManagerEvents_PenErrorEventHandler PenError;
        event AnotoGenericStreamer._IPenManagerEvents_DecodingStatusEventHandler DecodingStatus;
    }

    /// <summary>
    /// The runtime creates this with the COM object when a handler is first added to an event of
    /// _IPenManagerEvents_Event. All handlers share one sink, advised while any handler is set.
    /// </summary>
    internal sealed class _IPenManagerEvents_EventProvider : AnotoGenericStreamer._IPenManagerEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once in the constructor and used only to look up the connection point in Advise.
        /// </summary>
        private readonly System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Stays null until the first Advise, and is reset to null by Unadvise. Advise looks it up
        /// again after that.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// A null value means no sink is advised. Every add, remove and Unadvise tests this field,
        /// not m_ConnectionPoint.
        /// </summary>
        private AnotoGenericStreamer._IPenManagerEvents_SinkHelper m_SinkHelper;
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise, which Unadvise hands back to
        /// detach the sink. It is only meaningful while m_SinkHelper is non-null.
        /// </summary>
        private System.Int32 m_dwCookie;

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. Nothing is advised here, so constructing the provider costs
        /// no native call.
        /// </summary>
        public _IPenManagerEvents_EventProvider(System.Object pointContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pointContainer;
        }

        /// <summary>
        /// Lazily connects on the first call and then returns the same sink every time. Example:
        /// the first PenUp add finds the connection point, advises a new sink and stores it, and a
        /// later PenDown add skips the block and reuses that sink.
        /// </summary>
        private AnotoGenericStreamer._IPenManagerEvents_SinkHelper Advise() {
            if (m_SinkHelper == null) {
                System.Guid iid = typeof(AnotoGenericStreamer._IPenManagerEvents).GUID;
                // The IID comes from the Guid attribute on _IPenManagerEvents. FindConnectionPoint
                // is declared void, so a component without this source interface causes it to
                // throw instead of returning null.
                m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
                AnotoGenericStreamer._IPenManagerEvents_SinkHelper sink = new AnotoGenericStreamer._IPenManagerEvents_SinkHelper();
                m_ConnectionPoint.Advise(sink, out m_dwCookie);
                // The sink is stored only after Advise returns. If Advise throws, m_SinkHelper
                // stays null and the next add retries from the start.
                m_SinkHelper = sink;
            }
            return m_SinkHelper;
        }

        /// <summary>
        /// always is true only when called from Dispose. Removes pass false, so they detach only
        /// when the sink has no handlers left. Example: with two PenUp handlers, removing one
        /// leaves IsEmpty false and the sink stays advised, and removing the second (with no other
        /// events set) detaches it.
        /// </summary>
        private void Unadvise(System.Boolean always) {
            if (m_SinkHelper != null && (always || m_SinkHelper.IsEmpty)) {
                // Both fields are cleared so the next add goes through the full Advise path again.
                // m_dwCookie is left as it is but is not read until Advise overwrites it.
                m_ConnectionPoint.Unadvise(m_dwCookie);
                m_ConnectionPoint = null;
                m_SinkHelper = null;
            }
        }

        /// <summary>
        /// All seven events follow this pattern. Each add and remove locks on the provider, so two
        /// first adds cannot create two sinks and a remove cannot race an Advise or Dispose.
        /// </summary>
        public event AnotoGenericStreamer._IPenManagerEvents_PenConnectedEventHandler PenConnected {
            // Advise runs before the += so the sink exists to hold the handler. The first add on
            // any event therefore advises, and later adds only append.
            add { lock (this) { Advise().m_PenConnectedDelegate += value; } }
            // When no sink exists the remove does nothing. Otherwise -= drops the last matching
            // occurrence of the handler, or does nothing if it is absent, and Unadvise(false) then
            // detaches only if every delegate field is now null.
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_PenConnectedDelegate -= value; Unadvise(false); } } }
        }

        public event AnotoGenericStreamer._IPenManagerEvents_PenDisconnectedEventHandler PenDisconnected {
            add { lock (this) { Advise().m_PenDisconnectedDelegate += value; } }
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_PenDisconnectedDelegate -= value; Unadvise(false); } } }
        }

        public event AnotoGenericStreamer._IPenManagerEvents_PenDownEventHandler PenDown {
            add { lock (this) { Advise().m_PenDownDelegate += value; } }
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_PenDownDelegate -= value; Unadvise(false); } } }
        }

        /// <summary>
        /// Adds and removes here only touch m_NewCoordinateDelegate, but unadvising still waits
        /// until the other six fields are null as well.
        /// </summary>
        public event AnotoGenericStreamer._IPenManagerEvents_NewCoordinateEventHandler NewCoordinate {
            add { lock (this) { Advise().m_NewCoordinateDelegate += value; } }
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_NewCoordinateDelegate -= value; Unadvise(false); } } }
        }

        public event AnotoGenericStreamer._IPenManagerEvents_PenUpEventHandler PenUp {
            add { lock (this) { Advise().m_PenUpDelegate += value; } }
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_PenUpDelegate -= value; Unadvise(false); } } }
        }

        public event AnotoGenericStreamer._IPenManagerEvents_PenErrorEventHandler PenError {
            add { lock (this) { Advise().m_PenErrorDelegate += value; } }
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_PenErrorDelegate -= value; Unadvise(false); } } }
        }

        public event AnotoGenericStreamer._IPenManagerEvents_DecodingStatusEventHandler DecodingStatus {
            add { lock (this) { Advise().m_DecodingStatusDelegate += value; } }
            // Same remove rule as the other events, and it leaves the sink advised while any other
            // event still has a handler.
            remove { lock (this) { if (m_SinkHelper != null) { m_SinkHelper.m_DecodingStatusDelegate -= value; Unadvise(false); } } }
        }

        /// <summary>
        /// Detaches the sink even while handlers remain. Those handlers stay on the dropped sink
        /// and receive nothing afterwards, and a later add builds a fresh sink without them.
        /// </summary>
        public void Dispose() {
            lock (this) { Unadvise(true); }
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM callers see only _IPenManagerEvents, which they call
    /// through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _IPenManagerEvents_SinkHelper : AnotoGenericStreamer._IPenManagerEvents {
        /// <summary>
        /// These fields are public so the provider can combine and remove handlers on them
        /// directly. Each field is null while its event has no handler.
        /// </summary>
        public AnotoGenericStreamer._IPenManagerEvents_PenConnectedEventHandler m_PenConnectedDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_PenDisconnectedEventHandler m_PenDisconnectedDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_PenDownEventHandler m_PenDownDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_NewCoordinateEventHandler m_NewCoordinateDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_PenUpEventHandler m_PenUpDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_PenErrorEventHandler m_PenErrorDelegate;
        public AnotoGenericStreamer._IPenManagerEvents_DecodingStatusEventHandler m_DecodingStatusDelegate;

        /// <summary>
        /// Returns true only when all seven delegate fields are null, which is the condition
        /// Unadvise(false) checks before detaching.
        /// </summary>
        public System.Boolean IsEmpty {
            get { return m_PenConnectedDelegate == null && m_PenDisconnectedDelegate == null && m_PenDownDelegate == null && m_NewCoordinateDelegate == null && m_PenUpDelegate == null && m_PenErrorDelegate == null && m_DecodingStatusDelegate == null; }
        }

        /// <summary>
        /// Skips the call when no handler is set. Otherwise it runs the handlers synchronously
        /// inside the native callback, in the order they were added.
        /// </summary>
        public void PenConnected(System.String penSerial, PenType penType) {
            if (m_PenConnectedDelegate != null) m_PenConnectedDelegate(penSerial, penType);
        }

        public void PenDisconnected(System.String penSerial) {
            if (m_PenDisconnectedDelegate != null) m_PenDisconnectedDelegate(penSerial);
        }

        public void PenDown(System.String penSerial, PenTipType penTipType) {
            if (m_PenDownDelegate != null) m_PenDownDelegate(penSerial, penTipType);
        }

        /// <summary>
        /// Passes x, y and force through unchanged, so any scaling of the values is left to the
        /// handlers.
        /// </summary>
        public void NewCoordinate(System.String penSerial, System.Single x, System.Single y, System.Byte force) {
            if (m_NewCoordinateDelegate != null) m_NewCoordinateDelegate(penSerial, x, y, force);
        }

        public void PenUp(System.String penSerial) {
            if (m_PenUpDelegate != null) m_PenUpDelegate(penSerial);
        }

        /// <summary>
        /// Forwards the enum exactly as it arrived, without checking it against the declared
        /// members.
        /// </summary>
        public void PenError(System.String penSerial, PenErrorCode errorCode) {
            if (m_PenErrorDelegate != null) m_PenErrorDelegate(penSerial, errorCode);
        }

        /// <summary>
        /// Same null check and synchronous forwarding as the other six sink methods.
        /// </summary>
        public void DecodingStatus(System.String penSerial, DecodingStatusType status) {
            if (m_DecodingStatusDelegate != null) m_DecodingStatusDelegate(penSerial, status);
        }
    }
}
