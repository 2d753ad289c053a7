namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Coclass interface of the COM device; new CoDiagnosticsDevice_COM() creates
    /// CoDiagnosticsDevice_COMClass. It shares the Guid of its default interface.
    /// </summary>
    [ComImport()]
    [Guid("5F110D31-A21A-450C-A86F-56D893206E4E")]
    [CoClass(typeof(CoDiagnosticsDevice_COMClass))]
    public interface CoDiagnosticsDevice_COM : IDiagnosticsDevice {
    }
}
