/*
 * Declares how a caller gathers module configurations, inspects the code generation jobs, chooses
 * where generic implementations go, and then starts generation into an output directory.
 * Generation returns a sequence of generation results.
 */
using System.Collections.Generic;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController.Enumerations;

namespace torneTec.Veos.Common.Components.CodeGenerationController
{
	public interface ICodeGenerationArranger
	{
		void AppendModuleConfiguration (IModule module, bool isAdditionalModule);
		/// <summary>
		/// The flag tells the implementation whether a dependent job's module is removed along with
		/// this one.
		/// </summary>
		void RemoveModuleConfiguration (IModule module, bool removeDependentJobsModule);

		IEnumerable<IModule> ModuleConfigurations { get; }
		IEnumerable<IGenerationResult> StartCodeGeneration (string outputDirectory);
		IEnumerable<ICodeGenerationJob> CodeGenerationJobs { get; }
        GenericImplementationLocation GenericImplementationBehaviorSetting { get; set; }
	}
}
