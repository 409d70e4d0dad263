// The host's part, no more: a toolbox of the instrument classes in DiagnosticInstrumentsAdapter.dll,
// one instrument of each placed in a layout, and a property grid of the selected instrument.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using torneTec.DiagnosticInstrumentsLib4;
using torneTec.Visualization.Instruments;
using torneTec.Visualization.Layouter;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Layout layout = new Layout("Layout 1");
        ImageList icons = new ImageList();
        ListView toolbox = new ListView { Dock = DockStyle.Left, Width = 220, View = View.SmallIcon, SmallImageList = icons, MultiSelect = false, HideSelection = false };
        PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };

        foreach (Type type in Assembly.Load("DiagnosticInstrumentsAdapter").GetTypes().Where(t => t.IsDefined(typeof(InstrumentAttributes), false)))
        {
            InstrumentAttributes attributes = (InstrumentAttributes)type.GetCustomAttributes(typeof(InstrumentAttributes), false)[0];
            icons.Images.Add(((IInstrumentIcon)Activator.CreateInstance(attributes.Icon)).Icon);
            DiagnosticCOMInstrumentAdapter instrument = (DiagnosticCOMInstrumentAdapter)Activator.CreateInstance(type);
            layout.Add(instrument);
            // Two logical links, as the diagnostic description gives them to the native component.
            IDsCLogicalLinks links = (instrument as IDsDTCInstrument)?.LogicalLinks ?? ((IDsUniversalDiagnosticInstrument)instrument).LogicalLinks;
            links.Add();
            ((DsCLogicalLinkClass)links.Add()).NumberOfReadServices = 3;
            toolbox.Items.Add(new ListViewItem(attributes.DisplayName, icons.Images.Count - 1) { Tag = instrument });
        }

        toolbox.SelectedIndexChanged += (sender, e) => grid.SelectedObject = toolbox.SelectedItems.Count > 0 ? toolbox.SelectedItems[0].Tag : null;
        toolbox.Items[0].Selected = true;
        Form form = new Form { Text = "Diagnostic instruments", Width = 760, Height = 520 };
        form.Controls.Add(grid);
        form.Controls.Add(toolbox);
        Application.Run(form);
    }
}
