/*
 * Turns the EcuM module configuration into the view the generator uses, and checks that view
 * before generation. The constructor builds the code and RTE sub-configurations once from the same
 * IEcuM. Validate checks the containers in a fixed order; it throws on the first error, and in the
 * warning case it only submits a message.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.Veos.Common.Libraries.BuilderCore.Messages;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Definition;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Exceptions;
using torneTec.Veos.Common.Plugins.EcumCodeGenerator.Messages;

namespace torneTec.Veos.Common.Plugins.EcumCodeGenerator.Internal.ModuleView
{
    public class EcumConfiguration: IEcumConfiguration
    {
        private readonly IEcuM configuration;

        public EcumConfiguration(IEcuM configuration)
        {
            this.configuration = configuration;
            CodeConfiguration = new EcumCodeConfiguration(configuration);
            RteConfiguration = new EcumRteConfiguration(configuration);
        }

        public IEcumCodeConfiguration CodeConfiguration
        { get; private set; }

        public IEcumRteConfiguration RteConfiguration
        { get; private set; }

        public void Validate()
        {
            // Turning on development error detection without including DET is an error.
            if (configuration.EcuMGeneral.EcuMDevErrorDetect && !configuration.EcuMGeneral.EcuMIncludeDet)
            {
                throw new EcumCodeGeneratorException(new DetConfigMismatch(EncodeMessageLinkToContainer(configuration.EcuMGeneral)).Submit());
            }

            // Using 1e-9 as the bound also rejects negative periods, so the division below never
            // divides by zero.
            if (configuration.EcuMGeneral.EcuMMainFunctionPeriod < 1e-9)
            {
                throw new EcumCodeGeneratorException(new MainFunctionCycleZero(EncodeMessageLinkToContainer(configuration.EcuMGeneral)).Submit());
            }

            // Warning only: the message is submitted without a throw, so validation goes on.
            if (!CodeConfiguration.MinimalMode && configuration.EcuMConfiguration.EcuMRunMinimumDuration < 1e-9)
            {
                new EcumZeroSelfRunRequest(EncodeMessageLinkToContainer(configuration.EcuMConfiguration)).Submit();
            }

            if (configuration.EcuMGeneral.EcuMMainFunctionPeriod > 0)
            {
                // The duration, counted in main-function cycles, must fit 16 bits. For example,
                // period 0.01 and duration 1000 give 100000 cycles, so the error reports 0.01 ×
                // 65535 = 655.35 as the maximum.
                var rawDuration = configuration.EcuMConfiguration.EcuMRunMinimumDuration / configuration.EcuMGeneral.EcuMMainFunctionPeriod;
                if (rawDuration > 65535)
                {
                    var maxDuration = configuration.EcuMGeneral.EcuMMainFunctionPeriod * 65535;
                    throw new EcumCodeGeneratorException(new MinimumRunDurationExceedsMaximumValueMessage(maxDuration).Submit());
                }
            }
        }

        private IOffSimParameterListItem EncodeMessageLinkToContainer(IModuleContainer container)
        {
            // The name and SourceGuid let the message point at the container. The cast throws
            // InvalidCastException for a container not derived from ContainerBase.
            return Libraries.BuilderCore.Messages.MessageParameter.EncodeObjectInformation(container.GetName(), ((ContainerBase)container).SourceGuid);
        }
    }
}
