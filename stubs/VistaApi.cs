// Stand-in for the VistaApi library: thin WinForms wrappers with only the members InstantUpdate Designer calls.
using System;
using System.Windows.Forms;

namespace VistaApi
{
    public class TreeView : System.Windows.Forms.TreeView
    {
        // as in the native Windows tree view, editing a label selects its node
        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            if (!e.CancelEdit)
                SelectedNode = e.Node;
        }
    }

    public class ListView : System.Windows.Forms.ListView
    {
    }

    public enum View
    {
        LargeIcon,
        Details,
        SmallIcon,
        List,
        Tile
    }

    public class OpenFileDialog : IDisposable
    {
        private readonly System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

        public string Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }

        public bool Multiselect
        {
            get { return dialog.Multiselect; }
            set { dialog.Multiselect = value; }
        }

        public string FileName
        {
            get { return dialog.FileName; }
            set { dialog.FileName = value; }
        }

        public string[] FileNames
        {
            get { return dialog.FileNames; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }

    public class SaveFileDialog : IDisposable
    {
        private readonly System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();

        public bool AddExtension
        {
            get { return dialog.AddExtension; }
            set { dialog.AddExtension = value; }
        }

        public string Filter
        {
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }

        public string FileName
        {
            get { return dialog.FileName; }
            set { dialog.FileName = value; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }

    public class FolderBrowserDialog : IDisposable
    {
        private readonly System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();

        public bool ShowNewFolderButton
        {
            get { return dialog.ShowNewFolderButton; }
            set { dialog.ShowNewFolderButton = value; }
        }

        public string Description
        {
            get { return dialog.Description; }
            set { dialog.Description = value; }
        }

        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
            set { dialog.SelectedPath = value; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
