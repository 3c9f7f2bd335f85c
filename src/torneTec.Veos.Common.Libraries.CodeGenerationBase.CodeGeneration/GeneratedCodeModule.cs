using System.Collections.Generic;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration
{
    /// <summary>
    /// A generated header <c>name.h</c> and source file <c>name.c</c>; the source includes the header.
    /// </summary>
    public abstract class GeneratedCodeModule : GeneratedCodeFileBase<CCodeModule>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new module.
        /// </summary>
        /// <param name="name">The file name of both files without extension.</param>
        /// <param name="codeGenerator">The code generator that creates the files.</param>
        protected GeneratedCodeModule(string name, ICodeGenerator codeGenerator)
            : base(name, codeGenerator, new CCodeModule(name))
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        protected override IEnumerable<CCodeFile> CodeFiles
        {
            get
            {
                yield return this.GeneratedCodeFile.HeaderFile;
                yield return this.GeneratedCodeFile.SourceFile;
            }
        }

        #endregion
    }
}
