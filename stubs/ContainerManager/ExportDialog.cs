// Stand-in for SystemDesk's Container Manager dialogs (ContainerDialogs.ExportDialog): shows a container's catalog
// and, when the user exports, synchronises it into the container set. Written from the calls of TargetLink's
// container import/export handler (002); it is not SystemDesk's code.
using System;
using System.IO;
using System.Windows.Forms;
using torneTec.SystemDesk.ContainerManager.ContainerApi;
using torneTec.SystemDesk.ContainerManager.ContainerApi.ContainerCatalog.V3;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;

namespace torneTec.SystemDesk.ContainerManager.ContainerDialogs.ExportDialog
{
    /// <summary>
    /// The dialog that exports a container into a container set.
    /// </summary>
    public class ExportDialog : Form
    {
        #region Fields

        /// <summary>The container set file.</summary>
        private readonly string containerSetFile;

        /// <summary>Lists the files of the container.</summary>
        private readonly ListBox fileList = new ListBox { Dock = DockStyle.Fill };

        /// <summary>The catalog to export.</summary>
        private Catalog catalog;

        /// <summary>The path of what the container holds.</summary>
        private string path;

        /// <summary>The UUID of what the container holds.</summary>
        private string uuid;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        /// <param name="containerSetFile">The container set file to export into.</param>
        public ExportDialog(string containerSetFile)
        {
            this.containerSetFile = containerSetFile;
            Button export = new Button { Text = "Export", Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            export.Click += this.OnExport;
            this.Controls.Add(this.fileList);
            this.Controls.Add(export);
            this.Controls.Add(cancel);
            this.CancelButton = cancel;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the container to export.
        /// </summary>
        /// <param name="catalog">The catalog of the container.</param>
        /// <param name="path">The path of what the container holds.</param>
        /// <param name="uuid">The UUID of what the container holds.</param>
        public void Initialize(Catalog catalog, string path, string uuid)
        {
            this.catalog = catalog;
            this.path = path;
            this.uuid = uuid;
            this.Text = "Export " + catalog.ShortName.Value + " to " + this.containerSetFile;
            this.fileList.Items.Clear();
            foreach (Ablock ablock in catalog.Ablocks.AblockCollection)
            {
                foreach (ContainerApi.ContainerCatalog.V3.File file in ablock.Files.FileCollection)
                {
                    this.fileList.Items.Add(ablock.ShortName.Value + ": " + file.Value);
                }
            }
        }

        /// <summary>
        /// Exports the container: its catalog file goes beside the container set file.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event data.</param>
        private void OnExport(object sender, EventArgs e)
        {
            ContainerSynchronizationController controller = new ContainerSynchronizationController();
            string catalogFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(this.containerSetFile)), this.catalog.ShortName.Value + ".ctlg");
            controller.Initialize(catalogFile, this.containerSetFile, this.catalog, this.path, this.uuid);
            controller.SynchronizeFilesAndXml(MessagePool.CurrentContext);
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
