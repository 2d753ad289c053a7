namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Dual interface of the ECU finder; methods stay in type library order, since the vtable
    /// follows it, and DispIds stay as the type library gives them.
    /// </summary>
    [ComImport()]
    [Guid("719B1281-1B4E-4DC7-8828-AA781AAAEA18")]
    public interface IECUFinder {
        [DispId(1)]
        void Clear();
        
        [DispId(2)]
        bool load([In] [MarshalAs(UnmanagedType.Struct)] object varECURequired);
        
        [DispId(3)]
        bool Start();
        
        [DispId(4)]
        bool Stop();
        
        [DispId(9)]
        bool ExportToXML([In] [MarshalAs(UnmanagedType.BStr)] string fileName);
    }
}
