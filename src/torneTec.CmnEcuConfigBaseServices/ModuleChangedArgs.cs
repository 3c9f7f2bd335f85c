using System;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Declares the module changed event arguments.
    /// </summary>
    public class ModuleChangedArgs : System.EventArgs
    {
        /// <summary>
        /// Field variable for the changed item object.
        /// </summary>
        private object changedItem;

        /// <summary>
        /// Intializes a new instance of <see cref="ModuleChangedArgs"/> class.
        /// </summary>
        /// <param name="changedItem">The changed item (may be any kind).</param>
        public ModuleChangedArgs(object changedItem)
        {
            // Null is accepted here unchecked; it only surfaces when ChangedItemType is read.
            this.changedItem = changedItem;
        }

        /// <summary>
        /// Get or sets the changedItem.
        /// </summary>
        public object ChangedItem
        {
            get { return changedItem; }
            set { changedItem = value; }
        }

        /// <summary>
        /// Gets the type of changedItem.
        /// </summary>
        public Type ChangedItemType
        {
            // Returns the runtime type of the current value, so it follows any reassignment of
            // ChangedItem, and throws NullReferenceException when the item is null.
            get { return changedItem.GetType(); }
        }
    }
}
