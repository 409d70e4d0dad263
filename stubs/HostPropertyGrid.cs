// Stand-in for the host visualization program's property grid support: the localizable attributes
// (resolved through the named resources, so a Windows Forms PropertyGrid and TypeDescriptor show the
// resx texts), the grid's list nodes (an IPropertyGridBaseList entry expands to its items) and the
// attributes that only hold values for the host's own grid.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace torneTec.Visualization.PropertyGrid
{
    internal static class LocalizedText
    {
        /// <summary>The text of a key in the named resources of the named assembly, else the key.</summary>
        public static string Get(string key, string baseName, string assemblyName)
        {
            return new ResourceManager(baseName, Assembly.Load(assemblyName)).GetString(key) ?? key;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class LocalizableDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly string baseName;
        private readonly string assemblyName;

        public LocalizableDisplayNameAttribute(string key, string baseName, string assemblyName)
            : base(key)
        {
            this.baseName = baseName;
            this.assemblyName = assemblyName;
        }

        public override string DisplayName
        {
            get { return LocalizedText.Get(DisplayNameValue, baseName, assemblyName); }
        }
    }

    public class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly string baseName;
        private readonly string assemblyName;

        public LocalizableDescriptionAttribute(string key, string baseName, string assemblyName)
            : base(key)
        {
            this.baseName = baseName;
            this.assemblyName = assemblyName;
        }

        public override string Description
        {
            get { return LocalizedText.Get(DescriptionValue, baseName, assemblyName); }
        }
    }

    public class LocalizableCategoryAttribute : CategoryAttribute
    {
        private readonly string baseName;
        private readonly string assemblyName;

        public LocalizableCategoryAttribute(string key, string baseName, string assemblyName, int order)
            : base(key)
        {
            this.baseName = baseName;
            this.assemblyName = assemblyName;
            Order = order;
        }

        /// <summary>The place of the category in the host's grid.</summary>
        public int Order { get; }

        protected override string GetLocalizedString(string value)
        {
            return LocalizedText.Get(value, baseName, assemblyName);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SortOrderAttribute : Attribute
    {
        public SortOrderAttribute(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }

    /// <summary>Shows the entry in the host's grid only while the named property has the value.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DependencyInvokeBindingAttribute : Attribute
    {
        public DependencyInvokeBindingAttribute(string propertyName, bool value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; }
        public bool Value { get; }
    }

    /// <summary>A list the grid shows as a node whose children are its items, of ListItemType.</summary>
    public interface IPropertyGridBaseList
    {
        Type ListItemType { get; }
        int Count { get; }
        object Item(int index);
    }

    public interface INotifyListChanged
    {
        event EventHandler ListChanged;
    }

    /// <summary>The grid's converter for a list entry: one child entry per item.</summary>
    public class PropertyGridBaseListConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            IPropertyGridBaseList list = (IPropertyGridBaseList)value;
            return new PropertyDescriptorCollection(Enumerable.Range(0, list.Count).Select(i => new ItemDescriptor(list, i)).ToArray());
        }

        private class ItemDescriptor : PropertyDescriptor
        {
            private readonly IPropertyGridBaseList list;
            private readonly int index;

            public ItemDescriptor(IPropertyGridBaseList list, int index)
                : base("[" + index + "]", null)
            {
                this.list = list;
                this.index = index;
            }

            public override Type ComponentType { get { return list.GetType(); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return list.ListItemType; } }
            public override object GetValue(object component) { return list.Item(index); }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}

namespace torneTec.Visualization.Instruments
{
    [AttributeUsage(AttributeTargets.All)]
    public class HelpIDAttribute : Attribute
    {
        public HelpIDAttribute(int helpId)
        {
            HelpID = helpId;
        }

        public int HelpID { get; }
    }

    /// <summary>The icon the host shows for an instrument class in its toolbox.</summary>
    public interface IInstrumentIcon
    {
        System.Drawing.Icon Icon { get; }
    }

    /// <summary>The grid's converter for an instrument: its entries, list entries expanding to their items.</summary>
    public class InstrumentRootConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(base.GetProperties(context, value, attributes).Cast<PropertyDescriptor>()
                .Select(p => typeof(PropertyGrid.IPropertyGridBaseList).IsAssignableFrom(p.PropertyType)
                    ? TypeDescriptor.CreateProperty(p.ComponentType, p, new TypeConverterAttribute(typeof(PropertyGrid.PropertyGridBaseListConverter)))
                    : p)
                .ToArray());
        }
    }
}

namespace torneTec.Visualization.Searching
{
    // Search criteria the host offers in its instrument search; named by the instruments' attributes.
    public class SearchCriterionFullText { }
    public class SearchCriterionInstrumentName { }
}
