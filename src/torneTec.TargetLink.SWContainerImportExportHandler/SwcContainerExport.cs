/*
 * Exports Data Dictionary containers as container catalogs. For each name in Containers it builds
 * a DdCContainer with SwcContainerCreator and turns it into a Catalog with one ablock per
 * ABlockKind. It then either shows an ExportDialog for that container or, in BatchMode, writes the
 * catalog next to the container set file through ContainerSynchronizationController. One start
 * message context is cleared and opened before the loop, and its warnings and errors are forwarded
 * to DdCMessageHandler. ExportedContainers records the catalog names that were exported, and the
 * result comes only from the shared handler's error status.
 */
using System;
using System.Collections.Generic;
using torneTec.SystemDesk.ContainerManager;
using torneTec.SystemDesk.ContainerManager.ContainerApi;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;
using torneTec.SystemDesk.ContainerManager.ContainerDialogs.ExportDialog;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using File = torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3.File;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
  internal class SwcContainerExport : IExportHandler
  {
    /// <summary>
    /// ExportContainers never clears this list, so a second call on the same object appends to the
    /// names from the first.
    /// </summary>
    private List<string> m_ExportedContainers = new List<string>();

    /// <summary>
    /// Returns true unless the shared handler holds FAILURE or FATAL, and that status can include
    /// errors recorded before this call. A container that is cancelled or has context errors is
    /// skipped without failing the export. An exception stops the remaining containers and is
    /// recorded as FATAL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool ExportContainers()
    {
      IMessageContext startMsgContext;
      DdCContainer ddContainer = null;
    
      FileInfo fileInfo = null;
      ExportDialog exportDialog = null;
      try
      {
        // Malformed or null paths make FileInfo throw exceptions derived from SystemException,
        // such as ArgumentException or PathTooLongException. These are reported as an invalid
        // container set path.
        fileInfo = new FileInfo(ContainerSetPath);
      }
      catch (System.SystemException)
      {
        DdCMessageHandler.Instance.throwInvalidContainerSetFilePathError();
        return false;
      }

      try
      {
        //Initialization of the container API message pool
        MessagePool.Clear();
        // Clearing the pool first keeps messages from an earlier run out of AnyWarning, AnyError
        // and AllChildren.
        startMsgContext = new StartContextMessage("DdContainer API Export").Submit();

        // Returns false without queuing a message, so the handler's status alone does not explain
        // this failure.
        if (!startMsgContext.Success)
        {
          return false;
        }

        //Read the datadictionary
        SwcContainerCreator ddContainerReader = new SwcContainerCreator();

        // A null Containers list throws here and ends as a FATAL message. An empty list exports
        // nothing.
        foreach (string container in Containers)
        {
          //create the catalog
          ddContainer = ddContainerReader.createDdContainer(container);
          Catalog catalog = createCatalogFromDdContainer(ddContainer);

          // Create Catalog in the File system
          if (BatchMode == false)
          {
            // Open export dialog for specific container
            using (exportDialog = new ExportDialog(fileInfo.FullName))
            {
              exportDialog.Initialize(catalog, ddContainer.Path, ddContainer.Uuid);

              // A cancelled dialog moves on to the next container without recording this one.
              if (exportDialog.ShowDialog() != DialogResult.OK)
                continue;

              // The context is shared by all containers, so these checks also see messages from
              // earlier containers. Once an error is present, every later container in dialog mode
              // is skipped as well.
              if (startMsgContext.AnyWarning)
              {
                DdCMessageHandler.Instance.handleContainerAPIMessages(startMsgContext.AllChildren);
              }

              if (startMsgContext.AnyError)
              {
                continue;
              }

              //Save exported container
              m_ExportedContainers.Add(ddContainer.CatalogFileName);
            }
          }
          else  //Export container to configured destination in batch mode
          {
                    
            ContainerSynchronizationController syncController = new ContainerSynchronizationController();
            // The catalog goes into the container set file's directory, so set file sets/main.xml
            // and catalog Motor.xml give sets/Motor.xml. A rooted CatalogFileName is used as it
            // is, because Path.Combine returns the rooted part.
            syncController.Initialize(Path.Combine(fileInfo.DirectoryName, ddContainer.CatalogFileName),
              fileInfo.FullName, catalog, ddContainer.Path, ddContainer.Uuid);

            // Errors from Initialize are forwarded instead of synchronizing, and the container is
            // not added to ExportedContainers.
            if (startMsgContext.AnyError)
            {
              DdCMessageHandler.Instance.handleContainerAPIMessages(startMsgContext.AllChildren);
            }
            else
            {
                        //Create catalog file
                        syncController.SynchronizeFilesAndXml(startMsgContext);
              m_ExportedContainers.Add(ddContainer.CatalogFileName);
            }
          }
        }

        // Warnings are forwarded after the loop as well. In batch mode this is the only place
        // where warnings without errors reach the handler.
        if (startMsgContext.AnyWarning)
        {
          DdCMessageHandler.Instance.handleContainerAPIMessages(startMsgContext.AllChildren);
        }
      }
      catch (Exception exception)
      {
        DdCMessageHandler.Instance.throwExceptionError(exception);
      }
      return !DdCMessageHandler.Instance.isErrorStatusErrorOrFatal();
    }

    public virtual List<string> Containers
    {
      get;
      set;
    }

    public virtual string ContainerSetPath
    {
      get;
      set;
    }

    public virtual bool BatchMode
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get;
      [param: MarshalAs(UnmanagedType.U1)]
      set;
    }

    //List to exports containers (File names only)
    public virtual List<string> ExportedContainers
    {
      get { return m_ExportedContainers; }
    }

    //__________________________________________
    // Local functions

    //Creates a catalog from given DdCContainer
    private Catalog createCatalogFromDdContainer(DdCContainer Container)
    {
      // The short name is the catalog file name without its extension, so "Motor.xml" gives
      // "Motor". The category is the global default for "Autosar".
      Catalog catalog = new Catalog();

      // add category
      catalog.AddNewCategory().Value = WorkflowManager.GetDefaultContainerCategory("Autosar",
            torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerWorkflow.V110.ScopeEnum.Global);

      catalog.Creator = "TargetLink";
      catalog.ShortName = new ShortName();
      catalog.ShortName.Value = Path.GetFileNameWithoutExtension(Container.CatalogFileName);

      catalog.AddNewAblocks();

      //Use default structure to export container
      foreach (string ablockName in Container.FilesByAblockKind.Keys)
      {
        List<DdCContainerEntry> filelist = Container.FilesByAblockKind[ablockName];

        // Kinds with an empty list get no ablock. Ablocks appear in the dictionary's enumeration
        // order.
        if (filelist.Count > 0)
        {
          //Add ABlock -> Blocksets Artefact(TL Folder) -> Subfolder (Use Original Structure)
          Ablock aBlock = catalog.Ablocks.AblockCollection.AddNew();
          aBlock.ShortName = new ShortName();
          aBlock.ShortName.Value = ablockName;
          aBlock.AddNewFiles();

          //Add Files to Folders
          foreach (DdCContainerEntry containerEntry in filelist)
          {
            File catalogFileEntry = new File();
            // FilePath is stored exactly as given, without any check or path conversion.
            catalogFileEntry.Value = containerEntry.FilePath;
            catalogFileEntry.Creator = "TargetLink";

            aBlock.Files.FileCollection.Add((catalogFileEntry));
          }
        }
      }

      return catalog;
    }

    //Creates a file entry
    private File createFileEntryFromDdCatalogEntry( DdCContainerEntry containerEntry)
    {
      // Builds the same file entry as the inner loop of createCatalogFromDdContainer.
      File file = new File();
      file.Value = containerEntry.FilePath;
      file.Creator = "TargetLink";
      return file;
    }

    //Write catalog to hard disk
    private void writeCatalogToHardDisk(Catalog catalog, String fileName)
    {
      torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation.ContainerCatalogXmlDocument doc =
                new torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.Foundation.ContainerCatalogXmlDocument();
      doc.RootElement = catalog;
      doc.XmlFile = fileName;

      // Only a NullReferenceException is caught, and it is shown in a modal message box. Any other
      // exception from WriteXmlFile propagates to the caller.
      try
      {
        doc.WriteXmlFile();
      }
      catch (NullReferenceException ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error");
      }
    }

    //Creates ABlock
    private Ablock createABlock(Catalog catalog, String ablockName)
    {
      // Uses the same ablock setup as createCatalogFromDdContainer, including the file collection
      // made by AddNewFiles, and returns the new ablock.
      Ablock aBlock = catalog.Ablocks.AblockCollection.AddNew();
      aBlock.ShortName = new ShortName();
      aBlock.ShortName.Value = ablockName;
      aBlock.AddNewFiles();
      return aBlock;
    }
  }
}
