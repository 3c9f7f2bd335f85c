namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;

    /// <summary>
    /// Class which lists all features to be configured on target.
    /// </summary>
    internal class SmartFeatureManagerConfiguration : SimulationObject, ISmartFeatureManagerConfiguration {
        /// <summary>
        /// Controls sub manager 
        /// </summary>
        public bool HasDsDaq {
            get;
            set;
        }

        /// <summary>
        /// Controls MAPort manager service 
        /// </summary>
        public bool HasMotionService {
            get;
            set;
        }

        /// <summary>
        /// Controls sub manager
        /// </summary>
        public bool HasRealTimeTesting {
            get;
            set;
        }

        /// <summary>
        /// Marks only this instance dirty and ignores sender and arguments. The class holds no
        /// owner reference, so nothing is forwarded upward.
        /// </summary>
        public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            IsDirty = true;
        }
    }
}
