/*
 * Overrides the base class's empty defaults so an SWC container takes its path from the catalog's
 * SwcPath property.
 */
using System;
using System.IO;
using System.Windows.Forms;

using torneTec.SystemDesk.ContainerManager.ContainerApi;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Class for SWC container creation. 
	/// </summary>
	class SwcContainerCreator : DdCContainerCreator
	{
		protected override unsafe void SetUuidAndPath(DdCContainer Container, dsddapi.DSCDDCatalog* CatalogObject)
		{
			String swcPath = readGenericStringProperty("SwcPath", ref CatalogObject->DSCDDBase);
			Container.Path = swcPath;
			// The uuid is looked up from the same path just stored.
			Container.Uuid = getUuidFromSoftwareComponent(swcPath);
		}
	}
}
