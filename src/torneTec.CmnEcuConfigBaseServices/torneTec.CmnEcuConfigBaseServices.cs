/*
 * Declares the shared contracts of the ECU configuration services as delegates, enumerations and
 * interfaces; none of the types here has a method body. Configuration containers form a tree
 * through IContainerSource and IContainerHome: each node has a Parent, child Containers and an
 * owning Module as Root. IApplyCancel runs through containers, lists and synchronizable items, so
 * each of them offers both Apply and Cancel. Parameter collections use an int position both to
 * hold a value and to look up its source Guid. A second namespace models hierarchical messages,
 * and a COM interface reports generator errors and progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace torneTec.CmnEcuConfigBaseServices {
    /// <summary>
    /// A single bool parameter carries the outcome, so one handler type serves both the apply and
    /// the cancel path.
    /// </summary>
    public delegate void ApplyCancelEventHandler(bool applyNotCancel);
    /// <summary>
    /// Members take 0 to 3 in order, so a field left at its default reads as CONTAINER, not
    /// UNKNOWN; code that needs an unresolved marker must assign UNKNOWN explicitly.
    /// </summary>
    public enum EnumContainerType {
        CONTAINER,
        CHOICE_CONTAINER,
        MULTI_VALUE_CONTAINER,
        UNKNOWN,
    }
    /// <summary>
    /// The twenty members are numbered 0 to 19 in declaration order; inserting one in the middle
    /// shifts every later value wherever these are stored or compared as integers.
    /// </summary>
    public enum EnumDestType {
        MODULE_DEF,
        CHOICE_CONTAINER_DEF,
        PARAM_CONF_CONTAINER_DEF,
        BOOLEAN_PARAM_DEF,
        DERIVED_BOOLEAN_PARAM_DEF,
        DERIVED_ENUMERATION_PARAM_DEF,
        DERIVED_FLOAT_PARAM_DEF,
        DERIVED_INTEGER_PARAM_DEF,
        DERIVED_STRING_PARAM_DEF,
        ENUMERATION_PARAM_DEF,
        FLOAT_PARAM_DEF,
        FUNCTION_NAME_DEF,
        INTEGER_PARAM_DEF,
        LINKER_SYMBOL_DEF,
        STRING_PARAM_DEF,
        CHOICE_REFERENCE_PARAM_DEF,
        FOREIGN_REFEREMCE_PARAM_DEF,
        INSTANCE_REFERENCE_PARAM_DEF,
        REFERENCE_PARAM_DEF,
        SYMBOLIC_NAME_REFERENCE_PARAM_DEF,
    }
    /// <summary>
    /// Numbering starts at 1, so Ok is 1, Warning 2 and Error 3; default(EnumImportExportResult) is
    /// 0, which matches no named member.
    /// </summary>
    public enum EnumImportExportResult {
        Ok = 1,
        Warning,
        Error,
    }
    /// <summary>
    /// VARIANT_UNSPECIFIED is 0 and NULL is 1, then PRE_COMPILE 2, LINK_TIME 3 and POST_BUILD 4;
    /// the explicit values pin the variant numbers independently of the two leading members.
    /// </summary>
    public enum EnumModuleSupportedConfigVariants {
        VARIANT_UNSPECIFIED,
        NULL = 1,
        VARIANT_PRE_COMPILE = 2,
        VARIANT_LINK_TIME,
        VARIANT_POST_BUILD,
    }
    /// <summary>
    /// UNKNOWN is 12 and comes last, while default(EnumParameterType) is BOOLEAN (0).
    /// </summary>
    public enum EnumParameterType {
        BOOLEAN,
        INTEGER,
        FLOAT,
        STRING,
        LINKER_SYMBOL,
        FUNCTION_NAME,
        ENUM,
        REF,
        INSTANCE_REF,
        SYMBOLIC_REF,
        CHOICE_REF,
        FOREIGN_REF,
        UNKNOWN,
    }
    public enum EnumPropertyType {
        PARAMETER,
        REF_PARAMETER,
        CONTAINER,
        CHOICE_CONTAINER,
        CHOICE_ENUMERATION,
    }
    /// <summary>
    /// The 92 members are numbered 0 to 91 in declaration order; an unset field of this type reads
    /// as ADC (0).
    /// </summary>
    public enum EnumRefValueDest {
        ADC,
        ACTUATOR_HW,
        APPLICATION_SOFTWARE_COMPONENT_TYPE,
        ARRAY_TYPE,
        BOOLEAN_TYPE,
        BSW_BEHAVIOR,
        BSW_IMPLEMENTATION,
        BSW_MODULE_DESCRIPTION,
        BSW_MODULE_ENTRY,
        CCU,
        CALPRM_COMPONENT_TYPE,
        CALPRM_INTERFACE,
        CAN_CLUSTER,
        CHAR_TYPE,
        CLIENT_SERVER_INTERFACE,
        CLOCK,
        COMMUNICATION_CLUSTER,
        COMMUNICATION_PERIPHERAL,
        COMMUNICATION_TRANSCEIVER,
        COMPLEX_DEVICE_DRIVER_COMPONENT_TYPE,
        COMPOSITION_TYPE,
        COMPU_METHOD,
        CONSTANT_SPECIFICATION,
        DAC,
        DATA_CONSTR,
        DCM_I_PDU,
        DIGITAL_IO,
        DISCRETE_ECU_ELECTRONICS,
        DISPLAY_HW,
        ECU,
        ECU_ABSTRACTION_COMPONENT_TYPE,
        ECU_CONFIGURATION,
        ECU_INSTANCE,
        ECU_PARAMETER_DEFINITION,
        ECU_SW_COMPOSITION,
        FLEXRAY_CLUSTER,
        FRAME,
        GATEWAY,
        HW_CONTAINER,
        I_PDU_GROUP,
        I_PDU_PORT,
        I_PDU_TRIGGERING,
        I_SIGNAL,
        I_SIGNAL_TO_I_PDU_MAPPING,
        I_SIGNAL_TRIGGERING,
        IMPLEMENTATION,
        INTEGER_TYPE,
        INTERNAL_BEHAVIOR,
        LIN_CLUSTER,
        MODE_DECLARATION_GROUP,
        MODULE_CONFIGURATION,
        MODULE_DEF,
        MULTIPLEXED_I_PDU,
        N_PDU,
        NM_PDU,
        OPAQUE_TYPE,
        OSCILLATOR,
        PWD,
        PWM,
        PERIPHERAL,
        PHYSICAL_DIMENSION,
        POWER_DRIVER_HW_ELEMENT,
        POWER_SUPPLY_HW_ELEMENT,
        PROCESSING_UNIT,
        PROVIDED_MEMORY_SEGMENT,
        PROVIDED_NV_MEMORY_SEGMENT,
        REAL_TYPE,
        RECORD_TYPE,
        SENDER_RECEIVER_INTERFACE,
        SENSOR_ACTUATOR_SOFTWARE_COMPONENT_TYPE,
        SENSOR_HW,
        SERVICE_COMPONENT_TYPE,
        SIGNAL_I_PDU,
        STRING_TYPE,
        SUBSTITUTION_FRAME,
        SW_ADDR_METHOD,
        SW_AXIS_TYPE,
        SW_BASE_TYPE,
        SW_CALPRM,
        SW_CLASS,
        SW_CLASS_INSTANCE,
        SW_CODE_SYNTAX,
        SW_RECORD_LAYOUT,
        SW_SERVICE,
        SW_VARIABLE,
        SWC_IMPLEMENTATION,
        SYSTEM,
        SYSTEM_SIGNAL,
        SYSTEM_SIGNAL_GROUP,
        TIMER,
        UNIT,
        WATCH_DOG,
    }
    public interface IApplyCancel {
        void Apply();
        void Cancel();
    }
    /// <summary>
    /// Adds the owning Module to the apply/cancel contract, giving list-shaped state the same Root
    /// handle that container nodes expose.
    /// </summary>
    public interface IApplyCancelList : IApplyCancel {
        Module Root { get; }
    }
    public interface IConfigBase {
        string _Name { get; set; }
        string GetName();
        ModuleManager GetModuleManager();
    }
    /// <summary>
    /// The attribute names ContainerConverter as the System.ComponentModel type converter for this
    /// interface; child nodes are reached through Containers, and the inherited Parent and Root
    /// lead upward.
    /// </summary>
    [TypeConverter(typeof(ContainerConverter))]
    public interface IContainerHome : IContainerSource, IApplyCancel {
        IContainerHome[] Containers { get; }
        void AddContainer(IContainerHome newContainer);
        void RemoveContainer(IContainerHome container);
    }
    /// <summary>
    /// Parent and Root appear here only as getters, with SetParent and SetRoot as the interface's
    /// way to change them, so a caller relinking a node updates both links through these two
    /// methods.
    /// </summary>
    public interface IContainerSource : IApplyCancel {
        Module Root { get; }
        IContainerHome Parent { get; }
        void SetParent(IContainerHome parent);
        void SetRoot(Module root);
    }
    public interface IModule {
        string DefinitionReference { get; set; }
        string RefinedModuleDefinition { get; set; }
        string Description { get; set; }
        System.Type ImplementedInterface { get; }
        bool FullImport { get; set; }
        event ModuleChangedEventHandler ModuleChanged;
        event ParameterChangedEventHandler ParameterChanged;
        string GetName();
        void SetName(string name);
        object GetReferenceTarget(string reference);
    }
    public interface IModuleContainer {
        string DefinitionReference { get; }
        string Description { get; set; }
        string GetName();
        void SetName(string name);
    }
    /// <summary>
    /// The List result lets one destination string resolve to several reference strings.
    /// </summary>
    public interface IModuleManagerExternalRefResolver {
        List<string> GetDestinationReferences(string destination);
    }
    public interface IMultiValueContainer {
        double LowerMultiplicity { get; }
        double UpperMultiplicity { get; }
        string GetName();
    }
    public interface IParameterInfo {
        Guid SourceGuid { get; set; }
        string PropertyName { get; }
        IContainerHome Parent { get; }
    }
    /// <summary>
    /// Add returns an int, and RemoveAt and GetSourceGuid take an int index, so a value and its
    /// source Guid are addressed by the same position.
    /// </summary>
    public interface IParametersInternal {
        System.Type GetParameterValueType();
        List<ParameterBase> GetParameterValues();
        int Add(object name, Guid guid);
        void RemoveAt(int index);
        Guid GetSourceGuid(int index);
    }
    /// <summary>
    /// Shares GetParameterValueType, GetParameterValues, Add and GetSourceGuid with
    /// IParametersInternal; RemoveAt comes here from IList, and IList.Add(object) sits beside the
    /// two-argument Add that also takes a Guid.
    /// </summary>
    public interface IParameters<T> : IList, ICollection, IEnumerable {
        System.Type GetParameterValueType();
        List<ParameterBase> GetParameterValues();
        int Add(object name, Guid guid);
        Guid GetSourceGuid(int index);
    }
    /// <summary>
    /// Pairs equality between synchronizable items with apply/cancel; Init receives the owning
    /// Module.
    /// </summary>
    public interface ISynchronizable : IEquatable<ISynchronizable>, IApplyCancel {
        void Init(Module root);
    }
    public interface IUserAttributeProvider {
        Module Root { get; }
        ApplyCancelList<CustomStringAttribute> CustomStringAttributes { get; }
        ApplyCancelList<CustomFileAttribute> CustomFileAttributes { get; }
    }
    /// <summary>
    /// ComImport with InterfaceIsIUnknown binds this declaration to an existing COM vtable
    /// identified by the Guid, so the member order below must match that vtable slot for slot.
    /// </summary>
    [Guid("BED89B98-6EC9-43CB-B0A8-41D6E2D6669D"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVsGeneratorProgress {
        /// <summary>
        /// PreserveSig returns the raw HRESULT as int instead of throwing on failure; fWarning is a
        /// COM BOOL, so any nonzero value counts as true, and level, line and column arrive as
        /// unsigned DWORDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        int GeneratorError([In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.BOOL")] int fWarning, [In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.DWORD")] uint dwLevel, [MarshalAs(UnmanagedType.BStr), In] string bstrError, [In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.DWORD")] uint dwLine, [In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.DWORD")] uint dwColumn);
        /// <summary>
        /// Also PreserveSig; both counts are unsigned ULONG values and the HRESULT comes back as
        /// the int result.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Progress([In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.ULONG")] uint nComplete, [In, ComAliasName("Microsoft.VisualStudio.OLE.Interop.ULONG")] uint nTotal);
    }
    public delegate void ModuleChangedEventHandler(object sender, ModuleChangedArgs e);
    /// <summary>
    /// Experiment aliases NORMAL, so both are 0, APPLY_CANCEL is 1, APPLY 2 and CANCEL 3;
    /// Enum.Parse of either alias yields 0 and comparisons cannot tell them apart.
    /// </summary>
    public enum OperationMode {
        NORMAL,
        Experiment = NORMAL,
        APPLY_CANCEL,
        APPLY,
        CANCEL,
    }
    public delegate void OutputCallback(string text);
    public delegate void ParameterChangedEventHandler(object sender, ParameterChangedEventArgs e);
    public enum PluginMessageMode {
        Interactive,
        NonInteractive,
    }
    public delegate bool ValidationCallback(object entity, bool validateBranch);
    /// <summary>
    /// Internal, with SHORT_NAME as its only member at value 0.
    /// </summary>
    internal enum XML_CHILD_ELEMENT {
        SHORT_NAME,
    }
}
namespace torneTec.CmnEcuConfigBaseServices.Messages {
    /// <summary>
    /// Close is 0, so an unset DialogFormat reads as Close.
    /// </summary>
    public enum DialogFormat {
        Close,
        OK,
        OkCancel,
        RetryCancel,
        RetryIgnoreAbort,
        YesNo,
        YesNoCancel,
        LogFile,
        LogView,
    }
    /// <summary>
    /// Messages nest as a tree through Parent, ChildMessages and ChildMessageCount; AddChildMessage
    /// and RemoveChildMessage change the children, while Parent also has its own setter.
    /// </summary>
    public interface IMessage {
        DialogFormat DialogFormat { get; set; }
        int MainModuleNumber { get; set; }
        int MessageCode { get; set; }
        string ModuleName { get; set; }
        Severity Severity { get; set; }
        int SubModuleNumber { get; set; }
        IList<IParameterListItem> Parameters { get; }
        IList<IMessage> ChildMessages { get; }
        int ChildMessageCount { get; }
        IMessage Parent { get; set; }
        void AddChildMessage(IMessage childMessage);
        void RemoveChildMessage(IMessage childMessage);
    }
    public interface IParameterListItem {
        /// <summary>
        /// DispId values 1 to 3 fix the dispatch identifiers of the three members for IDispatch
        /// callers, so renaming a member keeps late-bound calls working but changing a number
        /// breaks them.
        /// </summary>
        [DispId(1)]
        string LinkInfo { get; set; }
        /// <summary>
        /// No setter, so the item's kind is fixed by the implementation.
        /// </summary>
        [DispId(2)]
        ParameterType ParameterType { get; }
        [DispId(3)]
        object Value { get; set; }
    }
    public enum ParameterType {
        Parameter,
        Link,
    }
    /// <summary>
    /// Values run from 0 (Trace) to 6 (Question); Question sits numerically above SystemError, so a
    /// check such as severity &gt;= Severity.Error also matches Question.
    /// </summary>
    public enum Severity {
        Trace,
        Info,
        Warning,
        Error,
        SevereError,
        SystemError,
        Question,
    }
}
namespace torneTec.Common.EcuConfigBaseServices.Presentation {
    /// <summary>
    /// A single parameterless Refresh is the whole contract.
    /// </summary>
    public interface IRefresh {
        void Refresh();
    }
}
