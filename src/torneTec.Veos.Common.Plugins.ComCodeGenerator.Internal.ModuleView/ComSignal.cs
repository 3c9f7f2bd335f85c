using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using System;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Represents a basic COM signal.
    /// </summary>
    /// <seealso cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.IComBasicSignal" />
    /// <seealso cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.IComExtendedSignal" />
    /// <seealso cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.IComItem" />
    internal class ComSignal : ComBasicSignal, IComExtendedSignal
    {
        /// <summary>
        /// Every property reads through to this definition on each access; nothing is copied or
        /// cached here.
        /// </summary>
        private readonly IComSignal signal;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComSignal"/> class.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public ComSignal(IComSignal signal)
        {
            // Rejecting null once here lets every getter below dereference the definition without
            // its own check.
            if (signal == null)
            {
                throw new ArgumentNullException();
            }
            this.signal = signal;
        }

        /// <summary>
        /// Gets the data invalid action.
        /// </summary>
        /// <value>
        /// The data invalid action.
        /// </value>
        public EnumComDataInvalidAction? DataInvalidAction
        {
            get { return this.signal.ComDataInvalidAction; }
        }

        /// <summary>
        /// Gets the rx data timeout action.
        /// </summary>
        /// <value>
        /// The rx data timeout action.
        /// </value>
        public EnumComRxDataTimeoutAction? RxDataTimeoutAction
        {
            get { return this.signal.ComRxDataTimeoutAction; }
        }

        /// <summary>
        /// Gets the transfer property.
        /// </summary>
        /// <value>
        /// The transfer property.
        /// </value>
        public EnumComTransferProperty TransferProperty
        {
            // An unset transfer property yields the enum's default member (value 0) instead of
            // null, unlike the nullable actions above.
            get { return this.signal.ComTransferProperty.GetValueOrDefault(); }
        }

        /// <summary>
        /// Gets the error notification.
        /// </summary>
        /// <value>
        /// The error notification.
        /// </value>
        public string ErrorNotification
        {
            get { return this.signal.ComErrorNotification; }
        }

        /// <summary>
        /// Gets the notification.
        /// </summary>
        /// <value>
        /// The notification.
        /// </value>
        public string Notification
        {
            get { return this.signal.ComNotification; }
        }

        /// <summary>
        /// Gets the timeout notification.
        /// </summary>
        /// <value>
        /// The timeout notification.
        /// </value>
        public string TimeoutNotification
        {
            get { return this.signal.ComTimeoutNotification; }
        }

        /// <summary>
        /// Gets the first timeout factor.
        /// </summary>
        /// <value>
        /// The first timeout factor.
        /// </value>
        public long? FirstTimeoutFactor
        {
            get { return this.signal.ComFirstTimeoutFactor; }
        }

        /// <summary>
        /// Gets the timeout factor.
        /// </summary>
        /// <value>
        /// The timeout factor.
        /// </value>
        public long? TimeoutFactor
        {
            get { return this.signal.ComTimeoutFactor; }
        }

        /// <summary>
        /// Gets the update bit position.
        /// </summary>
        /// <value>
        /// The update bit position.
        /// </value>
        public long? UpdateBitPosition
        {
            get { return this.signal.ComUpdateBitPosition; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has filter.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has filter; otherwise, <c>false</c>.
        /// </value>
        public bool HasFilter
        {
            // A null filter list and an empty one both count as no filter; FilterAlgorith depends
            // on this before indexing the first entry.
            get { return this.signal.ComFilter != null && this.signal.ComFilter.Count > 0; }
        }

        /// <summary>
        /// Gets the endianness.
        /// </summary>
        /// <value>
        /// The endianess.
        /// </value>
        public override EnumComSignalEndianess Endianness
        {
            get { return this.signal.ComSignalEndianess; }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public override EnumComSignalType Type
        {
            get { return this.signal.ComSignalType; }
        }

        /// <summary>
        /// Gets the bit position.
        /// </summary>
        /// <value>
        /// The bit position.
        /// </value>
        public override long BitPosition
        {
            get { return this.signal.ComBitPosition; }
        }

        /// <summary>
        /// Gets the size of the bit.
        /// </summary>
        /// <value>
        /// The size of the bit.
        /// </value>
        public override long BitSize
        {
            get { return this.signal.ComBitSize; }
        }

        /// <summary>
        /// Gets the id of the signal.
        /// </summary>
        /// <value>
        /// The id of the signal.
        /// </value>
        public override long HandleId
        {
            get { return this.signal.ComHandleId; }
        }

        /// <summary>
        /// Gets the filter algorith.
        /// </summary>
        /// <value>
        /// The filter algorith.
        /// </value>
        public override EnumComFilterAlgorithm? FilterAlgorith
        {
            get
            {
                // Only the first configured filter is read; any further entries are ignored.
                if (HasFilter)
                {
                    return this.signal.ComFilter[0].ComFilterAlgorithm;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the data invalid value.
        /// </summary>
        /// <value>
        /// The data invalid value.
        /// </value>
        public override long? DataInvalidValue
        {
            get { return this.signal.ComSignalDataInvalidValue; }
        }

        /// <summary>
        /// Gets the init value.
        /// </summary>
        /// <value>
        /// The init value.
        /// </value>
        public override long? InitValue
        {
            get { return this.signal.ComSignalInitValue; }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public override long? Length
        {
            get { return this.signal.ComSignalLength; }
        }

        /// <summary>
        /// Gets the invalid action notification.
        /// </summary>
        /// <value>
        /// The invalid action notification.
        /// </value>
        public override string InvalidNotification
        {
            get { return this.signal.ComInvalidNotification; }
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public override string Identifier
        {
            // This name is also the one passed into validation messages such as NoTimeOut.
            get { return this.signal.GetName(); }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <exception cref="ValidationException">If the signal configuration is invalid.</exception>
        public override void Validate()
        {
            // Base checks run first, so their failures are reported before the timeout rule below
            // is looked at.
            base.Validate();

            // A first timeout factor needs a regular timeout factor, but not the other way round.
            // For example, first 5 with timeout null throws NoTimeOut, while first null with
            // timeout 10 passes.
            if (FirstTimeoutFactor.HasValue)
            {
                if (!TimeoutFactor.HasValue)
                {
                    throw new ValidationException(new NoTimeOut(Identifier));
                }
            }
        }
    }
}
