/*
 * Provides a right-click menu whose Add, Remove, Rename and Expand all entries raise events that
 * the owning control subscribes to, and lets that owner enable or disable entries by flag. The
 * constructor builds the entries once through init, wiring each entry's Click to a virtual handler
 * that forwards to the matching event with the menu as sender. Enabling goes through
 * EnableMenuItems or EnableOnlyThisMenuItems, which take EnumMenuItems flags and ignore any call
 * carrying an empty or unsupported set.
 */
namespace torneTec.CmnEcuConfigBaseServices.Presentation
{
    using System;
    using System.Windows.Forms;

    public class ContextMenue : ContextMenuStrip
    {
        public ToolStripMenuItem miAddContainer;
        public ToolStripMenuItem miExpandAll;
        public ToolStripMenuItem miRemoveContainer;
        public ToolStripMenuItem miRenameContainer;
        public ToolStripMenuItem miCollapseAll;
        public ToolStripSeparator toolStripSeparator1;
        public ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Backing delegates for the events below; each Click handler reads its field and invokes
        /// it only when it is non-null.
        /// </summary>
        private EventHandler addContainerHandler;
        private EventHandler removeContainerHandler;
        private EventHandler renameContainerHandler;
        private EventHandler expandAllHandler;
        private EventHandler collapseAllHandler;
        /// <summary>
        /// The explicit add and remove accessors combine into and remove from the private delegate,
        /// so subscribers attach here and the matching click handler raises it.
        /// </summary>
        public event EventHandler OnAddContainer
        {
            add
            {
                addContainerHandler += value;
            }
            remove
            {
                addContainerHandler -= value;
            }
        }
        
        public event EventHandler OnRemoveContainer
        {
            add
            {
                removeContainerHandler += value;
            }
            remove
            {
                removeContainerHandler -= value;
            }
        }
        
        public event EventHandler OnRenameContainer
        {
            add
            {
                renameContainerHandler += value;
            }
            remove
            {
                renameContainerHandler -= value;
            }
        }
        
        public event EventHandler OnExpandAll
        {
            add
            {
                expandAllHandler += value;
            }
            remove
            {
                expandAllHandler -= value;
            }
        }
        
        public event EventHandler OnCollapseAll
        {
            add
            {
                collapseAllHandler += value;
            }
            remove
            {
                collapseAllHandler -= value;
            }
        }
        
        public ContextMenue()
        {
            // Builds and wires the menu entries; the public item fields stay null until this runs.
            this.init();
        }
        
        public void DisableAllDefaultMenuItems()
        {
            this.EnableAllDefaultMenuItems(false);
        }
        
        public void EnableAllDefaultMenuItems(bool enable)
        {
            // Covers the four entries EnableMenuItems accepts, so DisableAllDefaultMenuItems,
            // passing false, greys out Add, Remove, Rename and Expand all together.
            EnumMenuItems c = EnumMenuItems.AddContainer | EnumMenuItems.RemoveContainer | EnumMenuItems.RenameContainer | EnumMenuItems.ExpandAll;
            this.EnableMenuItems(c, enable);
        }
        
        public void EnableMenuItems(EnumMenuItems menuItems, bool enable)
        {
            EnumMenuItems supported = EnumMenuItems.AddContainer | EnumMenuItems.RemoveContainer | EnumMenuItems.RenameContainer | EnumMenuItems.ExpandAll;
            // A zero mask or any bit outside the supported four makes the whole call do nothing.
            // Example: AddContainer | CollapseAll is 0x11, and 0x11 & ~0xF leaves 0x10, so no
            // entry changes.
            if (menuItems == 0 || (menuItems & ~supported) != 0)
            {
                return;
            }
            // Each flag is tested on its own, so entries not named in the mask keep their current
            // Enabled state.
            if ((menuItems & EnumMenuItems.AddContainer) != 0)
            {
                this.miAddContainer.Enabled = enable;
            }
            if ((menuItems & EnumMenuItems.RemoveContainer) != 0)
            {
                this.miRemoveContainer.Enabled = enable;
            }
            if ((menuItems & EnumMenuItems.RenameContainer) != 0)
            {
                this.miRenameContainer.Enabled = enable;
            }
            if ((menuItems & EnumMenuItems.ExpandAll) != 0)
            {
                this.miExpandAll.Enabled = enable;
            }
        }
        
        public void EnableOnlyThisMenuItems(EnumMenuItems menuItem)
        {
            // ExpandAll is not in this set, so passing it returns without change, and the Expand
            // all entry is never touched by this method.
            EnumMenuItems supported = EnumMenuItems.AddContainer | EnumMenuItems.RemoveContainer | EnumMenuItems.RenameContainer;
            if (menuItem == 0 || (menuItem & ~supported) != 0)
            {
                return;
            }
            // Each of the three entries is switched on or off from its own bit. Example:
            // RemoveContainer (2) enables Remove and disables Add and Rename.
            this.miAddContainer.Enabled = (menuItem & EnumMenuItems.AddContainer) != 0;
            this.miRemoveContainer.Enabled = (menuItem & EnumMenuItems.RemoveContainer) != 0;
            this.miRenameContainer.Enabled = (menuItem & EnumMenuItems.RenameContainer) != 0;
        }
        
        /// <summary>
        /// Raises OnAddContainer with this menu as sender rather than the clicked item; any
        /// exception a subscriber throws is caught and discarded here, so it does not propagate out
        /// of the Click event. The other click handlers below follow the same pattern.
        /// </summary>
        public virtual void OnAddContainerClick(object sender, EventArgs e)
        {
            try
            {
                if (this.addContainerHandler != null)
                {
                    this.addContainerHandler(this, e);
                }
            }
            catch
            {
            }
        }
        
        public virtual void OnRemoveContainerClick(object sender, EventArgs e)
        {
            try
            {
                if (this.removeContainerHandler != null)
                {
                    this.removeContainerHandler(this, e);
                }
            }
            catch
            {
            }
        }
        
        public virtual void OnRenameContainerClick(object sender, EventArgs e)
        {
            try
            {
                if (this.renameContainerHandler != null)
                {
                    this.renameContainerHandler(this, e);
                }
            }
            catch
            {
            }
        }
        
        public virtual void OnExpandAllClick(object sender, EventArgs e)
        {
            try
            {
                if (this.expandAllHandler != null)
                {
                    this.expandAllHandler(this, e);
                }
            }
            catch
            {
            }
        }
        
        public virtual void OnCollapseAllClick(object sender, EventArgs e)
        {
            try
            {
                if (this.collapseAllHandler != null)
                {
                    this.collapseAllHandler(this, e);
                }
            }
            catch
            {
            }
        }
        
        private void init()
        {
            this.miAddContainer = new ToolStripMenuItem("Add");
            this.miAddContainer.Click += new System.EventHandler(this.OnAddContainerClick);
            this.miRemoveContainer = new ToolStripMenuItem("Remove");
            this.miRemoveContainer.Click += new System.EventHandler(this.OnRemoveContainerClick);
            this.miRemoveContainer.ShowShortcutKeys = true;
            // ShowShortcutKeys makes the Shift+Delete text appear beside Remove; Rename gets F2
            // the same way.
            this.miRemoveContainer.ShortcutKeys = Keys.Shift | Keys.Delete;
            this.miRenameContainer = new ToolStripMenuItem("Rename");
            this.miRenameContainer.Click += new System.EventHandler(this.OnRenameContainerClick);
            this.miRenameContainer.ShowShortcutKeys = true;
            this.miRenameContainer.ShortcutKeys = Keys.F2;
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.miExpandAll = new ToolStripMenuItem("Expand all");
            this.miExpandAll.Click += new System.EventHandler(this.OnExpandAllClick);
            this.miCollapseAll = new ToolStripMenuItem("Collapse");
            this.miCollapseAll.Click += new System.EventHandler(this.OnCollapseAllClick);
            this.toolStripSeparator2 = new ToolStripSeparator();
            // The array order is the on-screen order: Add, Remove, separator, Rename, separator,
            // Expand all.
            base.Items.AddRange(new ToolStripItem[] { this.miAddContainer, this.miRemoveContainer, this.toolStripSeparator1, this.miRenameContainer, this.toolStripSeparator2, this.miExpandAll });
            // Uses the system renderer instead of the strip's default one.
            base.RenderMode = ToolStripRenderMode.System;
        }
        
        /// <summary>
        /// The values are distinct powers of two so callers can combine them with |; the enable
        /// methods test each bit separately.
        /// </summary>
        [Flags]
        public enum EnumMenuItems
        {
            AddContainer = 1,
            CollapseAll = 0x10,
            ExpandAll = 8,
            RemoveContainer = 2,
            RenameContainer = 4
        }
    }
}
