/*
 * Wraps one configured PDU. Most properties read through to the wrapped object on every access.
 * Length is set from EcuC and Controllers is filled by IdIfConfiguration.Generate, and the three
 * failure-injection declarations are set by DeclarationUtil.CreateFailureInjection. Validate
 * checks the length, the target name and the controller list, then the controllers themselves.
 */
using System.Linq;
using System.Collections.Generic;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Messages;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.Exceptions;

namespace torneTec.Veos.Common.Plugins.IdIfCodeGenerator.Internal.ModuleView
{
    #region using directives
    using torneTec.Common.CCodeDom.CCodeMembers;
    #endregion

    internal class IdIfPdu : IIdIfPdu, IValidate
    { 
        private readonly IDsIdBusIfPdu pdu;

        public IdIfPdu(IDsIdBusIfPdu pdu)
        {
            if (pdu == null)
            {
                throw new ValidationException(new ParameterNotSet("DsIdBusIfPdu"));
            }

            this.pdu = pdu;
            Controllers = new List<IIdIfController>();
        }

        /// <summary>
        /// This list is filled from resolved controller references; one controller can appear in
        /// several PDUs.
        /// </summary>
        public List<IIdIfController> Controllers
        {
            get;
            private set;
        }

        public long Dlc
        {
            get
            {
                // Rounds Length up to whole groups of 8: a length of 12 gives 1 + 1 = 2, 16 gives
                // 2, and 0 gives 0.
                return Length / 8 + ((Length % 8) > 0 ? 1 : 0);
            }
        }

        public long Length
        {
            get;
            set;
        }

        public EnumDsIdBusIfPduDirection Direction
        {
            get
            {
                return pdu.DsIdBusIfPduDirection;
            }
        }

        public string GlobalIdentifier
        {
            get 
            {
                // Keeps only the last path segment of the reference. This is the name
                // IdIfConfiguration uses to find the EcuC PDU.
                return pdu.DsIdBusIfPduReference.Remove(0, pdu.DsIdBusIfPduReference.LastIndexOf('/') + 1);
            }
        }

        public long HandleId
        {
            get
            {
                return pdu.DsIdBusIfPduHandleId;
            }
        }

        public string TargetName
        {
            get
            {
                return pdu.DsIdBusIfTargetPduName;
            }
        }

        public string Identifier
        {
            get
            {
                return pdu.GetName();
            }
        }
        public CCodeVariableDeclarationStatement FiDelayVariableDeclaration
        {
            get;
            set;
        }

        public CCodeVariableDeclarationStatement FiJitterVariableDeclaration
        {
            get;
            set;
        }

        public CCodeVariableDeclarationStatement FiVariableDeclaration
        {
            get;
            set;
        }

        public void Validate()
        {
            // A Length of 0, the value kept when no EcuC PDU matched, fails here.
            if (Dlc <= 0 || Length <= 0)
            {
                throw new ValidationException(new InvalidLength(Identifier));
            }

            if (string.IsNullOrWhiteSpace(TargetName))
            {
                throw new ValidationException(new InvalidTargetPdu(Identifier));
            }

            if (Controllers.Count == 0)
            {
                throw new ValidationException(new NoControllers(Identifier));
            }

            // A controller shared by several PDUs is validated once per PDU that references it.
            foreach (var controller in Controllers.OfType<IValidate>())
            {
                controller.Validate();
            }
        }
    }
}
