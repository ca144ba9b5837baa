// Stand-in for the maker's tree node panel (ControlTreeView.NodeControl): a plain UserControl.
using System.Windows.Forms;

namespace ControlTreeView
{
    public class NodeControl : UserControl
    {
    }
}
