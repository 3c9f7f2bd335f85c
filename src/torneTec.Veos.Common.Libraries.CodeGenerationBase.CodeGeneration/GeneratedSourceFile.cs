using System.Collections.Generic;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration
{
    /// <summary>
    /// A generated source file <c>name.c</c>.
    /// </summary>
    public abstract class GeneratedSourceFile : GeneratedCodeFileBase<CCodeSourceFile>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new source file.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        /// <param name="codeGenerator">The code generator that creates the file.</param>
        protected GeneratedSourceFile(string name, ICodeGenerator codeGenerator)
            : base(name, codeGenerator, new CCodeSourceFile(name))
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        protected override IEnumerable<CCodeFile> CodeFiles
        {
            get { yield return this.GeneratedCodeFile; }
        }

        #endregion
    }
}
