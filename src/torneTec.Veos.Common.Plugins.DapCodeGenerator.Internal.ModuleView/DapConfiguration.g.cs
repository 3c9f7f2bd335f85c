using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Libraries.BuilderTypes.ModelImport;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.BuildConfiguration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.ModuleConfiguration;
using torneTec.Veos.Common.Libraries.CodeGenerationBase.VeosArchitecture;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition;
using Definition = torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.DapCodeGenerator.Messages;
using IDap = torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition.IDap;
using IDsSimFrame = torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition.IDsSimFrame;
using IDsSimFramePortDeclaration = torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition.IDsSimFramePortDeclaration;

namespace torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Provides contextual information to the module build runs, e.g. configured ports and
    /// signals
    /// </summary>
    /// <seealso cref="IDapConfiguration" />
    internal class DapConfiguration : IDapConfiguration
    {
        private readonly IDictionary<Definition.IDapSignal, IDsSimFramePortDeclaration> portAssociations;

        public DapConfiguration(IDap dapConfig, IDsSimFrame simFrameConfig)
        {
            ReadFunctions = new List<IDapPortConfiguration>();
            WriteFunctions = new List<IDapPortConfiguration>();
            EntryHooks = new List<IDapHookConfiguration>();
            ExitHooks = new List<IDapHookConfiguration>();
            Signals = new List<IDapSignal>();

            portAssociations = CreatePortAssociations(dapConfig, simFrameConfig);

            var errorDetected = false;

            foreach (var context in dapConfig.DapContext)
            {
                foreach (var group in context.DapGroup)
                {
                    if (EnumDapContextKind.RawDataAccessPoints == context.DapContextKind)
                    {
                        if (string.IsNullOrWhiteSpace(group.DapEntryFunctionName))
                        {
                            new GroupFunctionEmptyMessage(group.GetName(), "Entry").Submit();
                        }
                        else
                        {
                            EntryHooks.Add(new DapHookConfiguration { Name = group.DapEntryFunctionName });
                        }

                        if (string.IsNullOrWhiteSpace(group.DapExitFunctionName))
                        {
                            new GroupFunctionEmptyMessage(group.GetName(), "Exit").Submit();
                        }
                        else
                        {
                            ExitHooks.Add(new DapHookConfiguration { Name = group.DapExitFunctionName });
                        }
                    }
                    else
                    {
                        EntryHooks.Add(new DapHookConfiguration { Name = group.DapEntryFunctionName });
                        ExitHooks.Add(new DapHookConfiguration { Name = group.DapExitFunctionName });
                    }

                    foreach (var block in group.DapBlock)
                    {
                        foreach (var signal in block.DapSignal)
                        {
                            if (!portAssociations.ContainsKey(signal)) continue;

                            var portReference = portAssociations[signal];

                            if (portReference == null) continue;

                            var dapSignal = CreateDapSignal(signal, group.GetName(), block.GetName(), portReference);

                            if (dapSignal == null)
                            {
                                errorDetected = true;
                                continue;
                            }

                            var dapPort = new DapPortConfiguration
                            {
                                ArraySize = (int?)signal.DapArraySize, 
                                DataType = signal.DapBaseType.ToString(), 
                                FunctionName = signal.DapAccessFunctionName, 
                                VpuPortReference = new VpuPortConfiguration(portReference), 
                                ReferencedSignal = dapSignal,
                            };

                            if (EnumDapAccessMethod.ReadByReference == signal.DapAccessMethod)
                            {
                                ReadFunctions.Add(dapPort);

                                if (dapSignal is DapSignal readSignal) readSignal.ReadFunction = dapPort;
                            }
                            else
                            {
                                WriteFunctions.Add(dapPort);

                                if (dapSignal is DapSignal writeSignal) writeSignal.WriteFunction = dapPort;
                            }

                            Signals.Add(dapSignal);
                        }
                    }
                }
            }

            if (errorDetected) throw new CodeGeneratorException(@"Error while creating the module view.");
        }

        /// <inheritdoc />
        public IList<IDapPortConfiguration> ReadFunctions { get; private set; }

        /// <inheritdoc />
        public IList<IDapPortConfiguration> WriteFunctions { get; private set; }

        /// <inheritdoc />
        public IList<IDapHookConfiguration> EntryHooks { get; private set; }

        /// <inheritdoc />
        public IList<IDapHookConfiguration> ExitHooks { get; private set; }

        /// <inheritdoc />
        public IList<IDapSignal> Signals { get; private set; }

        /// <inheritdoc />
        public bool Validate()
        {
            var validationResult = true;

            foreach (var hook in EntryHooks)
            {
                if (!string.IsNullOrWhiteSpace(hook.Name)) continue;

                validationResult = false;

                new EntryHookNameShouldNotBeEmpty().Submit();

                break;
            }

            foreach (var hook in ExitHooks)
            {
                if (!string.IsNullOrWhiteSpace(hook.Name)) continue;

                validationResult = false;

                new ExitHookNameShouldNotBeEmpty().Submit();

                break;
            }

            foreach (var port in ReadFunctions)
            {
                if (!string.IsNullOrWhiteSpace(port.FunctionName)) continue;

                validationResult = false;

                new ReadFunctionNameShouldNotBeEmpty().Submit();

                break;
            }

            foreach (var port in WriteFunctions)
            {
                if (!string.IsNullOrWhiteSpace(port.FunctionName)) continue;

                validationResult = false;

                new WriteFunctionNameShouldNotBeEmpty().Submit();

                break;
            }

            foreach (var signal in Signals)
            {
                if (string.IsNullOrWhiteSpace(signal.SignalName))
                {
                    validationResult = false;

                    new SignalNameShouldNotBeEmpty().Submit();

                    break;
                }

                if (!ValidateSignalDataType(signal))
                {
                    validationResult = false;

                    var signalId = new StringBuilder();
                    signalId.AppendFormat("{0}/", signal.GroupName);
                    signalId.AppendFormat("{0}/", signal.BlockName);
                    signalId.AppendFormat("{0}", signal.SignalName);

                    new SignalInitialValueOutOfBounds(signalId.ToString()).Submit();
                }
            }

            return validationResult;
        }

        private IDapSignal CreateDapSignal(Definition.IDapSignal dapSignal, string groupName, string blockName, IDsSimFramePortDeclaration portReference)
        {
            if (dapSignal.DapArraySize != null)
            {
                if (0 >= dapSignal.DapArraySize)
                {
                    var signalId = $@"{groupName}/{blockName}/{dapSignal.GetName()}";
                    new InvalidArraySizeMessage(signalId, Convert.ToInt32(dapSignal.DapArraySize)).Submit();

                    return null;
                }
            }

            var signal = new DapSignal
            {
                AccessIndex = Convert.ToUInt32(portReference.DsSimFramePortIndex),
                // If defined in VEOS config, configured ArraySize value, 0 otherwise
                ArraySize = (uint)(dapSignal.DapArraySize != null ? Convert.ToUInt32(dapSignal.DapArraySize) : 0),
                BlockName = blockName,
                GroupName = groupName,
                ReadFunction = null,
                WriteFunction = null,
                SignalName = dapSignal.GetName(),
                DataType = GetDataType(dapSignal.DapBaseType),
                InitialValue = dapSignal.DapInitValue
            };

            if (string.IsNullOrWhiteSpace(dapSignal.DapInitValue))
            {
                if (signal.ArraySize == 0u)
                {
                    signal.InitialValue = "0";
                }
                else
                {
                    var initValues = new double[signal.ArraySize];

                    for (var i = 0; i < signal.ArraySize; i++)
                    {
                        initValues[i] = 0.0;
                    }

                    signal.InitialValue = string.Join(", ", initValues);
                }
            }

            return signal;
        }

        private BaseType GetDataType(EnumDapBaseType dapBaseType)
        {
            switch (dapBaseType)
            {
                case EnumDapBaseType.uint16:
                    return BaseType.UInt16;

                case EnumDapBaseType.uint32:
                    return BaseType.UInt32;

                case EnumDapBaseType.boolean:
                    return BaseType.Bool;

                case EnumDapBaseType.uint8:
                    return BaseType.UInt8;

                case EnumDapBaseType.sint8:
                    return BaseType.SInt8;

                case EnumDapBaseType.float32:
                    return BaseType.Float;

                case EnumDapBaseType.float64:
                    return BaseType.Double;

                case EnumDapBaseType.sint16:
                    return BaseType.SInt16;

                case EnumDapBaseType.sint32:
                    return BaseType.SInt32;

                default:
                    return BaseType.Double;
            }
        }

        /// <summary>
        /// Creates port association dictionary. Pairs the referenced VCD VPU input port with the Dap signal.
        /// </summary>
        private IDictionary<Definition.IDapSignal, IDsSimFramePortDeclaration> CreatePortAssociations(IDap dapConfig, IDsSimFrame simFrameConfig)
        {
            var originLookupTable = new SingleModuleReferenceLookupTable<IDap>(dapConfig);
            var ret = new Dictionary<Definition.IDapSignal, IDsSimFramePortDeclaration>();

            foreach (var portDeclarationForCurrentDescription in simFrameConfig.DsSimFramePortDeclaration)
            {
                if (string.IsNullOrWhiteSpace(portDeclarationForCurrentDescription.DsSimFramePortOriginRef))
                {
                    continue;
                }

                bool? bFoundForSameModuleType;

                var originFromSameModule = originLookupTable.GetContainerByReference<Definition.IDapSignal>(
                    portDeclarationForCurrentDescription.DsSimFramePortOriginRef, portDeclarationForCurrentDescription,
                    out bFoundForSameModuleType);

                if (originFromSameModule != null)
                {
                    ret.Add(originFromSameModule, portDeclarationForCurrentDescription);
                }
            }

            return ret;
        }

        private bool ValidateSignalDataType(IDapSignal signal)
        {
            if (signal == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(signal.InitialValue))
            {
                return true;
            }

            if (signal.ArraySize > 0U)
            {
                return ValidateSignalDataType(signal.InitialValue, signal.ArraySize, signal.DataType);
            }

            return ValidateSignalDataType(signal.InitialValue, signal.DataType);
        }

        private bool ValidateSignalDataType(string initialValue, BaseType dataType)
        {
            switch (dataType)
            {
                case BaseType.Bool:
                    return byte.TryParse(initialValue, out var value) && (value == 0 || value == 1);

                case BaseType.UInt8:
                    return byte.TryParse(initialValue, out _);

                case BaseType.UInt16:
                    return ushort.TryParse(initialValue, out _);

                case BaseType.UInt32:
                    return uint.TryParse(initialValue, out _);

                case BaseType.UInt64:
                    return ulong.TryParse(initialValue, out _);

                case BaseType.SInt8:
                    return sbyte.TryParse(initialValue, out _);

                case BaseType.SInt16:
                    return short.TryParse(initialValue, out _);

                case BaseType.SInt32:
                    return int.TryParse(initialValue, out _);

                case BaseType.SInt64:
                    return long.TryParse(initialValue, out _);

                case BaseType.Float:
                    return float.TryParse(initialValue, out _);

                case BaseType.Double:
                    return double.TryParse(initialValue, out _);

                case BaseType.ASCIIString:
                case BaseType.UTF16String:
                    return true;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private bool ValidateSignalDataType(string initialValue, uint arraySize, BaseType dataType)
        {
            initialValue = initialValue ?? string.Empty;

            var values = initialValue.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);

            var result = values.Length == arraySize;

            foreach (var value in values)
            {
                result = result && ValidateSignalDataType(value, dataType);
            }

            return result;
        }
    }
}
