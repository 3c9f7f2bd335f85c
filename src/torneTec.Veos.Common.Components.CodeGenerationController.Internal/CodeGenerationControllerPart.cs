using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.BuilderTypes.Collections;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Internal
{
    /// <summary>
    /// The code generation controller: creates the arrangers that run the code generators the detector finds.
    /// </summary>
    internal class CodeGenerationControllerPart : ICodeGenerationController
    {
        #region Fields

        private readonly List<CodeGenerationArranger> arrangers = new List<CodeGenerationArranger>();

        #endregion

        #region Properties

        /// <summary>Gets or sets the detector of the code generators.</summary>
        internal CodeGeneratorDetector Detector { get; set; }

        /// <summary>
        /// Gets the module definitions the code generators read (their own and the ones they require), with the
        /// module configuration type to load each as.
        /// </summary>
        public ILookupTable<string, Type> SupportedCodeGeneratorMetaInfo
        {
            get { return new LookupTable<string, Type>(this.Detector.GetSupportedModuleDefinitions(false)); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an arranger that generates code for a platform.
        /// </summary>
        /// <param name="targetPlatform">The platform.</param>
        /// <returns>The arranger.</returns>
        public ICodeGenerationArranger CreateCodeGenerator(ITargetPlatform targetPlatform)
        {
            var arranger = new CodeGenerationArranger(this.Detector, targetPlatform);
            lock (this.arrangers)
            {
                this.arrangers.Add(arranger);
            }

            return arranger;
        }

        /// <summary>
        /// Creates an arranger that generates code for no particular platform.
        /// </summary>
        /// <returns>The arranger.</returns>
        public ICodeGenerationArranger CreateNeutralCodeGenerator()
        {
            return this.CreateCodeGenerator(null);
        }

        /// <summary>
        /// Gets the definition references of the module configurations a code generator generates code for.
        /// </summary>
        /// <returns>The definition references.</returns>
        public string[] GetSupportedDefinitionReferences()
        {
            return this.Detector.GetSupportedModuleDefinitions().Select(entry => entry.Key).ToArray();
        }

        /// <summary>
        /// Resets the code generators of all arrangers: they forget their module views and what they collected.
        /// </summary>
        public void ResetCodeGenerators()
        {
            lock (this.arrangers)
            {
                foreach (ICodeGenerationJob job in this.arrangers.SelectMany(arranger => arranger.CodeGenerationJobs))
                {
                    ((CodeGenerationJob)job).CodeGenerator.Reset();
                }
            }
        }

        #endregion
    }
}
