/*
 * Declares the result of a generation run. It bundles the generated code files with variable
 * description data and lets a caller update the resulting description file by a named update type.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.IO;
using torneTec.Veos.Common.Libraries.BuilderTypes.VariableDescription;

namespace torneTec.Veos.Common.Components.CodeGenerationController
{
	public interface IGenerationResult
	{
		ICodeFileCollection CodeFiles { get; }
		IVariableDescriptionFileDescriptor VariableDescriptionFile { get; }
		IVariableDescription AccessibleCodeSymbols { get; }

		string UpdateResultingVariableDescriptionFile (string updateType);
	}
}
