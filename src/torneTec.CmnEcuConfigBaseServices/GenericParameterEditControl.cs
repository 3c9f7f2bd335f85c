/*
 * Shows one or more module configurations as a tree of containers on the left and lets the user
 * edit the selected item's properties in a property grid on the right. InitTreeView builds the
 * tree recursively and labels each node by container kind and multiplicity. Each selection change
 * pushes the node's container into the grid and works out which context menu actions are allowed.
 * Add, remove and rename actions call the underlying containers by reflection and then update the
 * matching tree nodes. Adding or removing a container, renaming and property grid changes all end
 * in InvokeAfterModuleChanged, which queues a re-sort and raises AfterModuleChanged; currentNode
 * is the state shared by the mouse, keyboard, selection and menu handlers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO.Compression;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using torneTec.CmnEcuConfigBaseServices.Presentation;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// CustomUserControl
    /// </summary>
    public partial class GenericParameterEditControl : UserControl
    {
        #region Fields (5)

        /// <summary>
        /// Backing delegate for AfterModuleChanged; it is null while no handler is attached, so
        /// InvokeAfterModuleChanged checks it before raising.
        /// </summary>
        private EventHandler afterModuleChanged;

        // MouseClick-Position merken
        private Point ptTreeViewClick;

        // aktueller Baum-Knoten
        private ContainerTreeNode currentNode = null;

        /// <summary>
        /// Read only by EnableContextMenuItems, where it decides whether Remove is offered on a
        /// module root node; false keeps modules from being removed through the menu.
        /// </summary>
        private bool allowRemoveModule = false;

        #endregion Fields

        #region Events (1)

        /// <summary>
        /// Occurs, when user made a modification to the ECU Config.
        /// </summary>
        public event EventHandler AfterModuleChanged
        {
            // Synchronized accessors lock on the control instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler while the delegate is being combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add 
            {
                this.afterModuleChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.afterModuleChanged -= value;
            }
        }

        #endregion Events

        /// <summary>
        /// Creating the control builds the designer layout and then wires sorting and the context
        /// menu handlers.
        /// </summary>
        public GenericParameterEditControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because Initialize uses treeView and
            // contextMenue1, which exist only once the designer code has created them.
            this.Initialize();
        }

        #region Properties (1)
        /// <summary>
        /// Gets or sets if Modules are allowed to be removed when
        /// there is a Multiplicity violation
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Gets or sets a value indicating whether its allowed to delete module configurations.")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool AllowRemoveModule
        {
            get { return allowRemoveModule; }
            set { allowRemoveModule = value; }
        }
        #endregion Properties
            
        #region Methods (29)

        /// <summary>
        /// Initialize the tree view with the root node(s).
        /// </summary>
        /// <param name="module">Initial ECU Config.</param>
        public void InitTreeView(Module module)
        {
            // Wraps the single module in a one-element array so that both overloads share the same
            // tree-building path.
            Module[] modules = { module };
            this.InitTreeView(modules);
        }

        /// <summary>
        /// Initialize the tree view with the root node(s).
        /// </summary>
        /// <param name="modules">Array of loaded ECU Configs.</param>
        public void InitTreeView(Module[] modules)
        {
            // Suppresses redrawing while nodes are cleared and rebuilt; EndUpdate after the try
            // block repaints once.
            this.treeView.BeginUpdate();

            // Any exception thrown while building is caught and ignored, so the tree keeps
            // whatever nodes were added before the failure and EndUpdate still runs.
            try
            {
                // Clears every previous root, so each call replaces the whole tree instead of
                // appending to it.
                this.treeView.Nodes.Clear();
                foreach (Module module in modules)
                {
                    // Null entries in the array are skipped and get no node.
                    if (module != null)
                    {
                        ContainerTreeNode childNode = null;

                        // define an new node class
                        childNode = new ContainerTreeNode();

                        // set the current ECU config data to the node returned by the dialog
                        childNode.Container = module;
                        childNode.ImageKey = "ModuleConfiguration";
                        childNode.SelectedImageKey = "ModuleConfiguration";
                        // The display text comes from calling the module's GetName through
                        // Reflector; the result is cast to string.
                        childNode.Text = (string)Reflector.CallMethod(module, "GetName", new Object[0]);
                        // A module without a name falls back to its type name and uses the plain
                        // folder icon instead of the module icon.
                        if (string.IsNullOrEmpty(childNode.Text))
                        {
                            childNode.Text = module.GetType().Name;
                            childNode.ImageKey = "Folder";
                            childNode.SelectedImageKey = "Folder";
                        }

                        this.treeView.Nodes.Add(childNode);

                        // create and add containers at the node

                        foreach (IContainerHome containerHome in ((IContainerHome)module).Containers)
                        {
                            // Each top-level child must be a ContainerBase; the cast throws
                            // otherwise, and the surrounding catch then stops the rest of the
                            // build.
                            ContainerBase container = (ContainerBase)containerHome;
                            this.CreateContainerAndSubContainerTreeNode(childNode, container);
                        }
                    }
                }
                // expand first node of tree if only first node is available
                if (this.treeView.Nodes.Count.Equals(1))
                {
                    // Only a tree with exactly one root is expanded automatically; with several
                    // modules every root stays collapsed.
                    this.treeView.Nodes[0].Expand();
                }
                // Clears the grid because the container it showed may no longer be in the rebuilt
                // tree.
                this.propertyGrid1.SelectedObject = null;
            }
            catch { }
            // now refresh the tree data
            this.treeView.EndUpdate();
        }

        /// <summary>
        /// Disable user input of this control 
        /// </summary>
        public void DisableInput()
        {
            // Disables the tree and the grid together, so no selection change or property edit can
            // reach the modules.
            this.treeView.Enabled = false;
            this.propertyGrid1.Enabled = false;
        }
        /// <summary>
        /// Enable user input of this control 
        /// </summary>
        public void EnableInput()
        {
            this.treeView.Enabled = true;
            this.propertyGrid1.Enabled = true;
        }

        /// <summary>
        /// Selects the best fitting treenode according to the
        /// definition- reference and name of the node.
        /// </summary>
        /// <param name="definitionReference"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool SelectTreeNode(string definitionReference, string name)
        {
            // Searches the roots in tree order and stops at the first root whose subtree contains
            // a match, so with duplicates the earliest node wins.
            ContainerTreeNode resultNode = null;
            foreach (ContainerTreeNode node in this.treeView.Nodes)
            {
                resultNode = this.findTreeNode(node, definitionReference, name);
                if (resultNode != null)
                {
                    break;
                }
            }
            if (resultNode != null)
            {
                // Selecting the node raises AfterSelect, which loads its container into the grid;
                // Select then moves keyboard focus to the tree.
                this.treeView.SelectedNode = resultNode;
                this.treeView.Select();
            }

            // Evaluates to whether a matching node was found and selected.
            return true ? resultNode != null : false;
        }

        /// <summary>
        /// Select the proper property grid row by its name
        /// </summary>
        /// <param name="name"></param>
        public void SelectPropertyGridItemByName(string name)
        {
            // Works only while the grid already has a selected item; with nothing selected the
            // method does nothing.
            GridItem item = this.propertyGrid1.SelectedGridItem;
            if (item != null)
            {
                // Climbs to the root grid item so the search covers the whole grid and not only
                // the current category.
                while (item.Parent != null)
                {
                    item = item.Parent;
                }
                foreach (GridItem baseItem in item.GridItems)
                {
                    // Looks only at properties directly inside categories; nested or expandable
                    // sub-properties are not searched, and the label must match exactly, including
                    // case.
                    if (baseItem.GridItemType == GridItemType.Category)
                    {
                        foreach (GridItem subItem in baseItem.GridItems)
                        {
                            if (subItem.GridItemType == GridItemType.Property)
                            {
                                if (subItem.Label == name)
                                {
                                    subItem.Select();
                                    this.propertyGrid1.Select();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Depth-first search that checks the node itself before its children and returns the first
        /// match, or null when none is found in this subtree.
        /// </summary>
        private ContainerTreeNode findTreeNode(ContainerTreeNode parent, string definitionReference, string name)
        {
            ContainerTreeNode resultNode = null;
            Module mdl = parent.Container as Module;
            if (mdl != null)
            {
                // A module matches when its definition reference is non-empty and equal to the
                // requested one and GetName equals the requested name; an empty reference never
                // matches.
                if (!string.IsNullOrEmpty(mdl.DefinitionReference) &&
                    mdl.DefinitionReference.Equals(definitionReference, StringComparison.InvariantCulture) &&
                    mdl.GetName().Equals(name))
                {
                    resultNode = parent;
                }
            }
            else
            {
                ContainerBase container = parent.Container as ContainerBase;
                if (container != null)
                {
                    // Ordinary containers use the same rule but compare their Name property
                    // instead of GetName.
                    if (!string.IsNullOrEmpty(container.DefinitionReference) &&
                        container.DefinitionReference.Equals(definitionReference, StringComparison.InvariantCulture) &&
                        container.Name.Equals(name))
                    {
                        resultNode = parent;
                    }
                }
            }
            // Children are searched only when the current node did not match.
            if (resultNode == null)
            {
                foreach (ContainerTreeNode node in parent.Nodes)
                {
                    resultNode = this.findTreeNode(node, definitionReference, name);
                    if (resultNode != null)
                    {
                        break;
                    }
                }
            }
            return resultNode;
        }

        /// <summary>
        /// Initialisiert den Controll
        /// </summary>
        private void Initialize()
        {
            // NodeSorter orders sibling nodes by their text, and SortTree relies on this comparer
            // when it re-sorts after an edit.
            this.treeView.TreeViewNodeSorter = new NodeSorter();

            // Opening the menu recomputes which items are enabled, so the menu always reflects the
            // current node.
            this.contextMenue1.Opening += new CancelEventHandler(this.OnOpeningContextMenu);
            this.contextMenue1.OnAddContainer += new EventHandler(OnAddContainer);
            this.contextMenue1.OnRemoveContainer += new EventHandler(OnRemoveContainer);
            this.contextMenue1.OnRenameContainer += new EventHandler(OnRenameContainer);
            this.contextMenue1.OnExpandAll += new EventHandler(OnExpandAll);
        }


        /// <summary>
        /// create tree nodes from ModuleConfiguration containers
        /// </summary>
        /// <param name="parentTreeNode">parent node</param>
        /// <param name="container">parent container</param>
        private void CreateContainerAndSubContainerTreeNode(ContainerTreeNode parentTreeNode, ContainerBase container)
        {
            // flag that indicates whether we should add sub nodes recursively or not
            bool addSubNodes = true;

            // Created before its type is known; the branches below only set its text and icon.
            ContainerTreeNode childTreeNode = new ContainerTreeNode(parentTreeNode);

            IMultiValueContainer mvc = container as IMultiValueContainer;
            if (mvc != null)
            {
                // An infinite multiplicity is shown as an asterisk; for example lower 0 and upper
                // infinity give a label such as "ShortName [0...*]".
                string upperMultiplicity = double.IsInfinity(mvc.UpperMultiplicity) ? "*" : mvc.UpperMultiplicity.ToString();
                string lowerMultiplicity = double.IsInfinity(mvc.LowerMultiplicity) ? "*" : mvc.LowerMultiplicity.ToString();
                childTreeNode.Text = ImportExportBase.GetShortName(container)+ " ["+lowerMultiplicity+"..." + upperMultiplicity + "]";
                // Multi-value containers always keep addSubNodes true, so every instance they hold
                // appears below them.
                childTreeNode.ImageKey = "Containers";
                childTreeNode.SelectedImageKey = "Containers";
            }
            else if (container.ContainerType == EnumContainerType.CHOICE_CONTAINER)
            {
                childTreeNode.Text = container.GetName();
                childTreeNode.ImageKey = "ChoiceContainer";
                childTreeNode.SelectedImageKey = "ChoiceContainer";

                bool containsContainers = false;
                // Looks through each choice's public declared instance properties for a
                // module-container type that itself has a generic property whose first type
                // argument is a module container.
                foreach(ContainerBase child in container.SubContainers)
                {
                    PropertyInfo[] properties = child.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public |
                        BindingFlags.DeclaredOnly | BindingFlags.GetProperty);
                    foreach (PropertyInfo info in properties)
                    {
                        if(info.PropertyType.GetInterface("IModuleContainer") != null)
                        {
                            PropertyInfo[] subProperties = info.PropertyType.GetProperties(BindingFlags.Instance | BindingFlags.Public |
                                BindingFlags.DeclaredOnly | BindingFlags.GetProperty);
                            foreach(PropertyInfo subInfo in subProperties)
                                if (subInfo.PropertyType.IsGenericType && subInfo.PropertyType.GetGenericArguments()[0].GetInterface("IModuleContainer") != null)
                                {
                                    containsContainers = true;
                                    break;
                                }
                        }
                    }
                }
                // If no such nested container collection was found, the choice node is added
                // without children.
                if (containsContainers)
                    addSubNodes = true;
                else
                    addSubNodes = false;
            }
            else
            {
                // Plain containers get the container icon when they carry parameters or reference
                // parameters, and the folder icon when they hold neither.
                PropertyDescriptorCollection baseProperties = container.GetProperties();
                PropertyDescriptorCollection parameterProperties = ImportExportBase.GetParameters(baseProperties);
                PropertyDescriptorCollection refParameterProperties = ImportExportBase.GetRefParameters(baseProperties);
                
                childTreeNode.Text = container.GetName();
                if ((parameterProperties.Count == 0) && (refParameterProperties.Count == 0))
                {
                    childTreeNode.ImageKey = "Folder";
                    childTreeNode.SelectedImageKey = "Folder";
                }
                else
                {
                    childTreeNode.ImageKey = "Container";
                    childTreeNode.SelectedImageKey = "Container";
                }
            }

            childTreeNode.Container = container;
            parentTreeNode.Nodes.Add(childTreeNode) ;
            // From here the new node becomes the parent, so recursive calls attach the sub
            // containers beneath it.
            parentTreeNode = childTreeNode;

            // create and add containers at the node
            {
                if (addSubNodes)
                {
                    // Recursion follows the container hierarchy, so the depth of the tree equals
                    // the depth of the configuration.
                    foreach (IContainerHome containerHome in ((IContainerHome)container).Containers)
                    {
                        ContainerBase childContainer = (ContainerBase)containerHome;
                        this.CreateContainerAndSubContainerTreeNode(parentTreeNode, childContainer);
                    }
                }
            }
        }

        /// <summary>
        /// enable the action items in the context menu
        /// </summary>
        private void EnableContextMenuItems()
        {
            // Label editing is turned off first and turned back on at the end only if Rename is
            // enabled, so in-place editing is possible only where renaming is allowed.
            this.treeView.LabelEdit = false;
            // Without a node or a container, every default item is disabled and the expand check
            // below is skipped.
            if ((this.currentNode == null) || (this.currentNode.Container == null))
            {
                this.contextMenue1.DisableAllDefaultMenuItems();
                return;
            }
            if (this.currentNode.Container is Module)
            {
                // Module roots never offer Add; Remove depends on the AllowRemoveModule property.
                this.contextMenue1.EnableMenuItems(Presentation.ContextMenue.EnumMenuItems.AddContainer, false);
                if (this.currentNode.Container is Module && this.allowRemoveModule)
                {
                    this.contextMenue1.EnableMenuItems(Presentation.ContextMenue.EnumMenuItems.RemoveContainer, true);
                }
                else
                {
                    this.contextMenue1.EnableMenuItems(Presentation.ContextMenue.EnumMenuItems.RemoveContainer, false);
                }
            }
            else
                if (this.currentNode.Container is IMultiValueContainer)
                {
                    // A multi-value container offers only Add, and only while CanAdd reports room
                    // below the upper multiplicity; otherwise nothing is enabled.
                    if (this.CanAdd())
                    {
						this.contextMenue1.EnableOnlyThisMenuItems(Presentation.ContextMenue.EnumMenuItems.AddContainer);
                    }
                    else
                    {
						this.contextMenue1.DisableAllDefaultMenuItems();
                    }
                }
                else
                    if (((ContainerBase)this.currentNode.Container).Parent is IMultiValueContainer)
                    {
                        Presentation.ContextMenue.EnumMenuItems menuStates = Presentation.ContextMenue.EnumMenuItems.RemoveContainer | Presentation.ContextMenue.EnumMenuItems.RenameContainer;
                        this.contextMenue1.EnableOnlyThisMenuItems(menuStates);
                    }
                    else
                    {
                        Presentation.ContextMenue.EnumMenuItems menuStates = Presentation.ContextMenue.EnumMenuItems.RenameContainer;
                        this.contextMenue1.DisableAllDefaultMenuItems();
                        this.contextMenue1.EnableOnlyThisMenuItems(menuStates);
                    }

            // Expand All is offered only when the container has at least one child container.
            if ((this.currentNode.Container is IContainerHome) && ((this.currentNode.Container as IContainerHome).Containers.Length > 0))
            {
                this.contextMenue1.EnableMenuItems(ContextMenue.EnumMenuItems.ExpandAll, true);
            }
            else
            {
                this.contextMenue1.EnableMenuItems(ContextMenue.EnumMenuItems.ExpandAll, false);
            }

            // Reading the rename item's state couples LabelEdit to the menu decision made above.
            if (this.contextMenue1.miRenameContainer.Enabled)
            {
                this.treeView.LabelEdit = true;
            }
        }

        private bool CanAdd()
        {
            // Only a current node holding a multi-value container can receive new instances.
            if ((this.currentNode == null) || (!(this.currentNode.Container is IMultiValueContainer)))
            {
                return false;
            }
            IMultiValueContainer currentContainer = this.currentNode.Container as IMultiValueContainer;
            // Counts the existing child containers and compares them with the upper bound; for
            // example with an upper bound of 3 and 3 children it returns false, while an infinite
            // bound never stops adding.
            int count = ((ContainerBase)this.currentNode.Container).Containers.Length;
            if (count >= currentContainer.UpperMultiplicity)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// MouseClick-Ereignis im Treeview
        /// </summary>
        /// <param name="sender">ist NULL</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnTreeMouseClick(object sender, MouseEventArgs e)
        {
            // rechte Maus-Taste gedrückt
            if (e.Button.Equals(MouseButtons.Right))
            {
                // The position is kept so that pressing Escape can find this node again.
                this.ptTreeViewClick = e.Location;
                // Right-clicking selects the node under the cursor, so the context menu acts on
                // that node and not on the one selected before; AfterSelect then loads it into the
                // grid.
                this.currentNode = this.treeView.GetNodeAt(e.Location) as ContainerTreeNode;
                if (this.currentNode != null)
                {
                    this.treeView.SelectedNode = this.currentNode;
                }
            }
        }

        /// <summary>
        /// AfterSelect-Ereignis im Treeview
        /// </summary>
        /// <param name="sender">ist NULL</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes of any other type clear the current node and the grid, and the menu state is
            // not recomputed.
            if (e.Node is ContainerTreeNode)
            {
                this.currentNode = e.Node as ContainerTreeNode;
            }
            else
            {
                this.currentNode = null;
                this.propertyGrid1.SelectedObject = null;
                return;
            }
            if (this.currentNode.Container != null)
            {
                ContainerBase container = this.currentNode.Container as ContainerBase;
                if (container != null)
                {
                    // Gives the grid an accessible name taken from the selected container.
                    this.propertyGrid1.AccessibleDescription = container.GetName();
                    this.propertyGrid1.AccessibleName = container.GetName();
                }
            }
            // A node with a null container leaves the grid empty, and EnableContextMenuItems then
            // disables every default menu item.
            this.propertyGrid1.SelectedObject = this.currentNode.Container;
            this.EnableContextMenuItems();
        }

        /// <summary>
        /// AfterLabelEdit-Ereignis im Treeview
        /// </summary>
        /// <param name="sender">ist NULL</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Ends editing on both the event's node and the current node before the new label is
            // checked.
            e.Node.EndEdit(false);
            this.currentNode.EndEdit(false);
            ContainerBase container = this.currentNode.Container as ContainerBase;
            Module module = this.currentNode.Container as Module;
            // The label is null when the user left the text unchanged or cancelled, which the
            // empty check below rejects.
            string newname = e.Label;
            if (e.Node == null)
            {
                e.CancelEdit = true;
                return;
            }
            string oldname;
            if (container != null)
            {
                oldname = container.GetName();
                module = container.Root;
            }
            else
                if (module != null)
                {
                    oldname = module.GetName();
                }
                else
                {
                    e.CancelEdit = true;
                    return;
                }
            if (string.IsNullOrEmpty(newname))
            {
                e.CancelEdit = true;
                return;
            }
            // Cancelling leaves the node's old text in place, because TreeView applies the new
            // label only after this handler returns without CancelEdit.
            if (oldname.Equals(newname))
            {
                e.CancelEdit = true;
                return;
            }
            // The new name must also pass the identifier rule in RegValidation before uniqueness
            // is checked.
            if (!RegValidation.IsValidIdentifierName(newname))
            {
                e.CancelEdit = true;
                return;
            }
            bool uniqueName = false;
            if (container != null)
            {
                // A container's uniqueness is checked among its siblings by asking its parent; a
                // module checks the name itself.
                uniqueName = (bool)Reflector.CallMethod(container.Parent, "IsUniqueName", new Object[] { newname });
            }
            else
            {
                uniqueName = (bool)Reflector.CallMethod(module, "IsUniqueName", new Object[] { newname });
            }
            if (!uniqueName)
            {
                e.CancelEdit = true;
                // Only a duplicate name shows a message; the other rejected edits cancel silently.
                System.Windows.Forms.MessageBox.Show(string.Format(torneTec.Common.EcuConfigBaseServices.Properties.Resources.ErrContainerAlreadyExists, newname));
                return;
            }
            if (container != null)
            {
                container.SetName(newname);
            }
            else
            {
                module.SetName(newname);
            }
            // Refreshes the grid so that the renamed object's name property shows the new value.
            this.propertyGrid1.Refresh();
            InvokeAfterModuleChanged();
        }

        /// <summary>
        /// Sorting can disturb the selection, so the previously selected node is restored
        /// afterwards.
        /// </summary>
        private void SortTree()
        {
            System.Windows.Forms.TreeNode currentSelected = this.treeView.SelectedNode;
            this.treeView.BeginUpdate();
            this.treeView.Sort();
            this.treeView.EndUpdate();
            this.treeView.SelectedNode = currentSelected;
        }

        /// <summary>
        /// KeyDown-Ereignis im Treeview
        /// </summary>
        /// <param name="sender">ist NULL</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            // Escape resets currentNode to the node under the last right-click position, or null
            // if no node is there.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                // aktueller Baum-Knoten
                this.currentNode = this.treeView.GetNodeAt(this.ptTreeViewClick) as ContainerTreeNode;
            }
        }

        /// <summary>
        /// Opening-Ereignis des Kontextmenüs (Treeview)
        /// </summary>
        /// <param name="sender">ist NULL</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnOpeningContextMenu(object sender, CancelEventArgs e)
        {
            // Menüeinträge ggf. anpassen
            this.EnableContextMenuItems();
        }

        /// <summary>
        /// Container hinzufügen-Event im Kontextmenü (Treeview)
        /// </summary>
        /// <param name="sender">Close-Element des Kontextmenüs</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnAddContainer(object sender, EventArgs e)
        {
            // Repeats the CanAdd check, so the upper multiplicity bound is enforced even when the
            // menu state is stale.
            if ((this.currentNode == null) || (!(this.currentNode.Container is IMultiValueContainer)) || (!this.CanAdd()))
            {
                return;
            }
            // Calls AddNew by reflection with a single null argument; the new instance is expected
            // to be a ContainerBase.
            ContainerBase newSubContainer = (ContainerBase)Reflector.CallMethod(this.currentNode.Container, "AddNew", new Object[1]);

            // The parent tree node's container decides whether a choice selector must be updated.
            ContainerBase parentContainer = this.currentNode.ParentNode.Container as ContainerBase;

            //if the parent container is a choiceContainer
            // we need to set the corresponding choice enum value
            if (parentContainer != null && parentContainer.ContainerType == EnumContainerType.CHOICE_CONTAINER)
            {
                // The choice container names which of its properties holds the selected choice;
                // its current value supplies the enum type.
                string choiceEnumPropName = (string)Reflector.GetProperty(parentContainer, "ChoiceEnumPropertyName");
                object enumProp = Reflector.GetProperty(parentContainer, choiceEnumPropName);

                //get name of the choice value
                string choiceValue = ImportExportBase.GetLastDefinitionRefPart(newSubContainer.DefinitionReference);

                // A default instance of the enum type, used as the target when reading the field
                // value.
                Enum newEnum = (Enum)Activator.CreateInstance(enumProp.GetType());
                // The last part of the new container's definition reference must be an enum member
                // name; its value is cast to int, which works only for an int-based enum.
                FieldInfo enumInfo = enumProp.GetType().GetField(choiceValue);
                int newValue = (int)enumInfo.GetValue(newEnum);

                object obj = System.Enum.ToObject(enumProp.GetType(), newValue);

                // Writing the enum value marks the newly added choice as the selected one.
                Reflector.SetProperty(parentContainer, choiceEnumPropName, obj);
            }

            // Builds the node for the new instance and its sub containers, then expands the parent
            // so it is visible.
            this.CreateContainerAndSubContainerTreeNode(this.currentNode, newSubContainer);
            this.currentNode.Expand();
            InvokeAfterModuleChanged();
        }

        /// <summary>
        /// Container entfernen-Event im Kontextmenü (Treeview)
        /// </summary>
        /// <param name="sender">Close-Element des Kontextmenüs</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnRemoveContainer(object sender, EventArgs e)
        {
            // Module removal drops the tree node and unregisters the module from its manager when
            // one exists, without raising AfterModuleChanged.
            if (this.currentNode.Container is Module)
            {
                Module module = this.currentNode.Container as Module;
                this.currentNode.Remove();
                ModuleManager manager = module.GetModuleManager();
                if (manager != null)
                {
                    manager.RemoveModule(module);
                }
                this.propertyGrid1.SelectedObject = null;
            }
            else
            {
                // Other containers are removed through their parent's Remove method; without a
                // ContainerBase parent nothing happens.
                ContainerBase parentContainer = this.currentNode.ParentNode.Container as ContainerBase;
                if (parentContainer != null)
                {
                    Reflector.CallMethod(parentContainer, "Remove", new Object[] { this.currentNode.Container });
                    this.currentNode.Remove();
                    // The grid switches to the parent because the removed container is gone.
                    this.propertyGrid1.SelectedObject = parentContainer;
                    InvokeAfterModuleChanged();
                }
            }
        }

        /// <summary>
        /// Container umbenennen-Event im Kontextmenü (Treeview)
        /// </summary>
        /// <param name="sender">Close-Element des Kontextmenüs</param>
        /// <param name="e">Ereignisdaten</param>
        private void OnRenameContainer(object sender, EventArgs e)
        {
            // Starts in-place editing; OnTreeAfterLabelEdit then validates and applies the name.
            if (this.currentNode.Container == null)
            {
                return;
            }
            this.currentNode.BeginEdit();
        }

        /// <summary>
        /// Expand all nodes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnExpandAll(object sender, EventArgs e)
        {
            // Expands the whole subtree below the current node, doing nothing when no node is
            // current.
            if (this.currentNode == null)
            {
                return;
            }
            this.currentNode.ExpandAll();
        }

        /// <summary>
        /// Changed the Sorting of the treeView
        /// </summary>
        private void InvokeAfterModuleChanged()
        {
            // The sort is posted with BeginInvoke, so it runs after the current handler returns;
            // after a rename the label is then already committed and the node sorts by its new
            // text.
            this.BeginInvoke(new SortTreeDelegate(this.SortTree));
            
            // Raise the AfterModuleChanged event, if something was changed
            if (this.afterModuleChanged != null)
            {
                // Handlers receive this control as sender and null instead of an EventArgs
                // instance.
                this.afterModuleChanged(this, null);
            }
        }

        /// <summary>
        /// PropertyValueChanged Event before module verification
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void OnPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Any property edit in the grid counts as a module change, so it also re-sorts the
            // tree and raises AfterModuleChanged.
            this.InvokeAfterModuleChanged();
        }
        #endregion Methods

        /// <summary>
        /// delegate for invoking the
        /// tree sort
        /// </summary>
        private delegate void SortTreeDelegate();
    }
}
