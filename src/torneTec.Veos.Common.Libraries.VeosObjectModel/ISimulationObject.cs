using System;
using System.ComponentModel;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// An object of the simulation model: identified by its id, tracks whether it has been modified.
    /// </summary>
    public interface ISimulationObject : INotifyPropertyChanged
    {
        /// <summary>Gets or sets the id of the object.</summary>
        Guid Id { get; set; }

        /// <summary>Gets or sets whether the object has been modified.</summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// Marks the object, or the object that owns it, as modified.
        /// </summary>
        /// <param name="sender">The object that changed.</param>
        /// <param name="propertyChangedEventArgs">The change.</param>
        void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs);
    }
}
