/*
 * Exposes five tree view settings of a universal diagnostic instrument as an expandable property
 * grid node. Each property reads or writes the COM instrument object directly, with nothing
 * cached, so edits take effect on the instrument immediately and changes made elsewhere show on
 * the next read.
 */
using torneTec.Visualization.PropertyGrid;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// ExpandableObjectConverter lets the grid show these properties as children of the parent
    /// property.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeView
    {
        /// <summary>
        /// TreeView has no Dispose, so releasing this object is left to whoever supplied it.
        /// </summary>
        private readonly DiagnosticInstrumentsLib4.UniversalDiagnosticInstrumentClass rcw;

        public TreeView(DiagnosticInstrumentsLib4.UniversalDiagnosticInstrumentClass rcw)
        {
            this.rcw = rcw;
        }


        /// <summary>
        /// SortOrder values are 200 here, 300 for JobsEnabled, 400 for ServicesEnabled, 450 for
        /// ShowServiceIDs and 500 for HierachyViewEnabled.
        /// </summary>
        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_TreeView_ComPrimitivesEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_TreeView_ComPrimitivesEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345159)]
        [SortOrder(200)]
        public bool ComPrimitivesEnabled
        {
            get { return rcw.ComPrimitivesEnabled; }
            set { rcw.ComPrimitivesEnabled = value; }
        }


        /// <summary>
        /// HierachyView is also the spelling of the COM member it forwards to, so the two names
        /// must match.
        /// </summary>
        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_TreeView_HierachyViewEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_TreeView_HierachyViewEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345156)]
        [SortOrder(500)]
        public bool HierachyViewEnabled
        {
            get { return rcw.HierachyViewEnabled; }
            set { rcw.HierachyViewEnabled = value; }
        }


        /// <summary>
        /// ComVisible(false), as on each property here, keeps it off the COM interface while the
        /// grid still lists it.
        /// </summary>
        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_TreeView_JobsEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_TreeView_JobsEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345158)]
        [SortOrder(300)]
        public bool JobsEnabled
        {
            get { return rcw.JobsEnabled; }
            set { rcw.JobsEnabled = value; }
        }


        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_TreeView_ServicesEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_TreeView_ServicesEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345157)]
        [SortOrder(400)]
        public bool ServicesEnabled
        {
            get { return rcw.ServicesEnabled; }
            set { rcw.ServicesEnabled = value; }
        }


        /// <summary>
        /// Browsable(true) matches the default for a public property; only this property states it.
        /// </summary>
        [ComVisible(false)]
        [Browsable(true)]
        [LocalizableDisplayName("DISPLAY_NAME_TreeView_ShowServiceIDs", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_TreeView_ShowServiceIDs", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [SortOrder(450)]
        [HelpID(503460491)]
        public bool ShowServiceIDs
        {
            // The setter passes the grid's value straight to the COM object without validation.
            get { return rcw.ShowServiceIDs; }
            set { rcw.ShowServiceIDs = value; }
        }
    }
}
