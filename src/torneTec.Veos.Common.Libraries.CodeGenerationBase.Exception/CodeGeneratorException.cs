namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception
{
    /// <summary>
    /// A code generator or the code generation framework cannot go on.
    /// </summary>
    public class CodeGeneratorException : CodeGeneratorBaseException
    {
        #region Constructors

        /// <summary>
        /// Creates a new exception.
        /// </summary>
        /// <param name="message">The message of the exception.</param>
        public CodeGeneratorException(string message)
            : base(message)
        {
        }

        #endregion
    }
}
