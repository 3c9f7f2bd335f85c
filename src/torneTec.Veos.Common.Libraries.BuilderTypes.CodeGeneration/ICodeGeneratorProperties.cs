using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// What a code generator declares about itself: its name and the module configurations it reads.
    /// </summary>
    public interface ICodeGeneratorProperties
    {
        /// <summary>Gets the name of the code generator, e.g. <c>DevelopmentErrorTracer</c>.</summary>
        string Name { get; }

        /// <summary>Gets the definition reference of the module configuration the code generator generates code for.</summary>
        string ModuleConfigurationDefinitionReference { get; }

        /// <summary>Gets the definition references of the other module configurations the code generator requires.</summary>
        IList<string> RequiredModuleConfigurationDefinitionReferences { get; }
    }
}
