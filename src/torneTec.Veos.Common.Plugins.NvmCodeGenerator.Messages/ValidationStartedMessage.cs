using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.NvMCodeGenerator;

namespace torneTec.Veos.Common.Plugins.NvmCodeGenerator.Messages
{
    /// <summary>Provides information about the start of validation.</summary>
    public class ValidationStartedMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        public ValidationStartedMessage() : base(Severity.Information)
        {
            // Code 1, and the only Information message in this module.
            // NvmCodeGenerator.ValidateInternal submits it with context and then reads HasErrors
            // from the result.
            this.MessageCode = 1;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
        }
    }

    /// <summary>Message for an invalid string value.</summary>
    public class InvalidCIdentifierInBlockDescriptorMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmBlockDescriptor.</param>
        /// <param name="blockName">Name of the Block.</param>
        public InvalidCIdentifierInBlockDescriptorMessage(string parameterName, string blockName) :
            base(Severity.Writing)
        {
            // Code 2. CheckCIdentifier passes the descriptor field name first and the block name
            // second. Parameters are added in that order.
            this.MessageCode = 2;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
            this.AddParameter(MessageParameter.EncodeValueInformation(blockName));
        }
    }

    /// <summary>Message for a value out of range.</summary>
    public class InvalidIntervalMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmBlockDescriptor.</param>
        /// <param name="blockName">Name of the Block.</param>
        /// <param name="lowerLimit">Lower limit.</param>
        /// <param name="upperLimit">Upper limit.</param>
        public InvalidIntervalMessage(string parameterName, string blockName, long lowerLimit, long upperLimit) :
            base(Severity.Writing)
        {
            // Code 3, used by CheckInterval when the lower and upper bounds differ. The limits are
            // added as long, after both names.
            this.MessageCode = 3;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
            this.AddParameter(MessageParameter.EncodeValueInformation(blockName));
            this.AddParameter(MessageParameter.EncodeValueInformation(lowerLimit));
            this.AddParameter(MessageParameter.EncodeValueInformation(upperLimit));
        }
    }

    /// <summary>Invalid block size value message.</summary>
    public class InvalidBlockValueMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmBlockDescriptor.</param>
        /// <param name="blockName">Name of the Block.</param>
        /// <param name="allowedValue">The only allowed value.</param>
        public InvalidBlockValueMessage(string parameterName, string blockName, long allowedValue) :
            base(Severity.Writing)
        {
            // Code 4, used by CheckInterval when both bounds are equal, so only one value is
            // allowed.
            this.MessageCode = 4;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
            this.AddParameter(MessageParameter.EncodeValueInformation(blockName));
            this.AddParameter(MessageParameter.EncodeValueInformation(allowedValue));
        }
    }

    /// <summary>Invalid block length message.</summary>
    public class BlockDescriptorLengthNegativeMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="blockName">Name of the Block.</param>
        public BlockDescriptorLengthNegativeMessage(string blockName) :
            base(Severity.Writing)
        {
            // Code 5. Only the block name is passed; no field name or value.
            this.MessageCode = 5;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(blockName));
        }
    }

    /// <summary>Message for an invalid string value.</summary>
    public class InvalidCIdentifierInConfigurationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmCommon.</param>
        public InvalidCIdentifierInConfigurationMessage(string parameterName) :
            base(Severity.Writing)
        {
            // Code 6, the configuration-level counterpart of code 2. It takes no block name
            // because it refers to INvmCommon parameters.
            this.MessageCode = 6;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
        }
    }

    /// <summary>Message for a negative value in configuration.</summary>
    public class NegativeValueInConfigurationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmCommon.</param>
        public NegativeValueInConfigurationMessage(string parameterName) :
            base(Severity.Writing)
        {
            // Code 7, for a configuration value below zero.
            this.MessageCode = 7;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
        }
    }

    /// <summary>Message for a zero or negative value in configuration.</summary>
    public class NonPositiveValueInConfigurationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmCommon.</param>
        public NonPositiveValueInConfigurationMessage(string parameterName) :
            base(Severity.Writing)
        {
            // Code 8. Unlike code 7, it also covers zero.
            this.MessageCode = 8;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
        }
    }

    /// <summary>Message for a value in configuration out of range.</summary>
    public class InvalidIntervalInConfigurationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmCommon.</param>
        /// <param name="lowerInclusive">LowerInclusive bound.</param>
        /// <param name="upperInclusive">UpperInclusive bound.</param>
        public InvalidIntervalInConfigurationMessage(string parameterName, int lowerInclusive, int upperInclusive) :
            base(Severity.Writing)
        {
            // Code 9. The bounds here are int, unlike the long limits of InvalidIntervalMessage.
            this.MessageCode = 9;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
            this.AddParameter(MessageParameter.EncodeValueInformation(lowerInclusive));
            this.AddParameter(MessageParameter.EncodeValueInformation(upperInclusive));
        }
    }

    /// <summary>Message for an invalid value in the configuration.</summary>
    public class InvalidValueInConfigurationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        /// <param name="parameterName">Name of the parameter in INvmCommon.</param>
        public InvalidValueInConfigurationMessage(string parameterName, int allowedValue) :
            base(Severity.Writing)
        {
            // Code 10, the single-value counterpart of code 9.
            this.MessageCode = 10;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
            this.AddParameter(MessageParameter.EncodeValueInformation(parameterName));
            this.AddParameter(MessageParameter.EncodeValueInformation(allowedValue));
        }
    }

    /// <summary>Message for unexpect validation and composition exception.</summary>
    public class UnexpectedErrorDuringCodeGenerationMessage : RawBuilderMessage
    {
        /// <summary>Constructor.</summary>
        public UnexpectedErrorDuringCodeGenerationMessage() :
            base(Severity.Writing)
        {
            // Code 12, since code 11 is taken by NonUniqueIdentifiersFoundMessage.
            // NvmCodeGenerator submits it from each catch block and gives no exception detail.
            this.MessageCode = 12;
            this.MainModuleNumber = 99;
            this.SubModuleNumber = 1410;
            this.ModuleName = "NvmCodeGenerator";
            this.DialogFormat = DialogFormat.NoDialog;
        }
    }
}
