/*
 * Extends the logical link wrapper with a Configure entry for the property grid, whose editor
 * opens the link's configuration through the underlying COM object.
 */
using torneTec.Visualization.Automation;
using torneTec.Visualization.PropertyGrid;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace torneTec.Visualization.Instruments.Adapter
{
    public class IDsCDTCLogicalLink
        : IDsCLogicalLink
    {
        public IDsCDTCLogicalLink(DiagnosticInstrumentsLib4.IDsCLogicalLink rcw)
            : base(rcw)
        {
        }


        [LocalizableDisplayName("DISPLAY_NAME_DTCLogicalLink_Configure", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_DTCLogicalLink_Configure", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [Editor(typeof(ConfigureUITypeEditor), typeof(UITypeEditor))]
        [DependencyInvokeBinding("HasReadServices", true)]
        [HelpIDAttribute(503460728)]
        public object Configure
        {
            // A new helper is built on each read; its empty ToString leaves the grid cell blank
            // beside the ellipsis button.
            get { return new DTCLogicalLinkConfigurationHelper(this); }
        }

        /// <summary>
        /// Returns null once Dispose has run, which the helper checks.
        /// </summary>
        public DiagnosticInstrumentsLib4.IDsCLogicalLink GetRCW()
        {
            return this.RCW;
        }
    }
}
