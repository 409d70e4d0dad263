using System;
using System.Drawing;
using System.Reflection;
using torneTec.DiagnosticInstrumentsLib4;
using torneTec.Visualization.Instruments.Header;
using torneTec.Visualization.Layouter;
using Xunit;

/// <summary>
/// Does the host's part for a test, and puts the global settings back afterwards. The global
/// instrument settings are one object for the whole host, so all tests are in one collection and
/// run one at a time, on the runner's worker (MTA) threads.
/// </summary>
[Collection("Host")]
public abstract class Host : IDisposable
{
    protected static readonly GlobalInstrumentProperties Global = GlobalInstrumentProperties.Instance;
    private readonly Font font = Global.HeaderCaptionFont;
    protected readonly Layout Layout = new Layout("Layout 1");

    public void Dispose()
    {
        Global.InstrumentHeaderVisible = true;
        Global.HeaderCaptionFont = font;
    }

    protected T Place<T>() where T : DiagnosticCOMInstrumentAdapter, new()
    {
        T instrument = new T();
        Layout.Add(instrument);
        return instrument;
    }

    protected static InstrumentHeader HeaderOf(object instrument)
    {
        return (InstrumentHeader)((IHeaderAccess)instrument).Header;
    }

    protected static ITextCell Caption(object instrument)
    {
        return (ITextCell)HeaderOf(instrument).Lines.Item(0).Areas.Item(0).Lines.Item(0).Cells.Item(0);
    }

    /// <summary>The native component behind an adapter, as the host base reaches it.</summary>
    protected static DiagnosticInstrumentClass Native(object instrument)
    {
        return (DiagnosticInstrumentClass)typeof(DiagnosticCOMInstrumentAdapter)
            .GetMethod("GetRCW", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(instrument, null);
    }
}
