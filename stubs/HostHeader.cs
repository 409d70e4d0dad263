// Stand-in for the host visualization program's instrument header model: a header holds lines,
// a line areas, an area lines and a line cells, each with plain configuration and design values.
// Serializable as the layouts save it; the host draws it, this stand-in does not.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace torneTec.Visualization.Instruments.Header
{
    public interface IInstrumentHeader { }

    public interface IHeaderAccess
    {
        IInstrumentHeader Header { get; }
    }

    public enum CellType
    {
        Text
    }

    public enum ResizePolicy
    {
        AdjustToText,
        AdjustToInstrument,
        Wrap,
        Stretch
    }

    public interface IChildItemConfiguration
    {
        bool HasBorderParentModeEnabled { get; set; }
        bool ResizePolicyParentModeEnabled { get; set; }
    }

    public interface IChildItemDesign
    {
        bool FontParentModeEnabled { get; set; }
    }

    [Serializable]
    public class ItemConfiguration : IChildItemConfiguration
    {
        public bool Visible { get; set; } = true;
        public bool HasBorder { get; set; } = true;
        public bool HasBorderParentModeEnabled { get; set; } = true;
        public ResizePolicy ResizePolicy { get; set; }
        public bool ResizePolicyParentModeEnabled { get; set; } = true;
    }

    [Serializable]
    public class ItemDesign : IChildItemDesign
    {
        public Font Font { get; set; }
        public bool FontParentModeEnabled { get; set; } = true;
    }

    [Serializable]
    public class HeaderItems<T, TNew> where TNew : T, new()
    {
        private readonly List<T> items = new List<T>();

        public int Count
        {
            get { return items.Count; }
        }

        public T Item(int index)
        {
            return items[index];
        }

        public T Add()
        {
            T item = new TNew();
            items.Add(item);
            return item;
        }
    }

    /// <summary>The cells of an area line; text is the only cell type.</summary>
    [Serializable]
    public class Cells : HeaderItems<ICellBase, TextCell>
    {
        public ICellBase Add(CellType type)
        {
            return Add();
        }
    }

    public interface IHeaderLine
    {
        HeaderItems<IArea, Area> Areas { get; }
    }

    public interface IArea
    {
        ItemConfiguration Configuration { get; }
        HeaderItems<IAreaLine, AreaLine> Lines { get; }
    }

    public interface IAreaLine
    {
        Cells Cells { get; }
    }

    public interface ICellBase
    {
        ItemConfiguration Configuration { get; }
        ItemDesign Design { get; }
        float Percentage { get; set; }
    }

    public interface ITextCell : ICellBase
    {
        string Text { get; set; }
    }

    [Serializable]
    public class HeaderLine : IHeaderLine
    {
        public HeaderItems<IArea, Area> Areas { get; } = new HeaderItems<IArea, Area>();
    }

    [Serializable]
    public class Area : IArea
    {
        public ItemConfiguration Configuration { get; } = new ItemConfiguration();
        public HeaderItems<IAreaLine, AreaLine> Lines { get; } = new HeaderItems<IAreaLine, AreaLine>();
    }

    [Serializable]
    public class AreaLine : IAreaLine
    {
        public Cells Cells { get; } = new Cells();
    }

    [Serializable]
    public class TextCell : ITextCell
    {
        public ItemConfiguration Configuration { get; } = new ItemConfiguration();
        public ItemDesign Design { get; } = new ItemDesign();
        public float Percentage { get; set; }
        public string Text { get; set; }
    }

    [Serializable]
    public class InstrumentHeader : IInstrumentHeader
    {
        [NonSerialized]
        private object owner;

        public InstrumentHeader(object owner)
        {
            this.owner = owner;
        }

        /// <summary>The instrument the header belongs to; not saved with the header.</summary>
        public object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public ItemConfiguration Configuration { get; } = new ItemConfiguration();
        public HeaderItems<IHeaderLine, HeaderLine> Lines { get; } = new HeaderItems<IHeaderLine, HeaderLine>();
        public bool HeaderActive { get; set; }
    }
}
