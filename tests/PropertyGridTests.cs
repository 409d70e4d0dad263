/*
 * Tests how the two adapters appear in a property grid through their type converters. It checks
 * which entries show, with their names, descriptions and categories. It checks that nested link,
 * output and tree view entries read and write the native component's flags, and that native
 * changes are reported under dotted grid paths. It also checks that the link list raises
 * ListChanged and keeps the native list in step. GridEntries asks an instrument's converter for
 * its browsable properties.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using torneTec.DiagnosticInstrumentsLib4;
using torneTec.Visualization.Instruments.Adapter;
using IDsCLogicalLink = torneTec.Visualization.Instruments.Adapter.IDsCLogicalLink;
using Xunit;

/// <summary>The instruments in the property grid, and changes of the link list.</summary>
public class PropertyGridTests : Host
{
    [Fact]
    public void FaultMemoryGrid_ListsEntriesExpandsLinksEditsEnabledAndOpensConfiguration()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        dtc.LogicalLinks.Add();
        dtc.LogicalLinks.Add();
        // Item(1) is the second native link; giving it two read services makes HasReadServices
        // true further down.
        DsCLogicalLinkClass nativeLink = (DsCLogicalLinkClass)((IDsDTCInstrument)dtc).LogicalLinks.Item(1);
        nativeLink.NumberOfReadServices = 2;

        PropertyDescriptorCollection entries = GridEntries(dtc);
        PropertyDescriptor links = entries["LogicalLinks"];
        Assert.Equal("LogicalLinks", links.DisplayName);
        Assert.Equal("Logical links of the instrument adapter", links.Description);
        Assert.Equal("Fault memory instrument", links.Category);

        // The converter expands the link collection into one descriptor per link, so the two Add
        // calls give two items.
        PropertyDescriptorCollection items = links.Converter.GetProperties(links.GetValue(dtc));
        Assert.Equal(2, items.Count);
        // The second link is named LogicalLink1, so links are named by their zero-based position.
        IDsCDTCLogicalLink link = Assert.IsType<IDsCDTCLogicalLink>(items[1].GetValue(dtc.LogicalLinks));
        Assert.Equal("LogicalLink1", link.ToString());
        PropertyDescriptorCollection linkEntries = items[1].Converter.GetProperties(link);
        Assert.Equal("Link enabled", linkEntries["Enabled"].DisplayName);
        // A write through the grid descriptor must reach the native link.
        linkEntries["Enabled"].SetValue(link, false);
        Assert.False(nativeLink.Enabled);

        PropertyDescriptor configure = linkEntries["Configure"];
        Assert.Equal("Configuration enabled", configure.DisplayName);
        Assert.True(link.HasReadServices);
        // Configure opens a modal editor. EditValue, called with no context or provider, must
        // return the same helper object and open the configuration on the native link.
        UITypeEditor editor = (UITypeEditor)configure.GetEditor(typeof(UITypeEditor));
        Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));
        object helper = configure.GetValue(link);
        Assert.Same(helper, editor.EditValue(null, null, helper));
        Assert.True(nativeLink.ConfigurationOpened);
    }

    [Fact]
    public void DiagnosticsGrid_OutputAndTreeViewReadAndWriteTheNativeFlags()
    {
        UniversalDiagnosticInstrumentInstrumentAdapter udi = Place<UniversalDiagnosticInstrumentInstrumentAdapter>();
        UniversalDiagnosticInstrumentClass native = (UniversalDiagnosticInstrumentClass)Native(udi);
        udi.LogicalLinks.Add();

        PropertyDescriptorCollection entries = GridEntries(udi);
        // The names are sorted before comparing, so only the set of exactly these four entries is
        // checked, not their order.
        Assert.Equal(new[] { "LogicalLinks", "Name", "Output", "TreeView" }, entries.Cast<PropertyDescriptor>().Select(p => p.Name).OrderBy(n => n));
        Assert.Equal("Online diagnostic instrument", entries["TreeView"].Category);
        // This adapter's link list yields plain IDsCLogicalLink items.
        Assert.IsType<IDsCLogicalLink>(entries["LogicalLinks"].Converter.GetProperties(udi.LogicalLinks)[0].GetValue(udi.LogicalLinks));

        PropertyDescriptorCollection output = entries["Output"].Converter.GetProperties(udi.Output);
        Assert.Equal(2, output.Count);
        Assert.Equal("Auto clear output on function execution", output["AutoClearOnExecuteEnabled"].DisplayName);
        output["MinimumInformationModeEnabled"].SetValue(udi.Output, true);
        Assert.True(native.MinimumInformationModeEnabled);

        PropertyDescriptorCollection treeView = entries["TreeView"].Converter.GetProperties(udi.TreeView);
        Assert.Equal(5, treeView.Count);
        Assert.Equal("Indicates whether or not the jobs are to be displayed in TreeView", treeView["JobsEnabled"].Description);
        // The flag is set natively and then read through the descriptor, which proves reads go to
        // the native component.
        native.ServicesEnabled = true;
        Assert.Equal(true, treeView["ServicesEnabled"].GetValue(udi.TreeView));
        treeView["HierachyViewEnabled"].SetValue(udi.TreeView, true);
        Assert.True(native.HierachyViewEnabled);
    }

    [Fact]
    public void PropertyChange_IsReportedUnderItsGridPath()
    {
        UniversalDiagnosticInstrumentInstrumentAdapter udi = Place<UniversalDiagnosticInstrumentInstrumentAdapter>();
        UniversalDiagnosticInstrumentClass native = (UniversalDiagnosticInstrumentClass)Native(udi);
        var reported = new System.Collections.Generic.List<string>();
        udi.PropertyChanged += (sender, e) => reported.Add(e.PropertyName);

        // Each native change must raise one PropertyChanged, in order. Tree view flags are
        // reported under TreeView., output flags under Output., and a link addition as
        // LogicalLinks.Count; a name passed to COMInstrumentPropertyChanged is reported as it is.
        native.ShowServiceIDs = true;
        native.ComPrimitivesEnabled = true;
        native.AutoClearOnExecuteEnabled = true;
        native.MinimumInformationModeEnabled = true;
        udi.LogicalLinks.Add();
        udi.COMInstrumentPropertyChanged("Name");

        Assert.Equal(new[] { "TreeView.ShowServiceIDs", "TreeView.ComPrimitivesEnabled", "Output.AutoClearOnExecuteEnabled",
            "Output.MinimumInformationModeEnabled", "LogicalLinks.Count", "Name" }, reported);
    }

    [Fact]
    public void LinkListChanges_RaiseListChangedAndReachTheNativeList()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        var native = ((IDsDTCInstrument)dtc).LogicalLinks;
        int changes = 0;
        dtc.LogicalLinks.ListChanged += (sender, e) => changes++;

        // A reported Count change raises ListChanged without changing the list.
        dtc.COMInstrumentPropertyChanged("LogicalLinks.Count");
        Assert.Equal(1, changes);

        dtc.LogicalLinks.Add();
        Assert.Equal(2, changes);
        Assert.Equal(1, native.Count);
        // Index 1 is outside the one-item list, so Remove returns false and raises nothing; only
        // the removal at 0 counts as the third change.
        Assert.False(dtc.LogicalLinks.Remove(1));
        Assert.True(dtc.LogicalLinks.Remove(0));
        Assert.Equal(0, native.Count);
        Assert.Equal(3, changes);
    }

    [Fact]
    public void Converters_DropOnlyTheCustomColourAndFontEntries()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        UniversalDiagnosticInstrumentInstrumentAdapter udi = Place<UniversalDiagnosticInstrumentInstrumentAdapter>();
        // Lists every browsable property of the instance, to compare with the converter's result.
        string[] all = TypeDescriptor.GetProperties(dtc, new System.Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
        Assert.Contains("UseCustomColors", all);

        // The converter must drop only these two entries and keep the rest in the same order.
        Assert.Equal(all.Except(new[] { "UseCustomColors", "UseCustomFonts" }), GridEntries(dtc).Cast<PropertyDescriptor>().Select(p => p.Name));
        Assert.Equal(4, GridEntries(udi).Count);
        // Each converter lists its own instrument only.
        Assert.Empty(TypeDescriptor.GetConverter(dtc).GetProperties(udi));
        Assert.Empty(TypeDescriptor.GetConverter(udi).GetProperties(dtc));
    }

    [Fact]
    public void HasReadServices_OnlyForAPositiveReadServiceCount()
    {
        DTCInstrumentInstrumentAdapter dtc = Place<DTCInstrumentInstrumentAdapter>();
        IDsCLogicalLink link = dtc.LogicalLinks.Add();
        // The first link is looked up by its positional name, LogicalLink0.
        DsCLogicalLinkClass native = (DsCLogicalLinkClass)((IDsDTCInstrument)dtc).LogicalLinks.Item("LogicalLink0");

        // With zero read services HasReadServices is false; a count of one makes it true.
        Assert.False(link.HasReadServices);
        native.NumberOfReadServices = 1;
        Assert.True(link.HasReadServices);
    }

    /// <summary>The entries a property grid shows for an instrument, through its type converter.</summary>
    private static PropertyDescriptorCollection GridEntries(object instrument)
    {
        // Passes no context and asks only for entries marked browsable.
        return TypeDescriptor.GetConverter(instrument).GetProperties(null, instrument, new System.Attribute[] { BrowsableAttribute.Yes });
    }
}
