using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

using torneTec.SystemDesk.ContainerManager.ContainerApi;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
	/// <summary>
	/// Class to export SWC contexts from an EcuC container set to container files.
	/// </summary>
	partial class VEcuContainerExport : IExportHandler
	{
		/// <summary>
		/// Names of the SWCs to export. It must be set before ExportContainers.
		/// </summary>
		List<string> m_Containers;

		List<string> m_ExportedContainers = new List<string>();

		/// <summary>
		/// The folder that receives the catalogs and zips. It must be set before ExportContainers.
		/// </summary>
		string m_ContainerDestDirectory;
		/// <summary>
		/// Read when ExportContainers creates the container creator, so Uuid must be set before the
		/// call.
		/// </summary>
		string m_UUID;

		/// <summary>
		/// Creates the defined containers. 
		/// </summary>
		/// <returns>True if operation was successfull, false otherwise.</returns>
		virtual public bool ExportContainers()
		{
			try
			{
				// Clears the message pool and writes a start message to the logfile.
				torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.MessagePool.Clear();
				torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.IMessageContext context = new torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.StartContextMessage("DdContainer API Export").Submit();

				//check signature file
				if (SignatureConfig.SignatureFile(context) == false)
				{
					return false;
				}

				//create container
				VEcuContainerCreator creator = new VEcuContainerCreator(m_UUID);

				foreach (string swc in Containers)
				{
					// A fresh context per SWC makes AnyError below reflect only this container's
					// messages.
					context = new torneTec.SystemDesk.ContainerManager.ContainerApi.Messages.StartContextMessage("DdContainer API Export").Submit();
					//create the container for the swc
					DdCContainer container = creator.createDdContainer(swc);

					// create new catalog entries
					torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog ctl = createCatalogFromDdContainer(container);

					// Signing happens before the XML is written so that the written catalog
					// carries the signature.
					signCatalog(ctl);

					// save catalog.xml
					string catFilename = Path.Combine(m_ContainerDestDirectory, container.CatalogFileName);
					// The zip step reads this file, so writing must come first.
					writeCatalogAsXml(ctl, catFilename);

					// write catalog and files in zip archive
					zipContainer(catFilename);

					// The catalog and zip are already on disk here. An error only keeps the name
					// out of ExportedContainers.
					if (context.AnyError)
					{
						// handle errors
						DdCMessageHandler.Instance.handleContainerAPIMessages(context.AllChildren);
					}
					else
					{
						m_ExportedContainers.Add(container.CatalogFileName);
					}
				}
			}
			catch (Exception exception)
			{
				DdCMessageHandler.Instance.throwExceptionError(exception);
			}
			return (!DdCMessageHandler.Instance.isErrorStatusErrorOrFatal());
		}

		/// <summary>
		/// List of containers to export.
		/// </summary>
		virtual public List<string> Containers
		{
			set { m_Containers = value; }
			get { return m_Containers; }
		}

		/// <summary>
		/// The destination path of the containers.
		/// </summary>
		public string ContainerDestDirectory
		{
			get { return m_ContainerDestDirectory; }
			set { m_ContainerDestDirectory = value; }
		}

		/// <summary>
		/// The new uuid for vECU containers.
		/// </summary>
		public string Uuid
		{
			get { return m_UUID; }
			set { m_UUID = value; }
		}

		/// <summary>
		/// List of exported containers.
		/// </summary>
		virtual public List<String> ExportedContainers
		{
			get { return m_ExportedContainers; }
		}

		/// <summary>
		/// Helper function to create catalog object.
		/// </summary>
		/// <param name="container">ddContainer to insert.</param>
		/// <returns>Created Catalog object.</returns>
		private torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog createCatalogFromDdContainer(DdCContainer container)
		{
			// fill catalog with values.
			torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog newCaltalog;
			newCaltalog = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog();

			// Category and file mime types both use the AUTOSAR_ECUC scope.
			newCaltalog.AddNewCategory().Value = torneTec.SystemDesk.ContainerManager.ContainerApi.WorkflowManager.GetDefaultContainerCategory("Autosar.TargetLink", torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110.ScopeEnum.AUTOSAR_ECUC);
			newCaltalog.Creator = "TargetLink";

			newCaltalog.ShortName = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.ShortName();
			newCaltalog.ShortName.Value = Path.GetFileNameWithoutExtension(container.CatalogFileName);

			newCaltalog.S = container.Uuid;

			newCaltalog.AddNewAblocks();	// create Ablock node

			//write the files of each ablock kind into its ablock node
			torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Ablock ablock;
			foreach (string ablockKind in container.FilesByAblockKind.Keys)
			{
				List<DdCContainerEntry> ddCatalogEntryList = container.FilesByAblockKind[ablockKind];
				// Ablock kinds without files get no ablock node.
				if (ddCatalogEntryList.Count > 0)
				{
					ablock = newCaltalog.Ablocks.AblockCollection.AddNew();
					ablock.ShortName = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.ShortName();
					ablock.ShortName.Value = ablockKind;
					ablock.AddNewFiles();

					foreach (DdCContainerEntry ddContainerEntry in ddCatalogEntryList)
					{
						torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File newFile = createFileEntryFromDdCatalogEntry(ddContainerEntry);
						ablock.Files.FileCollection.Add(newFile);
					}
				}
			}

			return newCaltalog;
		}

		/// <summary>
		/// Helper function to create torneTec.SystemDesk.ContainerManager.ContainerApi file entry based on a dd catalog entry.
		/// </summary>
		/// <param name="ddContainerEntry">Input Dd catalog entry.</param>
		/// <returns>Returns created torneTec.SystemDesk.ContainerManager.ContainerApi file entry.</returns>
		private torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File createFileEntryFromDdCatalogEntry(DdCContainerEntry ddContainerEntry)
		{
			torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File newFile;
			newFile = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File();

			// The default mime type is looked up by file name only. The entry's suffix is
			// appended, and an empty suffix leaves the default unchanged.
			string mimeType = torneTec.SystemDesk.ContainerManager.ContainerApi.WorkflowManager.GetDefaultFileMimetype(Path.GetFileName(ddContainerEntry.FilePath), torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110.ScopeEnum.AUTOSAR_ECUC);
			newFile.MimeType = mimeType + ddContainerEntry.MimeTypeSuffix;
			newFile.Type = ddContainerEntry.Category;
			newFile.Value = ddContainerEntry.FilePath;
			newFile.Creator = "TargetLink";
			return newFile;
		}

		/// <summary>
		/// Helper function to write catalog to xml.
		/// </summary>
		/// <param name="catalog">Catalog object to write.</param>
		/// <param name="fileName">Destination file name for writing.</param>
		private void writeCatalogAsXml(torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog catalog, string fileName)
		{
			torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation.ContainerCatalogXmlDocument cxd = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation.ContainerCatalogXmlDocument();
			cxd.RootElement = catalog;
			cxd.XmlFile = fileName;

			// Only a NullReferenceException is caught and shown in a dialog. Any other write
			// failure reaches the catch in ExportContainers.
			try
			{
				cxd.WriteXmlFile();
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.ToString(), "Error");
			}
		}

		/// <summary>
		/// Helper function to write sign catalog.
		/// </summary>
		/// <param name="CatalogObject">Catalog object for signing.</param>
		private void signCatalog(torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog CatalogObject)
		{
			// The resource holds a Base64 text. Its ASCII bytes form the XML key string for the
			// RSA provider.
			ResourceManager resources = new ResourceManager("SWCContainerImportExport.Resources", Assembly.GetExecutingAssembly());
			byte[] encodedBytes = Convert.FromBase64String(resources.GetString("ContainerVerification"));
			string encodedPrivateKey = System.Text.Encoding.ASCII.GetString(encodedBytes);
			System.Security.Cryptography.RSACryptoServiceProvider rsaProvider = new System.Security.Cryptography.RSACryptoServiceProvider();
			rsaProvider.FromXmlString(encodedPrivateKey);
			// Passing true exports the private parameters, which signing needs. This throws if the
			// key holds only a public part.
			System.Security.Cryptography.RSAParameters rsaParameters = rsaProvider.ExportParameters(true);
			
			new torneTec.SystemDesk.ContainerManager.ContainerApi.Security.LateCatalogSecuritySignator(CatalogObject).SignCatalog(rsaParameters);
		}

		/// <summary>
		/// Helper function to create a new ablock with a files node in the catalog.
		/// </summary>
		/// <param name="catalog">Catalog to add the ablock to.</param>
		/// <param name="ablockName">Short name of the new ablock.</param>
		/// <returns>Created ablock.</returns>
		private torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Ablock createAblock(torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Catalog catalog, string ablockName)
		{
			torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.Ablock newAblock = catalog.Ablocks.AblockCollection.AddNew();
			newAblock.ShortName = new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.ShortName();
			newAblock.ShortName.Value = ablockName;
			newAblock.AddNewFiles();
			return newAblock;
		}
	}
}
