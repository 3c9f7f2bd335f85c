using torneTec.Veos.Common.Libraries.BuilderCore.Output;
using torneTec.Veos.Common.Libraries.BuilderTypes.Output;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Exception
{
    /// <summary>
    /// Reports exceptions a code generator did not expect.
    /// </summary>
    public static class CodeGenerationExceptionHandler
    {
        #region Public Methods

        /// <summary>
        /// Submits an exception as an internal error and writes its stack trace to the code generation log.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void ManageUnhandledException(System.Exception exception)
        {
            new UnhandledCodeGenerationExceptionMessage(exception).Submit();
            ILogWriter log = LogManager.CodeGenerationLog;
            if (log != null)
            {
                log.WriteLine(exception.ToString());
            }
        }

        #endregion
    }
}
