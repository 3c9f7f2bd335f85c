/*
 * Imports a container set either interactively through an import dialog or in batch mode by
 * synchronizing a source catalog file with the container set. Both paths first clear the container
 * API message pool and open a start message context, and return false at once if that context
 * fails. Either path can then run a follow-up AUTOSAR import into TargetDD with the AUTOSAR files
 * that the dialog or the sync controller reports as updated. Problems go to DdCMessageHandler, and
 * the result comes from its error status rather than from a local flag.
 */
using System.IO;
using System.Windows.Forms;
using torneTec.SystemDesk.ContainerManager.ContainerApi;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;
using torneTec.SystemDesk.ContainerManager.ContainerDialogs.ImportDialog;
using System.Runtime.InteropServices;
using System;

namespace torneTec.TargetLink.SWContainerImportExportHandler
{
    internal partial class SwcContainerImport
    {
        /// <summary>
        /// The U1 marshalling passes the return value and both flags across interop as single
        /// bytes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool doImport(string ContainerSetPath, string SourceCatalogFile,
            [MarshalAs(UnmanagedType.U1)] bool BatchMode,
            [MarshalAs(UnmanagedType.U1)] bool ImportAUTOSARFilesInBatchMode,
            string TargetDD)
        {
            ImportDialog dialog = null;

            // A null or empty path falls back to the default container set path.
            if (string.IsNullOrEmpty(ContainerSetPath))
            {
                ContainerSetPath = PathHelper.FindDefaultContainerSetPath();
            }

            FileInfo fileInfo = null;
            // A malformed path makes FileInfo throw; this is reported as an invalid container set
            // path, and the method returns before the message pool is touched.
            try
            {
                fileInfo = new FileInfo(ContainerSetPath);
            }
            catch (System.SystemException)
            {
                DdCMessageHandler.Instance.throwInvalidContainerSetFilePathError();
                return false;
            }

            try
            {
                //Set previously suppressed DD messages visible
                DdCMessageHandler.Instance.allowDdMessages();

                //Initialization of the container API message pool
                MessagePool.Clear();
                IMessageContext startMsgContext = new StartContextMessage("DdContainer API Export").Submit();

                // This early return skips the error-status check at the end of the method.
                if (!startMsgContext.Success)
                {
                    return false;
                }

                if (!BatchMode)
                {
                    using (dialog = new ImportDialog(fileInfo.FullName))
                    {
                        dialog.ShowCheckBoxImportA2LFiles = false;

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // Start-context warnings are passed on only after the user confirms
                            // with OK, so a cancelled dialog leaves them unreported.
                            if (startMsgContext.AnyWarning)
                            {
                                DdCMessageHandler.Instance.handleContainerAPIMessages(startMsgContext.AllChildren);
                            }

                            // The AUTOSAR import runs only when it was requested, no error or
                            // fatal status is recorded yet, and the dialog reported updated files.
                            if (dialog.ImportAutosarFiles
                                && !DdCMessageHandler.Instance.isErrorStatusErrorOrFatal()
                                && dialog.UpdatedAutosarFiles != null
                                && !performTlAutosarImport(dialog.UpdatedAutosarFiles, TargetDD))
                            {
                                DdCMessageHandler.Instance.throwAutosarImportError();
                            }
                        }
                    }
                }
                else
                {
                    //Batch mode, perform file and xml synchronization
                    ContainerSynchronizationController syncController = new ContainerSynchronizationController();
                    var sourceCatalogFileInfo = new FileInfo(SourceCatalogFile);
                    syncController.Initialize(sourceCatalogFileInfo.FullName, fileInfo.FullName, null);

                    // When the start context holds errors, they are reported and synchronization
                    // is skipped, but the AUTOSAR step below still runs its own checks.
                    if (startMsgContext.AnyError == true)
                    {
                        DdCMessageHandler.Instance.handleContainerAPIMessages(startMsgContext.AllChildren);
                    }
                    else
                    {
                        syncController.SynchronizeFilesAndXml(startMsgContext);
                    }

                    // perform TL AUTOSAR Data Import in case autosar files were imported
                    if (ImportAUTOSARFilesInBatchMode
                        && !DdCMessageHandler.Instance.isErrorStatusErrorOrFatal()
                        && syncController.UpdatedAutosarFiles != null
                        && !performTlAutosarImport(syncController.UpdatedAutosarFiles, TargetDD))
                    {
                        DdCMessageHandler.Instance.throwAutosarImportError();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception from either path is reported here instead of propagating, so the
                // return value then depends on the status it leaves.
                DdCMessageHandler.Instance.throwExceptionError(exception);
            }

            // Returns true only when no error or fatal status has been recorded.
            return !DdCMessageHandler.Instance.isErrorStatusErrorOrFatal();
        }
    }
}
