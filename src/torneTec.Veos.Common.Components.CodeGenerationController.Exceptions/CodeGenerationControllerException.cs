/*
 * Defines the exception type for the code generation controller. It derives from
 * CodeGenerationException and only adds constructors that pass a message, and optionally an inner
 * exception, to the base.
 */
using torneTec.Veos.Common.Libraries.BuilderTypes.Exceptions;
using System;

namespace torneTec.Veos.Common.Components.CodeGenerationController.Exceptions
{
    public class CodeGenerationControllerException : CodeGenerationException
	{
		#region Constructors

		public CodeGenerationControllerException (string message) : base (message)
		{
		}

		public CodeGenerationControllerException (string message, Exception innerException): base (message, innerException)
		{
		}

		#endregion
	}
}
