/*
 * A tree node that also carries a physical path, an opened flag and a node type.
 */
using System.Windows.Forms;
using TD.SandBar;
using HyperCoder.FileSystemControls;
using MyACDSeeShared;

namespace MyACDSee
{
    public class AdvancedTreeNode : TreeNode
    {
        public AdvancedTreeNode():base()
        {
        }

        public AdvancedTreeNode(string text):base(text)
        {
        }

        public string PhysicalPath="";
        public bool PreviouslyOpened=false;
        /// <summary>
        /// New nodes count as folders until a caller changes this.
        /// </summary>
        public TreeNodeType NodeType=TreeNodeType.Folder;
    }
}
