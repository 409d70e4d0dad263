// Replacement for the native diagnostics component torneTec.DiagnosticInstrumentsLib4 (a COM device
// and UI component): the two instrument classes hold their display flags and a list of logical
// links, and report each change (INotifyPropertyChanged) as the component notifies its host. Help
// and the two menus are the component's own UI: a request is recorded and answered with 0, no command.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using torneTec.Visualization.Layouter;

namespace torneTec.DiagnosticInstrumentsLib4
{
    public interface IDsCLogicalLink
    {
        bool Enabled { get; set; }
        string Name { get; }
        int NumberOfReadServices { get; }
        void Configure();
    }

    public interface IDsCLogicalLinks : IEnumerable
    {
        int Count { get; }
        IDsCLogicalLink Item(object index);
        IDsCLogicalLink Add();
        bool Remove(int index);
    }

    public interface IDsDTCInstrument
    {
        IDsCLogicalLinks LogicalLinks { get; }
        void DisplayHelp(int helpId, int callerHandle);
    }

    public interface IDsUniversalDiagnosticInstrument
    {
        bool AutoClearOnExecuteEnabled { get; set; }
        bool ComPrimitivesEnabled { get; set; }
        bool HierachyViewEnabled { get; set; }
        bool JobsEnabled { get; set; }
        bool MinimumInformationModeEnabled { get; set; }
        bool ServicesEnabled { get; set; }
        bool ShowServiceIDs { get; set; }
        IDsCLogicalLinks LogicalLinks { get; }
        void DisplayHelp(int helpId, int callerHandle);
    }

    public class DsCLogicalLinkClass : IDsCLogicalLink
    {
        public DsCLogicalLinkClass(string name)
        {
            Name = name;
        }

        public bool Enabled { get; set; } = true;
        public string Name { get; }

        /// <summary>Set by the diagnostic description the link is read from.</summary>
        public int NumberOfReadServices { get; set; }

        /// <summary>True once the link configuration has been opened.</summary>
        public bool ConfigurationOpened { get; private set; }

        public void Configure()
        {
            ConfigurationOpened = true;
        }
    }

    /// <summary>The logical links, by position from 0 or by name; reports a change of Count.</summary>
    public class DsCLogicalLinksClass : IDsCLogicalLinks, INotifyPropertyChanged
    {
        private readonly List<DsCLogicalLinkClass> links = new List<DsCLogicalLinkClass>();

        public event PropertyChangedEventHandler PropertyChanged;

        public int Count
        {
            get { return links.Count; }
        }

        public IDsCLogicalLink Item(object index)
        {
            return index is string name ? links.First(link => link.Name == name) : links[Convert.ToInt32(index)];
        }

        /// <summary>Adds an enabled link named by its position.</summary>
        public IDsCLogicalLink Add()
        {
            DsCLogicalLinkClass link = new DsCLogicalLinkClass("LogicalLink" + links.Count);
            links.Add(link);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            return link;
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= links.Count)
            {
                return false;
            }
            links.RemoveAt(index);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return links.GetEnumerator();
        }
    }

    /// <summary>What both instrument classes share: the links, help, the menus and change reports.</summary>
    public abstract class DiagnosticInstrumentClass : INotifyPropertyChanged, IBaseControlOverridesDiagnostic
    {
        private readonly DsCLogicalLinksClass logicalLinks = new DsCLogicalLinksClass();

        protected DiagnosticInstrumentClass()
        {
            logicalLinks.PropertyChanged += (sender, e) => OnPropertyChanged("LogicalLinks." + e.PropertyName);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IDsCLogicalLinks LogicalLinks
        {
            get { return logicalLinks; }
        }

        /// <summary>The last help or menu request, with its arguments.</summary>
        public string LastRequest { get; private set; }

        public void DisplayHelp(int helpId, int callerHandle)
        {
            LastRequest = "DisplayHelp " + helpId + " " + callerHandle;
        }

        public int GetContextMenu(int xPos, int yPos)
        {
            LastRequest = "GetContextMenu " + xPos + " " + yPos;
            return 0;
        }

        public int GetDragAndDropMenu(int xPos, int yPos)
        {
            LastRequest = "GetDragAndDropMenu " + xPos + " " + yPos;
            return 0;
        }

        protected void Set(ref bool field, bool value, [CallerMemberName] string name = null)
        {
            if (field != value)
            {
                field = value;
                OnPropertyChanged(name);
            }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class DTCInstrumentClass : DiagnosticInstrumentClass, IDsDTCInstrument
    {
    }

    public class UniversalDiagnosticInstrumentClass : DiagnosticInstrumentClass, IDsUniversalDiagnosticInstrument
    {
        private bool autoClearOnExecuteEnabled;
        private bool comPrimitivesEnabled;
        private bool hierachyViewEnabled;
        private bool jobsEnabled;
        private bool minimumInformationModeEnabled;
        private bool servicesEnabled;
        private bool showServiceIDs;

        public bool AutoClearOnExecuteEnabled { get { return autoClearOnExecuteEnabled; } set { Set(ref autoClearOnExecuteEnabled, value); } }
        public bool ComPrimitivesEnabled { get { return comPrimitivesEnabled; } set { Set(ref comPrimitivesEnabled, value); } }
        public bool HierachyViewEnabled { get { return hierachyViewEnabled; } set { Set(ref hierachyViewEnabled, value); } }
        public bool JobsEnabled { get { return jobsEnabled; } set { Set(ref jobsEnabled, value); } }
        public bool MinimumInformationModeEnabled { get { return minimumInformationModeEnabled; } set { Set(ref minimumInformationModeEnabled, value); } }
        public bool ServicesEnabled { get { return servicesEnabled; } set { Set(ref servicesEnabled, value); } }
        public bool ShowServiceIDs { get { return showServiceIDs; } set { Set(ref showServiceIDs, value); } }
    }
}
