/*
 * Wraps the ICom module configuration and turns it into a list of IPDU views, each holding the
 * signals it references. Generate must run before Validate, because Validate walks only the Ipdus
 * list that Generate fills. Generate creates a ComTxIpdu for each send-direction IPDU and a plain
 * ComIpdu for every other one, then resolves each signal and signal-group reference by the last
 * segment of its path. Validate checks the configuration, then each IPDU, then that handle ids are
 * unique across all IPDUs. GetSignals flattens a signal group into its group signals for callers
 * that need individual signals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.Exceptions;

namespace torneTec.Veos.Common.Plugins.ComCodeGenerator.Internal.ModuleView
{
    internal class ComConfiguration : IComConfiguration
    {
        private readonly ICom com;

        public ComConfiguration(ICom com)
        {
            this.com = com;
            // Starts empty; Generate only appends to it and never clears it.
            Ipdus = new List<IComIpdu>();
        }

        #region Implementation of IComConfiguration

        public ICollection<IComIpdu> Ipdus { get; private set; }

        #endregion

        #region Implementation of IComItem

        public string Identifier
        {
            get { return com.ComConfig.GetName(); }
        }

        #endregion

        #region Implementation of IValidate

        public bool UseDet
        {
            // A missing value yields false.
            get { return com.ComGeneral.ComConfigurationUseDet.GetValueOrDefault(); }
        }

        public void Validate()
        {
            if (com.ComConfig == null)
            {
                throw new ValidationException(new Messages.NoConfigParameterSet());
            }

            // Plain signals and signal groups share one handle-id set, while group signals use a
            // separate set; for example, a signal and a group signal that both use id 3 pass, but
            // two signals using id 3 throw.
            ISet<long> sigSet = new HashSet<long>();
            ISet<long> sigGroupSet = new HashSet<long>();
            // The foreach cast requires every item to be a ComIpdu, as Generate creates them; any
            // other IComIpdu implementation would throw InvalidCastException.
            foreach (ComIpdu ipdu in Ipdus)
            {
                ipdu.Validate();
                foreach (IComExtendedSignal signalRef in ipdu.SignalRef)
                {
                    if (sigSet.Contains(signalRef.HandleId))
                    {
                        // The message names the IPDU in which the repeat was found, not the one
                        // that first used the id.
                        throw new ValidationException(new Messages.MultipleHandleIds(ipdu.Identifier));
                    }
                    sigSet.Add(signalRef.HandleId);
                    if (signalRef is ComSignalGroup)
                    {
                        foreach (ComGroupSignal groupSignal in ((ComSignalGroup) signalRef))
                        {
                            if (sigGroupSet.Contains(groupSignal.HandleId))
                            {
                                throw new ValidationException(new Messages.MultipleHandleIds(ipdu.Identifier));
                            }
                            sigGroupSet.Add(groupSignal.HandleId);
                        }
                    }
                }
            }
        }

        #endregion

        public void Generate()
        {
            if (com == null || com.ComConfig == null)
            {
                return;
            }
            // Only send IPDUs advance the counter, so they get consecutive indices from 0 in
            // configuration order; for RECEIVE, SEND, SEND the send IPDUs get 0 and 1.
            long txIpduCounter = 0;
            foreach (IComIPdu ipdu in com.ComConfig.ComIPdu)
            {
                var comImpdu = ipdu.ComIpduDirection == EnumComIpduDirection.SEND
                                   ? new ComTxIpdu(ipdu, txIpduCounter++)
                                   : new ComIpdu(ipdu);
                Ipdus.Add(comImpdu);
                // Plain signal references are added before group references, and each reference
                // creates a new wrapper, so a signal referenced twice appears twice with the same
                // HandleId and Validate rejects it.
                foreach (string signalRef in ipdu.ComIPduSignalRef)
                {
                    IComExtendedSignal signal = FindSignal(signalRef);
                    comImpdu.SignalRef.Add(signal);
                }
                foreach (string signalGroupRef in ipdu.ComIPduSignalGroupRef)
                {
                    IComExtendedSignal signalGroup = FindSignal(signalGroupRef);
                    comImpdu.SignalRef.Add(signalGroup);
                }
            }
        }

        /// <summary>
        /// The iterator is lazy, so the cast to ComBasicSignal for a non-group signal happens only
        /// when the result is enumerated.
        /// </summary>
        internal static IEnumerable<ComBasicSignal> GetSignals(IComExtendedSignal extendedSignal)
        {
            var signalGroup = extendedSignal as ComSignalGroup;
            if (signalGroup != null)
            {
                foreach (ComGroupSignal groupSignal in signalGroup)
                {
                    yield return groupSignal;
                }
            }
            else
            {
                yield return (ComBasicSignal) extendedSignal;
            }
        }

        private IComExtendedSignal FindSignal(string signalRef)
        {
            if (com == null || com.ComConfig == null)
            {
                throw new ValidationException(new Messages.NoConfiguration());
            }
            // Keeps the text after the last slash, so "/a/b/Sig1" gives "Sig1"; a reference with
            // no slash is used whole, because LastIndexOf returns -1.
            string sigName = signalRef.Substring(signalRef.LastIndexOf('/') + 1);
            IComSignal signal = com.ComConfig.ComSignal.GetContainerByName(sigName);
            IComSignalGroup sigGroup = com.ComConfig.ComSignalGroup.GetContainerByName(sigName);
            // A name that matches both a signal and a signal group is rejected rather than
            // resolved to either one.
            if (signal != null && sigGroup != null)
            {
                throw new ValidationException(new Messages.SignalSignalGroupSameName(sigName));
            }
            if (signal != null)
            {
                return new ComSignal(signal);
            }
            if (sigGroup != null)
            {
                return new ComSignalGroup(sigGroup);
            }
            // The exception propagates out of Generate; ComCodeGenerator catches it and ends up
            // with no configuration view.
            throw new ValidationException(new Messages.SignalRefNotFound(sigName));
        }
    }
}
