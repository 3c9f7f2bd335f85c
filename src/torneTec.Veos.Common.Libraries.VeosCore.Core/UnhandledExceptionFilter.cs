using System;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore.Core
{
    /// <summary>
    /// Handles exceptions that nobody else handles: reports them on the console or as messages.
    /// </summary>
    public static class UnhandledExceptionFilter
    {
        #region Public Methods

        /// <summary>
        /// Sets the filter up for exceptions that are not caught on any thread.
        /// </summary>
        public static void Init()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        /// <summary>
        /// Reports an exception on the console: the message of an exception of the application, else the exception with
        /// its stack trace.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void ManageExceptionWithConsoleOutput(Exception exception)
        {
            if (exception is OffSimBaseException)
            {
                Console.Error.WriteLine("Error: " + exception.Message);
            }
            else
            {
                Console.Error.WriteLine("Internal error occurred: " + exception);
            }
        }

        /// <summary>
        /// Reports an exception as an internal error message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void ManageExceptionWithSubmitMessage(this Exception exception)
        {
            OffSimMessageForwarder.Submit(new UnhandledExceptionMessage(exception), OffSimMessageType.InternalError);
        }

        #endregion

        #region Private Methods

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ManageExceptionWithConsoleOutput((Exception)e.ExceptionObject);
        }

        #endregion
    }
}
