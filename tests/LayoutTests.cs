/*
 * Checks three things. A layout saved to a stream reloads both instrument adapters with their
 * names and working headers. Deserializing data without a version entry clears the custom colour
 * and font flags. Help and menu requests pass through to the native component and return its
 * answer. The tests build on the Host base: instruments come from Place and end up in the shared
 * Layout, HeaderOf and Caption reach an instrument's header, and Native reaches its native
 * component.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using torneTec.DiagnosticInstrumentsLib4;
using torneTec.Visualization.Instruments.Adapter;
using torneTec.Visualization.Layouter;
using Xunit;

/// <summary>Saving and loading a layout; help and menus.</summary>
public class LayoutTests : Host
{
    [Fact]
    public void SavedLayout_LoadsBothInstrumentsWithNameAndHeaderFollowingGlobalChanges()
    {
        Place<DTCInstrumentInstrumentAdapter>().Name = "Faults";
        Place<UniversalDiagnosticInstrumentInstrumentAdapter>().Name = "Diagnostics";
        MemoryStream stream = new MemoryStream();
        Layout.Save(stream);
        // Save leaves the position at the end, so without rewinding, Load would read nothing.
        stream.Position = 0;

        Layout loaded = new Layout("Loaded");
        loaded.Load(stream);

        // The expected order is the order in which the instruments were placed.
        Assert.Equal(new[] { "Faults", "Diagnostics" }, loaded.Instruments.Select(i => i.Name));
        Font font = new Font(FontFamily.GenericMonospace, 11f);
        // The font is changed only after loading, so the asserts prove the loaded headers follow
        // later global changes rather than a font copied at load time.
        Global.HeaderCaptionFont = font;
        foreach (DiagnosticCOMInstrumentAdapter instrument in loaded.Instruments)
        {
            // The header must belong to the deserialized instance itself.
            Assert.Same(instrument, HeaderOf(instrument).Owner);
            Assert.Equal(instrument.Name, Caption(instrument).Text);
            Assert.Same(font, Caption(instrument).Design.Font);
            // Renaming after load must still reach the caption, so the name handling is working on
            // the loaded instance.
            instrument.Name = "Renamed";
            Assert.Equal("Renamed", Caption(instrument).Text);
        }
    }

    [Theory]
    [InlineData(typeof(DTCInstrumentInstrumentAdapter), "DTCInstrumentAdapterVERSION")]
    [InlineData(typeof(UniversalDiagnosticInstrumentInstrumentAdapter), "UniversalDiagnosticInstrumentAdapterVERSION")]
    public void OlderLayoutWithoutVersion_HasItsDefaultClassesReset(Type type, string versionEntry)
    {
        DiagnosticCOMInstrumentAdapter instrument = (DiagnosticCOMInstrumentAdapter)Activator.CreateInstance(type);
        // Both flags start true so that a reset on load is visible.
        instrument.UseCustomColors = instrument.UseCustomFonts = true;
        SerializationInfo current = new SerializationInfo(type, new FormatterConverter());
        instrument.GetObjectData(current, default(StreamingContext));
        // Copies every serialized entry except the version entry, giving data that looks as if it
        // were written before versioning.
        SerializationInfo older = new SerializationInfo(type, new FormatterConverter());
        foreach (SerializationEntry entry in current)
        {
            if (entry.Name != versionEntry)
            {
                older.AddValue(entry.Name, entry.Value, entry.ObjectType);
            }
        }

        // Both objects go through the same constructor and differ only in the version entry, so
        // any difference in the flags comes from its absence.
        DiagnosticCOMInstrumentAdapter fromCurrent = Load(type, current);
        DiagnosticCOMInstrumentAdapter fromOlder = Load(type, older);

        Assert.True(fromCurrent.UseCustomColors && fromCurrent.UseCustomFonts);
        Assert.False(fromOlder.UseCustomColors || fromOlder.UseCustomFonts);
    }

    [Fact]
    public void HelpAndMenus_ReachTheNativeComponentAndReturnItsAnswer()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        UniversalDiagnosticInstrumentInstrumentAdapter udi = Place<UniversalDiagnosticInstrumentInstrumentAdapter>();

        // Each number pair must reach the native component unchanged, in the same order, as
        // recorded in LastRequest.
        dtc.DisplayHelp(503345164, 7);
        Assert.Equal("DisplayHelp 503345164 7", Native(dtc).LastRequest);
        ((IDsUniversalDiagnosticInstrument)udi).DisplayHelp(503345165, 8);
        Assert.Equal("DisplayHelp 503345165 8", Native(udi).LastRequest);
        foreach (DSIInstrumentContext instrument in new DSIInstrumentContext[] { dtc, udi })
        {
            // Both adapters answer 0, and the coordinates reach the native component in the order
            // given.
            Assert.Equal(0, instrument.GetContextMenu(10, 20));
            Assert.Equal("GetContextMenu 10 20", Native(instrument).LastRequest);
            Assert.Equal(0, instrument.GetDragAndDropMenu(30, 40));
            Assert.Equal("GetDragAndDropMenu 30 40", Native(instrument).LastRequest);
        }
    }

    /// <summary>Runs the deserialization constructor on the given data, as the formatter does.</summary>
    private static DiagnosticCOMInstrumentAdapter Load(Type type, SerializationInfo info)
    {
        // NonPublic | Instance lets CreateInstance find the non-public (SerializationInfo,
        // StreamingContext) constructor; a default context is passed.
        return (DiagnosticCOMInstrumentAdapter)Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null,
            new object[] { info, default(StreamingContext) }, null);
    }
}
