namespace torneTec.CmnEcuConfigBaseServices
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Class to summarize parameters within a container hierarchy and 
    /// describe them in PropertyGrid-control.
    /// </summary>
    public class ParameterDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Member variable to store the info about the PropertyDescriptor, that is available at GUI.
        /// </summary>
        PropertyDescriptor originalProperty;

        /// <summary>
        /// Member variable to store the attributes of the ogiginal property descriptor,
        /// that are available at GUI.
        /// </summary>
        Attribute[] attributes;

        /// <summary>
        /// Member variable to store the container, in which the parameter belongs.
        /// </summary>
        private object container;

        /// <summary>
        /// Constructor of class ParameterDescriptor.
        /// </summary>
        /// <param name="container">Container that holds the parameter.</param>
        /// <param name="originalProperty">description of the parameter/property.</param>
        /// <param name="attributes">attributes that belong to the parameter.</param>
        public ParameterDescriptor(object container, PropertyDescriptor originalProperty, Attribute[] attributes)
            : base(originalProperty.Name, attributes)
        {
            // The stored container replaces the component argument in every value operation below.
            // A property grid can then show a parameter of another object as if it belonged to the
            // selected one.
            this.container = container;
            this.originalProperty = originalProperty;
            this.attributes = attributes;
        }

        /// <summary>
        /// Property to set and get value, if a property/parameter can be reset.
        /// </summary>
        /// <param name="component">component that holds the parameter.</param>
        /// <returns>true, if the parameter can be reset, else false.</returns>
        public override bool CanResetValue(object component)
        {
            // The component argument is ignored; the question is put to the stored container.
            return this.originalProperty.CanResetValue(this.container);
        }

        /// <summary>
        /// Property to set and get the category, the parameter is assigned to.
        /// </summary>
        public override string Category
        {
            get
            {
                // The first CategoryAttribute in the attributes passed to the constructor
                // overrides the original property's category.
                foreach (Attribute attribute in this.attributes)
                {
                    var attributeCategory = attribute as CategoryAttribute;
                    if (attributeCategory != null)
                    {
                        return attributeCategory.Category;
                    }
                }

                // Used only when the supplied attributes contain no category.
                return this.originalProperty.Category;
            }
        }

        /// <summary>
        /// Property to get the class type of the container that holds the parameter.
        /// </summary>
        public override Type ComponentType
        {
            get { return this.originalProperty.ComponentType; }
        }

        /// <summary>
        /// Property to set and get the display name of the parameter.
        /// </summary>
        public override string DisplayName
        {
            get { return this.originalProperty.DisplayName; }
        }

        /// <summary>
        /// Property to set and get the description of the parameter.
        /// </summary>
        public override string Description
        {
            get { return this.originalProperty.Description; }
        }

        /// <summary>
        /// Method to get the value of the parameter.
        /// </summary>
        /// <param name="component">container that holds the parameter.</param>
        /// <returns>value of the correspondent parameter.</returns>
        public override object GetValue(object component)
        {
            // Reads the value from the stored container, whatever component the caller passes.
            return this.originalProperty.GetValue(this.container);
        }

        /// <summary>
        /// Property to set and get, if the parameter is read only.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return this.originalProperty.IsReadOnly; }
        }

        /// <summary>
        /// Property to set and get the name parameter.
        /// </summary>
        public override string Name
        {
            get { return this.originalProperty.Name; }
        }

        /// <summary>
        /// Property to set and get the type of the parameter.
        /// </summary>
        public override Type PropertyType
        {
            get { return this.originalProperty.PropertyType; }
        }

        /// <summary>
        /// Method to reset the parameter.
        /// </summary>
        /// <param name="component">container that holds the parameter.</param>
        public override void ResetValue(object component)
        {
            // Resets the value on the stored container, not on the component argument.
            this.originalProperty.ResetValue(this.container);
        }

        /// <summary>
        /// Method that returns true, if the parameter value is serialized.
        /// </summary>
        /// <param name="component">container that holds the parameter.</param>
        /// <returns>true, if the parameter value should be serialized, else false.</returns>
        public override bool ShouldSerializeValue(object component)
        {
            return this.originalProperty.ShouldSerializeValue(this.container);
        }

        /// <summary>
        /// Method to set the value of the parameter.
        /// </summary>
        /// <param name="component">container, that holds the parameter.</param>
        /// <param name="value">value, the parameter should represent.</param>
        public override void SetValue(object component, object value)
        {
            // Writes go to the stored container. The component argument is ignored.
            this.originalProperty.SetValue(this.container, value);
        }
    }
}
