/*
 * Describes a build target platform from a TSM configuration. The constructor rejects null with
 * ArgumentNullException and keeps the configuration, which DesiredTargetPlatform returns
 * unchanged.
 */
using System;
using torneTec.Veos.Common.Libraries.BuilderTypes.CodeGeneration;
using torneTec.Veos.Common.Libraries.VeosCore;
using BuilderTypes = torneTec.Veos.Common.Libraries.BuilderTypes;

namespace torneTec.Veos.Common.Components.BuildManager.Internal
{
    internal class BuildTargetPlatform : BuilderTypes.CodeGeneration.ITargetPlatform
    {
        #region Constructors
        
        public BuildTargetPlatform(ITsmConfiguration tsmConfiguration)
        {
            if (tsmConfiguration == null)
            {
                throw new ArgumentNullException("tsmConfiguration");
            }

            // Held by reference for the life of the object, so later changes to that configuration
            // object are seen through DesiredTargetPlatform.
            this.platform = tsmConfiguration;
        }

        #endregion

        #region ITargetPlatform Members

        public BuilderTypes.CodeGeneration.PlatformType PlatformSpecification
        {
            get
            {
                // Fixed value: the platform type is Sslim for every instance, whatever
                // configuration was passed in.
                return PlatformType.Sslim;
            }
        }

        public ITsmConfiguration DesiredTargetPlatform
        {
            get 
            {
                return this.platform;
            }
        }

        #endregion

        #region Fields

        private readonly ITsmConfiguration platform;

        #endregion
    }
}
