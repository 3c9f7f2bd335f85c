/*
 * Declares lookup of code generators by module definition reference. A caller can check whether a
 * reference is supported, create a generator for it, or list supported definitions paired with a
 * Type.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using System;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Components.CodeGenerationController
{
	public interface ICodeGeneratorDetector
	{
		ICodeGenerator CreateCodeGenerator (string moduleDefinitionReference);
		bool IsModuleConfigurationSupported (string definitionReference);
		/// <summary>
		/// By default, referenced module configurations are left out of the list.
		/// </summary>
		IEnumerable<KeyValuePair<string, Type>> GetSupportedModuleDefinitions (bool excludeReferencedModuleConfigurations = true);
	}
}
