/*
 * Builds the IdIf model from the DsIdBusIf configuration and the EcuC configuration. Generate
 * fills the controller, protocol and PDU lists, and Validate then checks them, so Generate must
 * run first. Before Generate, Pdus is empty and Validate only reports NoPdusDefined. The lists are
 * created once in the constructor and only appended to, so a second Generate call would add
 * duplicate entries.
 */
using System.Linq;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Exceptions;
using System.Collections.Generic;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView
{
    #region using directives
    #endregion

    /// <summary>
    /// ModuleView for IdIf utilities
    /// This is used by the code generator to generate files for IdIf modules. This ModuleView uses the
    /// IdIf configuration and ECUC configuration as input to create a IdIf specific ModuleView. 
    /// This ModuleView is used as a standard proceedure to validate input by this generator and in generating
    /// the source files.
    /// </summary>
    internal class IdIfConfiguration : IIdIfConfiguration, IValidate
    {
        private readonly IDsIdBusIf idIfConfig;
        private readonly IEcuC ecuConfig;

        public IdIfConfiguration(IDsIdBusIf idIf, IEcuC ecuC)
        {
            idIfConfig = idIf;
            ecuConfig = ecuC;
            Pdus = new List<IIdIfPdu>();
            Controllers = new List<IIdIfController>();
            SupportedLayers = new List<EnumDsIdBusIfSimulatedProtocol>();
        }

        public IList<IIdIfPdu> Pdus
        {
            get;
            private set;
        }

        public bool FailureInjectionEnabled
        {
            get
            {
                return true;
            }
        }

        public IList<IIdIfController> Controllers
        {
            get;
            private set;
        }

        public string Identifier
        {
            get
            {
                return idIfConfig.GetName();
            }
        }

        public IList<EnumDsIdBusIfSimulatedProtocol> SupportedLayers
        {
            get;
            private set;
        }

        public void Generate()
        {
            // Generation needs both inputs and exactly one PDU collection in EcuC; zero or several
            // collections are rejected the same way as a missing input.
            if (idIfConfig == null || ecuConfig == null || ecuConfig.PduCollection == null || ecuConfig.PduCollection.Count != 1)
            {
                throw new ValidationException(new ParameterNotSet("EcuC or DsIdBusIf"));
            }

            foreach (var controller in idIfConfig.DsIdBusIfIdealizedController)
            {
                // The handle id is the count before the add, so controllers are numbered 0, 1, 2
                // in configuration order.
                Controllers.Add(new IdIfController(controller) { HandleId = Controllers.Count });

                // Protocols are kept without duplicates, in the order they are first seen.
                if (!SupportedLayers.Contains(controller.DsIdBusIfSimulatedProtocol))
                {
                    SupportedLayers.Add(controller.DsIdBusIfSimulatedProtocol);
                }
            }

            foreach (var pdu in idIfConfig.DsIdBusIfPdu)
            {
                var idIfPdu = new IdIfPdu(pdu);
                Pdus.Add(idIfPdu);

                // The lookup is by the last path segment of the PDU reference. If no EcuC PDU
                // matches, Length stays 0 and the PDU's own Validate later fails with
                // InvalidLength.
                var ecuPdu = ecuConfig.PduCollection[0].Pdu.GetContainerByName(idIfPdu.GlobalIdentifier);
             
                if (ecuPdu != null)
                {
                    idIfPdu.Length = ecuPdu.PduLength;
                }

                foreach (string controllerReference in pdu.DsIdBusIfControllerReference)
                {
                    // Keeps only the text after the last '/', so "/A/B/Ctrl1" becomes "Ctrl1".
                    // With no '/', LastIndexOf gives -1 and the whole string is kept.
                    var controllerName = controllerReference.Remove(0, controllerReference.LastIndexOf('/') + 1);
                    // The name match is case-sensitive and the first match wins. A reference that
                    // matches no controller is dropped here, and a PDU left with no controllers
                    // fails validation with NoControllers.
                    var controller = Controllers.FirstOrDefault(ctrl => ctrl.Identifier.Equals(controllerName));

                    if (controller != null)
                    {
                        idIfPdu.Controllers.Add(controller);
                    }
                }
            }
        }

        public void Validate()
        {
            if (Pdus.Count == 0)
            {
                // This is submitted rather than thrown, so the loop below still runs, although it
                // has nothing to check.
                new NoPdusDefined().Submit();
            }

            // Each PDU validates its own controllers, so a controller referenced by no PDU is
            // never validated.
            foreach (var pdu in Pdus.OfType<IValidate>())
            {
                pdu.Validate();
            }
        }
    }
}
