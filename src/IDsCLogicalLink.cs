/*
 * Wraps one COM logical link for the property grid and COM clients, forwarding each property
 * straight to the runtime callable wrapper and releasing it on Dispose.
 */
using torneTec.Visualization.Automation;
using torneTec.Visualization.PropertyGrid;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace torneTec.Visualization.Instruments.Adapter
{
    [TypeConverter(typeof(ExpandableObjectConverter)), ClassInterface(ClassInterfaceType.None), ComVisible(true), ComDefaultInterface(typeof(IViLogicalLink))]
    public class IDsCLogicalLink
        :
            IDisposable,
            IViLogicalLink
    {
        /// <summary>
        /// Set by the constructor and cleared by Dispose; every property reads through it without a
        /// null check.
        /// </summary>
        protected DiagnosticInstrumentsLib4.IDsCLogicalLink RCW { get; set; }


        public IDsCLogicalLink(DiagnosticInstrumentsLib4.IDsCLogicalLink rcw)
        {
            this.RCW = rcw;
        }


        [SortOrder(200), HelpID(503345163)]
        [LocalizableDisplayName("DISPLAY_NAME_IDsCLogicalLink_Enabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [LocalizableDescription("DESCRIPTION_IDsCLogicalLink_Enabled", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        public bool Enabled
        {
            get { return this.RCW.Enabled; }
            set { this.RCW.Enabled = value; }
        }


        [Browsable(false)]
        public bool HasReadServices
        {
            // Derived from the COM count: 0 read services gives false and 3 gives true.
            get { return this.NumberOfReadServices > 0; }
        }


        [Browsable(false)]
        [HelpID(503345162)]
        public string Name
        {
            get { return this.RCW.Name; }
        }


        [Browsable(false)]
        public int NumberOfReadServices
        {
            get { return this.RCW.NumberOfReadServices; }
        }
        #region IDisposable Members
        // ---------------------------------------------------------------------

        public virtual void Dispose()
        {
            // The loop releases until the COM reference count reaches zero, dropping every
            // reference this process holds on the object; a non-COM value skips the loop.
            if (RCW != null)
            {
                while (Marshal.IsComObject(RCW) && Marshal.ReleaseComObject(RCW) > 0) ;
                RCW = null;
            }
            GC.SuppressFinalize(this);
        }
        #endregion
        // ---------------------------------------------------------------------

        public override string ToString()
        {
            // The grid shows this as the link's value text, so RCW must still be set.
            return this.Name;
        }
    }
}
