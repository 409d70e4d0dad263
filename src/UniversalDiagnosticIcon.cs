using torneTec.Visualization.Instruments.Adapter.Properties;
using System.ComponentModel;
using System.Drawing;

namespace torneTec.Visualization.Instruments.Adapter
{
    /// <summary>
    /// Provides the IInstrumentIcon interface implementation for a universal diagnostic instrument.
    /// </summary>
    public class UniversalDiagnosticIcon
        :
            IInstrumentIcon
    {
        // **********************************************************************

        #region Private fields
        // ---------------------------------------------------------------------

        private Icon icon;
        #endregion
        // **********************************************************************

        #region Public methods
        // ---------------------------------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="UniversalDiagnosticIcon"/> class.
        /// </summary>
        public UniversalDiagnosticIcon()
        {
            // The bitmap serves only to create the icon handle and is disposed right away.
            Bitmap diaBitmap = Resources.DiagInstrument;
            // The icon wraps the handle from GetHicon, not the bitmap, so disposing the bitmap
            // does not affect it.
            this.icon = Icon.FromHandle(diaBitmap.GetHicon());
            diaBitmap.Dispose();
        }


        /// <summary>
        /// Returns the icon of the universal diagnostic instrument.
        /// </summary>
        [Browsable(false)]
        public Icon Icon
        {
            get
            {
                return this.icon;
            }
        }
        #endregion
    }
}
