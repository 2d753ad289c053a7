namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The kind of device that AttachDevice attaches, one per device coclass.
    /// </summary>
    public enum DeviceType {
        COM = 0,
        DiSco2CAN = 1,
        ELM327 = 2,
        MMKey = 3,
        SM = 4,
        ScanMasterCAN = 5,
    }
}
