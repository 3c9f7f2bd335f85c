using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Class for building export handler.
	/// </summary>
	class ExportHandlerBuilder
	{
		/// <summary>
		/// An array list for containers.
		/// </summary>
		List<String> m_Containers = new List<String>();

		/// <summary>
		/// Indicates the batch mode.
		/// </summary>
		bool m_BatchMode = true;

		/// <summary>
		/// Indicates the container type.
		/// </summary>
		ContainerTypeEnum m_ContainerType = ContainerTypeEnum.SWC;

		/// <summary>
		/// Contains the container destination directory
		/// </summary>
		string m_ContainerDestDirectory = null;

		/// <summary>
		/// Contains the uuid for the vecu containers.
		/// </summary>
		string m_UUID = null;

		/// <summary>
		/// Reset the builder.
		/// </summary>
		public void Reset()
		{
			// Restores the same defaults as the field initializers. A new list is assigned, not
			// cleared, so a list handed out earlier through Containers is left unchanged.
			m_Containers = new List<String>();
			m_BatchMode = true;
			m_ContainerType = ContainerTypeEnum.SWC;
			m_ContainerDestDirectory = null;
			m_UUID = null;
		}

		/// <summary>
		/// The list of containers.
		/// </summary>
		public List<String> Containers
		{
			get
			{
				return this.m_Containers;
			}
			set
			{
				this.m_Containers = value;
			}
		}

		/// <summary>
		/// Indicates the batch mode.
		/// </summary>
		public bool BatchMode
		{
			get
			{
				return this.m_BatchMode;
			}
			set
			{
				this.m_BatchMode = value;
			}
		}

		/// <summary>
		/// Indicates the container type.
		/// </summary>
		public ContainerTypeEnum ContainerType
		{
			get
			{
				return this.m_ContainerType;
			}
			set
			{
				this.m_ContainerType = value;
			}
		}

		/// <summary>
		/// Indicates the container destination directory.
		/// </summary>
		public String ContainerDestDirectory
		{
			get
			{
				return this.m_ContainerDestDirectory;
			}
			set
			{
				this.m_ContainerDestDirectory = value;
			}
		}

		/// <summary>
		/// Indicates the uuid.
		/// </summary>
		public String Uuid
		{
			get
			{
				return this.m_UUID;
			}
			set
			{
				this.m_UUID = value;
			}
		}

		/// <summary>
		/// Creates the requested export handler.
		/// </summary>
		/// <returns>Returns an export handler.</returns>
		public IExportHandler CreateExportHandler()
		{
			// Only SWC and VECU are handled. Any other value asserts in debug builds and returns
			// null, so callers must handle a null handler.
			switch (this.m_ContainerType)
			{
				case ContainerTypeEnum.SWC:
					{
						SwcContainerExport swcExport = new SwcContainerExport();
						swcExport.Containers = this.m_Containers;
						// The container set path is preferred. If it is null or empty, the DD path
						// is used instead.
						swcExport.ContainerSetPath = ExportHandler.ReadContainerSetPath();
						if (string.IsNullOrEmpty(swcExport.ContainerSetPath))
						{
							swcExport.ContainerSetPath = ExportHandler.ReadDdPath();
						}
						// Batch mode is passed only to SWC export. ContainerDestDirectory and Uuid
						// are passed only to VECU export.
						swcExport.BatchMode = this.m_BatchMode;
						return swcExport;
					}
				case ContainerTypeEnum.VECU:
					{
						VEcuContainerExport swcExport = new VEcuContainerExport();
						swcExport.Containers = this.m_Containers;
						swcExport.ContainerDestDirectory = this.m_ContainerDestDirectory;
						swcExport.Uuid = this.m_UUID;
						return swcExport;
					}
				default:
					Debug.Assert(false, "Unknown ContainerType.");
					return null;
			}
		}
	}
}
