/*
 * Declares the entry point for code generation. It creates code generation arrangers, either for a
 * given target platform or platform-neutral. It also reports which definition references and
 * generator metadata are supported.
 */
using System;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Components.CodeGenerationController;
using torneTec.Veos.Common.Components.CodeGenerationController.Exceptions;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.Collections;
using torneTec.Veos.Common.Libraries.BuilderTypes.Exceptions;

namespace torneTec.Veos.Common.Components
{
	public interface ICodeGenerationController
	{
		ICodeGenerationArranger CreateCodeGenerator (ITargetPlatform targetPlatform);
		ICodeGenerationArranger CreateNeutralCodeGenerator ();
		string[] GetSupportedDefinitionReferences ();

		void ResetCodeGenerators ();

		/// <summary>
		/// Each entry maps a string key to a Type, the same pair shape the detector's
		/// GetSupportedModuleDefinitions returns.
		/// </summary>
		ILookupTable<string, Type> SupportedCodeGeneratorMetaInfo { get; }
	}
}
