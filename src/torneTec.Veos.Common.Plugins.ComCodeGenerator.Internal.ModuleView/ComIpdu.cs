/*
 * View of one configured IPDU and the signals that Generate attaches to it through SignalRef. It
 * derives the IPDU timeouts from its signals and validates the IPDU before validating each signal
 * in turn. A null IPDU is rejected at construction, and SignalRef starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    internal class ComIpdu : IComIpdu
    {
        private readonly IComIPdu ipdu;

        public ComIpdu(IComIPdu ipdu)
        {
            if (ipdu == null)
            {
                throw new ArgumentNullException("ipdu");
            }
            this.ipdu = ipdu;
            SignalRef = new List<IComExtendedSignal>();
        }

        #region Implementation of IComIpdu

        public EnumComIPduSignalProcessing? SignalProcessing
        {
            get { return ipdu.ComIPduSignalProcessing; }
        }

        public string Callout
        {
            get { return ipdu.ComIPduCallout; }
        }

        /// <summary>
        /// Virtual so a derived IPDU can supply a different id; a missing receive handle id yields
        /// 0.
        /// </summary>
        public virtual long HandleId
        {
            get { return ipdu.ComIPduRxHandleId.GetValueOrDefault(); }
        }

        public long Size
        {
            get { return ipdu.ComIPduSize; }
        }

        /// <summary>
        /// Smallest timeout factor among the signals that set one; for factors null, 5 and 3 it
        /// returns 3, and with none set it returns 0.
        /// </summary>
        public long TimeOutFactor
        {
            get
            {
                if (!SignalRef.Any(s => s.TimeoutFactor.HasValue))
                {
                    return 0;
                }
                return SignalRef.Where(s => s.TimeoutFactor.HasValue).Min(s => s.TimeoutFactor.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Smallest first-timeout factor, falling back to TimeOutFactor when no signal sets one;
        /// with no first factors and factors 5 and 3 it returns 3.
        /// </summary>
        public long TimeOutInitFactor
        {
            get
            {
                if (!SignalRef.Any(s => s.FirstTimeoutFactor.HasValue))
                {
                    return TimeOutFactor;
                }
                return SignalRef.Where(s => s.FirstTimeoutFactor.HasValue).Min(s => s.FirstTimeoutFactor.GetValueOrDefault());
            }
        }

        public ICollection<IComExtendedSignal> SignalRef { get; private set; }

        #endregion

        #region Implementation of IComItem

        public string Identifier
        {
            get { return ipdu.GetName(); }
        }

        #endregion

        #region Implementation of IValidate

        public virtual void Validate()
        {
            // An IPDU with no signals is rejected before any other check.
            if (SignalRef.Count == 0)
            {
                throw new ValidationException(new Messages.NoSignalRef());
            }
            // Only a ComTxIpdu may carry transmission-mode entries.
            if (!(this is ComTxIpdu) && ipdu.ComTxIPdu != null && ipdu.ComTxIPdu.Count > 0)
            {
                throw new ValidationException(new Messages.TxModeDefined(Identifier));
            }
            // Total signal bits must fit in the IPDU bytes; for Size 2 the limit is 16, so signals
            // of 8 and 10 bits throw.
            if (SignalRef.Sum(signal => signal.BitSize) > Size * 8)
            {
                throw new ValidationException(new Messages.NoDataTypeCorrespondence(Identifier));
            }
            // Signals are validated only after the IPDU-level checks pass, and each one is cast to
            // IValidate.
            foreach (IValidate signal in SignalRef)
            {
                signal.Validate();
            }
        }

        #endregion
    }
}
