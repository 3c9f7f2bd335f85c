using System;
using System.Collections.Generic;
using System.Xml;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.VeosCore
{
    /// <summary>
    /// A configuration of the Target Simulation Module, read from the file "TsmConfiguration.xml" of its folder.
    /// </summary>
    internal class TsmConfiguration : ITsmConfiguration
    {
        #region Constructors

        /// <summary>
        /// Reads a configuration.
        /// </summary>
        /// <param name="file">The configuration file.</param>
        public TsmConfiguration(string file)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.Load(file);
            XmlElement root = document.DocumentElement;

            this.TargetBoard = root.GetAttribute("TargetBoard");
            this.Compiler = root.GetAttribute("Compiler");
            this.CompilerVersion = new Version(root.GetAttribute("CompilerVersion"));
            this.Name = this.TargetBoard + "_" + this.Compiler;
            this.CompilerExecutable = root.GetAttribute("CompilerExecutable");
            this.MakefileFragmentFilename = root.GetAttribute("Makefile");

            XmlElement extensions = (XmlElement)root.SelectSingleNode("FileExtensions");
            this.DownloadFileExtension = extensions.GetAttribute("Download");
            this.ExeFileExtension = extensions.GetAttribute("Executable");
            this.MapFileExtension = extensions.GetAttribute("Map");
            this.LibFileExtension = extensions.GetAttribute("Library");
            this.ObjFileExtension = extensions.GetAttribute("Object");

            this.TargetBaseTypes = new Dictionary<BaseType, ITargetBaseType>();
            XmlElement baseTypes = (XmlElement)root.SelectSingleNode("BaseTypes");
            var byteOrder = (ByteOrder)Enum.Parse(typeof(ByteOrder), baseTypes.GetAttribute("ByteOrder"));
            foreach (XmlElement baseType in baseTypes.SelectNodes("BaseType"))
            {
                var type = (BaseType)Enum.Parse(typeof(BaseType), baseType.GetAttribute("Type"));
                this.TargetBaseTypes[type] = new TargetBaseType
                {
                    Type = type,
                    NumberOfBits = uint.Parse(baseType.GetAttribute("Bits")),
                    Alignment = (Alignment)int.Parse(baseType.GetAttribute("Alignment")),
                    ByteOrder = byteOrder,
                };
            }
        }

        #endregion

        #region Properties

        /// <summary>Gets the identifier, "&lt;board&gt;_&lt;compiler&gt;".</summary>
        public string Name { get; private set; }

        /// <summary>Gets the name of the target board.</summary>
        public string TargetBoard { get; private set; }

        /// <summary>Gets the name of the compiler.</summary>
        public string Compiler { get; private set; }

        /// <summary>Gets the version of the compiler.</summary>
        public Version CompilerVersion { get; private set; }

        /// <summary>Gets the file name of the compiler's executable.</summary>
        public string CompilerExecutable { get; private set; }

        /// <summary>Gets the extension of the file that is downloaded to the target.</summary>
        public string DownloadFileExtension { get; private set; }

        /// <summary>Gets the extension of the executable file.</summary>
        public string ExeFileExtension { get; private set; }

        /// <summary>Gets the extension of the map file.</summary>
        public string MapFileExtension { get; private set; }

        /// <summary>Gets the extension of library files.</summary>
        public string LibFileExtension { get; private set; }

        /// <summary>Gets the extension of object files.</summary>
        public string ObjFileExtension { get; private set; }

        /// <summary>Gets the file name of the generic makefile.</summary>
        public string MakefileFragmentFilename { get; private set; }

        /// <summary>Gets the layout of the base types on the target.</summary>
        public IDictionary<BaseType, ITargetBaseType> TargetBaseTypes { get; private set; }

        /// <summary>Gets or sets the root folder of the compiler.</summary>
        public string CompilerRoot { get; set; }

        #endregion
    }
}
