/*
 * Creates a registered COM object, located by the class Guid, when managed code calls new, and
 * exposes it through IDiagnosticsDevice. None of the extern methods has a managed body, so every
 * call is passed on to that COM object. A failing HRESULT from the COM side surfaces as an
 * exception rather than as a false return. The wrapper keeps the COM object alive until it is
 * collected or released with Marshal.ReleaseComObject.
 */
namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach these
    /// members only through the implemented interfaces, and FCanCreate marks the coclass as
    /// creatable.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7352F663-CC57-43BC-A432-4CC9236BA923")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoDiagnosticsDevice_COMClass : IDiagnosticsDevice, CoDiagnosticsDevice_COM {
        /// <summary>
        /// The DispId numbers must equal the member ids in the COM type library, because late-bound
        /// IDispatch calls look members up by these numbers rather than by name.
        /// </summary>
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
        
        /// <summary>
        /// The result is marshaled as a bare IUnknown, so callers receive an untyped wrapper and
        /// must cast it to whatever interface they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object CatchInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void ReleaseInternalDevicePointer([In] DeviceFunctionality DeviceFunctionality, [In] [MarshalAs(UnmanagedType.IUnknown)] object pInterface);
    }
}
