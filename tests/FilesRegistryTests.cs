/*
 * Tests the files tree and the registry tree of the designer form. The first test adds a nested
 * folder and the same file twice, then compares a dump of node texts and their data. It also
 * checks that a second Add Folder request, made while one is running, opens only one dialog. The
 * second test checks that root folders cannot be removed or renamed while files and new folders
 * can, and where New Folder lands for each selection. The third builds registry changes grouped
 * under key nodes, then edits, applies and removes them. Texts prints a tree as indented lines for
 * these comparisons.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    public class FilesRegistryTests
    {
        [Fact]
        public void AddFolderAndAddFilesFillTheTreeAndKeepNamesUnique()
        {
            string dir = Project.TempDir();
            string pkg = Path.Combine(dir, "pkg");
            string a = Project.WriteFile(pkg, "a.txt", "a");
            Project.WriteFile(pkg, Path.Combine("sub", "b.dll"), "b");
            // The folder has three levels: a.txt at the top, b.dll in sub, and c.txt in
            // sub/deeper.
            Project.WriteFile(pkg, Path.Combine("sub", "deeper", "c.txt"), "c");

            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                TreeNodeCollection roots = Project.Files(form).Nodes;
                Project.AddFolder(form, roots[0], pkg);
                // The progress bar is hidden again once adding the folder is done.
                Assert.False(Ui.Get<ProgressBar>(form, "progressAddFolder").Visible);

                TreeNode folder = roots[0].Nodes[0];
                Project.AddFiles(form, folder, a);
                // The same file is added twice more; each copy gets a counter before the
                // extension, a(1).txt then a(2).txt, and is appended after sub.
                Project.AddFiles(form, folder, a);

                Assert.Equal(
                    "pkg [Folder|pkg||False|False|]\n" +
                    "  a.txt [File|a.txt|" + a + "|False|True|]\n" +
                    "  sub [Folder|sub|" + a + "|False|True|]\n" +
                    "    b.dll [File|b.dll|" + Path.Combine(pkg, "sub", "b.dll") + "|False|True|]\n" +
                    "    deeper [Folder|deeper|" + Path.Combine(pkg, "sub", "b.dll") + "|False|True|]\n" +
                    "      c.txt [File|c.txt|" + Path.Combine(pkg, "sub", "deeper", "c.txt") + "|False|True|]\n" +
                    "  a(1).txt [File|a(1).txt|" + a + "|False|True|]\n" +
                    "  a(2).txt [File|a(2).txt|" + a + "|False|True|]\n",
                    Project.Dump(roots[0].Nodes).Replace("\r", ""));

                // one icon per kind of entry
                Assert.Equal(roots[0].ImageIndex, folder.ImageIndex);
                // Roots and folders share one icon. folder.Nodes[0] is a.txt and
                // folder.Nodes[1].Nodes[0] is b.dll, so a .txt file and a .dll file get different
                // icons as well.
                Assert.NotEqual(folder.ImageIndex, folder.Nodes[0].ImageIndex);
                Assert.NotEqual(folder.Nodes[0].ImageIndex, folder.Nodes[1].Nodes[0].ImageIndex);

                // with no node selected the folder goes into the first root; Add Folder waits while it is added
                Project.Files(form).SelectedNode = null;
                Button add = Ui.Get<Button>(form, "btnAddFolder");
                int dialogs = 0;
                Ui.Answer(() =>
                {
                    // PerformClick disables the button. Calling the menu handler while the add
                    // still runs must not open a second dialog, which the counter checks.
                    add.PerformClick();
                    Assert.False(add.Enabled);
                    Ui.Call(form, "addFolderMenuItem_Click", null, System.EventArgs.Empty);
                }, f =>
                {
                    // The handler reaches the folder dialog through its owner field, picks pkg/sub
                    // and presses OK.
                    dialogs++;
                    object dialog = Ui.Get<object>(f, "owner");
                    ((FolderBrowserDialog)dialog).SelectedPath = Path.Combine(pkg, "sub");
                    Ui.Get<Button>(dialog, "okButton").PerformClick();
                });
                // Adding the folder goes on after the click returns, so the test waits until the
                // button is enabled again.
                Ui.WaitFor(() => add.Enabled);
                Assert.Equal(1, dialogs);
                // With no node selected, sub goes into the first root, after pkg at index 1.
                Assert.Equal("sub", roots[0].Nodes[1].Text);
            });
        }

        [Fact]
        public void RootFoldersStayWhileFilesAndFoldersAreRenamedAndRemoved()
        {
            string file = Project.WriteFile(Project.TempDir(), "tool.exe", "x");
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                TreeView tree = Project.Files(form);
                Project.AddFiles(form, tree.Nodes[2], file);

                // a root can't be removed or renamed
                tree.SelectedNode = tree.Nodes[2];
                Ui.Click(form, "btnRemoveFileFolder");
                // Remove on a root does nothing: all four roots stay, the name box is disabled,
                // and BeginEdit does not start an edit.
                Assert.Equal(4, tree.Nodes.Count);
                Assert.False(Ui.Get<TextBox>(form, "txtFandF_Filename").Enabled);
                tree.Nodes[2].BeginEdit();
                Assert.False(tree.Nodes[2].IsEditing);

                // an .exe shows its options; the name box renames it
                TreeNode exe = tree.Nodes[2].Nodes[0];
                tree.SelectedNode = exe;
                // Selecting the .exe shows the extended group. Typing in the name box renames both
                // the node text and the ObjectInfo held in Tag.
                Assert.True(Ui.Get<GroupBox>(form, "grpFileExtended").Visible);
                Ui.Get<TextBox>(form, "txtFandF_Filename").Text = "setup.exe";
                Assert.Equal("setup.exe", exe.Text);
                Assert.Equal("setup.exe", ((ObjectInfo)exe.Tag).Name);

                // New Folder lands under the selected root and is named in place, then Delete removes the file
                tree.SelectedNode = tree.Nodes[2];
                // New Folder is added after the exe under the selected root and opens in label
                // edit; EndEdit(false) commits Docs to its ObjectInfo.
                Ui.Click(form, "btnNewFolder");
                TreeNode folder = tree.Nodes[2].Nodes[1];
                Assert.Equal("New Folder", folder.Text);
                Ui.Get<TextBox>(tree, "edit_text_box").Text = "Docs";
                folder.EndEdit(false);
                Assert.Equal("Docs", ((ObjectInfo)folder.Tag).Name);
                // Naming the child leaves the root's own text unchanged.
                Assert.Equal("ApplicationData Folder", tree.Nodes[2].Text);
                tree.SelectedNode = exe;
                // Delete sent through OnKeyUp removes the selected exe, leaving Docs as the only
                // child.
                Ui.Call(tree, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                Assert.Equal("Docs", tree.Nodes[2].Nodes[0].Text);
                Assert.Equal(1, tree.Nodes[2].Nodes.Count);

                // with no node selected a key does nothing and New Folder lands in the first root
                tree.SelectedNode = null;
                // With no node selected, a key press must neither throw nor change the tree.
                Ui.Call(tree, "OnKeyUp", new KeyEventArgs(Keys.Apps));
                Ui.Click(form, "btnNewFolder");
                Assert.Equal("New Folder", tree.Nodes[0].Nodes[0].Text);
                // EndEdit(true) cancels the edit, so the folder keeps the text New Folder.
                tree.Nodes[0].Nodes[0].EndEdit(true);

                // removing the last node of the tree selects its folder, where New Folder then lands
                Project.AddFiles(form, tree.Nodes[3], file);
                tree.SelectedNode = tree.Nodes[3].Nodes[0];
                // Removing the only file of root 3 selects the root itself, so New Folder goes
                // there.
                Ui.Click(form, "btnRemoveFileFolder");
                Ui.Click(form, "btnNewFolder");
                Assert.Equal("New Folder", tree.Nodes[3].Nodes[0].Text);
                tree.Nodes[3].Nodes[0].EndEdit(true);
            });
        }

        [Fact]
        public void RegistryChangesGroupByKeyAndRemovingTheLastLeavesNoEmptyKey()
        {
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                TreeView tree = Ui.Get<TreeView>(form, "treeRegistry");
                Project.AddRegChange(form, 2, @"SOFTWARE\%product%", 0, "Path", @"C:\Rocket");
                Project.AddRegChange(form, 2, @"SOFTWARE\%product%\Options", 0, "Mode", "fast");
                Project.AddRegChange(form, 3, @"SOFTWARE\Old", 3, "", "");
                // Changes are grouped by key path split at backslashes, with %product% expanded to
                // Rocket. A value change shows as "name: data" and a key removal as RemoveKey.
                Assert.Equal(
                    "HKEY_CURRENT_USER\n  SOFTWARE\n    Rocket\n      Path: C:\\Rocket\n      Options\n        Mode: fast\n" +
                    "HKEY_LOCAL_MACHINE\n  SOFTWARE\n    Old\n      RemoveKey\n",
                    Texts(tree.Nodes, ""));

                // Add needs its fields
                Ui.Get<TextBox>(form, "txtRegSubKey").Text = "";
                // Clearing the sub-key disables Add.
                Assert.False(Ui.Get<Button>(form, "btnAddRegMod").Enabled);

                // Edit and Apply replace a change
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                // Edit loads the selected change into the fields; Apply replaces it, so Path's
                // data becomes D:\Rocket.
                Ui.Click(form, "btnEditRegMod");
                Assert.Equal("Path", Ui.Get<TextBox>(form, "txtRegValueName").Text);
                Ui.Get<TextBox>(form, "txtRegValueData").Text = @"D:\Rocket";
                Ui.Click(form, "btnApplyRegChange");

                // a new product name rebuilds the tree, so no change stays selected
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                // Renaming the product rebuilds the tree, which disables Remove; the name is set
                // back so the key paths below match Rocket again.
                Ui.Get<TextBox>(form, "txtProductName").Text = "Rocket 2";
                Assert.False(Ui.Get<Button>(form, "btnRemoveRegMod").Enabled);
                Ui.Get<TextBox>(form, "txtProductName").Text = "Rocket";

                // This path selects Mode under Options; removing it must take away the Options key
                // node as well, which the final dump confirms.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                Ui.Click(form, "btnRemoveRegMod");
                tree.SelectedNode = tree.Nodes[1].Nodes[0].Nodes[0].Nodes[0];
                Ui.Click(form, "btnRemoveRegMod");
                // Removing the only RemoveKey entry also removes its whole HKEY_LOCAL_MACHINE
                // branch, and with nothing selected Remove is disabled.
                Assert.False(Ui.Get<Button>(form, "btnRemoveRegMod").Enabled);
                Assert.Equal("HKEY_CURRENT_USER\n  SOFTWARE\n    Rocket\n      Path: D:\\Rocket\n", Texts(tree.Nodes, ""));
            });
        }

        /// <summary>
        /// Walks the tree depth first and adds two spaces per level, each text on a line ending in
        /// \n; a root A with one child B gives "A\n  B\n".
        /// </summary>
        static string Texts(TreeNodeCollection nodes, string indent)
        {
            string s = "";
            foreach (TreeNode n in nodes)
                s += indent + n.Text + "\n" + Texts(n.Nodes, indent + "  ");
            return s;
        }
    }
}
