using System;
using System.IO;
using System.Reflection;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    /// <summary>
    /// Resolves the assemblies the handler needs (the Container Manager's) from the handler's own folder.
    /// </summary>
    public partial class LocalAssemblyLoader
    {
        #region Methods

        /// <summary>
        /// Loads an assembly the runtime could not find from the folder of this assembly.
        /// </summary>
        /// <param name="sender">The application domain.</param>
        /// <param name="args">The name of the assembly.</param>
        /// <returns>The assembly, or null if the folder does not hold it.</returns>
        private Assembly AssemblyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            // A null return tells the runtime that this folder cannot supply the assembly, and the
            // load fails as usual.
            string directory = Path.GetDirectoryName(typeof(LocalAssemblyLoader).Assembly.Location);
            // Only the simple name is used, so version, culture and key token in the request are
            // ignored. For example, "Foo, Culture=neutral, PublicKeyToken=null" becomes "Foo.dll"
            // beside this assembly.
            string candidate = Path.Combine(directory, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
        }

        #endregion
    }
}
