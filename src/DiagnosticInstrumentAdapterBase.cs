using torneTec.Common.Interop;
using torneTec.Visualization.Instruments.Header;
using torneTec.Visualization.Layouter;
using torneTec.Visualization.PropertyGrid;
using torneTec.Visualization.Scope;
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;


namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// COM compatibility.
    /// </summary>
    public abstract class DiagnosticInstrumentAdapterBase
        :
            DiagnosticCOMInstrumentAdapter
    {
        public DiagnosticInstrumentAdapterBase()
            :
                base()
        {
        }


        protected DiagnosticInstrumentAdapterBase(SerializationInfo info, StreamingContext context)
            :
                base(info, context)
        {
        }


        /// <summary>Returns the first cell of the header if the instrument 
        /// supports the IHeaderAccess interface. Otherwise null is returned.</summary>
        private ITextCell? HeaderCaptionCell
        {
            // Walks header, first line, first area, first area line and first cell; any missing
            // level or an empty collection yields null.
            get
            {
                ITextCell? cell = null;
                IHeaderAccess? headerAccess = this as IHeaderAccess;
                if (headerAccess != null)
                {
                    InstrumentHeader? instrumentHeader = headerAccess.Header as InstrumentHeader;
                    if (instrumentHeader != null)
                    {
                        if (instrumentHeader.Lines.Count > 0)
                        {
                            IHeaderLine headerLine = instrumentHeader.Lines.Item(0);
                            if (headerLine != null)
                            {
                                if (headerLine.Areas.Count > 0)
                                {
                                    IArea area = headerLine.Areas.Item(0);
                                    if (area != null)
                                    {
                                        if (area.Lines.Count > 0)
                                        {
                                            IAreaLine line = area.Lines.Item(0);
                                            if (line != null)
                                            {
                                                if (line.Cells.Count > 0)
                                                {
                                                    ICellBase cellBase = line.Cells.Item(0);
                                                    if (cellBase != null)
                                                    {
                                                        // A first cell that is not a text cell also yields
                                                        // null, so callers must handle null.
                                                        cell = cellBase as ITextCell;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return cell;
            }
        }


        #region ISerializable Members


        /// <summary>
        /// Gets the InstrumentNameAdapter object data.
        /// </summary>
        /// <param name="info">Serialization info data object.</param>
        /// <param name="context">StreamingInfo.</param>
        /// <seealso cref="System.Runtime.Serialization.ISerializable"/>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Written after the base data so the base fields keep their layout; the version lets
            // later readers tell which fields this level wrote.
            info.AddValue("DiagnosticInstrumentAdapterBaseVersion", 1, typeof(int));
        }


        #endregion

        /// <summary>
        /// Returns the inside coordinates of the given location within the 
        /// window. Necessary for HTCAPTION-problem (moving window has no 
        /// effect due to existing button) of .net v1.1, if running in context 
        /// of .net v2.0. More information can be found by searching for 
        /// "HTCAPTION" in the related VC project.
        /// For .net v2.0 itself not necessary.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public override System.Drawing.Point GetScreenCoordinates(System.Drawing.Point location)
        {
            // Converts in place on the copied struct, so the caller's point is unchanged and only
            // the returned value is in screen coordinates.
            torneTec.Common.Interop.Win32Native.User32.ClientToScreen(this.WindowHandle, ref location);
            return location;
        }

        /// <summary>
        /// Invalidates the window region of the header.
        /// </summary>
        /// <param name="left">Left border.</param>
        /// <param name="top">Top border.</param>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        public override void InvalidateHeader(int left, int top, int width, int height)
        {
            // The whole window is invalidated, not just the given rectangle, so the arguments are
            // ignored and every header repaint redraws the full client area.
            torneTec.Common.Interop.Win32Native.User32.InvalidateRect(this.WindowHandle, IntPtr.Zero, false);
        }

        #region Handle notifications
        // ---------------------------------------------------------------------

        /// <summary>
        /// Is called, if receiving of window messages is activated and the IsActive property changes.
        /// Updates the background color of the injected header control.
        /// </summary>
        /// <param name="sender">Sender object of the change.</param>
        /// <param name="e">EventArgs.</param>
        protected override void OnActiveStateChanged(object sender, ActiveStateChangedEventArgs e)
        {
            // Base handling runs first so IsActive already holds the new state when it is copied
            // to the header.
            base.OnActiveStateChanged(sender, e);
            // The header is cast without a null check, so an IHeaderAccess whose Header is not an
            // InstrumentHeader throws here.
            if (this is IHeaderAccess headerAccess)
            {
                (headerAccess.Header as InstrumentHeader).HeaderActive = this.IsActive;
            }
        }
        // ---------------------------------------------------------------------

        /// <summary>
        /// Is called, when instrument will be added to an instance of window host.
        /// ATTENTION: The overload of this function replaces the function 
        /// InstrumentAdapter.OnStartCreating() and has to be called in future 
        /// overloads manually, cause the new added behaviors will not be 
        /// called automatic by the series system any more !
        /// </summary>
        protected override void OnStartCreating()
        {
            base.OnStartCreating();
            // The handler is removed again in OnStartDeleting; both must use the same method so
            // the removal matches.
            NameChanged += new EventHandler(OnNameChanged);
        }


        /// <summary>
        /// Is called, when instrument will be removed from an instance of signal output.
        /// ATTENTION: The overload of this function replaces the function 
        /// InstrumentAdapter.OnStartDeleting() and has to be called in future 
        /// overloads manually, cause the new added behaviors will not be 
        /// called automatic by the series system any more !
        /// </summary>
        protected override void OnStartDeleting()
        {
            // Unsubscribed before the base deletion runs so no rename during teardown reaches a
            // header that is being removed.
            NameChanged -= new EventHandler(OnNameChanged);
            base.OnStartDeleting();
        }


        /// <summary>
        /// Is called, if instrument changes its name.
        /// Updates the caption text of the injected header control.
        /// </summary>
        /// <param name="sender">Sender object of the change.</param>
        /// <param name="e">EventArgs.</param>
        private void OnNameChanged(object? sender, EventArgs? e)
        {
            IInstrumentCore? thisIC = sender as IInstrumentCore;
            ITextCell? textCell = HeaderCaptionCell;
            // A sender that is not an instrument core, or a header without a text caption cell,
            // leaves the caption unchanged.
            if (thisIC != null && textCell != null)
            {
                textCell.Text = thisIC.Name;
            }
        }


        /// <summary>
        /// Is called, if the global header caption font changes, and once when the instrument is created.
        /// Applies the global header caption font to the caption cell of the injected header control.
        /// </summary>
        protected void GlobalProperties_GlobalHeaderCaptionFontChanged()
        {
            ITextCell? textCell = HeaderCaptionCell;
            // A header without a text caption cell is left unchanged.
            if (textCell != null)
            {
                textCell.Design.Font = GlobalProperties.HeaderCaptionFont;
                this.Invalidate();
            }
        }

        #endregion
    }
}
