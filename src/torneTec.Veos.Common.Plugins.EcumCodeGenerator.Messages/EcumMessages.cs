/*
 * Defines the builder messages the EcuM generator raises. Each constructor sets the same module
 * name, main and sub-module numbers and container-marking dialog format. The messages differ only
 * in severity, message code and the single parameter attached. For errors,
 * EcumConfiguration.Validate passes the result of Submit into an EcumCodeGeneratorException and
 * throws it; the warning is only submitted.
 */
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Messages
{
    // erroneous configuration data
    public class EcumConfigCorrupt : RawBuilderMessage
    {
        public EcumConfigCorrupt(object configLink)
            : base(Severity.Error)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            // Message codes run from 10 to 16 in this file, one per class, all under the same
            // module and sub-module numbers.
            MessageCode = 10;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // erroneous model root data
    public class RootContextEcumValidation : RawBuilderMessage
    {
        public RootContextEcumValidation(object configLink)
            : base(Severity.Information)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 11;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // DET service not configured
    public class DetConfigMismatch : RawBuilderMessage
    {
        /// <summary>
        /// Validate raises this when development error detection is on but DET is not included, and
        /// throws after submitting it.
        /// </summary>
        public DetConfigMismatch(object configLink)
            : base(Severity.Error)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 12;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // configured cycle of EcuM main function is zero
    public class MainFunctionCycleZero : RawBuilderMessage
    {
        /// <summary>
        /// Validate raises this for any period below 1e-9, so negative periods report this message
        /// as well.
        /// </summary>
        public MainFunctionCycleZero(object configLink)
            : base(Severity.Error)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 13;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // EcuMRunMinimumDuration not set
    public class EcumZeroSelfRunRequest : RawBuilderMessage
    {
        /// <summary>
        /// This is the only Warning here. Validate submits it without throwing, so a zero minimum
        /// run duration does not fail validation.
        /// </summary>
        public EcumZeroSelfRunRequest(object configLink)
            : base(Severity.Warning)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 14;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // if user list is void, EcuM complains about this
    public class EcuMNoUserConfigured : RawBuilderMessage
    {
        public EcuMNoUserConfigured(object configLink)
            : base(Severity.Error)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 15;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(configLink);
        }
    }

    // report annotated values exceeding 16-bit upper limit
    public class MinimumRunDurationExceedsMaximumValueMessage : RawBuilderMessage
    {
        /// <summary>
        /// Unlike the others, the parameter is the computed maximum duration (the main-function
        /// period times 65535) rather than a container link.
        /// </summary>
        public MinimumRunDurationExceedsMaximumValueMessage(double maxValue)
            : base(Severity.Error)
        {
            ModuleName = "EcumCodeGenerator";
            MainModuleNumber = 99;
            SubModuleNumber = 1390;
            MessageCode = 16;
            DialogFormat = DialogFormat.MarkModuleContainer;
            AddParameter(maxValue);
        }
    }
}
