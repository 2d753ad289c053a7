/*
 * Creates the COM object registered under this Guid and forwards IEmulatorExecutor calls to it;
 * failing HRESULTs come back as exceptions.
 */
namespace CarAPILib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("37DDC381-4B82-4A9A-AB72-EB66ECE11EAD")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CoEmulatorExecutorClass : IEmulatorExecutor, CoEmulatorExecutor {
        /// <summary>
        /// DispId 4 must match the member id in the type library for late-bound calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void TerminateExecution();
    }
}
