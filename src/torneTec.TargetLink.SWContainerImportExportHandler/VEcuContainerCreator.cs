/*
 * Gives each vECU container the uuid set on this creator rather than one read from the catalog,
 * leaves its path null, and copies each entry's MimeTypeSuffix property onto the entry.
 */
using System;
using System.IO;
using System.Windows.Forms;

using torneTec.SystemDesk.ContainerManager.ContainerApi;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Class for vECU container creation. 
	/// </summary>
	partial class VEcuContainerCreator : DdCContainerCreator
	{
		string m_UUID = String.Empty;

		public string Uuid
		{
			get { return m_UUID; }
			set { m_UUID = value; }
		}

		protected override unsafe void SetUuidAndPath(DdCContainer Container, dsddapi.DSCDDCatalog* CatalogObject)
		{
			Container.Path = null;
			Container.Uuid = m_UUID;
		}

		protected override unsafe void HandleCustomEntryProperties(DdCContainerEntry entry, dsddapi.DSCDDCatalogEntry* ddCatalogEntry)
		{
			String MimeTypeSuffix = readGenericStringProperty("MimeTypeSuffix", ref ddCatalogEntry->DSCDDBase);
			// A missing suffix becomes empty, so appending it to the file's mime type during
			// export adds nothing.
			entry.MimeTypeSuffix = (MimeTypeSuffix != null) ? MimeTypeSuffix : String.Empty;
		}
	}
}
