/*
 * Supplies the property list shown for a universal diagnostic instrument adapter in the grid.
 * GetProperties delegates to a helper that reads the base converter's properties, keeps them only
 * when the value is that adapter type, and drops the UseCustomColors and UseCustomFonts entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace torneTec.Visualization.Instruments.Adapter.TypeConverter
{
    internal class UDIAdapterExpandableObjectConverter
        :
            InstrumentRootConverter
    {
        // ---------------------------------------------------------------------

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // True makes the grid offer an expand marker and call GetProperties.
            return true;
        }
        // ---------------------------------------------------------------------

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> dataProperties = this.CreateList_UDIAdapterProperties(context, value, attributes);
            return new PropertyDescriptorCollection(dataProperties.ToArray());
        }
        // ---------------------------------------------------------------------

        private List<PropertyDescriptor> CreateList_UDIAdapterProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> udiProperties = new List<PropertyDescriptor>();
            // Base properties are fetched for every value, even when the type check below discards
            // them.
            PropertyDescriptorCollection properties = base.GetProperties(context, value, attributes);

            // filter for universal diagnostic properties only
            if (value is UniversalDiagnosticInstrumentInstrumentAdapter)
            {
                foreach (PropertyDescriptor item in properties)
                {
                    // torneTec.Visualization.Instruments standard properties,
                    // which are not of interest
                    if ((item.Name != "UseCustomColors") && (item.Name != "UseCustomFonts"))
                    {
                        udiProperties.Add(item);
                    }
                }
            }
            // Empty for any other value type; for example, 7 base properties with both hidden
            // names present leave 5 in the adapter's list.
            return udiProperties;
        }
        // ---------------------------------------------------------------------
    }
}
