// Stand-in for the host visualization program's layouter: the attributes by which it finds instrument
// classes, its global instrument settings, a layout that places instruments and saves and loads them,
// and DiagnosticCOMInstrumentAdapter, the host's base of the diagnostic instrument adapters, with its
// plain core state and the creation and deletion lifecycle the adapters override. It draws nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using torneTec.Common.Automation;
using torneTec.Common.Automation.Enums;
using torneTec.Common.Interop;
using torneTec.Visualization.Automation;
using torneTec.Visualization.Automation.Internal;
using torneTec.Visualization.PropertyGrid;
using torneTec.Visualization.Scope;

namespace torneTec.Visualization.Scope
{
    public class ActiveStateChangedEventArgs : EventArgs
    {
        public ActiveStateChangedEventArgs(bool active)
        {
            Active = active;
        }

        public bool Active { get; }
    }
}

namespace torneTec.Visualization.Layouter
{
    /// <summary>Marks an instrument class for the host and describes it for the toolbox.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class InstrumentAttributes : Attribute
    {
        private readonly Type type;

        public InstrumentAttributes(Type type)
        {
            this.type = type;
        }

        public string DescriptionResourceKey { get; set; }
        public string DisplayNameResourceKey { get; set; }
        public string Name { get; set; }
        public Type Icon { get; set; }
        public string UniqName { get; set; }
        public bool CanRead { get; set; }
        public bool CanWrite { get; set; }
        public int DefaultWidth { get; set; }
        public int DefaultHeight { get; set; }
        public int DefaultPositionX { get; set; }
        public int DefaultPositionY { get; set; }
        public bool Hidden { get; set; }
        public int MaxConnections { get; set; }
        public bool NeedsOwnLayout { get; set; }
        public Type RequiredArrayInstrument { get; set; }
        public bool SupportsBitVariables { get; set; }
        public bool SupportsIncrements { get; set; }

        /// <summary>The display name: the text of DisplayNameResourceKey in the instrument assembly's resources.</summary>
        public string DisplayName
        {
            get
            {
                return type.Assembly.GetManifestResourceNames()
                    .Where(name => name.EndsWith(".resources"))
                    .Select(name => new ResourceManager(name.Substring(0, name.Length - ".resources".Length), type.Assembly).GetString(DisplayNameResourceKey))
                    .FirstOrDefault(text => text != null) ?? DisplayNameResourceKey;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SupportedDataTypeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class SupportedDisplayFormatsAttribute : Attribute
    {
        public SupportedDisplayFormatsAttribute(params bool[] formats)
        {
            Formats = formats;
        }

        public bool[] Formats { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SupportedSearchCriteriaAttribute : Attribute
    {
        public SupportedSearchCriteriaAttribute(params Type[] criteria)
        {
            Criteria = criteria;
        }

        public Type[] Criteria { get; }
    }

    public interface IInstrumentCore
    {
        string Name { get; set; }
    }

    /// <summary>Context and drag-and-drop menus, which the instrument shows itself.</summary>
    public interface DSIInstrumentContext
    {
        int GetContextMenu(int xPos, int yPos);
        int GetDragAndDropMenu(int xPos, int yPos);
    }

    /// <summary>The native part through which the host base lets a diagnostic instrument override it.</summary>
    public interface IBaseControlOverridesDiagnostic { }

    public interface IVariableManager { }

    public interface IBorder { }

    [Serializable]
    public class Border : IBorder { }

    /// <summary>What binds variables to an instrument.</summary>
    public class ConnectionObject
    {
        public ConnectionObject(DiagnosticCOMInstrumentAdapter owner)
        {
            Owner = owner;
        }

        public DiagnosticCOMInstrumentAdapter Owner { get; }
    }

    /// <summary>A connection object for at most one connection.</summary>
    public class ConnectionObjectSingle : ConnectionObject
    {
        public ConnectionObjectSingle(DiagnosticCOMInstrumentAdapter owner)
            : base(owner)
        {
        }
    }

    public delegate void OnEnabledStateChanged(bool newValue);
    public delegate void OnPropertyChanged();

    /// <summary>The host's one set of global instrument settings.</summary>
    public sealed class GlobalInstrumentProperties
    {
        private bool instrumentHeaderVisible = true;
        private Font headerCaptionFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);

        public static GlobalInstrumentProperties Instance { get; } = new GlobalInstrumentProperties();

        public event OnEnabledStateChanged InstrumentHeaderVisibleChanged;
        public event OnPropertyChanged GlobalHeaderCaptionFontChanged;

        public bool InstrumentHeaderVisible
        {
            get { return instrumentHeaderVisible; }
            set
            {
                if (instrumentHeaderVisible != value)
                {
                    instrumentHeaderVisible = value;
                    InstrumentHeaderVisibleChanged?.Invoke(value);
                }
            }
        }

        public Font HeaderCaptionFont
        {
            get { return headerCaptionFont; }
            set
            {
                if (!headerCaptionFont.Equals(value))
                {
                    headerCaptionFont = value;
                    GlobalHeaderCaptionFontChanged?.Invoke();
                }
            }
        }
    }

    /// <summary>A layout: its instruments in z-order, bottom first.</summary>
    public class Layout
    {
        private readonly List<DiagnosticCOMInstrumentAdapter> instruments = new List<DiagnosticCOMInstrumentAdapter>();
        private int lastUniqueId;

        public Layout(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IList<DiagnosticCOMInstrumentAdapter> Instruments
        {
            get { return instruments.AsReadOnly(); }
        }

        /// <summary>Places the instrument on top and runs its creation.</summary>
        public void Add(DiagnosticCOMInstrumentAdapter instrument)
        {
            instruments.Add(instrument);
            instrument.Create(this, ++lastUniqueId);
        }

        public void Save(Stream stream)
        {
            new BinaryFormatter().Serialize(stream, instruments.ToArray());
        }

        /// <summary>Adds the instruments of a saved layout.</summary>
        public void Load(Stream stream)
        {
            foreach (DiagnosticCOMInstrumentAdapter instrument in (DiagnosticCOMInstrumentAdapter[])new BinaryFormatter().Deserialize(stream))
            {
                Add(instrument);
            }
        }

        internal void Remove(DiagnosticCOMInstrumentAdapter instrument)
        {
            instruments.Remove(instrument);
        }

        internal void MoveTo(DiagnosticCOMInstrumentAdapter instrument, int index)
        {
            instruments.Remove(instrument);
            instruments.Insert(Math.Max(0, Math.Min(index, instruments.Count)), instrument);
        }
    }

    /// <summary>The host's base of a diagnostic instrument adapter that wraps a native component.</summary>
    [Serializable]
    public abstract class DiagnosticCOMInstrumentAdapter : ISerializable, IDeserializationCallback, IInstrumentCore, IInstrumentCoreInternal,
        IZOrderInternal, IViInstrumentCoreEvents, IViInstrumentCoreUserInputEvents, INotifyPropertyChanged
    {
        private readonly IViCustomProperties customProperties = new CustomPropertyBag();
        private readonly IViInstrumentScript script = new InstrumentScript();
        private readonly IBorder border = new Border();
        private Layout parent;
        private ConnectionObject connectionObject;
        private IBaseControlOverridesDiagnostic overrides;
        private string name;
        private string layoutName;
        private int uniqueId;
        private bool active;
        private bool selected;

        private IInstrumentCoreEvents_CustomPropertyChanged_EventHandler customPropertyChanged;
        private IInstrumentCoreEvents_Deleting_EventHandler deleting;
        private IInstrumentCoreEvents_SelectionStateChanged_EventHandler selectionStateChanged;
        private IInstrumentCoreUserInputEvents_KeyDown_EventHandler keyDown;
        private IInstrumentCoreUserInputEvents_KeyPress_EventHandler keyPress;
        private IInstrumentCoreUserInputEvents_KeyUp_EventHandler keyUp;
        private IInstrumentCoreUserInputEvents_MouseClick_EventHandler mouseClick;
        private IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler mouseDoubleClick;
        private IInstrumentCoreUserInputEvents_MouseDown_EventHandler mouseDown;
        private IInstrumentCoreUserInputEvents_MouseEnter_EventHandler mouseEnter;
        private IInstrumentCoreUserInputEvents_MouseHover_EventHandler mouseHover;
        private IInstrumentCoreUserInputEvents_MouseLeave_EventHandler mouseLeave;
        private IInstrumentCoreUserInputEvents_MouseMove_EventHandler mouseMove;
        private IInstrumentCoreUserInputEvents_MouseUp_EventHandler mouseUp;
        private IInstrumentCoreUserInputEvents_MouseWheel_EventHandler mouseWheel;

        protected DiagnosticCOMInstrumentAdapter()
        {
            name = Attributes.Name;
        }

        protected DiagnosticCOMInstrumentAdapter(SerializationInfo info, StreamingContext context)
            : this()
        {
            name = info.GetString("Name");
            Description = info.GetString("Description");
            CustomData = info.GetString("CustomData");
            ToolTip = info.GetString("ToolTip");
            IsMainItem = info.GetBoolean("IsMainItem");
            SelectionBorderStyle = (SelectionBorderStyle)info.GetValue("SelectionBorderStyle", typeof(SelectionBorderStyle));
            UseCustomColors = info.GetBoolean("UseCustomColors");
            UseCustomFonts = info.GetBoolean("UseCustomFonts");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", name);
            info.AddValue("Description", Description);
            info.AddValue("CustomData", CustomData);
            info.AddValue("ToolTip", ToolTip);
            info.AddValue("IsMainItem", IsMainItem);
            info.AddValue("SelectionBorderStyle", SelectionBorderStyle);
            info.AddValue("UseCustomColors", UseCustomColors);
            info.AddValue("UseCustomFonts", UseCustomFonts);
        }

        public virtual void OnDeserialization(object sender)
        {
        }

        public event EventHandler NameChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NameChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool UseCustomColors { get; set; }
        public bool UseCustomFonts { get; set; }

        public virtual IBorder InstrumentBorder
        {
            get { return border; }
        }

        protected GlobalInstrumentProperties GlobalProperties
        {
            get { return GlobalInstrumentProperties.Instance; }
        }

        /// <summary>The instrument's window; this stand-in draws nothing and has none.</summary>
        protected IntPtr WindowHandle
        {
            get { return IntPtr.Zero; }
        }

        protected bool IsActive
        {
            get { return active; }
        }

        protected bool IsDeleted { get; private set; }

        protected bool IsValid
        {
            get { return !IsDeleted; }
        }

        private string Description { get; set; } = string.Empty;
        private string CustomData { get; set; } = string.Empty;
        private string ToolTip { get; set; } = string.Empty;
        private bool IsMainItem { get; set; }
        private SelectionBorderStyle SelectionBorderStyle { get; set; }

        private InstrumentAttributes Attributes
        {
            get { return (InstrumentAttributes)GetType().GetCustomAttributes(typeof(InstrumentAttributes), true)[0]; }
        }

        /// <summary>Connects the base to the native component that GetRCW returns.</summary>
        protected void InitializeAdapter()
        {
            object native = GetRCW();
            SetOverrideInterface(native as IBaseControlOverridesDiagnostic);
            if (native is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= OnNativePropertyChanged;
                notifying.PropertyChanged += OnNativePropertyChanged;
            }
        }

        private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            COMInstrumentPropertyChanged(e.PropertyName);
        }

        protected abstract object GetRCW();

        protected abstract ConnectionObject CreateConnectionObject();

        public abstract IVariableManager GetVariableManager();

        public abstract Point GetScreenCoordinates(Point location);

        public abstract void InvalidateHeader(int left, int top, int width, int height);

        protected void SetOverrideInterface(IBaseControlOverridesDiagnostic overrides)
        {
            this.overrides = overrides;
        }

        /// <summary>Puts the default classes (custom colours and fonts off) back.</summary>
        protected void ResetDefaultClasses()
        {
            UseCustomColors = false;
            UseCustomFonts = false;
        }

        protected void Invalidate()
        {
            Win32Native.User32.InvalidateRect(WindowHandle, IntPtr.Zero, true);
        }

        /// <summary>Measures the instrument again after its header changed; nothing is drawn here.</summary>
        public virtual void RefreshExtent()
        {
        }

        /// <summary>Reports a change of a native property to the listeners, under its grid path.</summary>
        public virtual void COMInstrumentPropertyChanged(string propertyIdentification)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(CorrectPropertyChangedString(propertyIdentification)));
        }

        protected virtual string CorrectPropertyChangedString(string propertyIdentification)
        {
            return propertyIdentification;
        }

        protected virtual void OnActiveStateChanged(object sender, ActiveStateChangedEventArgs e)
        {
        }

        protected virtual void OnStartCreating()
        {
        }

        protected virtual void OnEndCreating()
        {
        }

        protected virtual void OnStartDeleting()
        {
        }

        internal void Create(Layout layout, int id)
        {
            parent = layout;
            layoutName = layout.Name;
            uniqueId = id;
            connectionObject = CreateConnectionObject();
            OnStartCreating();
            OnEndCreating();
        }

        private void SetSelected(bool value)
        {
            if (selected != value)
            {
                selected = value;
                selectionStateChanged?.Invoke(value);
            }
        }

        #region IInstrumentCoreInternal, IZOrderInternal

        bool IInstrumentCoreInternal.Active
        {
            get { return active; }
            set
            {
                active = value;
                OnActiveStateChanged(this, new ActiveStateChangedEventArgs(value));
            }
        }

        string IInstrumentCoreInternal.CustomData { get { return CustomData; } set { CustomData = value; } }
        IViCustomProperties IInstrumentCoreInternal.CustomProperties { get { return customProperties; } }
        string IInstrumentCoreInternal.Description { get { return Description; } set { Description = value; } }
        bool IInstrumentCoreInternal.IsMainItem { get { return IsMainItem; } set { IsMainItem = value; } }
        string IInstrumentCoreInternal.LayoutName { get { return layoutName; } }
        object IInstrumentCoreInternal.Parent { get { return parent; } }
        IRectangle IInstrumentCoreInternal.Position { get { return new ViRectangle(Attributes.DefaultPositionX, Attributes.DefaultPositionY, Attributes.DefaultWidth, Attributes.DefaultHeight); } }
        // The layout is the top of this stand-in's host, so it also stands for the process control.
        object IInstrumentCoreInternal.ProcessControl { get { return parent; } }
        IViInstrumentScript IInstrumentCoreInternal.Script { get { return script; } }
        bool IInstrumentCoreInternal.Selected { get { return selected; } }
        SelectionBorderStyle IInstrumentCoreInternal.SelectionBorderStyle { get { return SelectionBorderStyle; } set { SelectionBorderStyle = value; } }
        string IInstrumentCoreInternal.ToolTip { get { return ToolTip; } set { ToolTip = value; } }
        string IInstrumentCoreInternal.TypeName { get { return Attributes.Name; } }
        int IInstrumentCoreInternal.UniqueID { get { return uniqueId; } }

        void IInstrumentCoreInternal.Delete()
        {
            deleting?.Invoke();
            OnStartDeleting();
            IsDeleted = true;
            parent?.Remove(this);
        }

        void IInstrumentCoreInternal.Deselect()
        {
            SetSelected(false);
        }

        void IInstrumentCoreInternal.Redraw()
        {
            Invalidate();
        }

        void IInstrumentCoreInternal.Select()
        {
            foreach (DiagnosticCOMInstrumentAdapter other in parent.Instruments.Where(i => i != this))
            {
                other.SetSelected(false);
            }
            SetSelected(true);
        }

        void IInstrumentCoreInternal.SelectMulti()
        {
            SetSelected(true);
        }

        void IZOrderInternal.MoveDown()
        {
            parent.MoveTo(this, parent.Instruments.IndexOf(this) - 1);
        }

        void IZOrderInternal.MoveToBottom()
        {
            parent.MoveTo(this, 0);
        }

        void IZOrderInternal.MoveToTop()
        {
            parent.MoveTo(this, int.MaxValue);
        }

        void IZOrderInternal.MoveUp()
        {
            parent.MoveTo(this, parent.Instruments.IndexOf(this) + 1);
        }

        #endregion

        #region IViInstrumentCoreEvents, IViInstrumentCoreUserInputEvents

        event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler IViInstrumentCoreEvents.CustomPropertyChanged { add { customPropertyChanged += value; } remove { customPropertyChanged -= value; } }
        event IInstrumentCoreEvents_Deleting_EventHandler IViInstrumentCoreEvents.Deleting { add { deleting += value; } remove { deleting -= value; } }
        event IInstrumentCoreEvents_SelectionStateChanged_EventHandler IViInstrumentCoreEvents.SelectionStateChanged { add { selectionStateChanged += value; } remove { selectionStateChanged -= value; } }
        event IInstrumentCoreUserInputEvents_KeyDown_EventHandler IViInstrumentCoreUserInputEvents.KeyDown { add { keyDown += value; } remove { keyDown -= value; } }
        event IInstrumentCoreUserInputEvents_KeyPress_EventHandler IViInstrumentCoreUserInputEvents.KeyPress { add { keyPress += value; } remove { keyPress -= value; } }
        event IInstrumentCoreUserInputEvents_KeyUp_EventHandler IViInstrumentCoreUserInputEvents.KeyUp { add { keyUp += value; } remove { keyUp -= value; } }
        event IInstrumentCoreUserInputEvents_MouseClick_EventHandler IViInstrumentCoreUserInputEvents.MouseClick { add { mouseClick += value; } remove { mouseClick -= value; } }
        event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler IViInstrumentCoreUserInputEvents.MouseDoubleClick { add { mouseDoubleClick += value; } remove { mouseDoubleClick -= value; } }
        event IInstrumentCoreUserInputEvents_MouseDown_EventHandler IViInstrumentCoreUserInputEvents.MouseDown { add { mouseDown += value; } remove { mouseDown -= value; } }
        event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler IViInstrumentCoreUserInputEvents.MouseEnter { add { mouseEnter += value; } remove { mouseEnter -= value; } }
        event IInstrumentCoreUserInputEvents_MouseHover_EventHandler IViInstrumentCoreUserInputEvents.MouseHover { add { mouseHover += value; } remove { mouseHover -= value; } }
        event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler IViInstrumentCoreUserInputEvents.MouseLeave { add { mouseLeave += value; } remove { mouseLeave -= value; } }
        event IInstrumentCoreUserInputEvents_MouseMove_EventHandler IViInstrumentCoreUserInputEvents.MouseMove { add { mouseMove += value; } remove { mouseMove -= value; } }
        event IInstrumentCoreUserInputEvents_MouseUp_EventHandler IViInstrumentCoreUserInputEvents.MouseUp { add { mouseUp += value; } remove { mouseUp -= value; } }
        event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler IViInstrumentCoreUserInputEvents.MouseWheel { add { mouseWheel += value; } remove { mouseWheel -= value; } }

        #endregion

        private class CustomPropertyBag : Dictionary<string, object>, IViCustomProperties { }

        private class InstrumentScript : IViInstrumentScript { }
    }
}
