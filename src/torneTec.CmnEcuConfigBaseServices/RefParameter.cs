namespace torneTec.CmnEcuConfigBaseServices
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Class to represent a reference parameter.
    /// </summary>
    public class RefParameter : ParameterBase, IContainerSource, IApplyCancel
    {
        /// <summary>
        /// Member variable to store the temporary destination reference
        /// </summary>
        private DestinationRefAttribute tempDestinationReference;

        /// <summary>
        /// Member variable to store the destination reference.
        /// </summary>
        private DestinationRefAttribute destinationReference;

        /// <summary>
        /// Member variable to store the attributes.
        /// </summary>
        private Attribute[] attributes;

        /// <summary>
        /// Member variable to store the temporary reference.
        /// </summary>
        private string tempReference = string.Empty;

        /// <summary>
        /// Member variable to store the reference.
        /// </summary>
        private string reference = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="RefParameter"/> class.
        /// </summary>
        public RefParameter()
            : this(null, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RefParameter"/> class.
        /// </summary>
        /// <param name="attributes">The attributes.</param>
        public RefParameter(Attribute[] attributes)
            : base(null, string.Empty)
        {
            // This overload sets no parent and leaves both reference fields empty.
            this.attributes = attributes;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RefParameter"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="reference">The reference.</param>
        public RefParameter(IContainerHome parent, String reference)
            : base(parent, string.Empty)
        {
            // The pending and committed copies start equal, so Cancel before any edit changes
            // nothing.
            this.tempReference = reference;
            this.reference = reference; 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RefParameter"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="propertyName">Name of the property.</param>
        public RefParameter(IContainerHome parent, String reference, string propertyName)
            : base(parent, propertyName)
        {
            this.tempReference = reference;
            this.reference = reference;
        }

        /// <summary>
        /// Applies this instance.
        /// </summary>
        public override void Apply()
        {
            // Outside NORMAL mode the setters write only the pending temp fields, and Apply copies
            // them into the committed fields. In NORMAL mode, or with no root, the setters already
            // write both, so there is nothing to copy.
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                this.destinationReference = this.tempDestinationReference;
                this.reference = this.tempReference;
            }
        }

        /// <summary>
        /// Cancels this instance.
        /// </summary>
        public override void Cancel()
        {
            // Cancel drops pending edits by copying the committed values back over the temp
            // fields. The next read outside NORMAL mode then returns the committed value again.
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                this.tempDestinationReference = this.destinationReference;
                this.tempReference = this.reference;
            }
        }

        /// <summary>
        /// Method to get the focused destination reference.
        /// </summary>
        /// <returns>the focused destination reference.</returns>
        private DestinationRefAttribute GetFocusedDestinationReference()
        {
            // Same rule as GetFocusedReference, applied to the destination reference.
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                return this.tempDestinationReference;
            }

            return this.destinationReference;
        }

        /// <summary>
        /// Method to set the focused destination reference.
        /// </summary>
        /// <param name="value">the value.</param>
        private void SetFocusedDestinationReference(DestinationRefAttribute value)
        {
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                this.tempDestinationReference = value;
            }
            else
            {
                this.tempDestinationReference = value;
                this.destinationReference = value;
            }

            // Listeners are notified in both branches, even when only the pending copy changed.
            this.NotifyChanges();
        }

        /// <summary>
        /// Method to get the focused reference.
        /// </summary>
        /// <returns>the focused reference.</returns>
        private string GetFocusedReference()
        {
            // Reads follow the same mode rule as writes. Outside NORMAL mode the pending value is
            // shown, otherwise the committed one.
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                return this.tempReference;
            }

            return this.reference;
        }

        /// <summary>
        /// Method to set the focused reference.
        /// </summary>
        /// <param name="value">the value.</param>
        private void SetFocusedReference(string value)
        {
            // Outside NORMAL mode only the pending copy changes, so the edit can still be
            // cancelled. For example, with "A" committed, setting "B" makes Reference read "B"
            // until Cancel restores "A".
            if (this.root != null && this.root.CurrentOperationMode != OperationMode.NORMAL)
            {
                this.tempReference = value;
            }
            else
            {
                // In NORMAL mode, or with no root, the edit is committed at once and the pending
                // copy is updated too. A later switch out of NORMAL mode then starts from the
                // current value.
                this.tempReference = value;
                this.reference = value;
            }

            this.NotifyChanges();
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Returns only the type name, not the reference text.
            return this.GetType().Name;
        }

        /// <summary>
        /// Gets the attributes.
        /// </summary>
        /// <value>The attributes.</value>
        [Browsable(false)]
        public Attribute[] Attributes
        {
            get { return this.attributes; }
        }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        [TypeConverter(typeof(RefParameterConverter))]
        [Category("ReferenceParameter")]
        public string Reference
        {
            get
            {
                return this.GetFocusedReference();
            }

            set
            {
                this.SetFocusedReference(value);
            }
        }

        /// <summary>
        /// Method to get the parameter value.
        /// </summary>
        /// <returns>the parameter value</returns>
        public override object GetParameterValue()
        {
            return this.Reference;
        }

        /// <summary>
        /// Method to set the parameter value.
        /// </summary>
        /// <param name="value">the given parameter value.</param>
        public override void SetParameterValue(object value)
        {
            // value must not be null, because ToString is called on it directly. Values that are
            // not strings are stored as their text.
            this.Reference = value.ToString();
        }

        /// <summary>
        /// Gets or sets the destination reference.
        /// </summary>
        /// <value>The destination reference.</value>
        [Browsable(false)]
        public DestinationRefAttribute DestinationReference
        {
             get
            {
                return this.GetFocusedDestinationReference();
            }

            set
            {
                this.SetFocusedDestinationReference(value);
            }
        }
    }
}
