/*
 * Wraps the COM coclass with this class Guid, so that new creates the registered COM object and
 * IDiagnosticsDevice calls are passed straight to it. The members carry no managed code, and each
 * runs entirely inside the COM object. A failed HRESULT is raised as an exception instead of being
 * reported through the bool result. The underlying COM object lives until the wrapper is collected
 * or explicitly released with Marshal.ReleaseComObject.
 */
namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ClassInterfaceType.None suppresses a generated class interface, so the members are reachable
    /// only through the implemented interfaces, and FCanCreate allows the coclass to be
    /// instantiated.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2A522F2A-1AA1-4394-8378-20B65B064E2B")]
    public class CoDiagnosticsDevice_DiSco2CANClass : IDiagnosticsDevice, CoDiagnosticsDevice_DiSco2CAN {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool AttachDevice([In] DeviceType DeviceType, [In] [MarshalAs(UnmanagedType.BStr)] string deviceSerial, [In] [MarshalAs(UnmanagedType.BStr)] string deviceGUID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void DetachDevice();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern bool IsDeviceFunctionalitySupported([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern bool IsDeviceFunctionalityAvailableForOpening([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern bool IsDeviceFunctionalityOpened([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void OpenDeviceFunctionality([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void CloseDeviceFunctionality([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        public virtual extern bool IsInternalDevicePointerAvailable([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CatchInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void ReleaseInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality, [In] [MarshalAs(UnmanagedType.IUnknown)] object pInterface);
    }
}
