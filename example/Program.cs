// CarAPILib's example: drives every device class, the ECU finder and the emulator executor.
// Usage: mono Example.exe SERIAL XML-PATH ECU [ECU ...]   (an ECU is a number or a name)
using System;
using CarAPILib;

static class Program
{
    static void Main(string[] args)
    {
        // Three arguments are the minimum: args[0] is the device serial, args[1] is the XML export
        // path, and args[2] onward are the ECUs to load.
        if (args.Length < 3)
        {
            Console.WriteLine("usage: mono Example.exe SERIAL XML-PATH ECU [ECU ...]");
            return;
        }
        IDiagnosticsDevice[] devices = {
            new CoDiagnosticsDevice_COM(), new CoDiagnosticsDevice_DiSco2CAN(), new CoDiagnosticsDevice_ELM327(),
            new CoDiagnosticsDevice_MMKey(), new CoDiagnosticsDevice_SM(), new CoDiagnosticsDevice_ScanMasterCAN(),
        };
        for (int i = 0; i < devices.Length; i++)
        {
            var device = devices[i];
            // The array order matches the DeviceType values (0 COM through 5 ScanMasterCAN), so
            // casting the index gives each device its own type; reordering either the array or the
            // enum breaks this pairing.
            var type = (DeviceType)i;
            // ToString("B") gives the braced GUID form, for example "{xxxxxxxx-xxxx-...}"; the
            // attach result is only printed, and the loop goes on whether or not the attach
            // succeeded.
            Console.WriteLine($"{type}: AttachDevice(\"{args[0]}\") = {device.AttachDevice(type, args[0], Guid.NewGuid().ToString("B"))}");
            // Enum.GetValues yields Diagnostics, CAN and RC in value order, so every functionality
            // is tried on every device.
            foreach (DeviceFunctionality f in Enum.GetValues(typeof(DeviceFunctionality)))
            {
                bool supported = device.IsDeviceFunctionalitySupported(f);
                Console.WriteLine($"  {f}: supported = {supported}");
                // Because of short-circuit evaluation, an unsupported functionality is never asked
                // whether it is available for opening.
                if (!supported || !device.IsDeviceFunctionalityAvailableForOpening(f))
                    continue;
                device.OpenDeviceFunctionality(f);
                Console.WriteLine($"  {f}: opened = {device.IsDeviceFunctionalityOpened(f)}, pointer available = {device.IsInternalDevicePointerAvailable(f)}");
                // The caught pointer is handed straight back under the same functionality, so
                // nothing keeps it beyond this line.
                device.ReleaseInternalDevicePointer(f, device.CatchInternalDevicePointer(f));
                Console.WriteLine($"  {f}: internal device pointer caught and released");
                device.CloseDeviceFunctionality(f);
                Console.WriteLine($"  {f}: closed, opened = {device.IsDeviceFunctionalityOpened(f)}");
            }
            device.DetachDevice();
            Console.WriteLine($"{type}: detached");
        }

        CoECUFinder finder = new CoECUFinder();
        for (int i = 2; i < args.Length; i++)
        {
            // A numeric argument is boxed as int and any other is passed as a string; for example
            // "16" becomes 16, while "Engine" stays "Engine".
            object ecu = int.TryParse(args[i], out int number) ? (object)number : args[i];
            Console.WriteLine($"ECU finder: load({args[i]}) = {finder.load(ecu)}");
        }
        Console.WriteLine($"ECU finder: Start() = {finder.Start()}");
        Console.WriteLine($"ECU finder: Stop() = {finder.Stop()}");
        // Export runs after Stop, so it writes whatever the finder holds once the search has
        // ended.
        Console.WriteLine($"ECU finder: ExportToXML(\"{args[1]}\") = {finder.ExportToXML(args[1])}");

        CoEmulatorExecutor emulator = new CoEmulatorExecutor();
        // TerminateExecution is called once, right after construction, with nothing else done on
        // the executor.
        emulator.TerminateExecution();
        Console.WriteLine("Emulator executor: execution terminated");
    }
}
