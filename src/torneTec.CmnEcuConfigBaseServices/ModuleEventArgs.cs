using System;
using System.Collections.Generic;
using System.Xml;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Class for event arguments while loading a bunch of ECU Configs.
    /// </summary>
    public class ModuleEventArgs : EventArgs
    {
        #region Fields (2)

        // List of loaded module XmlNodes
        private Dictionary<string, XmlNode> modules = null;
        // Filename of the definition file
        private string definitionFilename = string.Empty;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Create a new event argument class instance and preset it.
        /// </summary>
        /// <param name="definitionFilename">Filename of the definition file.</param>
        /// <param name="modules">The list of loaded ECU Configs</param>
        public ModuleEventArgs(Dictionary<string, XmlNode> modules, string definitionFilename)
        {
            // The dictionary is stored as passed, not copied, so later changes by the caller show
            // through Modules. Null is accepted here.
            this.modules = modules;
            this.definitionFilename = definitionFilename;
        }
        #endregion Constructors

        #region Properties (4)

        /// <summary>
        /// List of loaded modules.
        /// </summary>
        public Dictionary<string, XmlNode> Modules
        {
            // May return null; Count and HasModules treat null as empty.
            get { return this.modules; }
        }

        /// <summary>
        /// Filename of the definition file
        /// </summary>
        public string DefinitionFilename
        {
            get { return this.definitionFilename; }
        }

        /// <summary>
        /// Retrieve number of nodes
        /// </summary>
        public int Count
        {
            get
            {
                // A null dictionary reports zero instead of throwing.
                if (this.modules == null)
                {
                    return 0;
                }
                return this.modules.Count;
            }
        }

        /// <summary>
        /// Retrieve if nodes are available.
        /// </summary>
        public bool HasModules
        {
            get
            {
                if (this.modules == null)
                {
                    return false;
                }
                // An empty dictionary counts the same as null, so callers need only this one
                // check.
                if (this.modules.Count < 1)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion Properties
    }
}
