/*
 * Defines the diagnostic messages the DEM code generator can raise, one class per problem. Each
 * constructor fixes a severity through the base constructor and stamps the same module name, main
 * and sub module numbers and description dialog format. The message code alone, running from 10
 * through 27 with no repeats, tells the eighteen messages apart. Messages with arguments append
 * them with AddParameter in constructor-argument order.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.DemCodeGenerator.Messages
{
    /// <summary>
    /// Ten of the messages here are Critical, seven are Error and one, RootContextDemValidation, is
    /// Warning; this one is Critical, has code 10 and takes no arguments.
    /// </summary>
    public class DemConfigCorrupt : RawBuilderMessage
    {
        public DemConfigCorrupt()
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            // Besides severity and parameters, this is the only value that differs between the
            // classes here, since all of them share the same module name and module numbers.
            base.MessageCode = 10;
            base.DialogFormat = DialogFormat.Description;
        }
    }
    public class EventIdToDtcRelationshipMismatch : RawBuilderMessage
    {
        public EventIdToDtcRelationshipMismatch()
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 11;
            base.DialogFormat = DialogFormat.Description;
        }
    }
    public class NoDtcsDefined : RawBuilderMessage
    {
        public NoDtcsDefined()
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 12;
            base.DialogFormat = DialogFormat.Description;
        }
    }
    /// <summary>
    /// First of the Error-severity messages; its single string argument becomes its only parameter.
    /// </summary>
    public class DtcGroupMissing : RawBuilderMessage
    {
        public DtcGroupMissing(string param1)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 13;
            base.DialogFormat = DialogFormat.Description;
            // Added after the fixed fields, as in every constructor here that takes arguments.
            base.AddParameter(param1);
        }
    }
    public class DtcSeverityNotSupported : RawBuilderMessage
    {
        public DtcSeverityNotSupported(string param1)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 14;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class DtcOvershadowedByDtcGroup : RawBuilderMessage
    {
        public DtcOvershadowedByDtcGroup(string param1)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 15;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    /// <summary>
    /// Critical, like the other messages about missing definitions and DTC references, while the
    /// DTC group and severity messages above are Error.
    /// </summary>
    public class NoHealingCycleDefined : RawBuilderMessage
    {
        public NoHealingCycleDefined(string param1)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 16;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class NoOperationCycleDefined : RawBuilderMessage
    {
        public NoOperationCycleDefined(string param1)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 17;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class NoDtcReferenceDefined : RawBuilderMessage
    {
        public NoDtcReferenceDefined(string param1)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 18;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    /// <summary>
    /// Takes no argument, unlike its neighbours, so nothing is added with AddParameter.
    /// </summary>
    public class TypeOfDtcUnsupported : RawBuilderMessage
    {
        public TypeOfDtcUnsupported()
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 19;
            base.DialogFormat = DialogFormat.Description;
        }
    }
    /// <summary>
    /// Critical; the argument is attached as the message's single parameter.
    /// </summary>
    public class DtcTooLarge : RawBuilderMessage
    {
        public DtcTooLarge(string param1)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 20;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class FeatureNotSupported : RawBuilderMessage
    {
        public FeatureNotSupported(string param1)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 21;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class DtcReferenceMissing : RawBuilderMessage
    {
        public DtcReferenceMissing(string param1)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 22;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    /// <summary>
    /// Carries two arguments; param1 is added before param2, so swapping the two AddParameter calls
    /// would swap their positions in the parameter list.
    /// </summary>
    public class MultipleDtcReferences : RawBuilderMessage
    {
        public MultipleDtcReferences(string param1, string param2)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 23;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
            base.AddParameter(param2);
        }
    }
    public class MultiplePredebouncAlgorithms : RawBuilderMessage
    {
        public MultiplePredebouncAlgorithms(string param1)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 24;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
        }
    }
    public class UnsupportedPredebouncAlgorithms : RawBuilderMessage
    {
        /// <summary>
        /// Same two-argument pattern as MultipleDtcReferences, with param1 added first and param2
        /// second.
        /// </summary>
        public UnsupportedPredebouncAlgorithms(string param1, string param2)
            : base(Severity.Error)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 25;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(param1);
            base.AddParameter(param2);
        }
    }
    /// <summary>
    /// The only Warning here, and the only constructor taking an object rather than a string; the
    /// value is handed to AddParameter as it is.
    /// </summary>
    public class RootContextDemValidation : RawBuilderMessage
    {
        public RootContextDemValidation(object vpuLink)
            : base(Severity.Warning)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 26;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(vpuLink);
        }
    }
    /// <summary>
    /// Critical; the version string passed in is attached as the single parameter.
    /// </summary>
    public class AutosarVersionNotSupported : RawBuilderMessage
    {
        public AutosarVersionNotSupported(string arVersion)
            : base(Severity.Critical)
        {
            base.ModuleName = "DemCodeGenerator";
            base.MainModuleNumber = 99;
            base.SubModuleNumber = 1340;
            base.MessageCode = 27;
            base.DialogFormat = DialogFormat.Description;
            base.AddParameter(arVersion);
        }
    }
}
