namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Coclass interface of the DiSco2CAN device; new CoDiagnosticsDevice_DiSco2CAN() creates
    /// CoDiagnosticsDevice_DiSco2CANClass. It shares the Guid of its default interface.
    /// </summary>
    [ComImport()]
    [Guid("5F110D31-A21A-450C-A86F-56D893206E4E")]
    [CoClass(typeof(CoDiagnosticsDevice_DiSco2CANClass))]
    public interface CoDiagnosticsDevice_DiSco2CAN : IDiagnosticsDevice {
    }
}
