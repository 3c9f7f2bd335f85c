using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Messages;
using System;
using System.Linq;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    /// <summary>
    /// This class extends the <see cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.ComIpdu"/> 
    /// class and represents a configured Tx internal physical data Unit with additional Tx specific properties.
    /// </summary>
    /// <seealso cref="torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView.ComIpdu" />
    internal class ComTxIpdu : ComIpdu
    {
        /// <summary>
        /// Stays null unless the source holds exactly one Tx entry; Validate reports that case as
        /// NoTxIPdu.
        /// </summary>
        private readonly IComTxIPdu ipdu;
        /// <summary>
        /// Stays 0 when the default argument is used or the Tx entry is missing.
        /// </summary>
        private readonly long handleId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComTxIpdu"/> class.
        /// </summary>
        /// <param name="ipdu">The ipdu.</param>
        /// <param name="handleId">The handle id.</param>
        public ComTxIpdu(IComIPdu ipdu, long handleId = 0)
            : base(ipdu)
        {
            // With zero or several Tx entries, ipdu, TargetName and handleId all keep their
            // defaults.
            if (ipdu.ComTxIPdu != null && ipdu.ComTxIPdu.Count == 1)
            {
                this.ipdu = ipdu.ComTxIPdu[0];
                TargetName = ipdu.ComTargetIPduName;
                this.handleId = handleId;
            }
        }

        /// <summary>
        /// Gets the minimum delay time factor.
        /// </summary>
        /// <value>
        /// The minimum delay time factor.
        /// </value>
        public long? MinimumDelayTimeFactor
        {
            get
            {
                // A zero factor is treated as no minimum delay. For example, 0 gives null, 3 gives
                // 3 and null gives null.
                if (ipdu.ComTxIPduMinimumDelayTimeFactor != null)
                {
                    if (ipdu.ComTxIPduMinimumDelayTimeFactor == 0)
                    {
                        return null;
                    }
                }
                return ipdu.ComTxIPduMinimumDelayTimeFactor;
            }
        }

        /// <summary>
        /// Gets the unused areas default.
        /// </summary>
        /// <value>
        /// The unused areas default.
        /// </value>
        public long UnusedAreasDefault
        {
            get { return this.ipdu.ComTxIPduUnusedAreasDefault; }
        }

        /// <summary>
        /// Gets the time period factor.
        /// </summary>
        /// <value>
        /// The time period factor.
        /// </value>
        public long? TimePeriodFactor
        {
            get
            {
                var txModeTrue = this.TxModeTrue;
                var txModeFalse = this.TxModeFalse;

                // Starts empty so an ipdu with neither mode, or with neither period, yields null
                // unless it is polled.
                long? timePeriodFactor = null;
                if (txModeTrue != null && txModeTrue.ComTxMode.ComTxModeTimePeriodFactor != null)
                {
                    timePeriodFactor = txModeTrue.ComTxMode.ComTxModeTimePeriodFactor.Value;
                }

                if (txModeFalse != null && txModeFalse.ComTxMode.ComTxModeTimePeriodFactor != null)
                {
                    // The smaller period of the two modes wins; long.MaxValue is a neutral start
                    // when the true mode has none. For example, true 10 and false 4 give 4, and
                    // only true 10 gives 10.
                    timePeriodFactor = Math.Min(txModeFalse.ComTxMode.ComTxModeTimePeriodFactor.Value, timePeriodFactor ?? long.MaxValue);
                }

                // A polled ipdu never reports a missing or zero period here; it falls back to 1.
                if (IsPolled)
                {
                    if (!timePeriodFactor.HasValue || timePeriodFactor.Value == 0)
                    {
                        timePeriodFactor = 1;
                    }
                }

                return timePeriodFactor;
            }
        }

        /// <summary>
        /// Gets the time offset factor.
        /// </summary>
        /// <value>
        /// The time offset factor.
        /// </value>
        public long? TimeOffsetFactor
        {
            get
            {
                var txModeTrue = this.TxModeTrue;
                var txModeFalse = this.TxModeFalse;

                // Unlike the period, the offset is not combined: the true mode's value wins and
                // the false mode is used only if the true mode has none.
                if (txModeTrue != null && txModeTrue.ComTxMode.ComTxModeTimeOffsetFactor != null)
                {
                    return txModeTrue.ComTxMode.ComTxModeTimeOffsetFactor.Value;
                }

                if (txModeFalse != null && txModeFalse.ComTxMode.ComTxModeTimeOffsetFactor != null)
                {
                    return txModeFalse.ComTxMode.ComTxModeTimeOffsetFactor.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Defines whether the ipdu is triggered or not.
        /// </summary>
        public bool IsTriggered
        {
            get
            {
                var txModeTrue = this.TxModeTrue;
                var txModeFalse = this.TxModeFalse;

                // MIXED counts as both triggered and polled, so it also sets IsPolled.
                bool isTriggered = false;
                if (txModeTrue != null)
                {
                    isTriggered |= txModeTrue.ComTxMode.ComTxModeMode == EnumComTxModeMode.MIXED;
                    isTriggered |= txModeTrue.ComTxMode.ComTxModeMode == EnumComTxModeMode.DIRECT;
                }

                if (txModeFalse != null)
                {
                    isTriggered |= txModeFalse.ComTxMode.ComTxModeMode == EnumComTxModeMode.MIXED;
                    isTriggered |= txModeFalse.ComTxMode.ComTxModeMode == EnumComTxModeMode.DIRECT;
                }

                return isTriggered;
            }
        }

        /// <summary>
        /// Defines whether the ipdu is pollable or not.
        /// </summary>
        public bool IsPolled
        {
            get
            {
                var txModeTrue = this.TxModeTrue;
                var txModeFalse = this.TxModeFalse;

                // PERIODIC and MIXED in either mode make the ipdu polled; the result also drives
                // the fallback period of 1.
                bool isPolled = false;
                if (txModeTrue != null)
                {
                    isPolled |= txModeTrue.ComTxMode.ComTxModeMode == EnumComTxModeMode.MIXED;
                    isPolled |= txModeTrue.ComTxMode.ComTxModeMode == EnumComTxModeMode.PERIODIC;
                }

                if (txModeFalse != null)
                {
                    isPolled |= txModeFalse.ComTxMode.ComTxModeMode == EnumComTxModeMode.MIXED;
                    isPolled |= txModeFalse.ComTxMode.ComTxModeMode == EnumComTxModeMode.PERIODIC;
                }

                return isPolled;
            }
        }

        /// <summary>
        /// Gets the transmission mode selector evaluation value.
        /// </summary>
        /// <value>
        /// <c>true</c> for <see cref="TxModeTrue"/>, <c>false</c> for <see cref="TxModeFalse"/> and <c>null</c> for both
        /// </value>
        public bool? TmsSelectorEvaluation
        {
            get
            {
                // Both modes give null, only the true mode gives true, and only the false mode or
                // neither gives false.
                if (this.TxModeTrue != null && this.TxModeFalse != null)
                {
                    return null;
                }
                else
                {
                    return this.TxModeTrue != null;
                }
            }
        }

        /// <summary>
        /// Gets the handle id.
        /// </summary>
        /// <value>
        /// The handle id.
        /// </value>
        public override long HandleId
        {
            // Replaces the base handle id with the value passed to the constructor.
            get { return this.handleId; }
        }

        /// <summary>
        /// Gets the name of the target.
        /// </summary>
        /// <value>
        /// The name of the target.
        /// </value>
        public string TargetName { get; private set; }

        private IComTxModeFalse TxModeFalse
        {
            get
            {
                // Only the first false-mode entry is used; null or empty lists give null.
                if (ipdu.ComTxModeFalse != null && ipdu.ComTxModeFalse.Count > 0)
                {
                    return ipdu.ComTxModeFalse[0];
                }
                return null;
            }
        }

        private IComTxModeTrue TxModeTrue
        {
            get
            {
                // Only the first true-mode entry is used; null or empty lists give null.
                if (ipdu.ComTxModeTrue != null && ipdu.ComTxModeTrue.Count > 0)
                {
                    return ipdu.ComTxModeTrue[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Determines whether this instance is valid.
        /// </summary>
        /// <exception cref="ValidationException">
        /// If the ipdu configuration is invalid.
        /// </exception>
        public override void Validate()
        {
            base.Validate();

            // Only this check throws; the checks below report through Submit.
            if (this.ipdu == null)
            {
                throw new ValidationException(new NoTxIPdu(Identifier));
            }

            // A period configured on an ipdu that is not polled is reported.
            if (this.TimePeriodFactor.HasValue && !this.IsPolled)
            {
                new TimePeriodFactor(Identifier).Submit();
            }

            if (IsPolled)
            {
                if (!this.TimePeriodFactor.HasValue || this.TimePeriodFactor.Value == 0)
                {
                    new NoTimePeriodFactor(Identifier).Submit();
                }
            }

            // Any PENDING signal on an ipdu that is neither polled nor triggered is reported as
            // UnableToSend.
            if (SignalRef.Any(s => s.TransferProperty == EnumComTransferProperty.PENDING) && !this.IsPolled && !IsTriggered)
            {
                new UnableToSend(Identifier).Submit();
            }
        }
    }
}
