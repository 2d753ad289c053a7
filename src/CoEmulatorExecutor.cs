namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Coclass interface of the emulator executor; new CoEmulatorExecutor() creates
    /// CoEmulatorExecutorClass. It shares the Guid of its default interface.
    /// </summary>
    [ComImport()]
    [Guid("9F8C61A4-630A-4423-B4C9-F90FDBCEC894")]
    [CoClass(typeof(CoEmulatorExecutorClass))]
    public interface CoEmulatorExecutor : IEmulatorExecutor {
    }
}
