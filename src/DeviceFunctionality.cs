namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// What a device can open: diagnostics on every device, CAN on the CAN devices, RC on MMKey.
    /// </summary>
    public enum DeviceFunctionality {
        Diagnostics = 0,
        CAN = 1,
        RC = 2,
    }
}
