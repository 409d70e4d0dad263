/*
 * Supplies the property list shown for a DTC instrument adapter in the grid, taking the base
 * converter's properties and dropping the UseCustomColors and UseCustomFonts switches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace torneTec.Visualization.Instruments.Adapter.TypeConverter
{
    internal class DTCAdapterExpandableObjectConverter
        : InstrumentRootConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // True makes the grid offer an expand marker and call GetProperties.
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            List<PropertyDescriptor> dtcProperties = new List<PropertyDescriptor>();
            PropertyDescriptorCollection properties = base.GetProperties(context, value, attributes);
            // Filter for AutoSAR DTC specific properties only
            if (value is DTCInstrumentInstrumentAdapter)
            {
                foreach (PropertyDescriptor item in properties)
                {
                    // Filter for standard torneTec.Visualization.Instruments 
                    // properties, which are not of interest
                    if ((item.Name != "UseCustomColors") && (item.Name != "UseCustomFonts"))
                    {
                        dtcProperties.Add(item);
                    }
                }
            }
            // Any other value gets an empty collection, not the base list; a DTC adapter with 12
            // base properties including both hidden ones yields 10.
            return new PropertyDescriptorCollection(dtcProperties.ToArray());
        }
    }
}
