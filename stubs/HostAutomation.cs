// Stand-in for the host visualization program's automation types (the interfaces its COM scripts
// use and the internal core interfaces the instrument adapters forward to). Declarations only.
using torneTec.Common.Automation;
using torneTec.Common.Automation.Enums;

namespace torneTec.Visualization.Automation
{
    public delegate void IInstrumentCoreEvents_CustomPropertyChanged_EventHandler(string name);
    public delegate void IInstrumentCoreEvents_Deleting_EventHandler();
    public delegate void IInstrumentCoreEvents_SelectionStateChanged_EventHandler(bool selected);
    public delegate void IInstrumentCoreUserInputEvents_KeyDown_EventHandler(int keyCode, int shift);
    public delegate void IInstrumentCoreUserInputEvents_KeyPress_EventHandler(int keyAscii);
    public delegate void IInstrumentCoreUserInputEvents_KeyUp_EventHandler(int keyCode, int shift);
    public delegate void IInstrumentCoreUserInputEvents_MouseClick_EventHandler(int button, int x, int y);
    public delegate void IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler(int button, int x, int y);
    public delegate void IInstrumentCoreUserInputEvents_MouseDown_EventHandler(int button, int x, int y);
    public delegate void IInstrumentCoreUserInputEvents_MouseEnter_EventHandler();
    public delegate void IInstrumentCoreUserInputEvents_MouseHover_EventHandler();
    public delegate void IInstrumentCoreUserInputEvents_MouseLeave_EventHandler();
    public delegate void IInstrumentCoreUserInputEvents_MouseMove_EventHandler(int button, int x, int y);
    public delegate void IInstrumentCoreUserInputEvents_MouseUp_EventHandler(int button, int x, int y);
    public delegate void IInstrumentCoreUserInputEvents_MouseWheel_EventHandler(int delta, int x, int y);

    public interface IViInstrumentCoreEvents
    {
        event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler CustomPropertyChanged;
        event IInstrumentCoreEvents_Deleting_EventHandler Deleting;
        event IInstrumentCoreEvents_SelectionStateChanged_EventHandler SelectionStateChanged;
    }

    public interface IViInstrumentCoreUserInputEvents
    {
        event IInstrumentCoreUserInputEvents_KeyDown_EventHandler KeyDown;
        event IInstrumentCoreUserInputEvents_KeyPress_EventHandler KeyPress;
        event IInstrumentCoreUserInputEvents_KeyUp_EventHandler KeyUp;
        event IInstrumentCoreUserInputEvents_MouseClick_EventHandler MouseClick;
        event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler MouseDoubleClick;
        event IInstrumentCoreUserInputEvents_MouseDown_EventHandler MouseDown;
        event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler MouseEnter;
        event IInstrumentCoreUserInputEvents_MouseHover_EventHandler MouseHover;
        event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler MouseLeave;
        event IInstrumentCoreUserInputEvents_MouseMove_EventHandler MouseMove;
        event IInstrumentCoreUserInputEvents_MouseUp_EventHandler MouseUp;
        event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler MouseWheel;
    }

    // The CLR event interfaces of the two instruments declare their events themselves: inheriting the
    // core event interfaces would make the adapters' forwarding events forward to themselves.
    public interface IViFaultMemoryInstrumentEvents
    {
        event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler CustomPropertyChanged;
        event IInstrumentCoreEvents_Deleting_EventHandler Deleting;
        event IInstrumentCoreEvents_SelectionStateChanged_EventHandler SelectionStateChanged;
        event IInstrumentCoreUserInputEvents_KeyDown_EventHandler KeyDown;
        event IInstrumentCoreUserInputEvents_KeyPress_EventHandler KeyPress;
        event IInstrumentCoreUserInputEvents_KeyUp_EventHandler KeyUp;
        event IInstrumentCoreUserInputEvents_MouseClick_EventHandler MouseClick;
        event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler MouseDoubleClick;
        event IInstrumentCoreUserInputEvents_MouseDown_EventHandler MouseDown;
        event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler MouseEnter;
        event IInstrumentCoreUserInputEvents_MouseHover_EventHandler MouseHover;
        event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler MouseLeave;
        event IInstrumentCoreUserInputEvents_MouseMove_EventHandler MouseMove;
        event IInstrumentCoreUserInputEvents_MouseUp_EventHandler MouseUp;
        event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler MouseWheel;
    }

    public interface IViDiagnosticsInstrumentEvents
    {
        event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler CustomPropertyChanged;
        event IInstrumentCoreEvents_Deleting_EventHandler Deleting;
        event IInstrumentCoreEvents_SelectionStateChanged_EventHandler SelectionStateChanged;
        event IInstrumentCoreUserInputEvents_KeyDown_EventHandler KeyDown;
        event IInstrumentCoreUserInputEvents_KeyPress_EventHandler KeyPress;
        event IInstrumentCoreUserInputEvents_KeyUp_EventHandler KeyUp;
        event IInstrumentCoreUserInputEvents_MouseClick_EventHandler MouseClick;
        event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler MouseDoubleClick;
        event IInstrumentCoreUserInputEvents_MouseDown_EventHandler MouseDown;
        event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler MouseEnter;
        event IInstrumentCoreUserInputEvents_MouseHover_EventHandler MouseHover;
        event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler MouseLeave;
        event IInstrumentCoreUserInputEvents_MouseMove_EventHandler MouseMove;
        event IInstrumentCoreUserInputEvents_MouseUp_EventHandler MouseUp;
        event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler MouseWheel;
    }

    public interface IViCustomProperties { }

    public interface IViInstrumentScript { }

    public interface IViLogicalLink
    {
        bool Enabled { get; set; }
        string Name { get; }
    }

    public interface IViLogicalLinks
    {
        int Count { get; }
        IViLogicalLink Item(int index);
    }

    public interface IViFaultMemoryInstrument
    {
        bool Active { get; set; }
        string CustomData { get; set; }
        IViCustomProperties CustomProperties { get; }
        string Description { get; set; }
        bool IsMainItem { get; set; }
        string LayoutName { get; }
        IViLogicalLinks LogicalLinks { get; }
        string Name { get; set; }
        object Parent { get; }
        IRectangle Position { get; }
        object ProcessControl { get; }
        IViInstrumentScript Script { get; }
        bool Selected { get; }
        SelectionBorderStyle SelectionBorderStyle { get; set; }
        string ToolTip { get; set; }
        string TypeName { get; }
        int UniqueID { get; }
        void Delete();
        void Deselect();
        void MoveDown();
        void MoveToBottom();
        void MoveToTop();
        void MoveUp();
        void Redraw();
        void Select();
        void SelectMulti();
    }

    public interface IViDiagnosticInstrument
    {
        bool Active { get; set; }
        bool AutoClearOnExecuteEnabled { get; set; }
        bool ControlPrimitivesVisible { get; set; }
        string CustomData { get; set; }
        IViCustomProperties CustomProperties { get; }
        string Description { get; set; }
        bool HierachyViewEnabled { get; set; }
        bool IsMainItem { get; set; }
        bool JobsVisible { get; set; }
        string LayoutName { get; }
        IViLogicalLinks LogicalLinks { get; }
        string Name { get; set; }
        object Parent { get; }
        IRectangle Position { get; }
        object ProcessControl { get; }
        IViInstrumentScript Script { get; }
        bool Selected { get; }
        SelectionBorderStyle SelectionBorderStyle { get; set; }
        bool ServicesVisible { get; set; }
        bool ShowResultsOnly { get; set; }
        string ToolTip { get; set; }
        string TypeName { get; }
        int UniqueID { get; }
        void Delete();
        void Deselect();
        void MoveDown();
        void MoveToBottom();
        void MoveToTop();
        void MoveUp();
        void Redraw();
        void Select();
        void SelectMulti();
    }
}

namespace torneTec.Visualization.Automation.COMEvents
{
    // COM source (dispatch) interfaces; only named in the adapters' ComSourceInterfaces.
    public interface IViInstrumentCoreEvents { }
    public interface IViInstrumentCoreUserInputEvents { }
    public interface IViFaultMemoryInstrumentEvents { }
    public interface IViDiagnosticsInstrumentEvents { }
}

namespace torneTec.Visualization.Automation.Internal
{
    public interface IInstrumentCoreInternal
    {
        bool Active { get; set; }
        string CustomData { get; set; }
        IViCustomProperties CustomProperties { get; }
        string Description { get; set; }
        bool IsMainItem { get; set; }
        string LayoutName { get; }
        string Name { get; set; }
        object Parent { get; }
        IRectangle Position { get; }
        object ProcessControl { get; }
        IViInstrumentScript Script { get; }
        bool Selected { get; }
        SelectionBorderStyle SelectionBorderStyle { get; set; }
        string ToolTip { get; set; }
        string TypeName { get; }
        int UniqueID { get; }
        void Delete();
        void Deselect();
        void Redraw();
        void Select();
        void SelectMulti();
    }

    public interface IZOrderInternal
    {
        void MoveDown();
        void MoveToBottom();
        void MoveToTop();
        void MoveUp();
    }

    public interface IFaultMemoryInstrumentInternal
    {
        IViLogicalLinks LogicalLinks { get; }
    }

    public interface IDiagnosticInstrumentInternal
    {
        bool AutoClearOnExecuteEnabled { get; set; }
        bool ControlPrimitivesVisible { get; set; }
        bool HierachyViewEnabled { get; set; }
        bool JobsVisible { get; set; }
        bool ServicesVisible { get; set; }
        bool ShowResultsOnly { get; set; }
        IViLogicalLinks LogicalLinks { get; }
    }
}
