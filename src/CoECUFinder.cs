namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Coclass interface of the ECU finder; new CoECUFinder() creates CoECUFinderClass. It
    /// shares the Guid of its default interface.
    /// </summary>
    [ComImport()]
    [Guid("719B1281-1B4E-4DC7-8828-AA781AAAEA18")]
    [CoClass(typeof(CoECUFinderClass))]
    public interface CoECUFinder : IECUFinder, _IECUFinderEvents_Event {
    }
}
