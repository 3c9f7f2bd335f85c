/*
 * A Warning-level constraint that passes when the value returned by GetValueToCheck is a
 * simulation object whose Name matches a C identifier pattern. A value of any other type, or any
 * exception, gives false without a message.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Constraints
{
    using System;
    using Internal.Validation.Base;
    using Messages;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// Check if an object's name is a valid C identifier
    /// </summary>
    internal class CIdentifierConstraint : ValidationConstraintBase
    {
        public CIdentifierConstraint()
            : base(ConstraintSeverity.Warning)
        {
        }

        protected override bool ExecuteInternal()
        {
            try
            {
				object objectName = this.GetValueToCheck();

				if (objectName is ISimulationObject)
				{
				    // "_speed1" matches, but "1speed", "my-name" and "" do not, because the first
				    // character class needs exactly one letter or underscore.
				    const string regex = @"^[a-zA-Z_][a-zA-Z_0-9]*$";
				    bool retVal = System.Text.RegularExpressions.Regex.Match((objectName as ISimulationObject).Name, regex).Success;

					// The message names the order's property and the order's object, not the
					// checked value, and is added only when both are available.
					if (!retVal && null != this.CurrentOrder && null != this.CurrentOrder.ObjectToCheck)
					{
					    this.AppendMessage(new NoCIdentifierDetectedMessage(CurrentOrder.PropertyName,
						    CurrentOrder.ObjectToCheck.Name));
					}

					return retVal;
				}
            }
            catch (Exception)
            {
                // For example, a null Name makes Regex.Match throw; this counts as a failure with
                // no message.
                return false;
            }

            return false;
        }
    }
}
