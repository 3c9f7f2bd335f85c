using System.Collections.Generic;
using torneTec.Common.CCodeDom;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.CodeGeneration
{
    /// <summary>
    /// A generated header file <c>name.h</c>.
    /// </summary>
    public abstract class GeneratedHeaderFile : GeneratedCodeFileBase<CCodeHeaderFile>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new header file.
        /// </summary>
        /// <param name="name">The file name without extension.</param>
        /// <param name="codeGenerator">The code generator that creates the file.</param>
        protected GeneratedHeaderFile(string name, ICodeGenerator codeGenerator)
            : base(name, codeGenerator, new CCodeHeaderFile(name))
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
