using System;
using System.ComponentModel;
using System.IO;
using torneTec.Veos.Common.Libraries.VeosCore.Tools;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Classes.Base;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
	/// <summary>
	/// A <see cref="FileReference"/> is used to flag a specific file as important for the simulation, or as a
	/// result file holder.
	/// </summary>
	internal class FileReference : SimulationObject, IFileReference
	{
		#region Extension flags

		private const string SimulationSystemExtension = ".ssd";

		private const string VpuFileExtension = ".vpu";

		private const string Asap2Extension = ".a2l";
		private const string TraceExtension = ".trc";
		private const string CompiledTraceExtension = ".trz";
		private const string SymbolTableExtension = ".xml";
		private const string SdfExtension = ".sdf";
		#endregion

		public FileReference()
		{
			// Reference is never null after construction, but IsValid stays false unless a file of
			// this name exists in the current directory, and Name stays null until SetFileName is
			// called.
			Reference = new FileInfo("NoReference.Set");
		}

		/// <summary>
		/// Gets the name of the referenced file.
		/// </summary>
		/// <value>The name.</value>
		[Validation(Constraints.NotNull | Constraints.NotEmpty)]
		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the type of this <see cref="FileReference"/>.
		/// </summary>
		/// <value>The type of the file.</value>
		public FileType FileType
		{
			get
			{
				return GetFileType();
			}
		}


		/// <summary>
		/// Gets the underlying <see cref="FileInfo"/> representing the referenced file.
		/// </summary>
		/// <value>The reference.</value>
		public FileInfo Reference
		{
			get;
			private set;
		}

		/// <summary>
		/// Indicates if the <see cref="FileReference"/> is valid. 
		/// A reference is only valid if the underlying file exists.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
		/// </value>
		public bool IsValid
		{
			get
			{
				if (Reference == null)
				{
					return false;
				}

				// FileInfo caches Exists from its first query, so without Refresh a file created
				// or deleted later would be reported with its old state.
				Reference.Refresh();
				return Reference.Exists;
			}
		}

		/// <summary>
		/// Gets the SHA1 hash of this file. It is calculated using the <see cref="HashingHelper.CreateHashForFileReference"/> method.
		/// </summary>
		/// <value>
		/// The checksum of this file.
		/// </value>
		public string Checksum
		{
			get
			{
				// Hashed on every read; before SetFileName this hashes the placeholder path.
				return HashingHelper.CreateHashForFileReference(Reference.FullName);
			}
		}

		/// <summary>
		/// Gets the Owner of this <see cref="FileReference" />, can be <see langword="null"/>.
		/// </summary>
		[Validation(Constraints.NotNull)]
		public INamedSimulationObject Owner
		{
			get;
			internal set;
		}

		public void SetFileName(string fileName)
		{
			// The FileInfo constructor throws for a null or empty name. Name keeps only the last
			// path part, so "C:\sim\a.vpu" gives "a.vpu".
			Reference = new FileInfo(fileName); 
			Name = Reference.Name;
		}

		#region ISimulationObject implementation
		/// <summary>
		/// Notifies the dirty flag of this instance.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="propertyChangedEventArgs">The <see cref="PropertyChangedEventArgs"/> provided by <see cref="INotifyPropertyChanged.PropertyChanged"/></param>
		public override void NotifyDirtyFlag(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// This instance's own dirty flag is not set; the change only reaches the owner, and
			// without one it is dropped.
			if (Owner != null)
			{
				Owner.NotifyDirtyFlag(sender, propertyChangedEventArgs);    
			}
		}
		#endregion

		private FileType GetFileType()
		{
			// Reading FileType for a file that does not exist throws instead of returning NotSet.
			if (!IsValid)
			{
				throw new InvalidOperationException(ObjectModelResources.InvalidFileReferenceError);
			}
			var fileReferenceExtension = Reference.Extension;

			// Comparisons are case-sensitive, so ".SSD" does not match. The fixed extensions are
			// checked before the target module's configured ones, so a configured extension such
			// as ".xml" never yields the configured type.
			if (string.Equals(fileReferenceExtension, SimulationSystemExtension, StringComparison.InvariantCulture))
			{
				return FileType.SimulationSystem;
			}

			if (string.Equals(fileReferenceExtension, VpuFileExtension, StringComparison.InvariantCulture))
			{
				return FileType.VpuFile;
			}

			if (string.Equals(fileReferenceExtension, Asap2Extension, StringComparison.InvariantCulture))
			{
				return FileType.A2l;
			}

			if (string.Equals(fileReferenceExtension, TraceExtension, StringComparison.InvariantCulture))
			{
				return FileType.TraceFile;
			}

			if (string.Equals(fileReferenceExtension, CompiledTraceExtension, StringComparison.InvariantCulture))
			{
				return FileType.CompiledTraceFile;
			}

			if (string.Equals(fileReferenceExtension, SdfExtension, StringComparison.InvariantCulture))
			{
				return FileType.Sdf;
			}

			if (string.Equals(fileReferenceExtension, SymbolTableExtension, StringComparison.InvariantCulture))
			{
				return FileType.SymbolTable;
			}

            // Find VPU-based extensions 
			var asVpu = Owner as IVpu;
			if (asVpu != null)
			{
				// Only an owner that is an IVpu adds the configured extensions; any other owner,
				// or a null configuration, ends in NotSet.
				var tsmConfig = asVpu.TargetSimulationModule.GetTsmConfiguration();
				if (tsmConfig != null)
				{
					if (string.Equals(fileReferenceExtension, tsmConfig.DownloadFileExtension, StringComparison.InvariantCulture))
					{
						return FileType.TargetCode;
					}

					if (string.Equals(fileReferenceExtension, tsmConfig.ExeFileExtension, StringComparison.InvariantCulture))
					{
						return FileType.CompilerExecutable;
					}

					if (string.Equals(fileReferenceExtension, tsmConfig.MapFileExtension, StringComparison.InvariantCulture))
					{
						return FileType.MapFile;
					}
				}
			}

			return FileType.NotSet;
		}
	}
}
