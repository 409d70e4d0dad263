using torneTec.Visualization.Automation;
using torneTec.Visualization.Instruments.Adapter.TypeConverter;
using torneTec.Visualization.Instruments.Header;
using torneTec.Visualization.Instruments.Adapter;
using torneTec.Visualization.Layouter;
using torneTec.Visualization.PropertyGrid;
using torneTec.Visualization.Searching;
using torneTec.Common.Automation;
using System;
using System.Windows;
using System.ComponentModel;
using System.Runtime.Serialization;
using torneTec.DiagnosticInstrumentsLib4;


namespace torneTec.Visualization.Instruments.Adapter
{

	[Serializable]
	[System.Runtime.InteropServices.ComSourceInterfaces(typeof(torneTec.Visualization.Automation.COMEvents.IViDiagnosticsInstrumentEvents), typeof(torneTec.Visualization.Automation.COMEvents.IViInstrumentCoreUserInputEvents), typeof(torneTec.Visualization.Automation.COMEvents.IViInstrumentCoreEvents))]
	[torneTec.Common.Types.Automation.Events.CLRAutomationEventInterfaceAttribute(typeof(IViDiagnosticsInstrumentEvents))]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("ECD6D664-125B-4ea6-ABF8-FA1487A846EC")]
	[TypeConverterAttribute(typeof(UDIAdapterExpandableObjectConverter))]
	[InstrumentAttributes(typeof(UniversalDiagnosticInstrumentInstrumentAdapter), CanRead = false, CanWrite = false, DefaultHeight = 560, DefaultPositionX = 0, DefaultPositionY = 0, DefaultWidth = 980, DescriptionResourceKey = "INSTRUMENT_DESCRIPTION_UniversalDiagnosticInstrumentInstrumentAdapter", DisplayNameResourceKey = "INSTRUMENT_DISPLAYNAME_UniversalDiagnosticInstrumentInstrumentAdapter", Hidden = false, Icon = typeof(UniversalDiagnosticIcon), MaxConnections = 0, Name = "DiagnosticsInstrument", NeedsOwnLayout = false, RequiredArrayInstrument = null, SupportsBitVariables = false, SupportsIncrements = false, UniqName = "Diagnostics Instrument")]
	[SupportedDisplayFormatsAttribute(false, false, false)]
	[SupportedSearchCriteriaAttribute(typeof(SearchCriterionFullText), typeof(SearchCriterionInstrumentName))]
    [SupportedDataTypeAttribute]
    [HelpIDAttribute(503345165)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IViDiagnosticInstrument))]
    public partial class UniversalDiagnosticInstrumentInstrumentAdapter : DiagnosticInstrumentAdapterBase, IViDiagnosticsInstrumentEvents, IViDiagnosticInstrument, ISerializable, IDsUniversalDiagnosticInstrument, DSIInstrumentContext, torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal, IDisposable, IHeaderAccess
    {
      private torneTec.Common.Automation.STAInvoker m_STAInvoker = new torneTec.Common.Automation.STAInvoker();

      private readonly InstrumentHeader header;

      private bool isConfigFinished;

      #region Properties

      public event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler CustomPropertyChanged
      {
        add
        {
          (this as IViInstrumentCoreEvents).CustomPropertyChanged += value;
        }
        remove
        {
          (this as IViInstrumentCoreEvents).CustomPropertyChanged -= value;
        }
      }

      public event IInstrumentCoreEvents_Deleting_EventHandler Deleting
      {
        add
        {
          (this as IViInstrumentCoreEvents).Deleting += value;
        }
        remove
        {
          (this as IViInstrumentCoreEvents).Deleting -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_KeyDown_EventHandler KeyDown
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).KeyDown += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).KeyDown -= value;
        }
      }
      public event IInstrumentCoreUserInputEvents_KeyPress_EventHandler KeyPress
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).KeyPress += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).KeyPress -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_KeyUp_EventHandler KeyUp
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).KeyUp += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).KeyUp -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseClick_EventHandler MouseClick
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseClick += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseClick -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler MouseDoubleClick
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseDoubleClick += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseDoubleClick -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseDown_EventHandler MouseDown
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseDown += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseDown -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler MouseEnter
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseEnter += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseEnter -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseHover_EventHandler MouseHover
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseHover += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseHover -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler MouseLeave
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseLeave += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseLeave -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseMove_EventHandler MouseMove
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseMove += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseMove -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseUp_EventHandler MouseUp
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseUp += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseUp -= value;
        }
      }

      public event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler MouseWheel
      {
        add
        {
          (this as IViInstrumentCoreUserInputEvents).MouseWheel += value;
        }
        remove
        {
          (this as IViInstrumentCoreUserInputEvents).MouseWheel -= value;
        }
      }

      public event IInstrumentCoreEvents_SelectionStateChanged_EventHandler SelectionStateChanged
      {
        add
        {
          (this as IViInstrumentCoreEvents).SelectionStateChanged += value;
        }
        remove
        {
          (this as IViInstrumentCoreEvents).SelectionStateChanged -= value;
        }
      }

      bool IViDiagnosticInstrument.Active
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Active");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Active;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_Active");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Active = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool AutoClearOnExecuteEnabled
      {
        get
        {
          return rcw_.AutoClearOnExecuteEnabled;
        }
        set
        {
          rcw_.AutoClearOnExecuteEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.AutoClearOnExecuteEnabled
      {
        get
        {
          return rcw_.AutoClearOnExecuteEnabled;
        }
        set
        {
          rcw_.AutoClearOnExecuteEnabled = value;
        }
      }

      bool IViDiagnosticInstrument.AutoClearOnExecuteEnabled
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_AutoClearOnExecuteEnabled");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).AutoClearOnExecuteEnabled;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_AutoClearOnExecuteEnabled");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).AutoClearOnExecuteEnabled = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.ControlPrimitivesVisible
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_ControlPrimitivesVisible");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ControlPrimitivesVisible;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_ControlPrimitivesVisible");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ControlPrimitivesVisible = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal.ControlPrimitivesVisible
      {
        get
        {
          return ComPrimitivesEnabled;
        }
        set
        {
          ComPrimitivesEnabled = value;
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool ComPrimitivesEnabled
      {
        get
        {
          return rcw_.ComPrimitivesEnabled;
        }
        set
        {
          rcw_.ComPrimitivesEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.ComPrimitivesEnabled
      {
        get
        {
          return rcw_.ComPrimitivesEnabled;
        }
        set
        {
          rcw_.ComPrimitivesEnabled = value;
        }
      }

      string IViDiagnosticInstrument.CustomData
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_CustomData");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).CustomData;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<string> proxy  = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_CustomData");
            this.m_STAInvoker.Call<string>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).CustomData = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      IViCustomProperties IViDiagnosticInstrument.CustomProperties
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<IViCustomProperties> proxy  = (STAInvoker.STACallWrapper<IViCustomProperties>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IViCustomProperties>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_CustomProperties");
            return this.m_STAInvoker.Call<IViCustomProperties>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (IViCustomProperties)(this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).CustomProperties;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      string IViDiagnosticInstrument.Description
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Description");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Description;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<string> proxy  = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_Description");
            this.m_STAInvoker.Call<string>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Description = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.HierachyViewEnabled
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_HierachyViewEnabled");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).HierachyViewEnabled;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_HierachyViewEnabled");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).HierachyViewEnabled = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.IsMainItem
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_IsMainItem");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).IsMainItem;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_IsMainItem");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).IsMainItem = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.JobsVisible
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_JobsVisible");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).JobsVisible;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_JobsVisible");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).JobsVisible = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal.JobsVisible
      {
        get
        {
          return JobsEnabled;
        }
        set
        {
          JobsEnabled = value;
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool JobsEnabled
      {
        get
        {
          return rcw_.JobsEnabled;
        }
        set
        {
          rcw_.JobsEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.JobsEnabled
      {
        get
        {
          return rcw_.JobsEnabled;
        }
        set
        {
          rcw_.JobsEnabled = value;
        }
      }

      string IViDiagnosticInstrument.LayoutName
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_LayoutName");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).LayoutName;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [PropertyGrid.LocalizableDescription("DESCRIPTION_UniversalDiagnosticInstrumentInstrumentAdapter_LogicalLinks", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [PropertyGrid.LocalizableDisplayName("DISPLAY_NAME_UniversalDiagnosticInstrumentInstrumentAdapter_LogicalLinks", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [HelpIDAttribute(503345155)]
      [PropertyGrid.SortOrder(300)]
      [PropertyGrid.LocalizableCategory("CATEGORY_DIAGNOSTICSINSTRUMENT", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter", 300)]
      public IDsCLogicalLinks LogicalLinks
      {
        get
        {
          if (rcw_.LogicalLinks == null)
          {
            return null;
          }
          if (this.objLogicalLinks_ == null)
          {
            this.objLogicalLinks_ = new IDsCLogicalLinks(this.rcw_.LogicalLinks);
          }
          return this.objLogicalLinks_;
        }
      }

      private IDsCLogicalLinks objLogicalLinks_;

      torneTec.DiagnosticInstrumentsLib4.IDsCLogicalLinks IDsUniversalDiagnosticInstrument.LogicalLinks
      {
        get
        {
          return rcw_.LogicalLinks;
        }
      }

      IViLogicalLinks torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal.LogicalLinks
      {
        get
        {
          return LogicalLinks;
        }
      }

      IViLogicalLinks IViDiagnosticInstrument.LogicalLinks
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<IViLogicalLinks> proxy  = (STAInvoker.STACallWrapper<IViLogicalLinks>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IViLogicalLinks>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_LogicalLinks");
            return this.m_STAInvoker.Call<IViLogicalLinks>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).LogicalLinks;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      string IViDiagnosticInstrument.Name
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Name");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Name;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<string> proxy  = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_Name");
            this.m_STAInvoker.Call<string>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Name = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      object IViDiagnosticInstrument.Parent
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<object> proxy  = (STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<object>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Parent");
            return this.m_STAInvoker.Call<object>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Parent;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool HierachyViewEnabled
      {
        get
        {
          return rcw_.HierachyViewEnabled;
        }
        set
        {
          rcw_.HierachyViewEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.HierachyViewEnabled
      {
        get
        {
          return rcw_.HierachyViewEnabled;
        }
        set
        {
          rcw_.HierachyViewEnabled = value;
        }
      }

      IRectangle IViDiagnosticInstrument.Position
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<IRectangle> proxy  = (STAInvoker.STACallWrapper<IRectangle>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IRectangle>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Position");
            return this.m_STAInvoker.Call<IRectangle>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Position;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool MinimumInformationModeEnabled
      {
        get
        {
          return rcw_.MinimumInformationModeEnabled;
        }
        set
        {
          rcw_.MinimumInformationModeEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.MinimumInformationModeEnabled
      {
        get
        {
          return rcw_.MinimumInformationModeEnabled;
        }
        set
        {
          rcw_.MinimumInformationModeEnabled = value;
        }
      }

      object IViDiagnosticInstrument.ProcessControl
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<object> proxy  = (STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<object>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_ProcessControl");
            return this.m_STAInvoker.Call<object>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).ProcessControl;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      IViInstrumentScript IViDiagnosticInstrument.Script
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<IViInstrumentScript> proxy  = (STAInvoker.STACallWrapper<IViInstrumentScript>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IViInstrumentScript>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Script");
            return this.m_STAInvoker.Call<IViInstrumentScript>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (IViInstrumentScript)(this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Script;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.Selected
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_Selected");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Selected;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      torneTec.Common.Automation.Enums.SelectionBorderStyle IViDiagnosticInstrument.SelectionBorderStyle
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle> proxy  = (STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_SelectionBorderStyle");
            return this.m_STAInvoker.Call<torneTec.Common.Automation.Enums.SelectionBorderStyle>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).SelectionBorderStyle;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle> proxy  = (STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_SelectionBorderStyle");
            this.m_STAInvoker.Call<torneTec.Common.Automation.Enums.SelectionBorderStyle>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).SelectionBorderStyle = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool IViDiagnosticInstrument.ServicesVisible
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_ServicesVisible");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ServicesVisible;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_ServicesVisible");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ServicesVisible = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal.ServicesVisible
      {
        get
        {
          return ServicesEnabled;
        }
        set
        {
          ServicesEnabled = value;
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool ServicesEnabled
      {
        get
        {
          return rcw_.ServicesEnabled;
        }
        set
        {
          rcw_.ServicesEnabled = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.ServicesEnabled
      {
        get
        {
          return rcw_.ServicesEnabled;
        }
        set
        {
          rcw_.ServicesEnabled = value;
        }
      }

      bool IViDiagnosticInstrument.ShowResultsOnly
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<bool> proxy  = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_ShowResultsOnly");
            return this.m_STAInvoker.Call<bool>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ShowResultsOnly;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<bool> proxy  = (STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_ShowResultsOnly");
            this.m_STAInvoker.Call<bool>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal).ShowResultsOnly = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      bool torneTec.Visualization.Automation.Internal.IDiagnosticInstrumentInternal.ShowResultsOnly
      {
        get
        {
          return MinimumInformationModeEnabled;
        }
        set
        {
          MinimumInformationModeEnabled = value;
        }
      }
      
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      [Browsable(false)]
      public bool ShowServiceIDs
      {
        get
        {
          return rcw_.ShowServiceIDs;
        }
        set
        {
          rcw_.ShowServiceIDs = value;
        }
      }

      bool IDsUniversalDiagnosticInstrument.ShowServiceIDs
      {
        get
        {
          return rcw_.ShowServiceIDs;
        }
        set
        {
          rcw_.ShowServiceIDs = value;
        }
      }

      string IViDiagnosticInstrument.ToolTip
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_ToolTip");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).ToolTip;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
        set
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapperVoid<string> proxy  = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.set_ToolTip");
            this.m_STAInvoker.Call<string>(proxy, value);
            return;
          }
          using (new AutomationFlag(true))
          {
            if (IsValid)
            {
              (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).ToolTip = value;
              return;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      string IViDiagnosticInstrument.TypeName
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<string> proxy  = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_TypeName");
            return this.m_STAInvoker.Call<string>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).TypeName;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      int IViDiagnosticInstrument.UniqueID
      {
        get
        {
          if (this.m_STAInvoker.InvokeRequired)
          {
            STAInvoker.STACallWrapper<int> proxy  = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<int>), this, "torneTec.Visualization.Automation.IViDiagnosticInstrument.get_UniqueID");
            return this.m_STAInvoker.Call<int>(proxy);
          }
          using (new AutomationFlag(true))
          {
            if (!IsDeleted)
            {
              return (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).UniqueID;
            }
            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
          }
        }
      }

      // COM member functions of all types

      void IViDiagnosticInstrument.Delete()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).Delete;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (!IsDeleted)
          {
            (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Delete();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.Deselect()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).Deselect;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (!IsDeleted)
          {
            (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Deselect();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.MoveDown()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).MoveDown;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (IsValid)
          {
            (this as torneTec.Visualization.Automation.Internal.IZOrderInternal).MoveDown();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.MoveToBottom()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).MoveToBottom;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (IsValid)
          {
            (this as torneTec.Visualization.Automation.Internal.IZOrderInternal).MoveToBottom();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.MoveToTop()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).MoveToTop;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (IsValid)
          {
            (this as torneTec.Visualization.Automation.Internal.IZOrderInternal).MoveToTop();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.MoveUp()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).MoveUp;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (IsValid)
          {
            (this as torneTec.Visualization.Automation.Internal.IZOrderInternal).MoveUp();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }
      #if NET8_0_OR_GREATER
      [System.Runtime.InteropServices.ComVisible(false)]
      #endif
      public void DisplayHelp(int helpId, int callerHandle)
      {
        rcw_.DisplayHelp(helpId, callerHandle);
      }
      void IDsUniversalDiagnosticInstrument.DisplayHelp(int helpId, int callerHandle)
      {
        rcw_.DisplayHelp(helpId, callerHandle);
      }

      void IViDiagnosticInstrument.Redraw()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).Redraw;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (IsValid)
          {
            (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Redraw();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.Select()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).Select;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (!IsDeleted)
          {
            (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).Select();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }

      void IViDiagnosticInstrument.SelectMulti()
      {
        if (this.m_STAInvoker.InvokeRequired)
        {
          STAInvoker.STACallWrapperVoid proxy  = (this as IViDiagnosticInstrument).SelectMulti;
          this.m_STAInvoker.Call(proxy);
          return;
        }
        using (new AutomationFlag(true))
        {
          if (!IsDeleted)
          {
            (this as torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal).SelectMulti();
            return;
          }
          throw new System.Runtime.InteropServices.COMException("Object is invalid.");
        }
      }
      #endregion
      #region IDisposable Member

      private void Dispose(bool disposing)
      {
        if (this.objLogicalLinks_ != null && disposing)
        {
          this.objLogicalLinks_.Dispose();
          this.objLogicalLinks_ = null;
        }
        if (this.rcw_ != null)
        {
          Int32 cnt = System.Runtime.InteropServices.Marshal.IsComObject(this.rcw_) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(this.rcw_) : 0;
          while (cnt > 0)
          {
            cnt = System.Runtime.InteropServices.Marshal.ReleaseComObject(this.rcw_);
          }
          this.rcw_ = null;
        }
      }
      #endregion

      public override void COMInstrumentPropertyChanged(string propertyIdentification)
      {
        if ("LogicalLinks.Count" == propertyIdentification && null != this.objLogicalLinks_)
        {
          this.objLogicalLinks_.LogicalLinksChanged();
        }
        base.COMInstrumentPropertyChanged(propertyIdentification);
      }
      public virtual void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      ~UniversalDiagnosticInstrumentInstrumentAdapter()
      {
        Dispose(false);
      }

      public override string ToString()
      {
        Object[] instrumentAttributes = this.GetType().GetCustomAttributes(typeof(InstrumentAttributes), true);
        for (Int32 i = 0; i < instrumentAttributes.Length; i++)
        {
          return (instrumentAttributes[i] as InstrumentAttributes).DisplayName;
        }
        return base.ToString();
      }

      int DSIInstrumentContext.GetContextMenu(int xPos, int yPos)
      {
        return this.rcw_.GetContextMenu(xPos, yPos);
      }

      int DSIInstrumentContext.GetDragAndDropMenu(int xPos, int yPos)
      {
        return this.rcw_.GetDragAndDropMenu(xPos, yPos);
      }

      protected override object GetRCW()
      {
        return this.rcw_;
      }

      protected override void OnStartDeleting()
      {
        base.OnStartDeleting();
        this.GlobalProperties.InstrumentHeaderVisibleChanged -= new OnEnabledStateChanged(GlobalProperties_GlobalInstrumentHeaderVisibleChanged);
        this.GlobalProperties.GlobalHeaderCaptionFontChanged -= new OnPropertyChanged(GlobalProperties_GlobalHeaderCaptionFontChanged);
        SetOverrideInterface(null);
        Dispose();
      }

      private UniversalDiagnosticInstrumentClass rcw_ = new UniversalDiagnosticInstrumentClass();

      #region Constructor

      /// <summary>
      /// Constructor. Instanciates a new object of type UniversalDiagnosticInstrumentInstrumentAdapter.
      /// </summary>
      public UniversalDiagnosticInstrumentInstrumentAdapter()
      {
        this.header = new InstrumentHeader(this);

        InitializeAdapter();
        InitializeHeader();
        RegisterEvents();
      }

      #endregion

      #region Serialization

      /// <summary>
      /// Use by the runtime serialization.
      /// </summary>
      /// <param name="info"></param>
      /// <param name="context"></param>
      protected UniversalDiagnosticInstrumentInstrumentAdapter(SerializationInfo info, StreamingContext context)
        : base(info, context)
      {
        InitializeAdapter();
        this.header = (InstrumentHeader)info.GetValue("Header", typeof(InstrumentHeader));
        this.header.Owner = this;
        this.isConfigFinished = true;
        int version = 1;
        try
        {
          version = info.GetInt32("UniversalDiagnosticInstrumentAdapterVERSION");
        }
        catch (SerializationException)
        {
        }
        if (version == 1)
        {
          ResetDefaultClasses();
        }
        RegisterEvents();
      }

      #endregion

      [Browsable(false)]
      public IInstrumentHeader Header
      {
        get
        {
          return this.header;
        }
      }

      /// <summary>
      /// Gets the InstrumentBorder of the instrument adapter.
      /// </summary>
      [Browsable(false)]
      public override IBorder InstrumentBorder
      {
        get
        {
          return base.InstrumentBorder;
        }
      }

      [HelpIDAttribute(503345153)]
      [PropertyGrid.LocalizableDescription("DESCRIPTION_UniversalDiagnosticInstrumentInstrumentAdapter_Output", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [PropertyGrid.LocalizableDisplayName("DISPLAY_NAME_UniversalDiagnosticInstrumentInstrumentAdapter_Output", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [PropertyGrid.SortOrder(100)]
      [PropertyGrid.LocalizableCategory("CATEGORY_DIAGNOSTICSINSTRUMENT", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter", 200)]
      public Output Output
      {
        get
        {
          return new Output(rcw_);
        }
      }

      [HelpIDAttribute(503345154)]
      [PropertyGrid.LocalizableDescription("DESCRIPTION_UniversalDiagnosticInstrumentInstrumentAdapter_TreeView", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [PropertyGrid.LocalizableDisplayName("DISPLAY_NAME_UniversalDiagnosticInstrumentInstrumentAdapter_TreeView", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
      [PropertyGrid.SortOrder(200)]
      [PropertyGrid.LocalizableCategory("CATEGORY_DIAGNOSTICSINSTRUMENT", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter", 200)]
      public TreeView TreeView
      {
        get
        {
          return new TreeView(rcw_);
        }
      }

      /// <summary>
      /// <see cref="BaseControlExtendedAdapter.GetObjectData"/>
      /// </summary>
      /// <param name="info"></param>
      /// <param name="context"></param>
      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
        base.GetObjectData(info, context);

        info.AddValue("Header", this.header, typeof(InstrumentHeader));
        info.AddValue("UniversalDiagnosticInstrumentAdapterVERSION", 2, typeof(int));
      }

      public override IVariableManager GetVariableManager()
      {
        return null;
      }

      /// <summary>
      /// <see cref="BaseControlExtendedAdapter.OnDeserialization"/>
      /// </summary>
      /// <param name="sender"></param>
      public override void OnDeserialization(object sender)
      {
        base.OnDeserialization(sender);
      }

      /// <summary>
      /// <see cref="BaseControlExtendedAdapter.RefreshExtent"/>
      /// </summary>
      public override void RefreshExtent()
      {
        if (this.isConfigFinished)
        {
          base.RefreshExtent();
        }
      }

      /// <summary>
      /// <see cref="BaseControlExtended.CorrectPropertyChangedString"/>
      /// </summary>
      /// <param name="propertyIdentification"></param>
      /// <returns></returns>
      protected override string CorrectPropertyChangedString(string propertyIdentification)
      {
        string resultString = propertyIdentification;
        if (propertyIdentification == "HierachyViewEnabled"
          || propertyIdentification == "ServicesEnabled"
          || propertyIdentification == "JobsEnabled"
          || propertyIdentification == "ComPrimitivesEnabled"
          || propertyIdentification == "ShowServiceIDs"
          )
        {
          resultString = "TreeView." + propertyIdentification;
        }
        else if (propertyIdentification == "MinimumInformationModeEnabled" || propertyIdentification == "AutoClearOnExecuteEnabled")
        {
          resultString = "Output." + propertyIdentification;
        }
        return resultString;
      }

      /// <summary>
      /// <see cref="ConnectionObject.CreateConnectionObject"/>
      /// </summary>
      /// <returns></returns>
      protected override ConnectionObject CreateConnectionObject()
      {
        // This instrument accepts only one connection
        return new ConnectionObjectSingle(this);
      }

      /// <summary>
      /// <see cref="BaseControlExtended.OnEndCreating"/>
      /// </summary>
      protected override void OnEndCreating()
      {
        base.OnEndCreating();
        // Initial header visibility
        if (!this.GlobalProperties.InstrumentHeaderVisible)
        {
          this.header.Configuration.Visible = false;
          this.Invalidate();
        }
        GlobalProperties_GlobalHeaderCaptionFontChanged();
      }

      /// <summary>
      /// Called when the global instrument header visibility has changed.
      /// </summary>
      /// <param name="newValue"></param>
      private void GlobalProperties_GlobalInstrumentHeaderVisibleChanged(Boolean newValue)
      {
        if (newValue)
        {
          this.header.Configuration.Visible = true;
        }
        else
        {
          this.header.Configuration.Visible = false;
        }
        Invalidate();
      }

      private void InitializeHeader()
      {
        this.isConfigFinished = false;

        IArea mainArea = this.header.Lines.Add().Areas.Add();
        mainArea.Configuration.HasBorder = false;
        mainArea.Configuration.HasBorderParentModeEnabled = false;

        IAreaLine titleLine = mainArea.Lines.Add();

        ICellBase cellTitle = titleLine.Cells.Add(CellType.Text);
        ((ITextCell)cellTitle).Text = this.Name;
        cellTitle.Configuration.ResizePolicy = ResizePolicy.Wrap;
        cellTitle.Configuration.ResizePolicyParentModeEnabled = false;
        cellTitle.Configuration.HasBorder = false;
        cellTitle.Configuration.HasBorderParentModeEnabled = false;
        cellTitle.Design.Font = this.GlobalProperties.HeaderCaptionFont;
        cellTitle.Design.FontParentModeEnabled = false;

        ICellBase cellButtons = titleLine.Cells.Add(CellType.Text);
        cellButtons.Percentage = 100f;
        cellButtons.Configuration.ResizePolicy = ResizePolicy.Stretch;
        cellButtons.Configuration.ResizePolicyParentModeEnabled = false;
        cellButtons.Configuration.HasBorder = false;
        cellButtons.Configuration.HasBorderParentModeEnabled = false;

        this.isConfigFinished = true;
      }

      /// <summary>
      /// Register events to global instrument properties.
      /// </summary>
      private void RegisterEvents()
      {
        this.GlobalProperties.InstrumentHeaderVisibleChanged += new OnEnabledStateChanged(GlobalProperties_GlobalInstrumentHeaderVisibleChanged);
        this.GlobalProperties.GlobalHeaderCaptionFontChanged += new OnPropertyChanged(GlobalProperties_GlobalHeaderCaptionFontChanged);
      }

    }
}
