/*
 * Checks that exactly two types in the adapters' assembly declare InstrumentAttributes, with
 * display names, ToString text and 16-pixel-wide icons that match. It also checks that a placed
 * instrument's header shows its caption in the first cell line and follows later changes of name,
 * global font, global visibility and active state. Both instruments share one assertion routine
 * and differ only in their expected default caption.
 */
using System;
using System.Drawing;
using System.Linq;
using torneTec.Visualization.Automation.Internal;
using torneTec.Visualization.Instruments;
using torneTec.Visualization.Instruments.Adapter;
using torneTec.Visualization.Instruments.Header;
using torneTec.Visualization.Layouter;
using Xunit;

/// <summary>The toolbox, and placing each instrument in a layout.</summary>
public class PlacingTests : Host
{
    [Fact]
    public void Toolbox_FindsBothInstrumentsWithTheirResxNamesAndIcons()
    {
        // Passing false ignores inherited attributes, so only types that declare
        // InstrumentAttributes themselves count; each is mapped to its first such attribute.
        var toolbox = typeof(DTCInstrumentInstrumentAdapter).Assembly.GetTypes()
            .Where(type => type.IsDefined(typeof(InstrumentAttributes), false))
            .ToDictionary(type => type, type => (InstrumentAttributes)type.GetCustomAttributes(typeof(InstrumentAttributes), false)[0]);

        // Any further attributed type in the assembly would fail this count.
        Assert.Equal(2, toolbox.Count);
        Assert.Equal("Fault Memory Instrument", toolbox[typeof(DTCInstrumentInstrumentAdapter)].DisplayName);
        Assert.Equal("Diagnostic Instrument", toolbox[typeof(UniversalDiagnosticInstrumentInstrumentAdapter)].DisplayName);
        Assert.Equal("Fault Memory Instrument", new DTCInstrumentInstrumentAdapter().ToString());
        Assert.Equal("Diagnostic Instrument", new UniversalDiagnosticInstrumentInstrumentAdapter().ToString());
        foreach (InstrumentAttributes attributes in toolbox.Values)
        {
            // Icon holds a type; it is created through its parameterless constructor and cast to
            // IInstrumentIcon to read the image width.
            Assert.Equal(16, ((IInstrumentIcon)Activator.CreateInstance(attributes.Icon)).Icon.Width);
        }
    }

    [Fact]
    public void FaultMemoryInstrument_HeaderFollowsNameGlobalSettingsAndActiveState()
    {
        AssertHeaderFollowsInstrument(Place<DTCInstrumentInstrumentAdapter>(), "FaultMemoryInstrument");
    }

    [Fact]
    public void DiagnosticsInstrument_HeaderFollowsNameGlobalSettingsAndActiveState()
    {
        AssertHeaderFollowsInstrument(Place<UniversalDiagnosticInstrumentInstrumentAdapter>(), "DiagnosticsInstrument");
    }

    [Fact]
    public void Header_IsHiddenAtCreationWhenTheGlobalSettingIsOff()
    {
        // The setting is turned off before placing, so the header must read it at creation.
        Global.InstrumentHeaderVisible = false;

        Assert.False(HeaderOf(Place<DTCInstrumentInstrumentAdapter>()).Configuration.Visible);
        Assert.False(HeaderOf(Place<UniversalDiagnosticInstrumentInstrumentAdapter>()).Configuration.Visible);
    }

    private static void AssertHeaderFollowsInstrument(DiagnosticCOMInstrumentAdapter instrument, string name)
    {
        InstrumentHeader header = HeaderOf(instrument);
        // The caption line is the first line of the first area of the first header line.
        IAreaLine line = header.Lines.Item(0).Areas.Item(0).Lines.Item(0);
        Assert.Equal(2, line.Cells.Count);
        Assert.Equal(name, Caption(instrument).Text);
        // The second cell must take 100 percent.
        Assert.Equal(100f, line.Cells.Item(1).Percentage);
        Assert.True(header.Configuration.Visible);
        Assert.Same(Global.HeaderCaptionFont, Caption(instrument).Design.Font);

        Font font = new Font(FontFamily.GenericSerif, 14f);
        // These changes come after placing; the asserts below prove the header reacts to them
        // instead of keeping values taken at creation.
        Global.HeaderCaptionFont = font;
        Global.InstrumentHeaderVisible = false;
        instrument.Name = "Renamed";
        ((IInstrumentCoreInternal)instrument).Active = true;

        Assert.Same(font, Caption(instrument).Design.Font);
        Assert.False(header.Configuration.Visible);
        Assert.Equal("Renamed", Caption(instrument).Text);
        Assert.True(header.HeaderActive);
    }
}
