/*
 * Lets a property grid run a logical link's configuration from a modal editor: the grid calls
 * EditValue with the property value, and a DTCLogicalLinkConfigurationHelper in it triggers the
 * configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace torneTec.Visualization.Instruments.Adapter
{
    public class ConfigureUITypeEditor
        :
            UITypeEditor
    {
        #region UITypeEditor Members

        // ---------------------------------------------------------------------

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        // ---------------------------------------------------------------------

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            DTCLogicalLinkConfigurationHelper helper = value as DTCLogicalLinkConfigurationHelper;

            // Other values are ignored and handed back unchanged.
            if (helper != null)
            {
                helper.ConfigureLogicalLink();
            }
            // The helper is returned unchanged, so the grid keeps it for later edits.
            return value;
        }
        #endregion
    }
}
