namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Coclass interface of the SM device; new CoDiagnosticsDevice_SM() creates
    /// CoDiagnosticsDevice_SMClass. It shares the Guid of its default interface.
    /// </summary>
    [ComImport()]
    [Guid("5F110D31-A21A-450C-A86F-56D893206E4E")]
    [CoClass(typeof(CoDiagnosticsDevice_SMClass))]
    public interface CoDiagnosticsDevice_SM : IDiagnosticsDevice {
    }
}
