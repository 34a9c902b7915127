/*
 * Declares LoadTreeNode, which takes a TreeView by reference and does nothing.
 */
using System.Windows.Forms;

namespace Interop.Office.Core
{
    internal class AllMethod
    {



        internal void LoadTreeNode(ref TreeView tv)
        {

        }
    }
}
