using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using torneTec.SystemDesk.ContainerManager.ContainerApi;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Base class for container creation. 
	/// </summary>
	partial class DdCContainerCreator
	{
		/// <summary>
		/// Enumeration to define the catalog entry property. 
		/// </summary>
		private enum CatalogEntryProperty
		{
			/// <summary>
			/// The Subsystem name.
			/// </summary>
			SUBSYSTEM_NAME = 0,
			/// <summary>
			/// The file path.
			/// </summary>
			FILE_PATH = 1,
			/// <summary>
			/// The category.
			/// </summary>
			CATEGORY = 2,
			/// <summary>
			/// The ablock kind.
			/// </summary>
			ABLOCK_KIND = 3
		};

		/// <summary>
		/// Helper function to read the DD catalog of a container.
		/// </summary>
		/// <param name="containerName">Name of the container.</param>
		/// <param name="rDdCatalog">DD catalog object to fill.</param>
		/// <returns>Error code.</returns>
		protected unsafe ushort getDdCatalogForContainer(string containerName, dsddapi.DSCDDCatalog* rDdCatalog)
		{
			// The catalog is read from /SubjectArea/ContainerExchange/<containerName>. The path is
			// copied to unmanaged ANSI memory because GetDdCatalog takes an sbyte pointer.
			IntPtr sPath = Marshal.StringToHGlobalAnsi(@"/SubjectArea/ContainerExchange/" + containerName + @"");
			unsafe
			{
				sbyte* p = (sbyte*)sPath.ToPointer();
				ushort error = TargetLink.Application.GetDdCatalog((dsddapi.DSCDDObject*)rDdCatalog, p);
				// The buffer is released right after the call, so p must not be used past this
				// point.
				Marshal.FreeHGlobal(sPath);
				return error;
			}
		}

		/// <summary>
		/// Sets the uuid and path for container files.
		/// </summary>
		/// <param name="Container">Container</param>
		/// <param name="CatalogObject">Dd catalog object.</param>
		protected virtual unsafe void SetUuidAndPath(DdCContainer Container, dsddapi.DSCDDCatalog* CatalogObject)
		{
			// Default for containers without their own file: path and uuid are empty strings, not
			// null. Subclasses override this.
			Container.Path = String.Empty;
			Container.Uuid = String.Empty;
		}

		/// <summary>
		/// Handling of custom container entry properties
		/// </summary>
		/// <param name="entry">DdCContainerEntry</param>
		/// <param name="ddCatalogEntry">dsddapi.DSCDDCatalogEntry</param>
		protected virtual unsafe void HandleCustomEntryProperties(DdCContainerEntry entry, dsddapi.DSCDDCatalogEntry* ddCatalogEntry)
		{
		}
	}
}
