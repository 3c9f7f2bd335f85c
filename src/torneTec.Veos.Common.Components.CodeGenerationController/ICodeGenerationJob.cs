/*
 * Declares one code generation job for a module configuration. The job can validate itself and
 * check its preconditions. It builds a variable description and writes code files into an output
 * directory. It also names the optional and required module definitions it works with and can
 * update a topology meta model.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.Topology;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Components.CodeGenerationController
{
	public interface ICodeGenerationJob
	{
		bool Validate ();
		bool CheckPreconditions ();
		IVariableDescriptorGroup CreateVariableDescription ();
		ICodeFileCollection GenerateCode (string outputDirectory);

		string[] GetOptionalModuleDefinitions ();
		string[] GetRequiredModuleDefinitions ();

		void UpdateMetaModel (IVpuTopology vpu);

		/// <summary>
		/// Callers can read this before calling UpdateMetaModel to see whether this job supports
		/// it.
		/// </summary>
		bool MetaModelUpdateSupported { get; }
		IAsapMcd2McUpdater AsapMcd2McUpdater { get; }

		string DefinitionReferenceOfModuleConfiguration { get; }

		GenericImplementationLocation LocationOfGenericImplementation { get; }
	}
}
