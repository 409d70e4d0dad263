/*
 * Drives the two instrument adapters through their automation interfaces after the Host base has
 * placed them on its layout, and checks each change against the caption, the header or the native
 * component behind the adapter. The reflection theory reads every automation member, then deletes
 * the instrument and expects every member, Delete included, to be refused with a COMException.
 * Each test runs on its own xUnit instance, which the Host base later disposes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using torneTec.DiagnosticInstrumentsLib4;
using torneTec.Visualization.Automation;
using torneTec.Visualization.Instruments.Adapter;
using torneTec.Visualization.Layouter;
using Xunit;

/// <summary>
/// Automation of both instruments, and deleting them. The tests call from their
/// own (MTA) thread, so every call is re-dispatched to an STA thread as a COM call would be.
/// </summary>
public class AutomationTests : Host
{
    public AutomationTests()
    {
        // xUnit builds a new instance for each test, so every test first fails here if the runner
        // thread is STA.
        Assert.NotEqual(ApartmentState.STA, Thread.CurrentThread.GetApartmentState());
    }

    [Fact]
    public void FaultMemoryAutomation_ReachesTheCoreTheHeaderAndTheLinks()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        // One link is added so that LogicalLinks.Count is 1 and Item(0) exists below.
        dtc.LogicalLinks.Add();
        IViFaultMemoryInstrument automation = dtc;

        automation.Name = "Fault memory 1";
        automation.Active = true;
        automation.ToolTip = "tip";

        // The automation name shows up as the text of the header's first caption cell.
        Assert.Equal("Fault memory 1", Caption(dtc).Text);
        Assert.True(HeaderOf(dtc).HeaderActive);
        Assert.Equal("tip", automation.ToolTip);
        Assert.Equal("Layout 1", automation.LayoutName);
        Assert.Same(Layout, automation.Parent);
        Assert.Equal("FaultMemoryInstrument", automation.TypeName);
        Assert.Equal(560, automation.Position.Height);
        Assert.Equal(1, automation.LogicalLinks.Count);
        IViLogicalLink link = automation.LogicalLinks.Item(0);
        link.Enabled = false;
        Assert.Equal("LogicalLink0", link.Name);
        // Disabling the link through automation is seen through the adapter's IDsDTCInstrument
        // view, so both reach the same link.
        Assert.False(((IDsDTCInstrument)dtc).LogicalLinks.Item(0).Enabled);
    }

    [Fact]
    public void DiagnosticsAutomation_FlagsReachTheirNativeProperties()
    {
        UniversalDiagnosticInstrumentInstrumentAdapter udi = Place<UniversalDiagnosticInstrumentInstrumentAdapter>();
        UniversalDiagnosticInstrumentClass native = (UniversalDiagnosticInstrumentClass)Native(udi);
        IViDiagnosticInstrument automation = udi;

        automation.AutoClearOnExecuteEnabled = true;
        automation.ControlPrimitivesVisible = true;
        automation.HierachyViewEnabled = true;
        automation.JobsVisible = true;
        automation.ServicesVisible = true;
        automation.ShowResultsOnly = true;

        // The automation names differ from the native ones: ControlPrimitivesVisible sets
        // ComPrimitivesEnabled, JobsVisible sets JobsEnabled and ShowResultsOnly sets
        // MinimumInformationModeEnabled.
        Assert.True(native.AutoClearOnExecuteEnabled && native.ComPrimitivesEnabled && native.HierachyViewEnabled
            && native.JobsEnabled && native.ServicesEnabled && native.MinimumInformationModeEnabled);
        // This checks the other direction: the getter reads the native value.
        native.JobsEnabled = false;
        Assert.False(automation.JobsVisible);
    }

    [Fact]
    public void Delete_ReleasesTheLinkWrappersAndTheNativeComponentAndLeavesTheLayout()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        dtc.LogicalLinks.Add();
        // The link is taken before Delete, because every member is refused afterwards.
        IDsCDTCLogicalLink link = (IDsCDTCLogicalLink)dtc.LogicalLinks.Item(0);
        bool deleting = false;
        dtc.Deleting += () => deleting = true;

        ((IViFaultMemoryInstrument)dtc).Delete();

        Assert.True(deleting);
        // A null GetRCW result shows that the link wrapper let go of its native object.
        Assert.Null(link.GetRCW());
        Assert.Null(Native(dtc));
        Assert.Empty(Layout.Instruments);
        COMException refused = Assert.Throws<COMException>(() => ((IViFaultMemoryInstrument)dtc).Name);
        Assert.Equal("Object is invalid.", refused.Message);
    }

    [Theory]
    [InlineData(typeof(DTCInstrumentInstrumentAdapter), typeof(IViFaultMemoryInstrument))]
    [InlineData(typeof(UniversalDiagnosticInstrumentInstrumentAdapter), typeof(IViDiagnosticInstrument))]
    public void EveryAutomationMember_IsReachedAndRefusedOnceDeleted(Type instrumentType, Type automation)
    {
        DiagnosticCOMInstrumentAdapter instrument = (DiagnosticCOMInstrumentAdapter)Activator.CreateInstance(instrumentType);
        Layout.Add(instrument);
        Layout.Add((DiagnosticCOMInstrumentAdapter)Activator.CreateInstance(instrumentType));
        PropertyInfo[] properties = automation.GetProperties();
        // IsSpecialName drops property accessors and event add/remove methods. Delete is left out
        // so that it runs only after all the other calls.
        MethodInfo[] methods = automation.GetMethods().Where(m => !m.IsSpecialName && m.Name != "Delete").ToArray();

        foreach (PropertyInfo property in properties)
        {
            object value = property.GetValue(instrument);
            Assert.True(value != null, property.Name);
            if (property.CanWrite)
            {
                // The value just read is written back, which runs the setter without changing
                // state.
                property.SetValue(instrument, value);
            }
        }
        foreach (MethodInfo method in methods)
        {
            // The calls pass no arguments, so any automation method with parameters would fail
            // here.
            method.Invoke(instrument, null);
        }
        automation.GetMethod("Delete").Invoke(instrument, null);

        foreach (MethodBase member in properties.SelectMany(p => p.GetAccessors()).Concat(methods).Concat(new[] { automation.GetMethod("Delete") }))
        {
            // Value-type parameters get their default, such as 0 or false, and reference
            // parameters get null. This is enough for the call to reach the refusal.
            object[] arguments = member.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
            // Reflection wraps the thrown exception, so the COMException is checked as the inner
            // exception.
            var refused = Assert.Throws<TargetInvocationException>(() => member.Invoke(instrument, arguments));
            Assert.Equal("Object is invalid.", Assert.IsType<COMException>(refused.InnerException).Message);
        }
    }
}
