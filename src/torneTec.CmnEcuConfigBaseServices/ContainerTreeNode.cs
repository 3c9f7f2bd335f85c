using System.Windows.Forms;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// A node of the ECU configuration tree: holds the module or container it shows and the node it was
    /// created under.
    /// </summary>
    public class ContainerTreeNode : TreeNode
    {
        #region Fields

        /// <summary>
        /// The node this node was created under (null for a module node).
        /// </summary>
        private readonly ContainerTreeNode parentNode;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerTreeNode"/> class for a module (a root node).
        /// </summary>
        public ContainerTreeNode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContainerTreeNode"/> class under the given node.
        /// </summary>
        /// <param name="parentNode">The node of the module or container that holds this node's container.</param>
        public ContainerTreeNode(ContainerTreeNode parentNode)
        {
            this.parentNode = parentNode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the module or container this node shows.
        /// </summary>
        public object Container { get; set; }

        /// <summary>
        /// Gets the node this node was created under (null for a module node).
        /// </summary>
        public ContainerTreeNode ParentNode
        {
            get { return this.parentNode; }
        }

        #endregion
    }
}
