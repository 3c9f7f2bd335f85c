using torneTec.Common.CCodeDom.CCodeExpressions;
using torneTec.Common.CCodeDom.CCodeMembers;

namespace torneTec.Veos.Common.Libraries.CodeGenerationBase.Utilities.CCodeDom
{
    /// <summary>
    /// C code pieces for services of the simulation frame (Osim).
    /// </summary>
    public static class CCodeDomUtilities
    {
        #region Constants

        /// <summary>
        /// The Osim runtime function that writes a message to the simulation log file.
        /// </summary>
        internal const string LogFileMessageFunction = "Osim_LogFileMessage";

        /// <summary>
        /// The ending of the macro that switches a service on or off.
        /// </summary>
        internal const string ServiceSwitchSuffix = "_SERVICE";

        #endregion

        #region Methods

        /// <summary>
        /// Creates the macro switching a service on or off, <c>#define OSIM_CUSTOMINIT_SERVICE STD_ON</c> for <c>Osim_CustomInit</c>.
        /// </summary>
        /// <param name="serviceName">The service (function) name.</param>
        /// <param name="enable">Whether the service is on.</param>
        /// <returns>The definition.</returns>
        public static CCodeDefineStatement EnableOrDisableService(string serviceName, bool enable)
        {
            return new CCodeDefineStatement(serviceName.ToUpperInvariant() + ServiceSwitchSuffix, new CCodePrimitiveExpression(enable ? "STD_ON" : "STD_OFF"));
        }

        /// <summary>
        /// Creates the call writing a message to the simulation log file,
        /// <c>Osim_LogFileMessage(moduleNumber, messageNumber, "text");</c>.
        /// </summary>
        /// <param name="moduleNumber">The number (or its symbol) of the module reporting.</param>
        /// <param name="messageNumber">The message number.</param>
        /// <param name="text">The message text.</param>
        /// <returns>The call statement.</returns>
        public static ICCodeStatement CreateOsimLogFileMessageStatement(object moduleNumber, int messageNumber, string text)
        {
            return new CCodeFunctionInvokeStatement(LogFileMessageFunction, moduleNumber, messageNumber, CCodeExpressionFormatter.StringLiteral(text));
        }

        #endregion
    }
}
