using torneTec.Visualization.Instruments.Adapter.Properties;
using System.ComponentModel;
using System.Drawing;

namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// Provides the IInstrumentIcon interface implementation for a DTC instrument.
    /// </summary>
    public class DTCIcon
        : IInstrumentIcon
    {
        readonly Icon icon;

        /// <summary>
        /// Initializes a new instance of the <see cref="DTCIcon"/> class.
        /// </summary>
        public DTCIcon()
        {
            // The bitmap is only needed to create the icon handle and is disposed right after.
            Bitmap dtcBitmap = Resources.FaultMemoryInstrument;
            // The icon wraps the handle from GetHicon, so it stays valid after the bitmap is
            // disposed; Icon.FromHandle does not take ownership of the handle.
            this.icon = Icon.FromHandle(dtcBitmap.GetHicon());
            dtcBitmap.Dispose();
        }

        /// <summary>
        /// Returns the icon of the DTC instrument.
        /// </summary>
        [Browsable(false)]
        public Icon Icon
        {
            get
            {
                return this.icon;
            }
        }
    }
}
