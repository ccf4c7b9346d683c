// Stand-in for the TreeEx library: a label-editable tree; the WinForms TreeView already does label editing.
using System.Windows.Forms;

namespace TreeEx
{
    public class TreeLE : TreeView
    {
        // as in the Windows tree view, the edit box takes the node's text after BeforeLabelEdit (Mono fills it before)
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    c.Text = e.Node.Text;
                    ((TextBox)c).SelectAll();
                }
            }
        }
    }
}
