using System;
using System.Collections.Generic;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Generell interface for export handler.
	/// </summary>
	interface IExportHandler
	{
		/// <summary>
		/// Creates the defined containers.
		/// </summary>
		/// <returns>True if operation was successfull, false otherwise.</returns>
		bool ExportContainers();

		/// <summary>
		/// List of exported containers.
		/// </summary>
		List<String> ExportedContainers
		{
			// Read-only result of ExportContainers. Containers is the input list, set on the
			// handler before the export runs.
			get;
		}

		/// <summary>
		/// List of containers to export.
		/// </summary>
		List<String> Containers
		{
			set;
			get;
		}
	}
}
