/*
 * Wraps a native fault memory instrument, held in rcw, as a layout instrument for COM automation
 * clients and the host. Each automation member either re-enters itself through the STAInvoker or
 * runs under an AutomationFlag scope. It then refuses a deleted or invalid instance with a
 * COMException, or forwards to the core or z-order internal interface. Construction builds a
 * two-cell header and subscribes to global header visibility and caption font changes; deletion
 * unsubscribes them and releases the native object. Serialization stores the header and a version
 * number, and the logical links wrapper is built lazily and told when the native count changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using torneTec.Visualization.Automation;
using torneTec.Visualization.Instruments.Header;
using torneTec.Visualization.Layouter;
using torneTec.Visualization.Instruments.Adapter.TypeConverter;

namespace torneTec.Visualization.Instruments.Adapter
{
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IViFaultMemoryInstrument))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8E0FE6C3-EF8A-4d81-B4B2-45B2FF3B10DD")]
    [InstrumentAttributes(typeof(DTCInstrumentInstrumentAdapter),
      DescriptionResourceKey = "INSTRUMENT_DESCRIPTION_DTCInstrumentInstrumentAdapter",
      DisplayNameResourceKey = "INSTRUMENT_DISPLAYNAME_DTCInstrumentInstrumentAdapter",
      Name = "FaultMemoryInstrument",
      Icon = typeof(DTCIcon),
      UniqName = "Fault Memory Instrument",
      CanRead = false,
      CanWrite = false,
      DefaultWidth = 600,
      DefaultHeight = 560,
      DefaultPositionX = 0,
      DefaultPositionY = 0,
      Hidden = false,
      MaxConnections = 0,
      NeedsOwnLayout = false,
      RequiredArrayInstrument = null,
      SupportsBitVariables = false,
      SupportsIncrements = false)]
    [SupportedDataType()]
    [SupportedDisplayFormats(false, false, false)]
    [SupportedSearchCriteria(typeof(Visualization.Searching.SearchCriterionFullText), typeof(Visualization.Searching.SearchCriterionInstrumentName))]
    [System.ComponentModel.TypeConverterAttribute(typeof(DTCAdapterExpandableObjectConverter))]
    [HelpIDAttribute(503345164)]
    [Serializable]
    [ComSourceInterfaces(typeof(torneTec.Visualization.Automation.COMEvents.IViFaultMemoryInstrumentEvents),
    typeof(torneTec.Visualization.Automation.COMEvents.IViInstrumentCoreUserInputEvents),
    typeof(torneTec.Visualization.Automation.COMEvents.IViInstrumentCoreEvents))]
    [torneTec.Common.Types.Automation.Events.CLRAutomationEventInterface(typeof(IViFaultMemoryInstrumentEvents))]
    public partial class DTCInstrumentInstrumentAdapter : DiagnosticInstrumentAdapterBase, IViFaultMemoryInstrument, IViFaultMemoryInstrumentEvents, ISerializable, torneTec.DiagnosticInstrumentsLib4.IDsDTCInstrument, DSIInstrumentContext, torneTec.Visualization.Automation.Internal.IFaultMemoryInstrumentInternal, IDisposable, IHeaderAccess
    {
        #region Members

        // Decides for each call whether an automation member runs directly or is forwarded via
        // Call; every explicit IViFaultMemoryInstrument member below consults InvokeRequired
        // before touching any state.
        private torneTec.Common.Automation.STAInvoker m_STAInvoker = new torneTec.Common.Automation.STAInvoker();
        // Native instrument instance created together with the adapter and owned by it.
        // DisplayHelp, the context menus, LogicalLinks and GetRCW all reach through it, and
        // Dispose releases it and sets it to null, after which those members have no native object
        // to call.
        private torneTec.DiagnosticInstrumentsLib4.DTCInstrumentClass rcw = new torneTec.DiagnosticInstrumentsLib4.DTCInstrumentClass();
        // Cached wrapper over rcw.LogicalLinks. It is built on the first read of LogicalLinks,
        // told about count changes in COMInstrumentPropertyChanged, and disposed in Dispose(true).
        private IDsDTCLogicalLinks objLogicalLinks = null;
        // Readonly, so each constructor must assign it: the default constructor creates a fresh
        // header, and the serialization constructor takes the stored one and reattaches its Owner.
        private readonly InstrumentHeader header;
        // Gate for InvalidateHeader and RefreshExtent. It stays false while InitializeHeader adds
        // lines, areas and cells, so those base refreshes are skipped until the header is
        // complete.
        private bool isConfigFinished;

        #endregion

        #region Constructors

        /// <summary>
        /// Basic constructor.
        /// </summary>
        public DTCInstrumentInstrumentAdapter()
        {
            // The header must exist before InitializeHeader, which adds its lines and cells, and
            // before RegisterEvents, whose visibility handler writes to header.Configuration.
            header = new InstrumentHeader(this);
            this.InitializeAdapter();
            // Builds the default header layout; isConfigFinished is false during this call and
            // true when it returns.
            this.InitializeHeader();
            // Global handlers are attached last, so none of them can run before adapter setup and
            // header population are done.
            this.RegisterEvents();
        }

        /// <summary>
        /// Serialize constructor.
        /// </summary>
        protected DTCInstrumentInstrumentAdapter(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Adapter setup runs before the header is read from info, and runs again below once
            // the header's Owner has been set.
            this.InitializeAdapter();
            // The header comes from the stream instead of from InitializeHeader, so the cell
            // layout saved by GetObjectData is reused as it was stored.
            header = ((InstrumentHeader)info.GetValue("Header", typeof(InstrumentHeader)));
            // The deserialized header still needs its Owner pointed at this new instance before it
            // is used.
            header.Owner = this;
            // No header building happens on this path, so header invalidation and extent refresh
            // are enabled at once.
            isConfigFinished = true;

            this.InitializeAdapter();

            // Streams written without the version entry are treated as version 1; GetObjectData
            // always writes 2.
            int version = 1;
            try
            {
                // SerializationInfo.GetInt32 throws SerializationException when the name is
                // missing, and the empty catch leaves version at 1 in that case.
                version = info.GetInt32("DTCInstrumentAdapterVERSION");
            }
            catch (SerializationException)
            {
            }

            // Worked case: a stream saved by this class carries version 2 and skips the reset,
            // while a stream lacking DTCInstrumentAdapterVERSION keeps the default 1 and goes
            // through ResetDefaultClasses.
            if (version == 1)
            {
                this.ResetDefaultClasses();
            }

            // Global header handlers are subscribed on this path too, so the unsubscription in
            // OnStartDeleting matches on both construction routes.
            this.RegisterEvents();
        }

        #endregion

        #region IViFaultMemoryInstrument - Implementation

        // Every explicit member below follows the shape shown here. The accessor either marshals
        // the call or runs directly, and on a rejected instance it reports failure to COM as a
        // COMException with the text Object is invalid.
        bool IViFaultMemoryInstrument.Active
        {
            get
            {
                // When InvokeRequired is true, the accessor does no work on the calling thread.
                if (m_STAInvoker.InvokeRequired)
                {
                    // Delegate.CreateDelegate binds to this instance's method by its exact name.
                    // For an explicit interface implementation, that name is the interface's full
                    // name followed by the accessor name, here get_Active. The string has to
                    // follow any rename of the interface or namespace, or CreateDelegate throws
                    // ArgumentException at call time.
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<bool> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Active");
                    // The delegate points back at this same getter, so the forwarded call
                    // re-enters it and takes the direct branch once InvokeRequired is false there;
                    // its result is returned unchanged.
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    // AutomationFlag is scoped by using, so it is disposed when the block exits,
                    // including when the COMException below is thrown.
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        // Active is guarded by IsDeleted only, unlike members such as CustomData
                        // that require IsValid.
                        if (!this.IsDeleted)
                        {
                            // Casting to IInstrumentCoreInternal lets this COM-facing member reuse
                            // the core implementation instead of keeping its own state.
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Active;
                        }
                        else
                        {
                            // A deleted instance fails this read instead of returning a value.
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                // The setter uses the void wrapper with one argument; value travels through Call
                // and is applied when the setter re-enters on the invoker's thread.
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_Active"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        // Same IsDeleted guard as the getter, so reads and writes of Active are
                        // refused under the same condition.
                        if (!this.IsDeleted)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Active = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // The members that test IsValid are CustomData, CustomProperties, Description,
        // LogicalLinks, ProcessControl, Script, SelectionBorderStyle, ToolTip, the four z-order
        // moves and Redraw. The remaining members test only !IsDeleted, so an instance that is not
        // deleted but not valid still answers those.
        string IViFaultMemoryInstrument.CustomData
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // The bound name get_CustomData must follow the property name, and the
                    // wrapper's generic argument must match the getter's return type for
                    // CreateDelegate to succeed.
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_CustomData");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        // The call is refused whenever IsValid is false, whatever IsDeleted says.
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).CustomData;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                // The setter forwards value through the invoker the same way the Active setter
                // does.
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_CustomData"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).CustomData = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Getter only, so there is no setter to marshal.
        IViCustomProperties IViFaultMemoryInstrument.CustomProperties
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViCustomProperties> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViCustomProperties>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViCustomProperties>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_CustomProperties");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            // The core's CustomProperties value is cast to the automation
                            // interface IViCustomProperties; the cast throws InvalidCastException
                            // if that object does not implement it.
                            return ((torneTec.Visualization.Automation.IViCustomProperties)(((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).CustomProperties));
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Description is read and written through the core, and both directions use the IsValid
        // guard.
        string IViFaultMemoryInstrument.Description
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Description");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Description;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_Description"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Description = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // IsMainItem reads and writes the core flag under the IsDeleted guard alone.
        bool IViFaultMemoryInstrument.IsMainItem
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<bool> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_IsMainItem");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).IsMainItem;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<bool>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_IsMainItem"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).IsMainItem = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Read-only; the layout name comes straight from the core.
        string IViFaultMemoryInstrument.LayoutName
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_LayoutName");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).LayoutName;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Unlike the other properties, LogicalLinks is resolved through
        // IFaultMemoryInstrumentInternal, whose implementation in this class returns the cached
        // IDsDTCLogicalLinks wrapper.
        IViLogicalLinks IViFaultMemoryInstrument.LogicalLinks
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViLogicalLinks> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViLogicalLinks>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViLogicalLinks>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_LogicalLinks");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            // The result is null when the native object reports no links; see the
                            // public LogicalLinks getter.
                            return ((torneTec.Visualization.Automation.Internal.IFaultMemoryInstrumentInternal)(this)).LogicalLinks;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // InitializeHeader copied Name into the header's first cell once at construction; this
        // setter itself only forwards to the core.
        string IViFaultMemoryInstrument.Name
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Name");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Name;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_Name"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Name = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Parent is handed out as an untyped object, with no cast applied here.
        object IViFaultMemoryInstrument.Parent
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<object> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<object>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Parent");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Parent;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Position is read-only here and returns the core's IRectangle.
        torneTec.Common.Automation.IRectangle IViFaultMemoryInstrument.Position
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.IRectangle> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.IRectangle>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.IRectangle>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Position");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Position;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // ProcessControl is returned untyped and, unlike Parent, requires IsValid.
        object IViFaultMemoryInstrument.ProcessControl
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<object> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<object>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_ProcessControl");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).ProcessControl;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Script is cast from the core's value to IViInstrumentScript before it is returned.
        IViInstrumentScript IViFaultMemoryInstrument.Script
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViInstrumentScript> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViInstrumentScript>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Visualization.Automation.IViInstrumentScript>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Script");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.IViInstrumentScript)(((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Script));
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Selected has no setter; selection changes go through Select, SelectMulti and Deselect.
        bool IViFaultMemoryInstrument.Selected
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<bool> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<bool>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_Selected");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Selected;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // SelectionBorderStyle is the only enum-typed property here, so its wrappers carry the
        // enum as the generic argument.
        torneTec.Common.Automation.Enums.SelectionBorderStyle IViFaultMemoryInstrument.SelectionBorderStyle
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<torneTec.Common.Automation.Enums.SelectionBorderStyle>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_SelectionBorderStyle");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).SelectionBorderStyle;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<torneTec.Common.Automation.Enums.SelectionBorderStyle>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_SelectionBorderStyle"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).SelectionBorderStyle = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // ToolTip is read and written through the core under IsValid.
        string IViFaultMemoryInstrument.ToolTip
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_ToolTip");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).ToolTip;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
            set
            {
                if (m_STAInvoker.InvokeRequired) { torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.set_ToolTip"
                  ); m_STAInvoker.Call(callHandler, value); }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (this.IsValid)
                        {
                            ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).ToolTip = value;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // TypeName and UniqueID are read-only identity values taken from the core.
        string IViFaultMemoryInstrument.TypeName
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<string> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<string>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_TypeName");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).TypeName;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // An int return needs the STACallWrapper<int> form so the marshaled value comes back
        // typed.
        int IViFaultMemoryInstrument.UniqueID
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    torneTec.Common.Automation.STAInvoker.STACallWrapper<int> callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapper<int>), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.get_UniqueID");
                    return m_STAInvoker.Call(callHandler);
                }
                else
                {
                    using (new torneTec.Common.Automation.AutomationFlag(true))
                    {
                        if (!this.IsDeleted)
                        {
                            return ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).UniqueID;
                        }
                        else
                        {
                            throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                        }
                    }
                }
            }
        }

        // Methods without parameters use the non-generic STACallWrapperVoid; the bound name is the
        // interface-qualified method name without a get_ or set_ prefix.
        void IViFaultMemoryInstrument.Delete()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.Delete");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    // Once IsDeleted is true, Delete raises a COMException rather than reaching
                    // the core a second time.
                    if (!this.IsDeleted)
                    {
                        ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Delete();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        // Deselect forwards to the core's selection handling under the IsDeleted guard.
        void IViFaultMemoryInstrument.Deselect()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.Deselect");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (!this.IsDeleted)
                    {
                        ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Deselect();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        // The four move methods change stacking order through IZOrderInternal rather than
        // IInstrumentCoreInternal, and all four require IsValid.
        void IViFaultMemoryInstrument.MoveDown()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.MoveDown");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (this.IsValid)
                    {
                        ((torneTec.Visualization.Automation.Internal.IZOrderInternal)(this)).MoveDown();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        void IViFaultMemoryInstrument.MoveToBottom()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.MoveToBottom");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (this.IsValid)
                    {
                        ((torneTec.Visualization.Automation.Internal.IZOrderInternal)(this)).MoveToBottom();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        void IViFaultMemoryInstrument.MoveToTop()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.MoveToTop");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (this.IsValid)
                    {
                        ((torneTec.Visualization.Automation.Internal.IZOrderInternal)(this)).MoveToTop();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        void IViFaultMemoryInstrument.MoveUp()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.MoveUp");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (this.IsValid)
                    {
                        ((torneTec.Visualization.Automation.Internal.IZOrderInternal)(this)).MoveUp();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        // Redraw asks the core to repaint and requires IsValid.
        void IViFaultMemoryInstrument.Redraw()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.Redraw");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (this.IsValid)
                    {
                        ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Redraw();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        // Select and SelectMulti are separate core calls; both accept any instance that is not
        // deleted.
        void IViFaultMemoryInstrument.Select()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.Select");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (!this.IsDeleted)
                    {
                        ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).Select();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        void IViFaultMemoryInstrument.SelectMulti()
        {
            if (m_STAInvoker.InvokeRequired)
            {
                torneTec.Common.Automation.STAInvoker.STACallWrapperVoid callHandler = (torneTec.Common.Automation.STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(torneTec.Common.Automation.STAInvoker.STACallWrapperVoid), this, "torneTec.Visualization.Automation.IViFaultMemoryInstrument.SelectMulti");
                m_STAInvoker.Call(callHandler);
            }
            else
            {
                using (new torneTec.Common.Automation.AutomationFlag(true))
                {
                    if (!this.IsDeleted)
                    {
                        ((torneTec.Visualization.Automation.Internal.IInstrumentCoreInternal)(this)).SelectMulti();
                    }
                    else
                    {
                        throw new System.Runtime.InteropServices.COMException("Object is invalid.");
                    }
                }
            }
        }

        #endregion

        #region IViFaultMemoryInstrument - Events

        // Each public event here forwards add and remove to the event of the same name, reached by
        // casting this to IViInstrumentCoreEvents or IViInstrumentCoreUserInputEvents. Handlers
        // are stored wherever that interface implementation keeps them, and removal must pass the
        // same delegate that was added.
        public event IInstrumentCoreEvents_CustomPropertyChanged_EventHandler CustomPropertyChanged
        {
            add
            {
                ((IViInstrumentCoreEvents)(this)).CustomPropertyChanged += value;
            }
            remove
            {
                ((IViInstrumentCoreEvents)(this)).CustomPropertyChanged -= value;
            }
        }

        // Deleting belongs to the core events interface, like CustomPropertyChanged and
        // SelectionStateChanged; the rest of this group comes from the user input interface.
        public event IInstrumentCoreEvents_Deleting_EventHandler Deleting
        {
            add
            {
                ((IViInstrumentCoreEvents)(this)).Deleting += value;
            }
            remove
            {
                ((IViInstrumentCoreEvents)(this)).Deleting -= value;
            }
        }

        // KeyDown, KeyPress and KeyUp forward to IViInstrumentCoreUserInputEvents, each with its
        // own delegate type.
        public event IInstrumentCoreUserInputEvents_KeyDown_EventHandler KeyDown
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyDown += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyDown -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_KeyPress_EventHandler KeyPress
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyPress += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyPress -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_KeyUp_EventHandler KeyUp
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyUp += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).KeyUp -= value;
            }
        }

        // The mouse events forward the same way; each delegate type is named after the interface
        // and the event.
        public event IInstrumentCoreUserInputEvents_MouseClick_EventHandler MouseClick
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseClick += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseClick -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseDoubleClick_EventHandler MouseDoubleClick
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseDoubleClick += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseDoubleClick -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseDown_EventHandler MouseDown
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseDown += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseDown -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseEnter_EventHandler MouseEnter
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseEnter += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseEnter -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseHover_EventHandler MouseHover
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseHover += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseHover -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseLeave_EventHandler MouseLeave
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseLeave += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseLeave -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseMove_EventHandler MouseMove
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseMove += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseMove -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseUp_EventHandler MouseUp
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseUp += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseUp -= value;
            }
        }

        public event IInstrumentCoreUserInputEvents_MouseWheel_EventHandler MouseWheel
        {
            add
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseWheel += value;
            }
            remove
            {
                ((IViInstrumentCoreUserInputEvents)(this)).MouseWheel -= value;
            }
        }

        // SelectionStateChanged is, with CustomPropertyChanged and Deleting, one of three events
        // forwarded to IViInstrumentCoreEvents.
        public event IInstrumentCoreEvents_SelectionStateChanged_EventHandler SelectionStateChanged
        {
            add
            {
                ((IViInstrumentCoreEvents)this).SelectionStateChanged += value;
            }
            remove
            {
                ((IViInstrumentCoreEvents)this).SelectionStateChanged -= value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns an instance of the representing native module.
        /// Do not dispose this object.
        /// </summary>
        [Visualization.PropertyGrid.LocalizableCategoryAttribute("CATEGORY_FAULTMEMORYINSTRUMENT", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter", 300)]
        [Visualization.PropertyGrid.SortOrder(300)]
        [Visualization.PropertyGrid.LocalizableDescription("DESCRIPTION_DTCInstrumentInstrumentAdapter_LogicalLinks", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [Visualization.PropertyGrid.LocalizableDisplayName("DISPLAY_NAME_DTCInstrumentInstrumentAdapter_LogicalLinks", "torneTec.Visualization.Instruments.Adapter.Properties.Resources", "DiagnosticInstrumentsAdapter")]
        [ComVisible(false)]
        [HelpIDAttribute(503345152)]
        public IDsDTCLogicalLinks LogicalLinks
        {
            // Returns null whenever the native object reports no links, without touching the
            // cache. Otherwise the first call wraps rcw.LogicalLinks, and later calls return that
            // same wrapper, so reference comparisons between reads hold.
            get
            {
                // Example: a first read with links present creates the wrapper and a second read
                // returns it. If the native side later reports null, null is returned while the
                // cached wrapper stays in the field.
                if (rcw.LogicalLinks == null) return null;
                if (objLogicalLinks == null)
                    objLogicalLinks = new IDsDTCLogicalLinks(rcw.LogicalLinks);
                return objLogicalLinks;
            }
        }

        // The native DTC interface receives the raw rcw.LogicalLinks object, not the managed
        // wrapper.
        torneTec.DiagnosticInstrumentsLib4.IDsCLogicalLinks torneTec.DiagnosticInstrumentsLib4.IDsDTCInstrument.LogicalLinks { get { return rcw.LogicalLinks; } }

        // The internal interface goes through the public property, so it shares that property's
        // null and lazy-creation behaviour.
        IViLogicalLinks torneTec.Visualization.Automation.Internal.IFaultMemoryInstrumentInternal.LogicalLinks { get { return this.LogicalLinks; } }

        /// <summary>
        /// Returns the <see cref="IInstrumentHeader">Header</see> object.
        /// </summary>
        [Browsable(false)]
        public IInstrumentHeader Header { get { return header; } }

        // Browsable(false) hides the border from the property grid; the getter itself only returns
        // the base value.
        [Browsable(false)]
        public override IBorder InstrumentBorder
        {
            get
            {
                return base.InstrumentBorder;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, so the base(info, context) call in the serialization
            // constructor finds it.
            base.GetObjectData(info, context);

            // The key names Header and DTCInstrumentAdapterVERSION must match the names read in
            // the serialization constructor.
            info.AddValue("Header", header, typeof(InstrumentHeader));
            // Version 2 marks streams that need no ResetDefaultClasses on load.
            info.AddValue("DTCInstrumentAdapterVERSION", 2, typeof(int));
        }

        [ComVisible(false)]
        public void DisplayHelp(int helpId, int callerHandle)
        {
            // Passes the help id and caller handle to the native object unchanged;
            // ComVisible(false) keeps this public overload off the COM surface.
            rcw.DisplayHelp(helpId, callerHandle);
        }

        /// <summary>
        /// Returns null
        /// </summary>
        public override IVariableManager GetVariableManager()
        {
            // This instrument offers no variable manager, so callers of the override must accept
            // null.
            return null;
        }

        public override void InvalidateHeader(int left, int top, int width, int height)
        {
            // Skipped while isConfigFinished is false, for instance during InitializeHeader.
            if (isConfigFinished)
            {
                base.InvalidateHeader(left, top, width, height);
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
        }

        public override void RefreshExtent()
        {
            // Same gate as InvalidateHeader, so extent recalculation waits until the header is
            // complete.
            if (isConfigFinished)
            {
                base.RefreshExtent();
            }
        }

        #endregion

        #region Private and hidden methods

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected override ConnectionObject CreateConnectionObject()
        {
            // Gives the base class a ConnectionObjectSingle bound to this instance.
            return new ConnectionObjectSingle(this);
        }

        protected override void OnStartDeleting()
        {
            // Base handling runs first; then the adapter detaches from shared global state and
            // releases its native resources.
            base.OnStartDeleting();
            // Both unsubscriptions mirror RegisterEvents. Without them, GlobalProperties would
            // keep this deleted adapter reachable through its handlers and keep calling them.
            GlobalProperties.InstrumentHeaderVisibleChanged -= GlobalProperties_GlobalInstrumentHeaderVisibleChanged;
            GlobalProperties.GlobalHeaderCaptionFontChanged -= GlobalProperties_GlobalHeaderCaptionFontChanged;

            // The override interface is cleared before the native object is released.
            this.SetOverrideInterface(null);
            // Dispose releases rcw, so after deletion GetRCW returns null and the rcw-backed
            // members have no native object.
            Dispose();
        }
        #endregion

        #region IDsDTCInstrument Members

        void torneTec.DiagnosticInstrumentsLib4.IDsDTCInstrument.DisplayHelp(int helpId, int callerHandle)
        {
            // Same forwarding as the public DisplayHelp, for callers that use the native DTC
            // instrument interface.
            rcw.DisplayHelp(helpId, callerHandle);
        }

        // Gives the base class the native object; this is null after Dispose.
        protected override object GetRCW() { return rcw; }
        #endregion

        #region DSIInstrumentContext Members

        int DSIInstrumentContext.GetContextMenu(int xPos, int yPos)
        {
            // Menu requests pass the coordinates straight to the native object and return its
            // integer result unchanged.
            return rcw.GetContextMenu(xPos, yPos);
        }
        int DSIInstrumentContext.GetDragAndDropMenu(int xPos, int yPos)
        {
            // The drag-and-drop menu follows the same pass-through as the context menu.
            return rcw.GetDragAndDropMenu(xPos, yPos);
        }
        #endregion

        #region COMInstrumentPropertyChanged
        /// <summary>
        /// Method: "COMInstrumentPropertyChanged" appears if a Property inside a CItem containing INotifyPropertyChanged interface changes a value.
        /// <para>propertyIdentification: Can contain item identifier, IndexerIndependentName is set from Adapter. Both are seperated with dots.
        /// (e.g. "logX.Limits.Lower").</para>
        /// </summary>
        /// <param name="propertyIdentification">Contains item identifier, if avaliable</param>
        public override void COMInstrumentPropertyChanged(string propertyIdentification)
        {
            // Only the LogicalLinks.Count identifier gets extra handling; every identifier,
            // including that one, then goes on to the base implementation.
            switch (propertyIdentification)
            {
                case "LogicalLinks.Count":
                    // If the wrapper has not been built yet there is nothing to notify; a later
                    // first read of LogicalLinks builds it from the native links as they are at
                    // that time.
                    if (objLogicalLinks != null)
                        objLogicalLinks.LogicalLinksChanged();
                    break;
            }
            base.COMInstrumentPropertyChanged(propertyIdentification);
        }
        #endregion
        #region IDisposable Members

        // Public Dispose does the full release and suppresses finalization, so the finalizer does
        // not run afterwards. A second call does nothing, because both fields are null after the
        // first one.
        public virtual void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        private void Dispose(bool disposing)
        {
            // The managed wrapper is disposed only on the explicit path; when called from the
            // finalizer it is left alone.
            if ((objLogicalLinks != null) && disposing)
            {
                objLogicalLinks.Dispose();
                objLogicalLinks = null;
            }
            if (rcw != null)
            {
                // Marshal.ReleaseComObject returns the remaining reference count of the runtime
                // callable wrapper; an rcw that is not a COM object counts as 0 and is not
                // released. Example: a count of 3 drops to 2, 1 and 0 over three calls, and the
                // loop stops at 0.
                int i = System.Runtime.InteropServices.Marshal.IsComObject(rcw) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(rcw) : 0;
                while (i > 0)
                    i = System.Runtime.InteropServices.Marshal.ReleaseComObject(rcw);
                // Clearing the field makes a later Dispose or the finalizer skip the release.
                rcw = null;
            }
        }
        // The finalizer path passes false, which releases only the COM object.
        ~DTCInstrumentInstrumentAdapter() { Dispose(false); }
        #endregion

        #region Overrides
        /// <summary>
        /// Returns the display name of the item.
        /// </summary>
        /// <returns>the display name string</returns>
        public override string ToString()
        {
            // The true argument makes the search include attributes inherited from base classes.
            object[] attribs = this.GetType().GetCustomAttributes(typeof(torneTec.Visualization.Layouter.InstrumentAttributes), true);
            // The loop body returns on its first pass, so only the first InstrumentAttributes
            // found is used; with none found, the loop does not run.
            for (int i = 0; i < attribs.Length; i++)
                return ((torneTec.Visualization.Layouter.InstrumentAttributes)attribs[i]).DisplayName;
            // Fallback when no InstrumentAttributes is present.
            return base.ToString();
        }
        #endregion
        #region Private members
        private void GlobalProperties_GlobalInstrumentHeaderVisibleChanged(bool newValue)
        {
            // Copies the global visibility flag into the header: true shows the header and false
            // hides it.
            if (newValue)
            {
                header.Configuration.Visible = true;
            }
            else
            {
                header.Configuration.Visible = false;
            }
            // Invalidate runs for both values, so the change is repainted straight away.
            this.Invalidate();
        }

        protected override void OnEndCreating()
        {
            // Base creation finishes before the header is synchronised with the global settings.
            base.OnEndCreating();

            // InitializeHeader does not set Visible, so only the hidden case is applied here; a
            // visible global setting leaves the header as it is.
            if (!base.GlobalProperties.InstrumentHeaderVisible)
            {
                header.Configuration.Visible = false;
                this.Invalidate();
            }

            // Calls the caption font handler directly, so the current global caption font is
            // applied now instead of waiting for the next change event.
            this.GlobalProperties_GlobalHeaderCaptionFontChanged();
        }

        private void InitializeHeader()
        {
            // Turns off header invalidation and extent refresh while cells are added.
            this.isConfigFinished = false;
            // Creates the header's single line and that line's single area in one chain; the area
            // receives its own row below.
            IArea headerArea = header.Lines.Add().Areas.Add();

            // Each setting made in this method is paired with switching off the matching
            // ParentModeEnabled flag on the configuration or design, and the same pairing is
            // repeated for every cell below.
            headerArea.Configuration.HasBorder = false;
            ((IChildItemConfiguration)headerArea.Configuration).HasBorderParentModeEnabled = false;

            // The one row holds two cells, both of CellType.Text.
            IAreaLine FirstRow = headerArea.Lines.Add();

            // First cell: it gets the instrument name as text, the AdjustToText resize policy, no
            // border, and the global header caption font.
            ICellBase cellInstrumentName = FirstRow.Cells.Add(CellType.Text);
            ((ITextCell)cellInstrumentName).Text = this.Name;
            cellInstrumentName.Configuration.ResizePolicy = ResizePolicy.AdjustToText;
            ((IChildItemConfiguration)cellInstrumentName.Configuration).ResizePolicyParentModeEnabled = false;
            cellInstrumentName.Configuration.HasBorder = false;
            ((IChildItemConfiguration)cellInstrumentName.Configuration).HasBorderParentModeEnabled = false;
            // The font is taken from GlobalProperties at this moment; OnEndCreating calls the
            // caption font handler again later.
            cellInstrumentName.Design.Font = GlobalProperties.HeaderCaptionFont;
            ((IChildItemDesign)cellInstrumentName.Design).FontParentModeEnabled = false;


            // The second cell gets no text here; it is given Percentage 100 and
            // AdjustToInstrument, unlike the name cell's AdjustToText.
            ICellBase cellInstrumentUsername = FirstRow.Cells.Add(CellType.Text);
            cellInstrumentUsername.Percentage = 100f;
            cellInstrumentUsername.Configuration.ResizePolicy = ResizePolicy.AdjustToInstrument;
            ((IChildItemConfiguration)cellInstrumentUsername.Configuration).ResizePolicyParentModeEnabled = false;
            cellInstrumentUsername.Configuration.HasBorder = false;
            ((IChildItemConfiguration)cellInstrumentUsername.Configuration).HasBorderParentModeEnabled = false;
            // From here on, InvalidateHeader and RefreshExtent pass through to the base.
            this.isConfigFinished = true;
        }
        private void RegisterEvents()
        {
            // Subscribes both global handlers; it is called from each constructor and undone in
            // OnStartDeleting.
            GlobalProperties.InstrumentHeaderVisibleChanged += GlobalProperties_GlobalInstrumentHeaderVisibleChanged;
            GlobalProperties.GlobalHeaderCaptionFontChanged += GlobalProperties_GlobalHeaderCaptionFontChanged;
        }
        #endregion
    }
}
