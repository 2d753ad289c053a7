// One test a job of CarAPILib, through its coclasses on the stand-in in stubs/, then the error paths.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using CarAPILib;
using Xunit;

public class CarAPILibTests
{
    /// <summary>
    /// Diagnostics is the functionality that every device type offers, so the tests that only need
    /// one use this constant.
    /// </summary>
    const DeviceFunctionality Diagnostics = DeviceFunctionality.Diagnostics;

    [Fact]
    public void AttachAndDetachEveryDevice()
    {
        IDiagnosticsDevice[] devices = {
            new CoDiagnosticsDevice_COM(), new CoDiagnosticsDevice_DiSco2CAN(), new CoDiagnosticsDevice_ELM327(),
            new CoDiagnosticsDevice_MMKey(), new CoDiagnosticsDevice_SM(), new CoDiagnosticsDevice_ScanMasterCAN(),
        };
        // Casting the index to DeviceType gives each device its own type, in the same order as the
        // array.
        for (int i = 0; i < devices.Length; i++)
        {
            Assert.True(devices[i].AttachDevice((DeviceType)i, "SN-1", "{0}"));
            Assert.True(devices[i].IsDeviceFunctionalityAvailableForOpening(Diagnostics));
            devices[i].DetachDevice();
            // After DetachDevice, Diagnostics is no longer available for opening, so availability
            // depends on being attached.
            Assert.False(devices[i].IsDeviceFunctionalityAvailableForOpening(Diagnostics));
        }
    }

    [Fact]
    public void AskWhichFunctionalitiesADeviceSupportsCanOpenAndHasOpened()
    {
        CoDiagnosticsDevice_DiSco2CAN device = new CoDiagnosticsDevice_DiSco2CAN();
        device.AttachDevice(DeviceType.DiSco2CAN, "SN-2", "{0}");
        Assert.True(device.IsDeviceFunctionalitySupported(DeviceFunctionality.CAN));
        // DiSco2CAN supports CAN but not RC, so support differs by device type.
        Assert.False(device.IsDeviceFunctionalitySupported(DeviceFunctionality.RC));
        Assert.True(device.IsDeviceFunctionalityAvailableForOpening(DeviceFunctionality.CAN));
        // Being available for opening and being opened are separate states; right after attaching,
        // CAN is available but not yet open.
        Assert.False(device.IsDeviceFunctionalityOpened(DeviceFunctionality.CAN));
    }

    [Fact]
    public void OpenAndCloseAFunctionality()
    {
        CoDiagnosticsDevice_ELM327 device = new CoDiagnosticsDevice_ELM327();
        device.AttachDevice(DeviceType.ELM327, "SN-3", "{0}");
        device.OpenDeviceFunctionality(Diagnostics);
        Assert.True(device.IsDeviceFunctionalityOpened(Diagnostics));
        // Once open, a functionality stops being available for opening, so opening twice without
        // closing is not offered.
        Assert.False(device.IsDeviceFunctionalityAvailableForOpening(Diagnostics));
        device.CloseDeviceFunctionality(Diagnostics);
        Assert.False(device.IsDeviceFunctionalityOpened(Diagnostics));
    }

    [Fact]
    public void CatchAndReleaseTheInternalDevicePointer()
    {
        CoDiagnosticsDevice_MMKey device = new CoDiagnosticsDevice_MMKey();
        device.AttachDevice(DeviceType.MMKey, "SN-4", "{0}");
        device.OpenDeviceFunctionality(DeviceFunctionality.RC);
        Assert.True(device.IsInternalDevicePointerAvailable(DeviceFunctionality.RC));
        object pointer = device.CatchInternalDevicePointer(DeviceFunctionality.RC);
        Assert.NotNull(pointer);
        // Releasing under the wrong functionality throws ArgumentException and the pointer stays
        // caught, which is why the correct release can still follow.
        Assert.Throws<ArgumentException>(() => device.ReleaseInternalDevicePointer(Diagnostics, pointer));
        device.ReleaseInternalDevicePointer(DeviceFunctionality.RC, pointer);
    }

    [Fact]
    public void LoadStartAndStopTheECUFinder()
    {
        CoECUFinder finder = new CoECUFinder();
        Assert.True(finder.load(16));
        Assert.True(finder.load("Engine"));
        Assert.True(finder.Start());
        Assert.True(finder.Stop());
        // A second Stop answers false, so Stop succeeds only while a search is running.
        Assert.False(finder.Stop());
    }

    [Fact]
    public void ExportTheECUFinderToXML()
    {
        // GetTempFileName creates an empty file, which ExportToXML then writes over.
        string path = Path.GetTempFileName();
        CoECUFinder finder = new CoECUFinder();
        finder.load(16);
        // The ampersand checks that names are escaped on export and read back unescaped by
        // XDocument.
        finder.load("Engine & Body");
        finder.Start();
        finder.Stop();
        Assert.True(finder.ExportToXML(path));
        var ecus = XDocument.Load(path).Root.Elements().ToList();
        // The file is deleted before the assertions run, so a failing check does not leave it
        // behind.
        File.Delete(path);
        // Each child of the root holds one loaded ECU in load order, with the int 16 written as
        // the text "16".
        Assert.Equal(new[] { "16", "Engine & Body" }, ecus.Select(e => e.Value));
        Assert.All(ecus, e => Assert.Equal("true", (string)e.Attribute("found")));
    }

    [Fact]
    public void TerminateTheEmulatorExecution()
    {
        CoEmulatorExecutor emulator = new CoEmulatorExecutor();
        emulator.TerminateExecution();
        // A second termination throws COMException, the runtime's form of a failing HRESULT.
        Assert.Throws<COMException>(() => emulator.TerminateExecution());
    }

    [Fact]
    public void RefusedCallsAnswerFalseAndFailingCallsThrow()
    {
        CoDiagnosticsDevice_COM device = new CoDiagnosticsDevice_COM();
        // An empty serial is refused with a false result rather than an exception, and the same
        // device can still be attached afterwards.
        Assert.False(device.AttachDevice(DeviceType.COM, "", "{0}"));
        CoECUFinder finder = new CoECUFinder();
        Assert.False(finder.load(null));
        // A null ECU and an empty file name are both refused with false.
        Assert.False(finder.ExportToXML(""));
        Assert.True(device.AttachDevice(DeviceType.COM, "SN-5", "{0}"));
        // Opening CAN on the COM device fails with a thrown COMException, unlike the refusals
        // above, which answer false.
        Assert.Throws<COMException>(() => device.OpenDeviceFunctionality(DeviceFunctionality.CAN));
    }
}
