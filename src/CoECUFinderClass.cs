/*
 * Creates the COM object registered under this Guid and exposes IECUFinder, whose methods all run
 * inside that COM object. It also implements an event interface, so managed handlers can receive
 * notifications the object raises. Failing HRESULTs arrive as exceptions.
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
    [Guid("68FB1425-6568-4F4B-B477-554FAE15B347")]
    [ComSourceInterfaces("CarAPILib._IECUFinderEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoECUFinderClass : IECUFinder, CoECUFinder, _IECUFinderEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Clear();
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object argument as a VARIANT, so any value a VARIANT
        /// can carry may be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool load([In] [MarshalAs(UnmanagedType.Struct)] object varECURequired);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Start();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool Stop();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool ExportToXML([In] [MarshalAs(UnmanagedType.BStr)] string fileName);
    }
}
