/*
 * Abstract base for a single COM signal. Subclasses supply each configuration value through the
 * abstract properties, and this class supplies a shared Validate that range-checks them. Validate
 * throws a ValidationException at the first failed check, which also submits the matching message.
 * BufferVariable is an open slot for the expression of the signal's generated buffer; nothing in
 * this class assigns it.
 */
using System;
using torneTec.Common.CCodeDom.CCodeMembers;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Utilities;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    internal abstract class ComBasicSignal : IComBasicSignal, IValidate
    {
        /// <summary>
        /// Not set by this class; it stays null until other code assigns the buffer expression.
        /// </summary>
        public CCodeExpression BufferVariable { get; set; }

        #region Implementation of IComBasicSignal

        public abstract string Identifier { get; }

        public abstract EnumComSignalEndianess Endianness { get; }

        public abstract EnumComSignalType Type { get; }

        public abstract long? DataInvalidValue { get; }

        public abstract long? InitValue { get; }

        public abstract long? Length { get; }

        public abstract string InvalidNotification { get; }

        public abstract long BitPosition { get; }

        public abstract long BitSize { get; }

        public abstract long HandleId { get; }

        public abstract EnumComFilterAlgorithm? FilterAlgorith { get; }

        #endregion

        #region Implementation of IValidate

        /// <summary>
        /// The checks run in this order, and only the first failure is reported, because each one
        /// throws.
        /// </summary>
        public virtual void Validate()
        {
            if (BitSize <= 0)
            {
                throw new ValidationException(new Messages.NoBitSize(Identifier));
            }
            if (BitPosition < 0)
            {
                throw new ValidationException(new Messages.NoBitPosition(Identifier));
            }
            // Only UINT8_N signals require a Length; for other types a null Length passes.
            if (Type == EnumComSignalType.UINT8_N && Length == null)
            {
                throw new ValidationException(new Messages.NoSignalLength(Identifier));
            }
            // The size that DataTypeHelper reports for this signal must be at least BitSize, or
            // the signal does not fit its declared type.
            if (DataTypeHelper.GetLeastSize(this) < BitSize)
            {
                throw new ValidationException(new Messages.NoDataTypeCorrespondence(Identifier));
            }
            if (InitValue != null)
            {
                // The value must fit in BitSize unsigned bits, for example BitSize 8 allows at
                // most 255, so an InitValue of 256 throws; negative values pass this check.
                if (Math.Pow(2, BitSize) - 1 < InitValue.Value)
                {
                    throw new ValidationException(new Messages.InitValueDataTypeMissmatch("InitialValue",Identifier));
                }
                
            }
            if (DataInvalidValue != null)
            {
                // Uses the same bound as InitValue but passes "DataInvalidValue" as the name
                // reported in the message.
                if (Math.Pow(2, BitSize) - 1 < DataInvalidValue.Value)
                {
                    throw new ValidationException(new Messages.InitValueDataTypeMissmatch("DataInvalidValue",Identifier));
                }
            }
        }

        #endregion
    }
}
