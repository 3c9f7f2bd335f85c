/*
 * Code-generation provider for data access points: it pairs a DAP module configuration with the
 * sim frame configuration and derives the variables and generated code from that pairing.
 * CreateModuleViewInternal builds the DapConfiguration view that the other overrides read through
 * ModuleView. GetAccessibleVariablesInternal lays the signals out as a root, group and block tree,
 * and assigns running element offsets to newly built descriptors. StartCodeGenerationInternal
 * saves a single compile unit built from this generator and the view. The signal-to-descriptor
 * dictionary is shared state, exposed internally and emptied in OnReset.
 */
namespace torneTec.Veos.Common.Plugins.DapCodeGenerator
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using torneTec.Veos.Common.Libraries.BuilderCore.VariableDescription;
	using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
	using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
	using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
	using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;
	using torneTec.Veos.Common.Libraries.CodeGenerationBase;
	using torneTec.Veos.Common.Libraries.CodeGenerationBase.MetaData;
	using torneTec.Veos.Common.Libraries.CodeGenerationBase.VariableDescription;
	using torneTec.Veos.Common.Libraries.VeosTypes;
	using torneTec.Veos.Common.Plugins.DapCodeGenerator.Definition;
	using torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.CompileUnits;
	using torneTec.Veos.Common.Plugins.DapCodeGenerator.Internal.ModuleView;
	using torneTec.Veos.Common.Libraries.CodeGenerationBase.Exceptions;
	using torneTec.Veos.Common.Libraries.BuilderTypes;

	[CodeGenerationProvider(typeof(IDap), "DataAccessPoints", RequiredReferencedModuleConfigurationTypes = new[] { typeof(IDsSimFrame) })]
	public class DapCodeGenerator : FrameCodeGeneratorBase<IDapConfiguration>
	{
		// Fixed definition reference used to find the sim frame configuration, which the attribute
		// lists as a required referenced module type.
		private const string SimFrameDefinitionReference = "/torneTec_VEOS/DsSimFrame";
		// Signals found here reuse their stored descriptor in the variable tree and get no new
		// offset or scaling.
		private readonly IDictionary<IDapSignal, IVariableDescriptor> signalCodeSymbols = new Dictionary<IDapSignal, IVariableDescriptor>();

		internal IDictionary<IDapSignal, IVariableDescriptor> SignalCodeSymbols
		{
			get
			{
				return this.signalCodeSymbols;
			}
		}

		// No topology changes are made; success is always reported.
		protected override bool UpdateVpuTopologyInternal(IVpuTopology vpuTopology)
		{
			return true;
		}

		protected override IDapConfiguration CreateModuleViewInternal()
		{
			var dap = this.Configuration.GetModuleConfigurationByDefinitionReference<IDap>(this.Properties.ModuleConfigurationDefinitionReference);
			var simframe = this.Configuration.GetModuleConfigurationByDefinitionReference<IDsSimFrame>(SimFrameDefinitionReference);

            // Both configurations are needed, so a missing one yields a null view.
            if (dap == null || simframe == null)
            {
				return null;
            }

			return new DapConfiguration(dap, simframe);
		}

		protected override void GetAccessibleVariablesInternal(IVariableDescriptorGroup variables)
		{
			variables.ReadableName = "DataAccessPoints";

			uint offset = 0;

			// Offsets follow AccessIndex order, so this ordering fixes each new descriptor's
			// position.
			foreach (var dapSignal in this.ModuleView.Signals.OrderBy(signal => signal.AccessIndex))
			{
				var dapGroups = variables.Groups;
				// Groups match by exact invariant-culture name; the first signal naming a group
				// creates it, and later signals reuse it.
				var dapGroup = dapGroups.FirstOrDefault(item => string.Equals(item.ReadableName, dapSignal.GroupName, StringComparison.InvariantCulture));
				if (dapGroup == null)
				{
					dapGroup = new VariableDescriptorGroup(variables, dapSignal.GroupName);
					variables.AddVariableDescriptorGroup(dapGroup);
				}

				var dapSubGroups = dapGroup.Groups;
				// Blocks are matched the same way, but only inside the signal's group, so equal
				// block names in different groups stay separate.
				var dapSubGroup = dapSubGroups.FirstOrDefault(item => string.Equals(item.ReadableName, dapSignal.BlockName, StringComparison.InvariantCulture));
				if (dapSubGroup == null)
				{
					dapSubGroup = new VariableDescriptorGroup(dapGroup, dapSignal.BlockName);
					dapGroup.AddVariableDescriptorGroup(dapSubGroup);
				}

				IVariableDescriptor variableDescriptor = null;

				if (this.signalCodeSymbols.ContainsKey(dapSignal))
				{
					variableDescriptor = this.signalCodeSymbols[dapSignal];
				}

				// Only new descriptors advance the offset; cached ones leave it unchanged.
				if (variableDescriptor == null)
				{
					variableDescriptor = new RawVariableDescriptor(
						$"{dapSignal.GroupName}_{dapSignal.BlockName}_{dapSignal.SignalName}",
						dapSignal.DataType,
						"Osim_VpuPorts",
						dapSignal.ArraySize)
					{
						WriteAccess = VariableWriteAccess.Blocked
					};
					// The offset is counted in elements of the signal's data type, not in bytes.
					variableDescriptor.Offset.Add(new OffsetItem(dapSignal.DataType) { Count = offset });

					// A scalar (ArraySize 0) takes one element. For example, sizes 0, 4, 0 get
					// offsets 0, 1, 5, and the next one starts at 6.
					offset =
						offset + (uint)dapSignal.ArraySize + (dapSignal.ArraySize == 0 ? 1U : 0U);

					variableDescriptor.Scaling = this.CreateScaling(dapSignal);
				}

				dapSubGroup.AddVariableDescriptor(variableDescriptor);
			}
		}

		protected override bool StartCodeGenerationInternal(ICodeFileCollection codeFiles)
		{
			// The compile unit receives this generator as well as the view, so it can reach
			// SignalCodeSymbols.
			var dapConfigurationCompileUnit = new DapConfigurationCompileUnit(this, this.ModuleView);

			this.Save(dapConfigurationCompileUnit);

			return true;
		}

		protected override bool ValidateInternal()
		{
			// Validation is delegated entirely to the module view.
			return this.ModuleView.Validate();
		}

		protected override void OnReset()
		{
			base.OnReset();
			// Cleared after the base reset, so stale descriptors are not reused in the next
			// listing.
			this.signalCodeSymbols.Clear();
		}

		// Linear scaling for numeric types uses factor = type maximum / double.MaxValue with
		// offset 0. For example, Int8 gives 127 / double.MaxValue, and the default case gives
		// exactly 1.
		private IScaling CreateScaling(IDapSignal dapSignal)
		{
			var linearScaling = new LinearScaling($"Scale_{dapSignal.GroupName}_{dapSignal.BlockName}_{dapSignal.SignalName}");

			IScaling scaling = linearScaling;

			switch (dapSignal.DataType)
			{
				case BaseType.Int64:
					linearScaling.Factor = Convert.ToDouble(long.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.Int32:
					linearScaling.Factor = Convert.ToDouble(int.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.Int16:
					linearScaling.Factor = Convert.ToDouble(short.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.Int8:
					linearScaling.Factor = Convert.ToDouble(sbyte.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.UInt64:
					linearScaling.Factor = Convert.ToDouble(ulong.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.UInt32:
					linearScaling.Factor = Convert.ToDouble(uint.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.UInt16:
					linearScaling.Factor = Convert.ToDouble(ushort.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.UInt8:
					linearScaling.Factor = Convert.ToDouble(byte.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				case BaseType.UBool8:
					// UBool8 replaces the linear scaling with a same-named symbol scaling: 0 maps
					// to FALSE, 1 to TRUE, and UNDEFINED is the default value name.
					var symbolBaseScaling = new SymbolBaseScaling(linearScaling.Name) { DefaultValueName = "UNDEFINED" };
					symbolBaseScaling.AddNewSymbol("FALSE", 0);
					symbolBaseScaling.AddNewSymbol("TRUE", 1);
					scaling = symbolBaseScaling;
					break;
				case BaseType.Float:
					// float.MaxValue widens exactly to double, so this factor is float range
					// relative to double range.
					linearScaling.Factor = Convert.ToDouble(float.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
				default:
					linearScaling.Factor = Convert.ToDouble(double.MaxValue) / double.MaxValue;
					linearScaling.OffSet = 0;
					break;
			}

			return scaling;
		}
	}
}
