namespace torneTec.CmnEcuConfigBaseServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    /// Class to summarize parameters and parameterGroups in ECU Configurator.
    /// </summary>
    /// <typeparam name="T">parameter type that the paramters should hold.</typeparam>
    public class Parameters<T> : IParameters<T>, IList, IParametersInternal, ICustomTypeDescriptor, IContainerSource, IApplyCancel
    {
        /// <summary>
        /// Member variable to hold the parent module, the parameters belong to.
        /// </summary>
        private Module root;

        /// <summary>
        /// Member variable to hold the parent, the parameters belong to.
        /// </summary>
        private IContainerHome parent;

        /// <summary>
        /// Member variable to hold the list of parameters.
        /// </summary>
        private List<ParameterBase> parameters;

        /// <summary>
        /// Member variable to hold the list of temporary parameters.
        /// </summary>
        private List<ParameterBase> tempParameters;

        /// <summary>
        /// Member variable to hold the minimum amount of parameters.
        /// </summary>
        private double multiplicityMin;

        /// <summary>
        /// Member variable to hold the maximum amount of parameters.
        /// </summary>
        private double multiplicityMax;

        /// <summary>
        /// Member variable to reference the container definition, the parameters belong to.
        /// </summary>
        private string definitionRef;

        /// <summary>
        /// Member variable to hold the parameter info.
        /// </summary>
        private PropertyInfo parameterInfo;

        /// <summary>
        /// Member variable to hold the property name, the parameters belong to.
        /// </summary>
        private string propertyName;

        /// <summary>
        /// Member variable to hold the data type of the parameters.
        /// </summary>
        private EnumPropertyType itemType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameters"/> class.
        /// </summary>
        /// <param name="parent">The parent, the created parameters belong to.</param>
        /// <param name="propertyName">Name of the property the created parameters belong to.</param>
        public Parameters(IContainerHome parent, string propertyName)
        {
            this.parent = parent;
            // parent must not be null and must expose a public property named propertyName,
            // otherwise the following lines throw NullReferenceException.
            this.root = parent.Root;
            this.propertyName = propertyName;

            this.parameterInfo = parent.GetType().GetProperty(propertyName);

            var attributesLowerMultiplicity = this.parameterInfo.GetCustomAttributes(typeof(LowerMultiplicityAttribute), false) as LowerMultiplicityAttribute[];
            // When there is exactly one attribute and its text does not parse as a double (current
            // culture), the bound becomes PositiveInfinity. The upper bound follows the same rule.
            if (attributesLowerMultiplicity == null || (attributesLowerMultiplicity.Length == 1 && !Double.TryParse(attributesLowerMultiplicity[0].Text, out this.multiplicityMin)))
            {
                this.multiplicityMin = Double.PositiveInfinity;
            }

            var attributesUpperMultiplicity = this.parameterInfo.GetCustomAttributes(typeof(UpperMultiplicityAttribute), false) as UpperMultiplicityAttribute[];
            if (attributesUpperMultiplicity == null || (attributesUpperMultiplicity.Length == 1 && !Double.TryParse(attributesUpperMultiplicity[0].Text, out this.multiplicityMax)))
            {
                this.multiplicityMax = Double.PositiveInfinity;
            }

            var attributesPropertyType = this.parameterInfo.GetCustomAttributes(typeof(PropertyTypeAttribute), false) as PropertyTypeAttribute[];
            if (attributesPropertyType != null && attributesPropertyType.Length == 1)
            {
                // Without this attribute itemType keeps its default. CreateNewParameterByValue
                // builds items only for PARAMETER and REF_PARAMETER.
                this.itemType = attributesPropertyType[0].PropertyType;
            }

            var attributesDefinitionRef = this.parameterInfo.GetCustomAttributes(typeof(DefinitionRefAttribute), false) as DefinitionRefAttribute[];
            if (attributesDefinitionRef != null && attributesDefinitionRef.Length == 1)
            {
                this.definitionRef = attributesDefinitionRef[0].Text;
            }

            this.parameters = new List<ParameterBase>();

            // Both lists start empty but are separate objects, so staged edits never alias the
            // committed list.
            this.tempParameters = new List<ParameterBase>(this.parameters);
        }

        /// <summary>
        /// Method to apply the values to the parameters.
        /// </summary>
        public void Apply()
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                // Only list membership is staged here. The values inside each parameter have their
                // own Apply and Cancel. Copying keeps later staged edits out of the committed
                // list.
                this.parameters = new List<ParameterBase>(this.tempParameters);
            }
        }

        /// <summary>
        /// Method to cancel the modification of the parameter values.
        /// </summary>
        public void Cancel()
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                // Discards the staged membership by copying the committed list back. This does
                // nothing in NORMAL mode or without a root.
                this.tempParameters = new List<ParameterBase>(this.parameters);
            }
        }

        /// <summary>
        /// Method to get the name of the property, the parameters belong to.
        /// </summary>
        /// <returns>name of the correspondent property.</returns>
        public string GetPropertyName()
        {
            return this.propertyName;
        }

        /// <summary>
        /// Method to set the module the parameters belong to.
        /// </summary>
        /// <param name="root">module, the parameters belong to.</param>
        public void SetRoot(Module root)
        {
            this.root = root;
        }

        /// <summary>
        /// Method to set the parent the parameters belong to.
        /// </summary>
        /// <param name="parent">parent, the parameters belong to.</param>
        public void SetParent(IContainerHome parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Method to remove a parameter by an index in the parameter list.
        /// </summary>
        /// <param name="index">index of the parameter to be removed.</param>
        public void RemoveAt(int index)
        {
            // Every edit goes through ParameterValues, which is the staged list in apply-cancel
            // mode and the committed list otherwise.
            this.ParameterValues.RemoveAt(index);
            this.NotifyChanges();
        }

        /// <summary>
        /// Method to clear the parameter list.
        /// </summary>
        public void Clear()
        {
            this.ParameterValues.Clear();
            this.NotifyChanges();
        }

        /// <summary>
        /// Method to get a value-enumerator.
        /// </summary>
        /// <returns>value enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.ToValues().GetEnumerator();
        }

        /// <summary>
        /// Method to get a value-enumerator
        /// </summary>
        /// <returns>value enumerator.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return this.ToValues().GetEnumerator();
        }

        /// <summary>
        /// Method to get the index of a given parameter in the parameter list.
        /// </summary>
        /// <param name="parameter">parameter to be found.</param>
        /// <returns>index of the given parameter.</returns>
        public int IndexOf(object parameter)
        {
            var idx = -1;

            // A ParameterBase is searched in the list itself. A plain T is matched against the
            // extracted values and gives the first equal one. Anything else gives -1.
            var parameterBase = parameter as ParameterBase;
            if (parameterBase != null)
            {
                idx = this.ParameterValues.IndexOf(parameterBase);
            }
            else if (parameter is T)
            {
                idx = this.ToValues().IndexOf((T)parameter);
            }

            return idx;
        }

        /// <summary>
        /// Method to insert a parameter to the parameter list.
        /// </summary>
        /// <param name="index">index, at which position the value should be inserted.</param>
        /// <param name="parameter">parameter value.</param>
        public void Insert(int index, object parameter)
        {
            var parameterBase = parameter as ParameterBase;
            if (parameterBase != null)
            {
                this.ParameterValues.Insert(index, parameterBase);
                this.NotifyChanges();
                return;
            }

            // A value that is not T, or an unsupported itemType, yields null, and the insert is
            // skipped without error.
            var newParameter = this.CreateNewParameterByValue(parameter);
            if (newParameter != null)
            {
                this.ParameterValues.Insert(index, newParameter);
                this.NotifyChanges();
            }
        }
        
        /// <summary>
        /// Method to remove a parameter from the parameter list.
        /// </summary>
        /// <param name="parameter">parameter to be removed.</param>
        public void Remove(object parameter)
        {
            var parameterBase = parameter as ParameterBase;
            if (parameterBase != null)
            {
                this.ParameterValues.Remove(parameterBase);
                return;
            }

            if (parameter is T)
            {
                // The position in ToValues equals the position in ParameterValues, because values
                // are extracted one per entry in order.
                var idx = this.ToValues().IndexOf((T)parameter);
                if (idx >= 0)
                {
                    this.ParameterValues.RemoveAt(idx);
                    this.NotifyChanges();
                }
            }
        }

        /// <summary>
        /// Method to add a parameter to the parameter list, the value-guid is appended at the same time.
        /// </summary>
        /// <param name="parameter">paramter value.</param>
        /// <param name="guid">value-guid.</param>
        /// <returns>index of the added parameter value.</returns>
        public int Add(object parameter, Guid guid)
        {
            var idx = this.Add(parameter);
            // The guid is set only when the add succeeded. -1 leaves the list unchanged.
            if (idx >= 0)
            {
                this.ParameterValues[idx].SourceGuid = guid;
            }

            return idx;
        }

        /// <summary>
        /// Method to get the value-guid by given index.
        /// </summary>
        /// <param name="index">index of the parameter value in the list.</param>
        /// <returns>the correspondent guid.</returns>
        public Guid GetSourceGuid(int index)
        {
            return this.ParameterValues[index].SourceGuid;
        }

        /// <summary>
        /// Method to add a parameter to the parameter list.
        /// </summary>
        /// <param name="parameter">paramter value.</param>
        /// <returns>index of the added parameter value.</returns>
        public int Add(object parameter)
        {
            var idx = -1;

            var parameterBase = parameter as ParameterBase;
            if (parameterBase != null)
            {
                this.ParameterValues.Add(parameterBase);
                // IndexOf returns the first occurrence, so a ParameterBase added twice reports its
                // earlier position.
                idx = this.ParameterValues.IndexOf(parameterBase);
            }
            else
            {
                var newParameter = this.CreateNewParameterByValue(parameter);
                if (newParameter != null)
                {
                    this.ParameterValues.Add(newParameter);
                    idx = this.ParameterValues.IndexOf(newParameter);
                }
            }

            // Changes are reported only when something was actually added.
            if (idx >= 0)
            {
                this.NotifyChanges();
            }

            return idx;
        }

        /// <summary>
        /// Method to check, if a given parameter value exists in the parameter list.
        /// </summary>
        /// <param name="parameter">parameter value to check.</param>
        /// <returns>true, if the given parameter value is found, else false.</returns>
        public bool Contains(object parameter)
        {
            var contains = false;

            var parameterBase = parameter as ParameterBase;
            if (parameterBase != null)
            {
                contains = this.ParameterValues.Contains(parameterBase);
            }
            else if (parameter is T)
            {
                contains = this.ToValues().Contains((T)parameter);
            }

            return contains;
        }

        /// <summary>
        /// Method to copy the parameter values of the parameter list in an one-dimensional array.
        /// </summary>
        /// <param name="array">array to copy the parameter values in.</param>
        /// <param name="arrayIndex">index of the given array, whereby the copy process should be started.</param>
        public void CopyTo(Array array, int arrayIndex)
        {
            var curIdx = arrayIndex;

            var values = this.ToValues();
            for (var idx = 0; idx < values.Count; idx++)
            {
                // The array needs Count free slots from arrayIndex and must accept T, otherwise
                // Array.SetValue throws.
                array.SetValue(values[idx], curIdx);
                curIdx++;
            }
        }

        /// <summary>
        /// Method to return the focused parameter list.
        /// </summary>
        /// <returns>the focused parameter list.</returns>
        private List<ParameterBase> GetFocusedList()
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                // A null staged list is rebuilt from the committed one on first access in
                // apply-cancel mode.
                if (this.tempParameters == null)
                {
                    this.tempParameters = new List<ParameterBase>(this.parameters);
                }

                return this.tempParameters;
            }

            return this.parameters;
        }

        /// <summary>
        /// Method to notify changes on the parameters.
        /// </summary>
        internal void NotifyChanges()
        {
            if (this.root != null)
            {
                // The whole list is registered as changed. Without a root nothing is recorded.
                this.root.AddChangedParameters(this);
            }
        }

        /// <summary>
        /// Method to create a unique name.
        /// </summary>
        /// <param name="listOfNames">list of names to ensure that the name is unique.</param>
        /// <param name="name">name that shall be made unique</param>
        /// <returns>an unique name.</returns>
        private string CreateUnifiedName(ICollection<string> listOfNames, string name)
        {
            int counter = 0;
            var curName = name;
            while (listOfNames.Contains(curName))
            {
                // The suffix here is a plain number, so "x" becomes "x1", then "x2".
                // ModuleManager.CreateUnifiedName produces "x_1_" instead.
                curName = name + (++counter);
            }

            return curName;
        }

        /// <summary>
        /// Gets or sets the root.
        /// </summary>
        /// <value>The root.</value>
        [Browsable(false)]
        public Module Root
        {
            get
            {
                return this.root;
            }
            
            set
            {
                this.root = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        [Browsable(false)]
        public IContainerHome Parent
        {
            get
            {
                return this.parent;
            }
            
            set
            {
                this.parent = value;
            }
        }

        /// <summary>
        /// Gets the upper multiplicity.
        /// </summary>
        /// <value>The upper multiplicity.</value>
        public double UpperMultiplicity
        {
            get
            {
                return this.multiplicityMax;
            }
        }

        /// <summary>
        /// Gets the lower multiplicity.
        /// </summary>
        /// <value>The lower multiplicity.</value>
        public double LowerMultiplicity
        {
            get
            {
                return this.multiplicityMin;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="System.Object"/> at the specified index.
        /// </summary>
        /// <value></value>
        public object this[int index]
        {
            get
            {
                // The getter returns the extracted value, not the ParameterBase.
                return this.ToValues()[index];
            }

            set
            {
                // A ParameterBase replaces the slot. Any other value goes to the existing
                // parameter, which ignores values of the wrong type.
                var parameterBase = value as ParameterBase;
                if (parameterBase != null)
                {
                    this.ParameterValues[index] = parameterBase;
                    return;
                }
                
                parameterBase = this.ParameterValues[index];
                if (parameterBase != null)
                {
                    parameterBase.SetParameterValue(value);    
                }
            }
        }

        /// <summary>
        /// Gets the count of parameter values.
        /// </summary>
        /// <value>The count.</value>
        public int Count 
        {
            get
            {
                return this.ParameterValues.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is fixed size.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is fixed size; otherwise, <c>false</c>.
        /// </value>
        public bool IsFixedSize 
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is synchronized.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is synchronized; otherwise, <c>false</c>.
        /// </value>
        public bool IsSynchronized 
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the sync root.
        /// </summary>
        /// <value>The sync root.</value>
        public object SyncRoot 
        {
            get
            {
                // SyncRoot is the focused list, which becomes a different object whenever Apply,
                // Cancel or the operation mode switches lists.
                return this.ParameterValues;
            }
        }

        /// <summary>
        /// Gets the parameter values in the focused list.
        /// </summary>
        /// <value>The parameterListeners.</value>
        [Browsable(false)]
        public List<ParameterBase> ParameterValues
        {
            get
            {
                return this.GetFocusedList();
            }
        }

        /// <summary>
        /// Method to get the parameter value list of the focused list.
        /// </summary>
        /// <returns>list of the focused parameter value list.</returns>
        public List<ParameterBase> GetParameterValues()
        {
            return this.ParameterValues;
        }

        /// <summary>
        /// Method to get the value type.
        /// </summary>
        /// <returns>the class type of the value</returns>
        public Type GetParameterValueType()
        {
            return typeof(T);
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <returns>the class name</returns>
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// Gets the attributes.
        /// </summary>
        /// <returns>attribute collection.</returns>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// Gets the name of the component.
        /// </summary>
        /// <returns>the name of the parameters, if available. Else null.</returns>
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Gets the converter.
        /// </summary>
        /// <returns>a type converter.</returns>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// Gets the default event.
        /// </summary>
        /// <returns>the default event descriptor.</returns>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// Gets the default property.
        /// </summary>
        /// <returns>the default property descriptor.</returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// Gets the editor.
        /// </summary>
        /// <param name="editorBaseType">Type of the editor base.</param>
        /// <returns>an editor, that is derived from given base editor type.</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Gets the events, which match with given attributes.
        /// </summary>
        /// <param name="attributes">given attributes.</param>
        /// <returns>a list of event descriptors, that match with the given attribute list.</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Gets all events.
        /// </summary>
        /// <returns>a list of all event descriptors.</returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Gets the property owner.
        /// </summary>
        /// <param name="pd">The property descriptor.</param>
        /// <returns>the object holding the given property.</returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <param name="attributes">The attributes.</param>
        /// <returns>a list of all property descriptors</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is not applied, and every entry is listed.
            return this.GetProperties();
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <returns>a list of all property descriptors</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            if (this.itemType == EnumPropertyType.REF_PARAMETER)
            {
                var conv = new RefParameterConverter();
            }

            // One descriptor per entry, named after the property and index. For property "Gain"
            // these are "Gain[0]", "Gain[1]" and so on.
            for (int i = 0; i < this.ParameterValues.Count; i++)
            {
                object value = null;
                if (this.itemType == EnumPropertyType.REF_PARAMETER)
                {
                    // REF entries show RefParameterConverter.ConvertTo output instead of the raw
                    // reference string.
                    value = RefParameterConverter.ConvertTo(this, this[i]);
                }
                else
                {
                    value = this[i];
                }

                var pd = new ListParameterDescriptor<string>(this.propertyName + "[" + i.ToString() + "]", value.ToString());
                pdc.Add(pd);
            }

            return pdc;
        }

        /// <summary>
        /// Method to get a value list from the focused parameter value list.
        /// </summary>
        /// <returns>a value list.</returns>
        private List<T> ToValues()
        {
            List<T> values = new List<T>(this.ParameterValues.Count);
            RefParameter tmpRefParameter;
            foreach (ParameterBase parameter in this.ParameterValues)
            {
                tmpRefParameter = parameter as RefParameter;
                if (tmpRefParameter != null)
                {
                    // This requires T to match the type of Reference, otherwise the cast throws
                    // InvalidCastException.
                    values.Add((T)(object)tmpRefParameter.Reference); // double cast used to circumvent ambiguity in compiler
                }
                else
                {
                    // Any other entry must be a Parameter<T>. A different type makes the "as"
                    // yield null and throws NullReferenceException.
                    values.Add((parameter as Parameter<T>).Value);
                }
            }

            return values;
        }

        /// <summary>
        /// Method to create an new parameter value by a given value.
        /// </summary>
        /// <param name="value">parameter value based on the wanted value type.</param>
        /// <returns>a parameter value based on the generated parameter.</returns>
        private ParameterBase CreateNewParameterByValue(object value)
        {
            ParameterBase tmpParameter = null;

            if (value is T)
            {
                // Only PARAMETER and REF_PARAMETER are supported. Any other itemType returns null.
                if (this.itemType == EnumPropertyType.PARAMETER)
                {
                    var parameter = new Parameter<T>(this.parent, this.propertyName);
                    parameter.Value = (T)value;
                    tmpParameter = parameter;
                }
                else if (this.itemType == EnumPropertyType.REF_PARAMETER)
                {
                    // A RefParameter stores the value's ToString() as its reference.
                    var refParameter = new RefParameter(this.parent, value.ToString(), this.propertyName);
                    tmpParameter = refParameter;
                }
            }

            return tmpParameter;
        }

        /// <summary>
        /// Method to get the string of the instance.
        /// </summary>
        /// <returns>the string.</returns>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
