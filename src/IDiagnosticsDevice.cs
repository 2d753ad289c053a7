/*
 * Declares the COM interface that all six device coclass interfaces share. A caller attaches a
 * device by type and serial, asks for each DeviceFunctionality whether it is supported, available
 * for opening or opened, then opens and closes it. While a functionality is open, the caller can
 * catch its internal IUnknown pointer and hand it back. The example and the tests call
 * AttachDevice first, then the per-functionality checks, Open, the pointer calls and Close, and
 * DetachDevice last.
 */
namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Dual interface of every diagnostics device coclass; methods stay in type library order, since
    /// the vtable follows it, and DispIds stay as the type library gives them.
    /// </summary>
    [ComImport()]
    [Guid("5F110D31-A21A-450C-A86F-56D893206E4E")]
    public interface IDiagnosticsDevice {
        /// <summary>
        /// The enum crosses as its underlying integer and both strings as BSTRs; the example passes
        /// a braced GUID string as deviceGUID.
        /// </summary>
        [DispId(2)]
        bool AttachDevice([In] DeviceType DeviceType, [In] [MarshalAs(UnmanagedType.BStr)] string deviceSerial, [In] [MarshalAs(UnmanagedType.BStr)] string deviceGUID);
        
        [DispId(3)]
        void DetachDevice();
        
        /// <summary>
        /// The checks go from broad to narrow: supported by the device, then free to open now, then
        /// open already.
        /// </summary>
        [DispId(1610743815)]
        bool IsDeviceFunctionalitySupported([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743816)]
        bool IsDeviceFunctionalityAvailableForOpening([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743817)]
        bool IsDeviceFunctionalityOpened([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743818)]
        void OpenDeviceFunctionality([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743819)]
        void CloseDeviceFunctionality([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743820)]
        bool IsInternalDevicePointerAvailable([In] DeviceFunctionality DeviceFunctionality);
        
        /// <summary>
        /// The pointer comes back as a raw IUnknown wrapped in an object; the tests expect it to be
        /// returned under the same functionality it was caught for.
        /// </summary>
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CatchInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality);
        
        [DispId(1610743822)]
        void ReleaseInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality, [In] [MarshalAs(UnmanagedType.IUnknown)] object pInterface);
    }
}
