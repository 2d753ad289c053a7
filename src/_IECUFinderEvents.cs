namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Source dispinterface of CoECUFinderClass; the type library declares no event on it.
    /// </summary>
    [ComImport()]
    [Guid("A2974543-3D3F-45B2-B200-41CC73AFEF38")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IECUFinderEvents {
    }
}
