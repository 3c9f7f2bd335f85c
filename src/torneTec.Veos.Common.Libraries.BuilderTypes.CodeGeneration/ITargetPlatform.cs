using torneTec.Veos.Common.Libraries.VeosCore;

namespace torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration
{
    /// <summary>
    /// The platform (board and compiler) the code is generated and built for.
    /// </summary>
    public interface ITargetPlatform
    {
        /// <summary>Gets the kind of the platform.</summary>
        PlatformType PlatformSpecification { get; }

        /// <summary>Gets the TSM configuration of the platform.</summary>
        ITsmConfiguration DesiredTargetPlatform { get; }
    }
}
