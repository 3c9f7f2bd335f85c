// Stand-in for an object of TargetLink's Data Dictionary (DD): a named node with string properties and child
// objects, held in memory. Written from the calls of 002 (container import/export); it is not TargetLink's code.
using System.Collections.Generic;

namespace torneTec.TargetLink
{
    /// <summary>
    /// An object of the data dictionary: a node of the DD tree with string properties.
    /// </summary>
    public class DdObject
    {
        #region Constructor

        /// <summary>
        /// Creates an object and registers it with its data dictionary.
        /// </summary>
        /// <param name="dataDictionary">The data dictionary that holds the object.</param>
        /// <param name="name">The name of the object.</param>
        /// <param name="parent">The parent object, null for the root.</param>
        internal DdObject(DataDictionary dataDictionary, string name, DdObject parent)
        {
            this.Name = name;
            this.Parent = parent;
            this.Children = new List<DdObject>();
            this.Properties = new Dictionary<string, string>();
            this.Handle = dataDictionary.Register(this);
        }

        #endregion

        #region Properties

        /// <summary>Gets the name of the object.</summary>
        public string Name { get; private set; }

        /// <summary>Gets the parent object, null for the root.</summary>
        public DdObject Parent { get; private set; }

        /// <summary>Gets the handle by which the DD API addresses the object.</summary>
        public uint Handle { get; private set; }

        /// <summary>Gets the child objects in the order they were created.</summary>
        public List<DdObject> Children { get; private set; }

        /// <summary>Gets the properties of the object (name to value).</summary>
        public Dictionary<string, string> Properties { get; private set; }

        /// <summary>Gets the DD path of the object, e.g. "/Pool/Autosar".</summary>
        public string Path
        {
            get { return this.Parent == null ? string.Empty : this.Parent.Path + "/" + this.Name; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the child of the given name.
        /// </summary>
        /// <param name="name">The name of the child.</param>
        /// <returns>The child, or null if there is none of that name.</returns>
        public DdObject GetChild(string name)
        {
            return this.Children.Find(child => child.Name == name);
        }

        #endregion
    }
}
