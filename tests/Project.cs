/*
 * Drives frmMain through the same controls a user would, by reflection through Ui, and reads back
 * what it produces. Setup helpers make scratch folders and files. Step helpers first select a
 * toolbox panel, a tree node or a dialog answer, then click the button that acts on it. Dump
 * flattens a tree view into comparable text. Records splits a written project-style file into (id,
 * data) pairs, which All, Str, Int and Bool then look up by id. Helpers that touch the form are
 * called from inside a Ui.Run body, on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using InstantUpdate.Common;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    // Steps a user takes in the designer, and readers for the files it writes.
    static class Project
    {
        public static string TempDir()
        {
            // The GUID in "N" format is 32 hex digits without hyphens, so each call gets a fresh
            // folder under the temp path and no two tests share one.
            string dir = Path.Combine(Path.GetTempPath(), "iud-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string WriteFile(string dir, string relative, string text)
        {
            string path = Path.Combine(dir, relative);
            // Creating the parent first lets relative hold subfolders; for example,
            // data/readme.txt makes dir/data before the write.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        public static void New(frmMain form, string company, string product, string version)
        {
            // The boxes are filled after the menu click, so whatever the new project puts in them
            // is overwritten with the given values.
            Ui.Click(form, "newMenuItem");
            Ui.Get<TextBox>(form, "txtCompanyName").Text = company;
            Ui.Get<TextBox>(form, "txtProductName").Text = product;
            Ui.Get<TextBox>(form, "txtCurrentVersion").Text = version;
        }

        // Shows a panel by its toolbox entry, as the user does before using its buttons.
        public static void Show(frmMain form, int group, int item)
        {
            Ui.Get<InstantUpdate.Controls.IupToolbox>(form, "designerToolbox").Select(group, item);
            // Pumping messages here lets the selection finish showing its panel before the caller
            // reaches that panel's controls.
            Application.DoEvents();
        }

        public static TreeView Files(frmMain form)
        {
            return Ui.Get<TreeView>(form, "treeFiles");
        }

        public static void AddFolder(frmMain form, TreeNode into, string dir)
        {
            Show(form, 1, 1);
            Files(form).SelectedNode = into;
            // The child count before the click is what the wait below compares against; the test
            // waits until the node gains a child, for up to WaitFor's default 20 seconds.
            int before = into.Nodes.Count;
            Ui.Answer(() => Ui.Click(form, "btnAddFolder"), f =>
            {
                // The modal form passed in holds, in its owner field, the FolderBrowserDialog
                // whose path and OK button are set.
                object dialog = Ui.Get<object>(f, "owner");
                ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath = dir;
                Ui.Get<Button>(dialog, "okButton").PerformClick();
            });
            Ui.WaitFor(() => into.Nodes.Count > before);
        }

        public static void AddFiles(frmMain form, TreeNode into, params string[] files)
        {
            Show(form, 1, 1);
            Files(form).SelectedNode = into;
            // Each name is wrapped in quotes and the names are joined by spaces, so files a and b
            // become "a" "b" in the dialog's name box.
            Ui.Answer(() => Ui.Click(form, "btnAddFiles"), Ui.FileDialog("\"" + string.Join("\" \"", files) + "\""));
        }

        // Types into a box and presses Enter, as a user adds a mirror or a registry value.
        public static void Enter(frmMain form, string box, string text)
        {
            Control c = Ui.Get<Control>(form, box);
            c.Text = text;
            // OnKeyUp is protected, so it is reached through Ui.Call; Keys.Return stands in for
            // the user pressing Enter after typing.
            Ui.Call(c, "OnKeyUp", new KeyEventArgs(Keys.Return));
        }

        public static void AddRegChange(frmMain form, int baseKey, string subKey, int action, string name, string data)
        {
            Show(form, 1, 2);
            // baseKey and action are combo box indexes into the lists the panel shows, not key or
            // action values.
            Ui.Get<ComboBox>(form, "comboRegBaseKey").SelectedIndex = baseKey;
            Ui.Get<TextBox>(form, "txtRegSubKey").Text = subKey;
            Ui.Get<ComboBox>(form, "comboRegAction").SelectedIndex = action;
            Ui.Get<TextBox>(form, "txtRegValueName").Text = name;
            Ui.Get<TextBox>(form, "txtRegValueData").Text = data;
            Ui.Click(form, "btnAddRegMod");
        }

        // The tree as indented lines: text, and what the node's Tag holds.
        public static string Dump(TreeNodeCollection nodes)
        {
            StringBuilder sb = new StringBuilder();
            Dump(nodes, "", sb);
            return sb.ToString();
        }

        static void Dump(TreeNodeCollection nodes, string indent, StringBuilder sb)
        {
            foreach (TreeNode n in nodes)
            {
                sb.Append(indent).Append(n.Text);
                // The Parent check leaves root nodes showing only their text even when their Tag
                // is an ObjectInfo; deeper nodes add six ObjectInfo fields separated by bars.
                if (n.Tag is ObjectInfo && n.Parent != null)
                {
                    ObjectInfo o = (ObjectInfo)n.Tag;
                    sb.AppendFormat(" [{0}|{1}|{2}|{3}|{4}|{5}]", o.Type, o.Name, o.CompletePath, o.ExecuteFile, o.ExecuteBefore, o.CommandLineSwitch);
                }
                else if (n.Tag is RegChange)
                {
                    RegChange r = (RegChange)n.Tag;
                    sb.AppendFormat(" [{0}|{1}|{2}|{3}|{4}|{5}]", r.RegOperation, r.RegBasekey, r.SubKey, r.ValueName, r.ValueData, r.RegValueKind);
                }
                else if (n.Tag is string)
                {
                    sb.Append(" [" + n.Tag + "]");
                }
                // Nodes with any other Tag, null included, end right after their text.
                sb.AppendLine();
                // Children follow their parent with two more spaces of indent, so a file two
                // levels down reads as four spaces and then its text.
                Dump(n.Nodes, indent + "  ", sb);
            }
        }

        public static void WaitForQueue(frmMain form)
        {
            // Done when queItemOn is back to -1 and the status panel's hide button is visible;
            // this waits up to 60 seconds, three times WaitFor's default, because builds and
            // uploads take longer.
            Ui.WaitFor(() => Ui.Get<int>(form, "queItemOn") == -1 && Ui.Get<Button>(form, "btnStatusHide").Visible, 60000);
        }

        // The records of a file written in the project-file style: (id, data) pairs; a marker has
        // no data, a registry change (0x8E) comes as the RegChange that ReadFiles reads back.
        public static List<KeyValuePair<byte, object>> Records(byte[] file, string tag)
        {
            // The first seven bytes must be the given tag in UTF-8; reading starts right after
            // them.
            Assert.Equal(tag, Encoding.UTF8.GetString(file, 0, 7));
            List<KeyValuePair<byte, object>> records = new List<KeyValuePair<byte, object>>();
            MemoryStream ms = new MemoryStream(file);
            ms.Position = 7;
            int b;
            // Records run until a 0xFF byte; reaching the end of the stream instead gives -1,
            // which the assert turns into a test failure rather than an endless loop.
            while ((b = ms.ReadByte()) != 0xFF)
            {
                Assert.NotEqual(-1, b);
                object data = null;
                if (b == WriteFiles.RegChangeStart)
                {
                    data = ReadFiles.ReadRegChange(ref ms);
                }
                else if (!ReadFiles.InSkipByteRange((byte)b))
                {
                    int length = ReadFiles.ReadInt(ref ms);
                    byte[] bytes = new byte[length];
                    ms.Read(bytes, 0, length);
                    data = bytes;
                }
                records.Add(new KeyValuePair<byte, object>((byte)b, data));
            }
            return records;
        }

        public static List<object> All(List<KeyValuePair<byte, object>> records, byte id)
        {
            // Returns the data of every record with this id, in file order; an id that never
            // occurs gives an empty list.
            return records.FindAll(r => r.Key == id).ConvertAll(r => r.Value);
        }

        public static string Str(List<KeyValuePair<byte, object>> records, byte id)
        {
            // Find returns a default pair when the id is missing; its null Value then makes the
            // call below throw.
            return Str(records.Find(r => r.Key == id).Value);
        }

        public static string Str(object data)
        {
            byte[] bytes = (byte[])data;
            // The text is whatever follows the first four data bytes; data shorter than four bytes
            // gives a negative count, and GetString throws.
            return Encoding.UTF8.GetString(bytes, 4, bytes.Length - 4);
        }

        public static int Int(List<KeyValuePair<byte, object>> records, byte id)
        {
            // Reads the first four data bytes as an int in the machine's byte order.
            return BitConverter.ToInt32((byte[])records.Find(r => r.Key == id).Value, 0);
        }

        public static bool Bool(List<KeyValuePair<byte, object>> records, byte id)
        {
            // Only the first data byte counts: any nonzero value is true.
            return ((byte[])records.Find(r => r.Key == id).Value)[0] != 0;
        }
    }
}
