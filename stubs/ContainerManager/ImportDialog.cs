// Stand-in for SystemDesk's Container Manager dialogs (ContainerDialogs.ImportDialog): lets the user choose a
// container (catalog file or zipped container) and synchronises it into the container set. Written from the calls of
// TargetLink's container import/export handler (002); it is not SystemDesk's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.ContainerManager.ContainerApi;
using torneTec.SystemDesk.ContainerManager.ContainerApi.Messages;

namespace torneTec.SystemDesk.ContainerManager.ContainerDialogs.ImportDialog
{
    /// <summary>
    /// The dialog that imports a container into a container set.
    /// </summary>
    public class ImportDialog : Form
    {
        #region Fields

        /// <summary>The container set file.</summary>
        private readonly string containerSetFile;

        /// <summary>The catalog file or zipped container to import.</summary>
        private readonly TextBox sourceBox = new TextBox { Dock = DockStyle.Top };

        /// <summary>Whether the AUTOSAR files are imported into the tool afterwards.</summary>
        private readonly CheckBox autosarBox = new CheckBox { Text = "Import AUTOSAR files", Checked = true, Dock = DockStyle.Top };

        /// <summary>Whether A2L files are imported.</summary>
        private readonly CheckBox a2lBox = new CheckBox { Text = "Import A2L files", Checked = true, Dock = DockStyle.Top };

        /// <summary>Whether the A2L choice is offered.</summary>
        private bool showA2l = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the dialog.
        /// </summary>
        /// <param name="containerSetFile">The container set file to import into.</param>
        public ImportDialog(string containerSetFile)
        {
            this.containerSetFile = containerSetFile;
            this.Text = "Import container into " + containerSetFile;
            Button browse = new Button { Text = "Browse...", Dock = DockStyle.Top };
            Button import = new Button { Text = "Import", Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            browse.Click += this.OnBrowse;
            import.Click += this.OnImport;
            this.Controls.AddRange(new Control[] { this.a2lBox, this.autosarBox, browse, this.sourceBox, import, cancel });
            this.CancelButton = cancel;
        }

        #endregion

        #region Properties

        /// <summary>Gets or sets whether the A2L choice is offered (A2L files are imported when it is not).</summary>
        public bool ShowCheckBoxImportA2LFiles
        {
            get
            {
                return this.showA2l;
            }
            set
            {
                this.showA2l = value;
                this.a2lBox.Visible = value;
            }
        }

        /// <summary>Gets whether the user chose to import the AUTOSAR files into the tool.</summary>
        public bool ImportAutosarFiles
        {
            get { return this.autosarBox.Checked; }
        }

        /// <summary>Gets the AUTOSAR files the import added or changed; null before an import.</summary>
        public IList<string> UpdatedAutosarFiles { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Lets the user choose the container.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event data.</param>
        private void OnBrowse(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Containers (*.ctlg;*.ctlgz)|*.ctlg;*.ctlgz" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.sourceBox.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Imports the chosen container; errors are shown and keep the dialog open.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">The event data.</param>
        private void OnImport(object sender, EventArgs e)
        {
            MessageContext context = MessagePool.CurrentContext;
            int known = context.AllChildren.Count();
            ContainerSynchronizationController controller = new ContainerSynchronizationController();
            controller.ImportA2lFiles = !this.showA2l || this.a2lBox.Checked;
            Func<bool> failed = () => context.AllChildren.Skip(known).Any(message => message.Severity == RawMessageSeverity.Error);
            controller.Initialize(this.sourceBox.Text, this.containerSetFile, null);
            if (!failed())
            {
                controller.SynchronizeFilesAndXml(context);
            }
            if (failed())
            {
                MessageBox.Show(this, string.Join(Environment.NewLine, context.AllChildren.Skip(known).Select(message => message.Text)), this.Text);
                return;
            }
            this.UpdatedAutosarFiles = controller.UpdatedAutosarFiles;
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
