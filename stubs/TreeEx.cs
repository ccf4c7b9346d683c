// Stand-in for the TreeEx library: a label-editable tree; the WinForms TreeView already does label editing.
namespace TreeEx
{
    public class TreeLE : System.Windows.Forms.TreeView
    {
    }
}
