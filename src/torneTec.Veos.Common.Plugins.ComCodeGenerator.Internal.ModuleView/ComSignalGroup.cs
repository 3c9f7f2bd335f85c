using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// Represents a COM signal group.
    /// </summary>
    /// <seealso cref="System.Collections.ObjectModel.Collection{ComGroupSignal}" />
    /// <seealso cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.IComExtendedSignal" />
    internal class ComSignalGroup : Collection<ComGroupSignal>, IComExtendedSignal, IValidate
    {
        /// <summary>
        /// Group-level properties read through to this definition; the member signals are wrapped
        /// once in the constructor.
        /// </summary>
        private readonly IComSignalGroup signalGroup;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComSignalGroup"/> class.
        /// </summary>
        /// <param name="signalGroup">The signal group.</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="signalGroup"/> is <c>null</c>.
        /// </exception>
        public ComSignalGroup(IComSignalGroup signalGroup)
        {
            // A missing member collection is rejected under the same parameter name. An empty
            // collection passes here and is only reported by Validate.
            if (signalGroup == null || signalGroup.ComGroupSignal == null)
            {
                throw new ArgumentNullException("signalGroup");
            }
            this.signalGroup = signalGroup;
            // Members keep the source order; Length and BitSize sum over exactly these wrappers.
            foreach (IComGroupSignal signal in signalGroup.ComGroupSignal)
            {
                Add(new ComGroupSignal(signal));
            }
        }

        /// <summary>
        /// Gets the rx data timeout action.
        /// </summary>
        /// <value>
        /// The rx data timeout action.
        /// </value>
        public EnumComRxDataTimeoutAction? RxDataTimeoutAction
        {
            get { return this.signalGroup.ComRxDataTimeoutAction; }
        }

        /// <summary>
        /// Gets the transfer property.
        /// </summary>
        /// <value>
        /// The transfer property.
        /// </value>
        public EnumComTransferProperty TransferProperty
        {
            get { return this.signalGroup.ComTransferProperty.GetValueOrDefault(); }
        }

        /// <summary>
        /// Gets the error notification.
        /// </summary>
        /// <value>
        /// The error notification.
        /// </value>
        public string ErrorNotification
        {
            get { return this.signalGroup.ComErrorNotification; }
        }

        /// <summary>
        /// Gets the endianness.
        /// </summary>
        /// <value>
        /// The endianess.
        /// </value>
        public EnumComSignalEndianess Endianness
        {
            get
            {
                // A group has no single byte order, so reading this always throws
                // NotSupportedException; callers must handle groups before asking for it.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public EnumComSignalType Type
        {
            get
            {
                // A group is always reported as the UINT8_N type, whatever its members are.
                return EnumComSignalType.UINT8_N;
            }
        }

        /// <summary>
        /// Gets the data invalid action.
        /// </summary>
        /// <value>
        /// The data invalid action.
        /// </value>
        public EnumComDataInvalidAction? DataInvalidAction
        {
            get { return this.signalGroup.ComDataInvalidAction; }
        }

        /// <summary>
        /// Gets the data invalid value.
        /// </summary>
        /// <value>
        /// The data invalid value.
        /// </value>
        public long? DataInvalidValue
        {
            // A group has no single invalid value; reading this always throws
            // InvalidOperationException.
            get { throw new InvalidOperationException(); }
        }

        /// <summary>
        /// Gets the init value.
        /// </summary>
        /// <value>
        /// The init value.
        /// </value>
        public long? InitValue
        {
            // A group has no single init value; reading this always throws
            // InvalidOperationException.
            get { throw new InvalidOperationException(); }
        }

        /// <summary>
        /// Gets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public long? Length
        {
            // Members without a length count as 0, so this never returns null. For example,
            // lengths 4, null and 2 give 6, and an empty group gives 0.
            get { return this.Sum(s => s.Length ?? 0); }
        }

        /// <summary>
        /// Gets the invalid notification.
        /// </summary>
        /// <value>
        /// The invalid notification.
        /// </value>
        public string InvalidNotification
        {
            get { return this.signalGroup.ComInvalidNotification; }
        }

        /// <summary>
        /// Gets the notification.
        /// </summary>
        /// <value>
        /// The notification.
        /// </value>
        public string Notification
        {
            get { return this.signalGroup.ComNotification; }
        }

        /// <summary>
        /// Gets the timeout notification.
        /// </summary>
        /// <value>
        /// The timeout notification.
        /// </value>
        public string TimeoutNotification
        {
            get { return this.signalGroup.ComTimeoutNotification; }
        }

        /// <summary>
        /// Gets the bit position.
        /// </summary>
        /// <value>
        /// The bit position.
        /// </value>
        public long BitPosition
        {
            get
            {
                // A group always reports bit position 0.
                return 0;
            }
        }

        /// <summary>
        /// Gets the size of the bit.
        /// </summary>
        /// <value>
        /// The size of the bit.
        /// </value>
        public long BitSize
        {
            // For example, members of 8, 3 and 5 bits give 16; an empty group gives 0.
            get { return this.Sum(s => s.BitSize); }
        }

        /// <summary>
        /// Gets the first timeout factor.
        /// </summary>
        /// <value>
        /// The first timeout factor.
        /// </value>
        public long? FirstTimeoutFactor
        {
            get
            {
                return this.signalGroup.ComFirstTimeoutFactor;
            }
        }

        /// <summary>
        /// Gets the handle id of the signal group.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public long HandleId
        {
            get { return this.signalGroup.ComHandleId; }
        }

        /// <summary>
        /// Gets the filter algorith.
        /// </summary>
        /// <value>
        /// The filter algorith.
        /// </value>
        public EnumComFilterAlgorithm? FilterAlgorith
        {
            // The group itself never reports a filter, even when HasFilter is true because a
            // member has one.
            get { return null; }
        }

        /// <summary>
        /// Gets the timeout factor.
        /// </summary>
        /// <value>
        /// The timeout factor.
        /// </value>
        public long? TimeoutFactor
        {
            get { return this.signalGroup.ComTimeoutFactor; }
        }

        /// <summary>
        /// Gets the update bit position.
        /// </summary>
        /// <value>
        /// The update bit position.
        /// </value>
        public long? UpdateBitPosition
        {
            get { return this.signalGroup.ComUpdateBitPosition; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has filter.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has filter; otherwise, <c>false</c>.
        /// </value>
        public bool HasFilter
        {
            // True if at least one member has a filter algorithm; unlike FilterAlgorith, this
            // looks at the members.
            get { return this.Any(goupSignal => goupSignal.FilterAlgorith.HasValue); }
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier
        {
            get { return this.signalGroup.GetName(); }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <exception cref="ValidationException">If the signal group configuration is invalid.</exception>
        public void Validate()
        {
            // An empty group is rejected before any member is checked.
            if (Count == 0)
            {
                throw new ValidationException(new SignalGroupHasNoElements(Identifier));
            }

            // The explicit IValidate type makes foreach cast each member, so ComGroupSignal has to
            // implement it. The first member that throws stops the loop, so later members and the
            // timeout rule are not checked.
            foreach (IValidate signal in this)
            {
                signal.Validate();
            }

            // Same rule as for single signals: a first timeout factor without a timeout factor is
            // rejected.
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
