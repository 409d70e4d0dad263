/*
 * Groups two output settings of a universal diagnostic instrument as an expandable node in the
 * property grid, reading and writing each through the COM instrument object on every access.
 */
using torneTec.Visualization.PropertyGrid;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// ExpandableObjectConverter lets the grid open this object as a sub-node listing its
    /// properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Output
    {
        /// <summary>
        /// Output has no Dispose, so releasing this object is left to whoever supplied it.
        /// </summary>
        private readonly DiagnosticInstrumentsLib4.UniversalDiagnosticInstrumentClass rcw;

        public Output(DiagnosticInstrumentsLib4.UniversalDiagnosticInstrumentClass rcw)
        {
            this.rcw = rcw;
        }


        /// <summary>
        /// ComVisible(false) keeps this property off the COM interface while the grid still shows
        /// it.
        /// </summary>
        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_Output_AutoClearOnExecuteEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_Output_AutoClearOnExecuteEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345161)]
        public bool AutoClearOnExecuteEnabled
        {
            // No value is cached, so the grid always shows the instrument's current setting.
            get { return rcw.AutoClearOnExecuteEnabled; }
            set { rcw.AutoClearOnExecuteEnabled = value; }
        }


        [ComVisible(false)]
        [LocalizableDisplayName("DISPLAY_NAME_Output_MinimumInformationModeEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_Output_MinimumInformationModeEnabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [HelpID(503345160)]
        public bool MinimumInformationModeEnabled
        {
            get { return rcw.MinimumInformationModeEnabled; }
            set { rcw.MinimumInformationModeEnabled = value; }
        }
    }
}
