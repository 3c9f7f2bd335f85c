using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// The platform code is generated and built for.
    /// </summary>
    public interface ITargetPlatform
    {
        /// <summary>Gets the kind of platform.</summary>
        PlatformType PlatformSpecification { get; }

        /// <summary>Gets the configuration of the Target Simulation Module the code is built with.</summary>
        ITsmConfiguration DesiredTargetPlatform { get; }
    }
}
