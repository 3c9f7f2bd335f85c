namespace torneTec.Veos.Common.Libraries.VeosObjectModel
{
    /// <summary>
    /// An object that references other objects of the model and can drop the references that became invalid.
    /// </summary>
    public interface IReferenceHolder
    {
        /// <summary>
        /// Removes the references to objects that are no longer part of the model.
        /// </summary>
        void CheckAndRemoveInvalidReferences();
    }
}
