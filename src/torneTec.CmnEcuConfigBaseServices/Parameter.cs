using System;
using System.ComponentModel;
using System.Globalization;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Implements generic apply-cancel enabled parameter values.
    /// </summary>
    /// <typeparam name="T">Any type, e.g. double, bool, enumerations..</typeparam>
    public class Parameter<T> : ParameterBase, IContainerSource, IApplyCancel
    {
        /// <summary>
        /// committed value.
        /// </summary>
        private T value;
        /// <summary>
        /// focused value.
        /// </summary>
        private T tempValue;
        /// <summary>
        /// is set flag.
        /// </summary>
        private bool isTempValueSet;
        /// <summary>
        /// ec attribute collection.
        /// </summary>
        private AttributeCollection parameterAttributes;

        /// <summary>
        /// Parameter cannot be initialized without attributes if it is a container childe.
        /// </summary>
        /// <param name="parameterAttributes"></param>
        public Parameter(Attribute[] parameterAttributes)
            : base(null, string.Empty)
        {
            // The parameter is built with no parent, so SetValue writes its value like any other
            // call made without a root.
            this.parameterAttributes = new AttributeCollection(parameterAttributes);

            // String parameters start as an empty string rather than null, even when no default
            // follows.
            if (typeof(T) == typeof(string))
            {
                this.SetValue((T)((object)(string.Empty)));
            }

            // Only the first DefaultValueAttribute is used.
            object defaultValue = null;
            if (parameterAttributes != null)
            {
                foreach (Attribute attribute in parameterAttributes)
                {
                    DefaultValueAttribute defVal = attribute as System.ComponentModel.DefaultValueAttribute;
                    if (defVal != null)
                    {
                        defaultValue = defVal.Value;
                        break;
                    }
                }
            }
            try
            {
                // A null or empty default leaves the initial value in place.
                if (defaultValue != null && !string.IsNullOrEmpty(defaultValue.ToString()))
                {
                    if (typeof(T) == typeof(string))
                    {
                        this.SetValue((T)(object)defaultValue.ToString());
                    }
                    else if (typeof(T) == typeof(double))
                    {
                        // Doubles parse invariantly, so "0.5" works under any culture. Int64 and
                        // bool use the current culture.
                        this.SetValue((T)(object)double.Parse(defaultValue.ToString(), CultureInfo.InvariantCulture));
                    }
                    else if (typeof(T) == typeof(Int64))
                    {
                        this.SetValue((T)(object)Int64.Parse(defaultValue.ToString()));
                    }
                    else if (typeof(T) == typeof(bool))
                    {
                        this.SetValue((T)(object)bool.Parse(defaultValue.ToString().ToLower()));
                    }
                    else
                    {
                        // Any other T is assumed to be an enum. A parse or cast failure is
                        // swallowed below, leaving the initial value.
                        this.SetValue((T)Enum.Parse(typeof(T), defaultValue.ToString()));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parameter cannot be initialized without attributes if it is a container childe, please
        /// specify an <value>parent</value> or setAttributes.
        /// </summary>
        public Parameter()
            : base(null, string.Empty)
        {
            if (typeof(T) == typeof(string))
            {
                this.SetValue((T)((object)(string.Empty)));
            }
        }

        /// <summary>
        /// Default constructor of <see cref="Parameter{T}"/> class.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        public Parameter(IContainerHome parent)
            : base(parent, string.Empty)
        {
            isTempValueSet = false;
        }

        /// <summary>
        /// Default constructor of <see cref="Parameter{T}"/> class.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="propertyName">The name of the property that represents this object.</param>
        public Parameter(IContainerHome parent, string propertyName)
            : base(parent, propertyName)
        {
            isTempValueSet = false;
        }

        /// <summary>
        /// Confirm the temporary value as the committed value.
        /// </summary>
        public override void Apply()
        {
            // Apply and Cancel do nothing without a root or in NORMAL mode, because
            // SetFocusedValue has already written the committed value there.
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                if (this.isTempValueSet)
                {
                    this.value = tempValue;
                }
                // The flag is cleared even when nothing was staged, so the next read copies the
                // committed value again.
                this.isTempValueSet = false;
                this.root.RemoveChangedParameters(this);
            }
        }

        /// <summary>
        /// Discards the temporary value.
        /// </summary>
        public override void Cancel()
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                if (this.isTempValueSet)
                {
                    // Cancel unregisters the parameter only if a temporary value existed.
                    this.isTempValueSet = false;
                    this.root.RemoveChangedParameters(this);
                }
            }
        }

        [System.ComponentModel.Category("Parameter")]
        public T Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Sets the value of the parameter, depending on the current mode only the 
        /// temporary value (apply-cancel mode) or the committed value (normal mode) is set.
        /// </summary>
        /// <param name="value">The typed value.</param>
        public void SetValue(T value)
        {
            SetFocusedValue(value);
        }

        /// <summary>
        /// Gets the value depending on the current mode it is the temporary or the committed value.
        /// In apply-cancel mode the temporary value will be returned.
        /// </summary>
        /// <returns>The typed value.</returns>
        public T GetValue()
        {
            return GetFocusedValue();
        }

        public override object GetParameterValue()
        {
            return this.GetValue();
        }

        public override void SetParameterValue(object value)
        {
            // A value of another type, or null, is ignored without error. For example, a string
            // passed to a Parameter<double>.
            if (value is T)
            {
                this.SetValue((T)value);
            }
        }

        /// <summary>
        /// If apply-cancel mode, the temporary value is set first, then the committed value will be used.
        /// </summary>
        internal T GetFocusedValue()
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                // In apply-cancel mode even a read stages the value, by copying the committed
                // value into tempValue. A later Apply then commits that same value.
                if (!this.isTempValueSet)
                {
                    this.tempValue = this.value;
                    this.isTempValueSet = true;
                }
                return this.tempValue;
            }
            else
            {
                return this.value;
            }
        }

        /// <summary>
        /// Sets the temporary value in apply-cancel mode, otherwise the committed value will be set directly nad
        /// the temporary value will be discarded. The committed value will be returned next time again.
        /// </summary>
        /// <param name="value">to be set.</param>
        internal void SetFocusedValue(T value)
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                this.tempValue = value;
                this.isTempValueSet = true;
            }
            else
            {
                this.value = value;
            }

            // Changes are reported in both modes, even when the new value equals the old one.
            NotifyChanges();
        }
    }
}
