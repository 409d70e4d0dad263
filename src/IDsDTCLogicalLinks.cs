using torneTec.Visualization.Automation;
using System;
using System.Runtime.InteropServices;

namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// DTC variant of the link collection whose items also carry the Configure entry.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), ComDefaultInterface(typeof(IViLogicalLinks))]
    public class IDsDTCLogicalLinks
        :
            IDsCLogicalLinks,
            IViLogicalLinks
    {
        public IDsDTCLogicalLinks(DiagnosticInstrumentsLib4.IDsCLogicalLinks rcw)
            :
                base(rcw)
        {
        }


        /// <summary>
        /// Determines the browsable node type.
        /// </summary>
        /// <remarks>The returned type is the child node type for the collection parent node.</remarks>
        public override Type ListItemType
        {
            // The grid builds child nodes of this type, so it has to match what Item returns.
            get { return typeof(IDsCDTCLogicalLink); }
        }


        public override IDsCLogicalLink Item(object index)
        {
            // Tracked in the base list so the base Dispose releases DTC links as well.
            IDsCDTCLogicalLink logicalLink = new IDsCDTCLogicalLink(this.RCW.Item(index));
            this.LogicalLinks.Add(logicalLink);
            return logicalLink;
        }
    }
}
