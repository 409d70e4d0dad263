/*
 * Wraps the COM logical link collection for the property grid and COM clients. Count, enumeration
 * and removal go straight to the COM collection, while Add and Item wrap each returned link and
 * record the wrapper in LogicalLinks. Dispose releases the collection and then every recorded
 * wrapper, so links fetched before disposal must not be used after it.
 */
using torneTec.Visualization.Automation;
using torneTec.Visualization.PropertyGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace torneTec.Visualization.Instruments.Adapter
{
    [TypeConverter(typeof(ExpandableObjectConverter)), ClassInterface(ClassInterfaceType.None), ComVisible(true), ComDefaultInterface(typeof(IViLogicalLinks))]
    [LocalizableDisplayName("DISPLAY_NAME_IDsCLogicalLinks", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
    public class IDsCLogicalLinks : IEnumerable, IDisposable, IViLogicalLinks, IPropertyGridBaseList, INotifyListChanged
    {
        protected DiagnosticInstrumentsLib4.IDsCLogicalLinks RCW { get; set; }
        /// <summary>
        /// Holds every wrapper handed out, including repeats for the same index, only so Dispose
        /// can release them.
        /// </summary>
        protected List<IDsCLogicalLink> LogicalLinks { get; set; }


        public IDsCLogicalLinks(DiagnosticInstrumentsLib4.IDsCLogicalLinks rcw)
        {
            this.RCW = rcw;
            this.LogicalLinks = new List<IDsCLogicalLink>();
        }
        #region IViLogicalLinks
        // ---------------------------------------------------------------------

        IViLogicalLink IViLogicalLinks.Item(int index)
        {
            // Every lookup creates and records a new wrapper, so reading the same index twice
            // gives two wrappers and the list grows with each access until Dispose. The virtual
            // overload runs, so derived collections return their own item type.
            return this.Item((object)index);
        }


        [Browsable(false)]
        public int Count
        {
            // Reads the COM count, not LogicalLinks, which can hold more entries than this.
            get { return this.RCW.Count; }
        }
        #endregion
        // ---------------------------------------------------------------------

        public IDsCLogicalLink Add()
        {
            // Add is not virtual, so a derived collection still gets a base IDsCLogicalLink here.
            IDsCLogicalLink logicalLink = new IDsCLogicalLink(this.RCW.Add());
            this.LogicalLinks.Add(logicalLink);
            return logicalLink;
        }
        #region IDisposable Members
        // ---------------------------------------------------------------------

        public virtual void Dispose()
        {
            while (Marshal.IsComObject(RCW) && Marshal.ReleaseComObject(RCW) > 0) ;
            foreach (IDsCLogicalLink logicalLink in this.LogicalLinks)
            {
                logicalLink.Dispose();
            }
            this.LogicalLinks.Clear();
            GC.SuppressFinalize(this);
        }
        #endregion
        // ---------------------------------------------------------------------

        public IEnumerator GetEnumerator()
        {
            // Enumerates the raw COM items, not wrappers, and nothing is recorded for disposal.
            return this.RCW.GetEnumerator();
        }


        public virtual IDsCLogicalLink Item(object index)
        {
            // Virtual so derived collections can create their own wrapper type.
            IDsCLogicalLink logicalLink = new IDsCLogicalLink(this.RCW.Item(index));
            this.LogicalLinks.Add(logicalLink);
            return logicalLink;
        }


        public bool Remove(int index)
        {
            // Removes only on the COM side; any wrapper for that index stays in LogicalLinks until
            // Dispose.
            return this.RCW.Remove(index);
        }

        #region IPropertyGridBaseList Members

        /// <summary>
        /// Determines the browsable node type.
        /// </summary>
        /// <remarks>The returned type is the child node type for the collection parent node.</remarks>
        [Browsable(false)]
        public virtual Type ListItemType
        {
            get { return typeof(IDsCLogicalLink); }
        }


        public object Item(int index)
        {
            // Boxes the index so the virtual object overload runs.
            return this.Item((object)index);
        }

        #endregion
        #region INotifyListChanged Members

        public event EventHandler? ListChanged;


        /// <summary>
        /// Add and Remove do not raise ListChanged; callers must call this after changing the list.
        /// </summary>
        public void LogicalLinksChanged()
        {
            // Does nothing when no handler is subscribed.
            if (ListChanged != null)
            {
                ListChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
