/*
 * Wraps an object, one of its property names and a validation phase, so that constraints can read
 * that property's current value through reflection. The CreateValidationOrder factories build an
 * order and then check it. The object must not be null, the name must not be blank, and the
 * object's runtime type must have a public property with that name; otherwise the factory throws.
 * A lazily created Default order holds no object and an empty name, and it skips those checks.
 * GetPropertyValue repeats the check on each call before reading the property, and its generic
 * overload casts or converts the value.
 */
namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Internal.Validation.Base
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Properties;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

    /// <summary>
    /// A validation order is a wrapper for a validation request. The wrapper
    /// provides extensibility for future validation implementations without
    /// breaking existing implementations.
    /// </summary>
    internal class ValidationOrder : IValidationOrder
    {
        #region Private fields

        private readonly ISimulationObject objectToCheck;
        private readonly string propertyName;
        /// <summary>
        /// Set to ValidationPhase.AllPhases when the two-argument factory is used.
        /// </summary>
        private readonly ValidationPhase currentPhase;

        #endregion Private fields

        #region Private static attributes

        /// <summary>
        /// Created on first access to Default and then shared by every caller.
        /// </summary>
        private static IValidationOrder defaultOrder = null;
        private static readonly object defaultOrder_syncroot = new object();

        #endregion Private static attributes

        #region Public properties

        public static IValidationOrder Default
        {
            get
            {
                // The lock makes concurrent first reads create one instance between them.
                lock (defaultOrder_syncroot)
                {
                    if (defaultOrder == null)
                    {
                        defaultOrder = new ValidationOrder();
                    }

                    return defaultOrder;
                }
            }
        }

        /// <summary>
        /// Gets the simulation object to check.
        /// </summary>
        /// <value>
        /// The simulation object to check.
        /// </value>
        public ISimulationObject ObjectToCheck
        {
            get
            {
                return objectToCheck;
            }
        }

        /// <summary>
        /// Gets the property name.
        /// </summary>
        public string PropertyName
        {
            get { return propertyName; }
        }

        /// <summary>
        /// Gets the current phase.
        /// </summary>
        /// <value>
        /// The current phase.
        /// </value>
        public ValidationPhase CurrentPhase
        {
            get { return currentPhase; }
        }

        internal INamedSimulationObject ObjectNamespace { get; set; }

        #endregion Public properties

        public static IValidationOrder CreateValidationOrder(ISimulationObject objectToCheck, string propertyName)
        {
            // Validates for all phases; see the three-argument overload for the checks.
            return CreateValidationOrder(objectToCheck, propertyName, ValidationPhase.AllPhases);
        }

        public static IValidationOrder CreateValidationOrder(ISimulationObject objectToCheck, string propertyName, ValidationPhase phase)
        {
            var retVal = new ValidationOrder(objectToCheck, propertyName, phase);
            // The order is built first and then checked, so an invalid input throws here and no
            // order is returned. For example, a name of "  " throws ArgumentNullException for
            // propertyName.
            retVal.CheckParameters(objectToCheck, propertyName);

            return retVal;
        }

        /// <summary>
        /// Uses a null object and an empty name, which CheckParameters would reject, so this
        /// constructor is reachable only through Default.
        /// </summary>
        private ValidationOrder()
            : this(null, string.Empty, ValidationPhase.AllPhases)
        {
        }

        private ValidationOrder(ISimulationObject objectToCheck, string propertyName, ValidationPhase currentPhase)
        {
            this.objectToCheck = objectToCheck;
            this.propertyName = propertyName;
            this.currentPhase = currentPhase;
        }

        public object GetPropertyValue()
        {
            // Reference comparison against Default: that order has no object, so it yields null
            // instead of failing the check below.
            if (this == Default)
            {
                return null;
            }

            // We need to cache the exceptions here, because some validations checks the existence of certain
            // properties indirectly. This is done e. g. by checking the flyweight object.
            try
            {
                // Any failure of the check is rethrown as InvalidOperationException with the
                // original exception as the inner exception.
                CheckParameters(ObjectToCheck, PropertyName);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(ObjectModelResources.GetPropertyValue_Error_NoSuchParameter, ex);
            }

            Type type = ObjectToCheck.GetType();
            PropertyInfo propInfo = type.GetProperty(PropertyName);

            if (null == propInfo)
            {
                return null;
            }

            // Passing null index arguments reads a non-indexed property; an exception thrown by
            // the getter surfaces wrapped by reflection.
            return propInfo.GetValue(ObjectToCheck, null);
        }

        public TCastedType GetPropertyValue<TCastedType>()
        {
            var value = this.GetPropertyValue();

            if (null != value)
            {
                // Covers an exact match, a derived type or an interface the value implements.
                if (value is TCastedType)
                {
                    return (TCastedType)value;
                }
                else if(typeof(TCastedType).GetInterfaces().Contains(typeof(IConvertible)) && value is IConvertible)
                {
                    return (TCastedType)((IConvertible)value).ToType(typeof(TCastedType), System.Threading.Thread.CurrentThread.CurrentCulture);
                }
            }

            // A null value, or one with no conversion path, gives the default, such as 0 for int
            // or null for reference types.
            return default(TCastedType);
        }

        private void CheckParameters(ISimulationObject objectToCheck, string propertyName)
        {
            if (null == objectToCheck)
            {
                throw new ArgumentNullException("objectToCheck");
            }

            // A blank name, such as "" or "  ", is reported as ArgumentNullException, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            Type type = objectToCheck.GetType();
            // Type.GetProperty matches public properties only, so a non-public property counts as
            // missing.
            PropertyInfo propInfo = type.GetProperty(propertyName);

            if (null == propInfo)
            {
                throw new ArgumentException(string.Format(Properties.ObjectModelResources.CheckParameters_Error_NoSuchProperty,
                    objectToCheck.Id,
                    propertyName));
            }
        }
    }
}
