namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Source dispinterface of CoDiagnosticsDevice_MMKeyClass; the type library declares no event on it.
    /// </summary>
    [ComImport()]
    [Guid("41EED81A-E5EF-488E-8C4C-36171E023812")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IRCEvents {
    }
}
