namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Dual interface of the emulator executor; DispId 4 stays as the type library gives it.
    /// </summary>
    [ComImport()]
    [Guid("9F8C61A4-630A-4423-B4C9-F90FDBCEC894")]
    public interface IEmulatorExecutor {
        [DispId(4)]
        void TerminateExecution();
    }
}
