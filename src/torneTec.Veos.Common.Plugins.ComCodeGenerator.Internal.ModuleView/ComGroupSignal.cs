/*
 * Adapts an IComGroupSignal to ComBasicSignal by passing each property through from the wrapped
 * configuration object, so it inherits the range checks in ComBasicSignal.Validate. A null signal
 * is rejected in the constructor, which lets every getter read it without checks.
 */
using System;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    internal class ComGroupSignal : ComBasicSignal
    {
        private readonly IComGroupSignal signal;

        public ComGroupSignal(IComGroupSignal signal)
        {
            if(signal == null)
            {
                // Thrown without a parameter name.
                throw new ArgumentNullException();
            }
            this.signal = signal;
        }

        #region Overrides of ComBasicSignal

        public override EnumComSignalEndianess Endianness
        {
            get
            {
                return signal.ComSignalEndianess;
            }
        }

        public override EnumComSignalType Type
        {
            get { return signal.ComSignalType; }
        }

        public override long? Length
        {
            get { return signal.ComSignalLength; }
        }

        public override string InvalidNotification
        {
            get { return signal.ComInvalidNotification; }
        }

        public override long BitPosition
        {
            get { return signal.ComBitPosition; }
        }

        public override long BitSize
        {
            get { return signal.ComBitSize; }
        }

        public override long HandleId
        {
            get { return signal.ComHandleId; }
        }

        /// <summary>
        /// Only the first configured filter is used; a null or empty filter list yields null.
        /// </summary>
        public override EnumComFilterAlgorithm? FilterAlgorith
        {
            get {
                if (signal.ComFilter != null && signal.ComFilter.Count > 0)
                {
                    return signal.ComFilter[0].ComFilterAlgorithm;
                }
                return null;
            }
        }

        /// <summary>
        /// Passed through as nullable; the base Validate checks it against BitSize only when it is
        /// set.
        /// </summary>
        public override long? DataInvalidValue
        {
            get { return signal.ComSignalDataInvalidValue; }
        }

        public override long? InitValue
        {
            get { return signal.ComSignalInitValue; }
        }

        /// <summary>
        /// Supplies the name used in every validation message for this signal.
        /// </summary>
        public override string Identifier
        {
            get { return signal.GetName(); }
        }

        #endregion
    }
}
