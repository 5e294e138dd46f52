/*
 * Managed bindings for a COM barcode object: a class whose methods run natively, its dual
 * interface, a hidden event interface with a provider that looks up a connection point, and
 * integer enums for barcode options. Calls on BarCodeClass reach the COM object through the
 * runtime by DispId, since no member has a managed body. BarCode names BarCodeClass as its
 * coclass, so creating a BarCode creates a BarCodeClass. The event provider must be built on the
 * COM object before Init can find its connection point.
 */
namespace MidaDex {
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IBarCodeEvents_SinkHelper : _IBarCodeEvents {
        /// <summary>
        /// Public cookie field, set to zero by the internal constructor.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create a sink helper.
        /// </summary>
        internal _IBarCodeEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    /// <summary>
    /// Named as the provider type by the ComEventInterface attribute on _IBarCodeEvents_Event,
    /// tying it to the BarCode event binding.
    /// </summary>
    internal sealed class _IBarCodeEvents_EventProvider : _IBarCodeEvents_Event, System.IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Needs the container from the constructor first, or the lookup fails on null.
        /// FindConnectionPoint returns no HRESULT, so a failure is thrown as an exception and the
        /// sink list is then never created.
        /// </summary>
        private void Init() {
            // The Guid attribute on _IBarCodeEvents supplies this value; it is copied to a local
            // because the call takes it by ref.
            System.Guid eventsGuid = typeof(_IBarCodeEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// The cast queries the object for IConnectionPointContainer and throws if unsupported.
        /// Init is not run here, so the connection point and sink list stay null until it is.
        /// </summary>
        public _IBarCodeEvents_EventProvider(object obj) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)obj;
        }
        /// <summary>
        /// Only suppresses finalization; every field keeps its value.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// ComImport with extern InternalCall members, so each call is routed to the COM object. The
    /// ComSourceInterfaces string is a NUL-separated list naming _IBarCodeEvents as the event
    /// source.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces("MidaDex._IBarCodeEvents\0\0")]
    [System.Reflection.DefaultMember("SymbologyID")]
    [System.Runtime.InteropServices.Guid("0C3874AA-AB39-4B5E-A768-45F3CE6C6819")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class BarCodeClass : IBarCode, BarCode, _IBarCodeEvents_Event {
        /// <summary>
        /// The path is marshalled as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern void SaveBarCode([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        /// <summary>
        /// Both sizes are passed in as plain 32-bit ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        public virtual extern void SetPixelsXY([System.Runtime.InteropServices.In] int XPixels, [System.Runtime.InteropServices.In] int YPixels);
        /// <summary>
        /// The result comes back as a COM interface pointer typed as stdole's IPictureDisp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp GetEnhWMF();
        /// <summary>
        /// Takes one int argument, passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern void OverrideSetPixels([System.Runtime.InteropServices.In] int Override);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        public virtual extern void SaveEnhWMF([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern int GetXPixels();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern int GetYPixels();
    }
    /// <summary>
    /// Dual and dispatchable; its DispIds (17, 20 to 25) match those declared on BarCodeClass for
    /// the same methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Reflection.DefaultMember("SymbologyID")]
    [System.Runtime.InteropServices.Guid("1680A706-5DD3-4FE1-A1BA-B2B4FB7F00DD")]
    public interface IBarCode {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void SaveBarCode([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void SetPixelsXY([System.Runtime.InteropServices.In] int XPixels, [System.Runtime.InteropServices.In] int YPixels);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp GetEnhWMF();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void OverrideSetPixels([System.Runtime.InteropServices.In] int Override);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        void SaveEnhWMF([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        int GetXPixels();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        int GetYPixels();
    }
    /// <summary>
    /// Shares IBarCode's GUID; the CoClass attribute makes new BarCode() create a BarCodeClass and
    /// hand it back through this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.CoClass(typeof(BarCodeClass))]
    [System.Runtime.InteropServices.Guid("1680A706-5DD3-4FE1-A1BA-B2B4FB7F00DD")]
    public interface BarCode : IBarCode, _IBarCodeEvents_Event {
    }
    /// <summary>
    /// Dispatch-only event interface with no members declared, so no event handlers are defined
    /// here.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("81B4860E-3FB5-4BD1-B6AC-438F26821666")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IBarCodeEvents {
    }
    /// <summary>
    /// Binds _IBarCodeEvents to _IBarCodeEvents_EventProvider and is hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IBarCodeEvents), typeof(_IBarCodeEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _IBarCodeEvents_Event {
    }
    /// <summary>
    /// NO is 0 and YES is 1.
    /// </summary>
    public enum _BarcodeShowText : int {
        NO = 0,
        YES = 1,
    }
    /// <summary>
    /// AUTO is 0; the explicit sets A, B and C are 1, 2 and 3.
    /// </summary>
    public enum _Code128CharSet : int {
        AUTO = 0,
        Set_A = 1,
        Set_B = 2,
        Set_C = 3,
    }
    /// <summary>
    /// Each supplement value equals its digit count: 2 for a two-digit add-on, 5 for a five-digit
    /// one, 0 for none.
    /// </summary>
    public enum _EANUPCSupplement : int {
        EANSUPP_NO = 0,
        EANSUPP_2 = 2,
        EANSUPP_5 = 5,
    }
    /// <summary>
    /// Each value is the rotation in degrees, e.g. angle_90 is 90, not an index.
    /// </summary>
    public enum _OrientationAngle : int {
        angle_0 = 0,
        angle_90 = 90,
        angle_180 = 180,
        angle_270 = 270,
    }
    /// <summary>
    /// Values run without gaps from 0 (CODE39) to 16 (UCC128).
    /// </summary>
    public enum _Symbology : int {
        CODE39 = 0,
        CODE39EX = 1,
        INTERLEAVED25 = 2,
        CODE11 = 3,
        CODABAR = 4,
        MSI = 5,
        UPCA = 6,
        IND25 = 7,
        MAT25 = 8,
        CODE93 = 9,
        EAN13 = 10,
        EAN8 = 11,
        UPCE = 12,
        CODE128 = 13,
        PLANET = 14,
        POSTNET = 15,
        UCC128 = 16,
    }
    /// <summary>
    /// The value matches the digit in the member name: _0 is 0, _1 is 1.
    /// </summary>
    public enum _UPCESystem : int {
        _0 = 0,
        _1 = 1,
    }
}
