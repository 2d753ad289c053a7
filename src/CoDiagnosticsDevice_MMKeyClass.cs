/*
 * Creates the registered COM object named by the class Guid on new and forwards every
 * IDiagnosticsDevice member to it. This is the only class in the document that also implements an
 * event interface, so managed handlers can receive callbacks raised by the COM object. Calls carry
 * no managed logic. Failing HRESULTs become exceptions. The COM object is held until the wrapper
 * is collected or released with Marshal.ReleaseComObject.
 */
namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("B56EAB42-0415-4E73-9914-10BACAC180DE")]
    [ComSourceInterfaces("CarAPILib._IRCEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoDiagnosticsDevice_MMKeyClass : IDiagnosticsDevice, CoDiagnosticsDevice_MMKey, _IRCEvents_Event {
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
