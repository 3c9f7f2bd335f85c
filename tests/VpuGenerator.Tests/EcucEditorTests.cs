/*
 * Drives the WinForms editing control as a user would and checks that each edit reaches the
 * module, its export and the AfterModuleChanged count. The constructor imports the Demo values
 * into a module, docks the control in a shown form and takes the tree view, property grid and
 * context menu out of the control by position. Helpers select nodes by text, rename through the
 * menu and edit box, find grid rows by label, and export the module to read nodes by XPath.
 * Application.DoEvents is pumped after UI actions so that queued events run before the assertions.
 * xUnit makes a new instance for each test, so the change counter starts at zero, and Dispose
 * disposes the form.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Presentation;
using Xunit;

namespace VpuGenerator.Tests
{
    /// <summary>
    /// ECU configuration editing control (003, WinForms; runs under Xvfb): tree, property grid, context menu.
    /// </summary>
    public sealed class EcucEditorTests : IDisposable
    {
        private static readonly string Ecuc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Ecuc");

        private readonly Module module;
        private readonly Form form = new Form();
        private readonly TreeView tree;
        private readonly PropertyGrid grid;
        private readonly ContextMenue menu;
        /// <summary>
        /// Counts AfterModuleChanged events. The tests expect one increment per successful add,
        /// rename, remove or grid edit, and none for a refused rename.
        /// </summary>
        private int changes;

        /// <summary>
        /// Shows the Demo module (DemoGeneral, DemoChannel [0..8] with ChannelA and ChannelB) in the control, as a host does.
        /// </summary>
        public EcucEditorTests()
        {
            this.module = (Module)WrapperGenerator.CreateNewModuleClass(Path.Combine(Ecuc, "Demo.arxml"), "/Test/Demo", new ModuleManager(), out _);
            var values = new XmlDocument();
            values.Load(Path.Combine(Ecuc, "DemoValues.arxml"));
            XmlImport.Import(values, this.module);

            var control = new GenericParameterEditControl { Dock = DockStyle.Fill };
            // The handler is attached before InitTreeView and before any edit, so every change
            // made by the tests is counted.
            control.AfterModuleChanged += (sender, e) => this.changes++;
            this.form.Controls.Add(control);
            this.form.Show();
            control.InitTreeView(this.module);
            // The child controls are found by index: the control's first child must be the
            // SplitContainer, with the tree first in Panel1 and the grid first in Panel2. Any
            // other layout makes these casts throw.
            var split = (SplitContainer)control.Controls[0];
            this.tree = (TreeView)split.Panel1.Controls[0];
            this.grid = (PropertyGrid)split.Panel2.Controls[0];
            this.menu = (ContextMenue)this.tree.ContextMenuStrip;
        }

        public void Dispose() => this.form.Dispose();

        private TreeNode Node(string text) => Find(this.tree.Nodes, text);

        /// <summary>
        /// Depth-first search that checks each node before its subtree and returns the first node
        /// whose Text matches. It returns null when nothing matches, which the remove test relies
        /// on.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);

        /// <summary>
        /// Setting SelectedNode and then pumping events lets the selection handling fill the grid.
        /// The container is returned through the ContainerTreeNode behind the selection.
        /// </summary>
        private ContainerBase Select(string text)
        {
            this.tree.SelectedNode = this.Node(text);
            Application.DoEvents();
            return (ContainerBase)((ContainerTreeNode)this.tree.SelectedNode).Container;
        }

        /// <summary>
        /// Gives the module-side view of the channels, in the collection's order, to compare
        /// against the tree.
        /// </summary>
        private string[] Channels() => ((IEnumerable)Reflector.GetProperty(this.module, "DemoChannel")).Cast<ContainerBase>().Select(c => c.GetName()).ToArray();

        /// <summary>
        /// Exports the module and reads the nodes of the given path (prefix a: for the AUTOSAR namespace).
        /// </summary>
        private string[] Exported(string xpath)
        {
            // Exports the whole module on each call, so the result reflects the module's current
            // state.
            XmlExport.Export(new[] { this.module }, out XmlDocument document);
            var names = new XmlNamespaceManager(document.NameTable);
            // The exported elements are in the document element's namespace. Binding the prefix a
            // to that namespace lets paths such as //a:CONTAINER match them.
            names.AddNamespace("a", document.DocumentElement.NamespaceURI);
            return document.SelectNodes(xpath, names).Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        /// <summary>
        /// Renames the selected container as the user does: Rename (F2), type the name into the edit box, end the edit.
        /// </summary>
        private void Rename(string name)
        {
            // PerformClick starts the label edit, and the first DoEvents lets the tree create its
            // edit box, which must be the tree's only TextBox. EndEdit(false) commits rather than
            // cancels the edit, and the second DoEvents lets the after-edit handling run.
            this.menu.miRenameContainer.PerformClick();
            Application.DoEvents();
            this.tree.Controls.OfType<TextBox>().Single().Text = name;
            this.tree.SelectedNode.EndEdit(false);
            Application.DoEvents();
        }

        private GridItem Row(string label)
        {
            // Climbs from the selected row to the grid's root. The search below looks only one
            // level under the root's items, so the properties must be grouped under categories;
            // Single throws if zero or several rows carry the label.
            GridItem root = this.grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }

            return root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.Label == label);
        }

        [Fact]
        public void TreeShowsTheModuleContainersAndTheGridTheSelectedContainer()
        {
            TreeNode root = Assert.Single(this.tree.Nodes.Cast<TreeNode>());
            Assert.Equal("Demo", root.Text);
            // The multiplicity node shows its bounds in its text and comes before DemoGeneral.
            Assert.Equal(new[] { "DemoChannel [0...8]", "DemoGeneral" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "ChannelA", "ChannelB" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            ContainerBase channelB = this.Select("ChannelB");
            Assert.Equal("ChannelB", channelB.GetName());
            Assert.Same(channelB, this.grid.SelectedObject);
            Assert.Equal(2L, this.Row("DemoChannelId").Value);
        }

        [Fact]
        public void ContainerIsAddedRenamedAndRemovedThroughTheContextMenu()
        {
            // With two of at most eight channels present, adding must be enabled on the
            // multiplicity node.
            this.Select("DemoChannel [0...8]");
            Assert.True(this.menu.miAddContainer.Enabled);
            this.menu.miAddContainer.PerformClick();
            Assert.Equal(3, this.Channels().Length);
            Assert.Equal(3, this.Node("DemoChannel [0...8]").Nodes.Count);
            Assert.Equal(1, this.changes);

            // The name generated for the new channel is not known here, so the third channel is
            // selected through the module's list.
            this.Select(this.Channels()[2]);
            this.Rename("ChannelC");
            Assert.Equal(new[] { "ChannelA", "ChannelB", "ChannelC" }, this.Channels());
            Assert.Contains("ChannelC", this.Exported("//a:CONTAINER/a:SHORT-NAME"));
            Assert.Equal(2, this.changes);

            this.Select("ChannelC");
            this.menu.miRemoveContainer.PerformClick();
            Assert.Equal(new[] { "ChannelA", "ChannelB" }, this.Channels());
            Assert.Null(this.Node("ChannelC"));
            Assert.DoesNotContain("ChannelC", this.Exported("//a:CONTAINER/a:SHORT-NAME"));
            Assert.Equal(3, this.changes);
        }

        [Fact]
        public void NameThatIsNotUniqueIsRefusedWithItsMessage()
        {
            // MessageBox.Show is modal: a timer of the form's own message loop reads the box (Mono's MessageBoxForm) and closes it.
            string shown = null;
            var timer = new Timer { Interval = 50 };
            // The Forms timer ticks on the UI thread, whose message loop the modal box keeps
            // running. The handler finds the box by its type name and reads the text from the
            // private field msgbox_text. If that class or field differs, GetField returns null and
            // the call throws, or shown stays null and the assertion below fails.
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    shown = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();

            this.Select("ChannelB");
            this.Rename("ChannelA");
            // Rename returns only once the box is closed, so the timer can be stopped here.
            timer.Dispose();

            Assert.Equal("A container named 'ChannelA' already exists.", shown);
            Assert.Equal(new[] { "ChannelA", "ChannelB" }, this.Channels());
            // The refused name changes neither channel and raises no change event.
            Assert.Equal(0, this.changes);
        }

        [Fact]
        public void ValueEditedInTheGridReachesTheModule()
        {
            ContainerBase channelA = this.Select("ChannelA");
            // The row is found after selection, so it belongs to ChannelA's grid. The reflected
            // SetValue below takes the text "7", which must be converted to the property's long
            // type.
            GridItem id = this.Row("DemoChannelId");

            // The grid's own edit path (what typing "7" into the row does under Mono): convert, set, PropertyValueChanged.
            id.GetType().GetMethod("SetValue").Invoke(id, new object[] { "7", null });

            Assert.Equal(7L, Reflector.GetProperty(channelA, "DemoChannelId"));
            Assert.Equal(1, this.changes);
            // The path selects every VALUE under ChannelA's parameter values, so exactly one
            // result is expected.
            Assert.Equal(new[] { "7" }, this.Exported("//a:CONTAINER[a:SHORT-NAME='ChannelA']/a:PARAMETER-VALUES/*/a:VALUE"));
        }
    }
}
