using System.Collections;
using System.Windows.Forms;

namespace torneTec.CmnEcuConfigBaseServices
{
    /// <summary>
    /// Sorts tree nodes alphabetically by their text.
    /// </summary>
    internal class NodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            TreeNode nodeX = x as TreeNode;
            TreeNode nodeY = y as TreeNode;
            // Culture-sensitive comparison; a null or non-TreeNode argument throws here.
            return nodeX.Text.CompareTo(nodeY.Text);
        }
    }
}
