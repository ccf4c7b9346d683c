/*
 * Drives the project designer's Files tab and part of its Registry tab. Each treeFiles node
 * carries an ObjectInfo in its Tag, and the Type in it ("File", "Folder" or "PredefinedFolder")
 * decides which renames, menus and side-panel fields apply. The side-panel handlers write edits
 * straight back into the selected node's Tag. Picked files are added on the UI thread, while a
 * whole folder is read by ZipFiles on a background thread that reports through AddFileProgress,
 * which then attaches the finished subtree. SaveFileStructure and LoadFileStructure write and read
 * the tree as nested tagged records that must stay in step, and registry choices become RegChange
 * nodes grouped under base-key nodes in treeRegistry.
 */
#region Imported Namespaces

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Xml.Xsl;
using InstantUpdate.Common;
using InstantUpdate.Designer.Icons;
using Microsoft.Win32;
using VistaApi;

using Application = System.Windows.Forms.Application;
using ComboBox = System.Windows.Forms.ComboBox;
using ContextMenu = System.Windows.Forms.ContextMenu;
using DataFormats = System.Windows.Forms.DataFormats;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using FolderBrowserDialog = VistaApi.FolderBrowserDialog;
using OpenFileDialog = VistaApi.OpenFileDialog;
using IDataObject = System.Windows.Forms.IDataObject;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MenuItem = System.Windows.Forms.MenuItem;
using MessageBox = System.Windows.Forms.MessageBox;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using NumericUpDown = System.Windows.Forms.NumericUpDown;
using Screen = System.Windows.Forms.Screen;
using Timer = System.Windows.Forms.Timer;
using Keys = System.Windows.Forms.Keys;
using TextBox = System.Windows.Forms.TextBox;
using TreeView = VistaApi.TreeView;
using View = VistaApi.View;

#endregion

namespace InstantUpdate.Designer
{
    public partial class frmMain : Form
    {
        #region Event Handlers

        /// <summary>
        /// Stops the label editor from opening on nodes whose Type is "PredefinedFolder", so only
        /// other nodes can be renamed in place.
        /// </summary>
        private void treeFiles_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)e.Node.Tag;

            if (objectIn.Type == "PredefinedFolder")
            {
                e.CancelEdit = true;
            }
        }

        private void treeFiles_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit was cancelled, so the node keeps its current name.
            if (e.Label != null)
            {
                ObjectInfo objectIn = (ObjectInfo)e.Node.Tag;

                if (e.Label.Trim() == String.Empty)
                {
                    // Cancel edit if empty
                    e.CancelEdit = true;
                    return;
                }
                else
                {
                    // The built-in commit is cancelled so the typed label is not stored as is; the
                    // text is set below from the de-duplicated name instead.
                    e.CancelEdit = true;

                    // Names are made unique only among siblings of the same Type, so typing
                    // "a.txt" next to an existing file "a.txt" gives "a(1).txt".
                    string name = CheckForSameName(e.Node.Parent, objectIn.Type, e.Label.Trim(), 0);

                    // Set new name
                    e.Node.Text = name;
                    objectIn.Name = name;
                    // Keeps the side panel's name box in step with the tree.
                    this.txtFandF_Filename.Text = name;
                    e.Node.Tag = objectIn;
                }
            }
        }

        /// <summary>
        /// Fills the side panel from the newly selected node. Files get name, path, switches and
        /// run options. Folders get only an editable name. Any other Type is shown read-only, and
        /// the remove button is disabled for it.
        /// </summary>
        private void treeFiles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)(e.Node.Tag);
            switch (objectIn.Type)
            {
                case "File":
                    if (this.btnRemoveFileFolder.Text != "Remove File")
                        this.btnRemoveFileFolder.Text = "Remove File";
                    this.btnRemoveFileFolder.Enabled = true;

                    this.txtFandF_Filename.Enabled = true;
                    this.txtFandF_LocalPath.Enabled = true;

                    this.txtFandF_Filename.Text = objectIn.Name;
                    this.txtFandF_Switches.Text = objectIn.CommandLineSwitch;
                    this.txtFandF_LocalPath.Text = objectIn.CompletePath;
                    this.chkExecuteFile.Checked = objectIn.ExecuteFile;
                    // The two radios are set as a pair, so ExecuteBefore false checks the "after"
                    // option.
                    if (objectIn.ExecuteBefore)
                        this.radioBeforeUpdate.Checked = true;
                    else
                        this.radioAfterUpdate.Checked = true;

                    // The length check guards the Substring below. The extension test ignores
                    // case, so "SETUP.EXE" shows the run options, while a name of under four
                    // characters or any other extension hides them.
                    if (objectIn.Name.Length >= 4)
                    {
                        if (objectIn.Name.Substring(objectIn.Name.Length - 4, 4).ToLower() == ".exe")
                        {
                            this.grpFileExtended.Visible = true;
                        }
                        else
                        {
                            this.grpFileExtended.Visible = false;
                        }
                    }
                    else
                        this.grpFileExtended.Visible = false;
                    break;

                case "Folder":
                    if (this.btnRemoveFileFolder.Text != "Remove Folder")
                        this.btnRemoveFileFolder.Text = "Remove Folder";
                    this.btnRemoveFileFolder.Enabled = true;

                    // Folders take their name from the node text rather than the ObjectInfo, and
                    // they have no local path to show.
                    this.txtFandF_Filename.Text = e.Node.Text;
                    this.txtFandF_Filename.Enabled = true;
                    this.txtFandF_LocalPath.Enabled = false;
                    this.txtFandF_LocalPath.Text = "";

                    this.grpFileExtended.Visible = false;
                    break;

                default:
                    this.btnRemoveFileFolder.Enabled = false;

                    this.txtFandF_Filename.Text = e.Node.Text;
                    this.txtFandF_Filename.Enabled = false;
                    this.txtFandF_LocalPath.Enabled = false;
                    this.txtFandF_LocalPath.Text = "";

                    this.grpFileExtended.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Opens the context menu only for a right-click that lands on a node's label, not on empty
        /// space.
        /// </summary>
        private void treeFiles_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            Point loc = new Point(e.X, e.Y);
            this.treeFiles.PointToClient(loc);
            TreeNode node = this.treeFiles.GetNodeAt(loc);

            if (node == null)
                return;

            // GetNodeAt matches the whole row, so this Bounds test narrows the hit to the node's
            // label itself.
            if (node.Bounds.Contains(loc))
            {
                // Selecting the node first makes the menu commands act on the clicked node, since
                // they all read SelectedNode.
                this.treeFiles.SelectedNode = node;
                ObjectInfo objectIn = (ObjectInfo)this.treeFiles.SelectedNode.Tag;

                // Predefined folders get the same menu with Rename, its separator and Remove
                // hidden, so they can't be renamed or removed from here.
                if (objectIn.Type != "PredefinedFolder")
                {
                    this.renameMenuItem.Visible = true;
                    this.toolStripSeparator5.Visible = true;
                    this.removeMenuItem.Visible = true;
                    this.menuTreeFiles.Show(this.treeFiles, loc);
                }
                else
                {
                    this.renameMenuItem.Visible = false;
                    this.toolStripSeparator5.Visible = false;
                    this.removeMenuItem.Visible = false;
                    this.menuTreeFiles.Show(this.treeFiles, loc);
                }
            }
        }

        /// <summary>
        /// Gives keyboard access to the same menu. The Apps key opens it just below the selected
        /// node's label, and Delete goes through the Remove button's handler, which leaves
        /// predefined folders alone.
        /// </summary>
        private void treeFiles_KeyUp(object sender, KeyEventArgs e)
        {
            // This guard is needed because the Tag cast below would fail when nothing is selected.
            if (treeFiles.SelectedNode == null)
                return;

            ObjectInfo objectIn = (ObjectInfo)treeFiles.SelectedNode.Tag;

            if (e.KeyCode == Keys.Apps)
            {
                if (objectIn.Type != "PredefinedFolder")
                {
                    Point nodeLoc = new Point(this.treeFiles.SelectedNode.Bounds.Left, this.treeFiles.SelectedNode.Bounds.Bottom);
                    this.renameMenuItem.Visible = true;
                    this.toolStripSeparator5.Visible = true;
                    this.removeMenuItem.Visible = true;
                    this.menuTreeFiles.Show(this.treeFiles, nodeLoc);
                }
                else
                {
                    Point nodeLoc = new Point(this.treeFiles.SelectedNode.Bounds.Left, this.treeFiles.SelectedNode.Bounds.Bottom);

                    this.renameMenuItem.Visible = false;
                    this.toolStripSeparator5.Visible = false;
                    this.removeMenuItem.Visible = false;
                    this.menuTreeFiles.Show(this.treeFiles, nodeLoc);
                }
            }
            else if (e.KeyCode == Keys.Delete)
                this.btnRemoveFileFolder_Click(sender, e);
        }

        private void treeFiles_AfterExpand(object sender, TreeViewEventArgs e)
        {
        }

        #endregion

        #region Tree files methods

        /// <summary>
        /// Returns fileName unchanged if no sibling of the same Type has it. Otherwise it appends
        /// "(n)" before the last dot, or at the end if there is no dot, and raises n until the
        /// three-argument overload finds no clash. Callers pass 0, so the first try is "(1)".
        /// Example: with siblings "log.txt" and "log(1).txt", the result is "log(2).txt". "New
        /// Folder" becomes "New Folder(1)". A file and a folder may share a name, because Type must
        /// also match.
        /// </summary>
        private string CheckForSameName(TreeNode parentNode, string type, string fileName, int CopyOn)
        {
            ObjectInfo objectIn;
            string fileName2 = "";

            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                objectIn = (ObjectInfo)parentNode.Nodes[i].Tag;
                if (parentNode.Nodes[i].Text == fileName && objectIn.Type == type)
                {
                    // When the dot is at index 0, as in ".config", the suffix goes in front and
                    // gives "(1).config".
                    if (fileName.LastIndexOf(".") != -1)
                    {
                        do
                        {
                            CopyOn++;
                            // Each try inserts into the original fileName, so suffixes replace one
                            // another rather than stack: "a(1).txt", then "a(2).txt", never
                            // "a(1)(2).txt".
                            fileName2 = fileName.Insert(fileName.LastIndexOf("."), "(" + CopyOn.ToString() + ")");
                        } while (CheckForSameName(parentNode, type, fileName2));
                        return fileName2;
                    }
                    else
                    {
                        do
                        {
                            CopyOn++;
                            fileName2 = fileName.Insert(fileName.Length, "(" + CopyOn.ToString() + ")");
                        } while (CheckForSameName(parentNode, type, fileName2));
                        return fileName2;
                    }
                }
            }

            return fileName;
        }

        /// <summary>
        /// Returns true when any direct child of parentNode has both this text and this Type.
        /// Deeper levels are not searched.
        /// </summary>
        private bool CheckForSameName(TreeNode parentNode, string type, string name)
        {
            ObjectInfo objectIn;

            for (int i = 0; i < parentNode.Nodes.Count; i++)
            {
                objectIn = (ObjectInfo)parentNode.Nodes[i].Tag;
                if (parentNode.Nodes[i].Text == name && objectIn.Type == type)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds the picked files as File nodes. The target is the selected file's parent, or the
        /// selected node itself when it is not a file, or the root Nodes[0] when nothing is
        /// selected.
        /// </summary>
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            ObjectInfo objectIn = new ObjectInfo();
            TreeNode node = new TreeNode();
            TreeNode parentNode = null;

            string fileCompleteName = "";
            fd.Filter = "All Files|*.*";
            fd.Multiselect = true;

            if (this.treeFiles.SelectedNode != null)
            {
                if (((ObjectInfo)(this.treeFiles.SelectedNode.Tag)).Type == "File")
                    parentNode = this.treeFiles.SelectedNode.Parent;
                else
                    parentNode = this.treeFiles.SelectedNode;
            }
            else
                parentNode = this.treeFiles.Nodes[0];

            // New files default to ExecuteBefore true, so the "before update" option applies if
            // execution is switched on later.
            objectIn.Type = "File";
            objectIn.ExecuteBefore = true;

            if (fd.ShowDialog() == DialogResult.OK)
            {
                // BeginUpdate and EndUpdate stop the tree from repainting for each added node.
                this.treeFiles.BeginUpdate();

                // Each node is added before the next name is checked. Two picked files called
                // "a.txt" from different directories therefore become "a.txt" and "a(1).txt".
                foreach (string fileName in fd.FileNames)
                {
                    node = new TreeNode();

                    objectIn.CompletePath = fileName;
                    fileCompleteName = CheckForSameName(parentNode, objectIn.Type, Path.GetFileName(fileName), 0);
                    objectIn.Name = fileCompleteName;
                    node.Text = fileCompleteName;
                    node.Tag = objectIn;
                    // Each file gets the icon looked up for its own source path.
                    node.ImageIndex = (this.imageListDocuments.IconIndex(fileName));
                    node.SelectedImageIndex = (this.imageListDocuments.IconIndex(fileName));
                    parentNode.Nodes.Add(node);
                }

                this.treeFiles.EndUpdate();
            }
            // The dialog is disposed whether the user confirmed or cancelled.
            fd.Dispose();
        }

        /// <summary>
        /// Adds a whole disk folder. ZipFiles reads it on a background thread so the form stays
        /// responsive, and the result arrives through AddFileProgress.
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            ShowAddProgressDel showDel = new ShowAddProgressDel(this.AddFileProgress);
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.ShowNewFolderButton = false;
            fd.Description = "Select a folder to add to the current project:";
            // When the project has a file name, the dialog starts in that file's directory.
            if (this.currentFile.Filename != String.Empty)
                fd.SelectedPath = System.IO.Path.GetDirectoryName(this.currentFile.Filename);

            if (fd.ShowDialog() == DialogResult.OK)
            {
                this.zipFiles = new ZipFiles(this, showDel);
                this.zipFiles.OutputDirectory = fd.SelectedPath;
                this.progressAddFolder.Value = 0;
                this.progressAddFolder.Visible = true;
                this.lblAddFolder.Visible = true;
                // Disabling the button, which the menu item also checks, keeps a second add from
                // starting and overwriting the target stored in btnAddFolder.Tag.
                this.btnAddFolder.Enabled = false;
                // The target node is stored in btnAddFolder.Tag for AddFileProgress to pick up
                // once reading is done. It follows the same parent rules as adding files.
                if (this.treeFiles.SelectedNode == null)
                    btnAddFolder.Tag = this.treeFiles.Nodes[0];
                else if (((ObjectInfo)(this.treeFiles.SelectedNode.Tag)).Type != "File")
                    btnAddFolder.Tag = this.treeFiles.SelectedNode;
                else
                    btnAddFolder.Tag = this.treeFiles.SelectedNode.Parent;

                // Now let's run this on the thread so the UI can be updated.
                Thread zipThread = new Thread(new ThreadStart(zipFiles.RunAddFiles));
                // A background thread does not keep the process alive if the form closes while the
                // read is running.
                zipThread.IsBackground = true;

                zipThread.Start();
            }
            fd.Dispose();
        }

        /// <summary>
        /// Progress and completion callback for ZipFiles. The bar shows totalComplete / totalSize *
        /// 100, so 250 of 1000 gives 25. A zero total, or a complete count that has reached the
        /// total, shows 0, which also avoids a divide by zero.
        /// </summary>
        private void AddFileProgress(long totalSize, long totalComplete, bool done, TreeNode newTreeNode, System.Exception ex)
        {
            if (totalSize != 0 && totalSize > totalComplete)
                this.progressAddFolder.Value = (int)((((double)totalComplete / (double)totalSize)) * 100);
            else
                this.progressAddFolder.Value = 0;

            // When done, the controls are restored, the new subtree gets its icons and is hung
            // under the node stored in btnAddFolder.Tag, and that Tag is cleared for the next add.
            if (done)
            {
                this.btnAddFolder.Enabled = true;
                this.progressAddFolder.Value = 0;
                this.progressAddFolder.Visible = false;
                this.lblAddFolder.Visible = false;

                GenerateIcons(newTreeNode);
                this.treeFiles.BeginUpdate();
                ((TreeNode)btnAddFolder.Tag).Nodes.Add(newTreeNode);
                btnAddFolder.Tag = null;
                this.treeFiles.EndUpdate();

            }
            // On failure the add controls come back and the exception's message is shown to the
            // user.
            if (ex != null)
            {
                // the folder could not be read: nothing is added
                this.btnAddFolder.Enabled = true;
                this.progressAddFolder.Visible = false;
                this.lblAddFolder.Visible = false;
                System.Windows.Forms.MessageBox.Show(ex.Message, "Build error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives icons to a subtree that was built off the UI thread. The root and every non-File
        /// node get the icon looked up for the ApplicationData folder path, and File nodes get the
        /// icon for their CompletePath. Recursion covers every node that has children.
        /// </summary>
        private void GenerateIcons(TreeNode newTreeNode)
        {
            newTreeNode.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
            newTreeNode.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));

            ObjectInfo objectIn;
            for (int i = 0; i < newTreeNode.Nodes.Count; i++)
            {
                objectIn = (ObjectInfo)newTreeNode.Nodes[i].Tag;
                if (objectIn.Type == "File")
                {
                    newTreeNode.Nodes[i].ImageIndex = (this.imageListDocuments.IconIndex(objectIn.CompletePath));
                    newTreeNode.Nodes[i].SelectedImageIndex = (this.imageListDocuments.IconIndex(objectIn.CompletePath));
                }
                else
                {
                    newTreeNode.Nodes[i].ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                    newTreeNode.Nodes[i].SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                }

                if (newTreeNode.Nodes[i].Nodes.Count > 0)
                    GenerateIcons(newTreeNode.Nodes[i]);
            }
        }

        /// <summary>
        /// Creates a "New Folder" node and opens its label editor at once, so the typed name then
        /// goes through treeFiles_AfterLabelEdit. With nothing selected, the root is selected
        /// first.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            ObjectInfo objectIn = new ObjectInfo();
            objectIn.Type = "Folder";
            ObjectInfo objectInParent;
            TreeNode node = new TreeNode();

            string nodeName = "";

            if (this.treeFiles.SelectedNode != null)
                objectInParent = (ObjectInfo)this.treeFiles.SelectedNode.Tag;
            else
            {
                this.treeFiles.SelectedNode = this.treeFiles.Nodes[0];
                objectInParent = (ObjectInfo)this.treeFiles.Nodes[0].Tag;
            }

            // A root node takes the new folder directly, a Folder takes it as a child, and a File
            // gets it beside itself under its parent. A non-root node of any other Type gets
            // nothing.
            if (this.treeFiles.SelectedNode.Parent == null)
            {
                node = new TreeNode();

                objectIn.CompletePath = "";
                // A second new folder at the same level becomes "New Folder(1)".
                nodeName = this.CheckForSameName(this.treeFiles.SelectedNode, objectIn.Type, "New Folder", 0);
                objectIn.Name = nodeName;
                node.Text = nodeName;
                node.Tag = objectIn;
                node.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                node.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                this.treeFiles.SelectedNode.Nodes.Add(node);
                // The node is added before BeginEdit because it must already be in the tree for
                // editing to start.
                node.BeginEdit();
            }
            else if (objectInParent.Type == "Folder")
            {
                node = new TreeNode();

                objectIn.CompletePath = "";
                nodeName = this.CheckForSameName(this.treeFiles.SelectedNode, objectIn.Type, "New Folder", 0);
                objectIn.Name = nodeName;
                node.Text = nodeName;
                node.Tag = objectIn;
                node.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                node.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                this.treeFiles.SelectedNode.Nodes.Add(node);
                node.BeginEdit();
            }
            else if (objectInParent.Type == "File")
            {
                node = new TreeNode();

                objectIn.CompletePath = "";
                nodeName = this.CheckForSameName(this.treeFiles.SelectedNode.Parent, objectIn.Type, "New Folder", 0);
                objectIn.Name = nodeName;
                node.Text = nodeName;
                node.Tag = objectIn;
                node.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                node.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                this.treeFiles.SelectedNode.Parent.Nodes.Add(node);
                node.BeginEdit();
            }
        }

        /// <summary>
        /// Removes only File or Folder nodes, through RemoveTreeNode; other types stay. The Delete
        /// key and the context menu also land here.
        /// </summary>
        private void btnRemoveFileFolder_Click(object sender, EventArgs e)
        {
            ObjectInfo objectInRemove;

            if (this.treeFiles.SelectedNode != null)
                objectInRemove = (ObjectInfo)this.treeFiles.SelectedNode.Tag;
            else
                objectInRemove = (ObjectInfo)this.treeFiles.Nodes[0].Tag;

            if (objectInRemove.Type == "File" || objectInRemove.Type == "Folder")
            {
                RemoveTreeNode(this.treeFiles.SelectedNode);
            }
        }

        /// <summary>
        /// Starts the same in-place edit as clicking a selected label, so the result goes through
        /// treeFiles_AfterLabelEdit.
        /// </summary>
        private void renameMenuItem_Click(object sender, EventArgs e)
        {
            this.treeFiles.SelectedNode.BeginEdit();
        }

        private void addFilesMenuItem_Click(object sender, EventArgs e)
        {
            this.btnAddFiles_Click(sender, e);
        }

        private void addFolderMenuItem_Click(object sender, EventArgs e)
        {
            // Checked so the menu can't start a second folder read while one is running, since the
            // button is disabled during a read.
            if (this.btnAddFolder.Enabled)
                this.btnAddFolder_Click(sender, e);
        }

        private void newFolderMenuItem_Click(object sender, EventArgs e)
        {
            this.btnNewFolder_Click(sender, e);
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            this.btnRemoveFileFolder_Click(sender, e);
        }

        /// <summary>
        /// Writes one tree level and, by recursion, everything below it. Each level holds the file
        /// count (tag 64), the folder count (tag 65), then each file as 138, its fields, 154, then
        /// each folder as 139, its fields, 155, followed at once by that folder's own level, and
        /// finally 143. LoadFileStructure reads these same bytes, so tags and order here must stay
        /// in step with it.
        /// </summary>
        private void SaveFileStructure(ref FileStream fs, TreeNode parentNode)
        {
            // Let's convert to arrays, file paths should be saved on top, folders should be saved last.
            TreeNode[] nodeFiles = new TreeNode[] { };
            TreeNode[] nodeDirs = new TreeNode[] { };
            // Splits the children so files are written before folders, each group keeping its tree
            // order.
            this.GetFilesFolders(parentNode, ref nodeFiles, ref nodeDirs);
            WriteFiles.WriteInt(ref fs, 64, nodeFiles.Length);
            WriteFiles.WriteInt(ref fs, 65, nodeDirs.Length);

            foreach (TreeNode node in nodeFiles)
            {
                ObjectInfo fileIn = (ObjectInfo)node.Tag;
                fs.WriteByte(138);
                SaveObjectInfo(ref fs, fileIn);
                fs.WriteByte(154);
            }

            foreach (TreeNode node in nodeDirs)
            {
                ObjectInfo folderIn = (ObjectInfo)node.Tag;
                fs.WriteByte(139);
                SaveObjectInfo(ref fs, folderIn);
                fs.WriteByte(155);

                //Recursive
                this.SaveFileStructure(ref fs, node);
            }

            // Every level ends with 143, including an empty folder's, and this byte is what stops
            // the matching LoadFileStructure call.
            fs.WriteByte(143);
        }

        /// <summary>
        /// Uses two passes: the first counts children to size the arrays, and the second fills them
        /// in tree order. Anything whose Type is not "File" goes to dirs, so it is saved as a
        /// folder record with children.
        /// </summary>
        private void GetFilesFolders(TreeNode parentNode, ref TreeNode[] files, ref TreeNode[] dirs)
        {
            ObjectInfo objectIn;
            int totalFileNodes = 0;
            int totalFolderNodes = 0;
            int fileNodes = 0;
            int folderNodes = 0;

            foreach (TreeNode node in parentNode.Nodes)
            {
                objectIn = (ObjectInfo)node.Tag;
                if (objectIn.Type == "File")
                    totalFileNodes++;
                else
                    totalFolderNodes++;
            }

            files = new TreeNode[totalFileNodes];
            dirs = new TreeNode[totalFolderNodes];
            foreach (TreeNode node in parentNode.Nodes)
            {
                objectIn = (ObjectInfo)node.Tag;
                if (objectIn.Type == "File")
                {
                    files[fileNodes] = node;
                    fileNodes++;
                }
                else
                {
                    dirs[folderNodes] = node;
                    folderNodes++;
                }
            }
        }

        /// <summary>
        /// Reads one level into tn until the 143 terminator, building File and Folder nodes as
        /// their records arrive. A 139 folder record recurses into the new node, and that call
        /// consumes the folder's own 143 before this level carries on.
        /// </summary>
        private void LoadFileStructure(ref FileStream fs, TreeNode tn)
        {
            TreeNode n = new TreeNode();
            ObjectInfo objectIn = new ObjectInfo();

            byte b;
            int skipBytes = 0;

            while ((b = (byte)(fs.ReadByte())) != 143)
            {
                switch (b)
                {
                    // The counts are only stepped over, first the four bytes after the tag and
                    // then the int. Nodes are built from the records that follow instead.
                    case 64:
                        fs.Position = fs.Position + 4;
                        int fileAmount = ReadFiles.ReadInt(ref fs);
                        break;
                    case 65:
                        fs.Position = fs.Position + 4;
                        int folderAmount = ReadFiles.ReadInt(ref fs);
                        break;
                    case 138:
                        objectIn = LoadObjectInfo(ref fs);
                        n = new TreeNode();
                        n.Text = objectIn.Name;
                        n.Tag = objectIn;
                        // A file whose source path no longer exists still loads, but with a
                        // generic icon and red text to flag it.
                        if (System.IO.File.Exists(objectIn.CompletePath))
                        {
                            n.ImageIndex = (this.imageListDocuments.IconIndex(objectIn.CompletePath));
                            n.SelectedImageIndex = (this.imageListDocuments.IconIndex(objectIn.CompletePath));
                        }
                        else
                        {
                            n.ImageIndex = (this.imageListDocuments.IconIndex("file"));
                            n.SelectedImageIndex = (this.imageListDocuments.IconIndex("file"));
                            n.ForeColor = Color.Red;
                        }
                        tn.Nodes.Add(n);
                        break;
                    case 139:
                        objectIn = LoadObjectInfo(ref fs);
                        n = new TreeNode();
                        n.Text = objectIn.Name;
                        n.Tag = objectIn;
                        n.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                        n.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
                        tn.Nodes.Add(n);

                        //Recursive
                        this.LoadFileStructure(ref fs, n);
                        break;
                    // For any other tag, unless ReadFiles.InSkipByteRange accepts it on its own,
                    // an int length follows and that many bytes are skipped. This lets the reader
                    // pass over tags it doesn't handle.
                    default:
                        {
                            if (!ReadFiles.InSkipByteRange(b))
                                skipBytes += ReadFiles.ReadInt(ref fs);
                            break;
                        }
                }

                if (skipBytes != 0)
                    fs.Position = fs.Position + skipBytes;

                skipBytes = 0;
            }
        }

        /// <summary>
        /// Writes the six ObjectInfo fields, each behind its own tag from 66 to 71. The caller
        /// writes the bytes that open and close the record.
        /// </summary>
        private void SaveObjectInfo(ref FileStream fs, ObjectInfo oi)
        {
            WriteFiles.WriteString(ref fs, 66, oi.Type);
            WriteFiles.WriteString(ref fs, 67, oi.Name);
            WriteFiles.WriteString(ref fs, 68, oi.CompletePath);
            WriteFiles.WriteBool(ref fs, 69, oi.ExecuteBefore);
            WriteFiles.WriteBool(ref fs, 70, oi.ExecuteFile);
            WriteFiles.WriteString(ref fs, 71, oi.CommandLineSwitch);
        }

        /// <summary>
        /// Reads tagged fields until 154 or 155, so one reader serves both file and folder records,
        /// and the closing byte is consumed. Tags may come in any order, and a field missing from
        /// the stream keeps its value from new ObjectInfo().
        /// </summary>
        private ObjectInfo LoadObjectInfo(ref FileStream fs)
        {
            ObjectInfo objectIn = new ObjectInfo();
            byte b;
            int skipBytes = 0;

            while ((b = (byte)(fs.ReadByte())) != 154 &&
                   b != 155)
            {
                switch (b)
                {
                    case 66:
                        fs.Position = fs.Position + 4;
                        objectIn.Type = ReadFiles.ReadString(ref fs);
                        break;
                    case 67:
                        fs.Position = fs.Position + 4;
                        objectIn.Name = ReadFiles.ReadString(ref fs);
                        break;
                    case 68:
                        fs.Position = fs.Position + 4;
                        objectIn.CompletePath = ReadFiles.ReadString(ref fs);
                        break;
                    case 69:
                        fs.Position = fs.Position + 4;
                        objectIn.ExecuteBefore = ReadFiles.ReadBool(ref fs);
                        break;
                    case 70:
                        fs.Position = fs.Position + 4;
                        objectIn.ExecuteFile = ReadFiles.ReadBool(ref fs);
                        break;
                    case 71:
                        fs.Position = fs.Position + 4;
                        objectIn.CommandLineSwitch = ReadFiles.ReadString(ref fs);
                        break;
                    // Tags this reader doesn't handle are skipped the same way as in
                    // LoadFileStructure.
                    default:
                        {
                            if (!ReadFiles.InSkipByteRange(b))
                                skipBytes += ReadFiles.ReadInt(ref fs);
                            break;
                        }
                }

                if (skipBytes != 0)
                    fs.Position = fs.Position + skipBytes;

                skipBytes = 0;
            }

            return objectIn;
        }

        #endregion

        #region File Extended Options

        /// <summary>
        /// The command-line switches and the before/after radios are enabled only while execute is
        /// checked. The choice is stored in the selected node's ObjectInfo.
        /// </summary>
        private void chkExecuteFile_CheckedChanged(object sender, EventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)this.treeFiles.SelectedNode.Tag;

            if (this.chkExecuteFile.Checked)
            {
                this.lblCommandLineSwitches.Enabled = true;
                this.txtFandF_Switches.Enabled = true;
                this.radioAfterUpdate.Enabled = true;
                this.radioBeforeUpdate.Enabled = true;
            }
            else
            {
                this.lblCommandLineSwitches.Enabled = false;
                this.txtFandF_Switches.Enabled = false;
                this.radioBeforeUpdate.Enabled = false;
                this.radioAfterUpdate.Enabled = false;
            }

            // Each handler here reads the Tag, changes one field and writes the object back to the
            // Tag.
            objectIn.ExecuteFile = this.chkExecuteFile.Checked;
            this.treeFiles.SelectedNode.Tag = objectIn;
        }

        /// <summary>
        /// Only the "before" radio needs a handler. When "after" is chosen in the same group, this
        /// radio unchecks and stores ExecuteBefore false.
        /// </summary>
        private void radioBeforeUpdate_CheckedChanged(object sender, EventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)this.treeFiles.SelectedNode.Tag;

            objectIn.ExecuteBefore = this.radioBeforeUpdate.Checked;
            this.treeFiles.SelectedNode.Tag = objectIn;
        }

        private void txtFandF_Switches_TextChanged(object sender, EventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)this.treeFiles.SelectedNode.Tag;

            objectIn.CommandLineSwitch = this.txtFandF_Switches.Text;
            this.treeFiles.SelectedNode.Tag = objectIn;
        }

        /// <summary>
        /// Renames live on each keystroke, updating both ObjectInfo.Name and the node text. Unlike
        /// the label edit, no "(n)" suffix is added here.
        /// </summary>
        private void txtFandF_Filename_TextChanged(object sender, EventArgs e)
        {
            ObjectInfo objectIn = (ObjectInfo)this.treeFiles.SelectedNode.Tag;

            objectIn.Name = this.txtFandF_Filename.Text;
            this.treeFiles.SelectedNode.Tag = objectIn;
            this.treeFiles.SelectedNode.Text = this.txtFandF_Filename.Text;
        }

        #endregion
        #region Set Defaults

        /// <summary>
        /// Clears the registry tree and puts the entry fields back to their defaults.
        /// </summary>
        private void SetRegistryDefaults()
        {
            this.ResetRegistryFields();
            this.treeRegistry.Nodes.Clear();
        }

        private void ResetRegistryFields()
        {
            this.txtRegSubKey.Text = "";
            this.txtRegValueName.Text = "";
            this.txtRegValueData.Text = "";

            // The default subkey keeps the %product% placeholder text. Base key index 2 maps to
            // HKEY_CURRENT_USER in btnAddRegMod, action 0 to CreateValue, and type 0 to String.
            this.txtRegSubKey.Text = @"SOFTWARE\%product%";
            this.comboRegBaseKey.SelectedIndex = 2;
            this.comboRegAction.SelectedIndex = 0;
            this.comboRegValueType.SelectedIndex = 0;
        }

        #endregion
        #region Add Methods

        /// <summary>
        /// Turns the registry fields into a RegChange. Each switch maps a combo index to an enum
        /// value, so the item order in the combo boxes must match these cases. An index outside
        /// them, such as -1 when nothing is chosen, keeps the starting values: HKEY_CURRENT_USER,
        /// CreateValue and String.
        /// </summary>
        private void btnAddRegMod_Click(object sender, EventArgs e)
        {
            RegBasekeys baseKey = RegBasekeys.HKEY_CURRENT_USER;
            RegOperations regOperation = RegOperations.CreateValue;
            RegistryValueKind regValueType = RegistryValueKind.String;
            RegChange regMod;

            switch (this.comboRegBaseKey.SelectedIndex)
            {
                case 0:
                    baseKey = RegBasekeys.HKEY_CLASSES_ROOT;
                    break;
                case 1:
                    baseKey = RegBasekeys.HKEY_CURRENT_CONFIG;
                    break;
                case 2:
                    baseKey = RegBasekeys.HKEY_CURRENT_USER;
                    break;
                case 3:
                    baseKey = RegBasekeys.HKEY_LOCAL_MACHINE;
                    break;
                case 4:
                    baseKey = RegBasekeys.HKEY_USERS;
                    break;
            }

            switch (this.comboRegAction.SelectedIndex)
            {
                case 0:
                    regOperation = RegOperations.CreateValue;
                    break;
                case 1:
                    regOperation = RegOperations.RemoveValue;
                    break;
                case 2:
                    regOperation = RegOperations.CreateKey;
                    break;
                case 3:
                    regOperation = RegOperations.RemoveKey;
                    break;
            }

            switch (this.comboRegValueType.SelectedIndex)
            {
                case 0:
                    regValueType = RegistryValueKind.String;
                    break;
                case 1:
                    regValueType = RegistryValueKind.ExpandString;
                    break;
                case 2:
                    regValueType = RegistryValueKind.MultiString;
                    break;
                case 3:
                    regValueType = RegistryValueKind.Binary;
                    break;
                case 4:
                    regValueType = RegistryValueKind.DWord;
                    break;
                case 5:
                    regValueType = RegistryValueKind.QWord;
                    break;
            }

            // Value data is passed as the typed text, whatever value type was chosen.
            regMod = new RegChange(regOperation, baseKey, this.txtRegSubKey.Text, this.txtRegValueName.Text, this.txtRegValueData.Text, regValueType);
            this.AddRegistryMod(regMod);

            // The subkey is kept while name and data are cleared and focus returns to the name, so
            // several values under one key can be entered in a row.
            this.txtRegValueData.Text = "";
            this.txtRegValueName.Text = "";
            this.txtRegValueName.Focus();
        }

        /// <summary>
        /// Places a change under its key path. The label is "name: data" for CreateValue,
        /// "RemoveValue: name" for RemoveValue, and just the operation name otherwise. The
        /// RegChange itself is kept in the node's Tag.
        /// </summary>
        private void AddRegistryMod(RegChange regMod)
        {
            TreeNode node = new TreeNode();

            if (regMod.RegOperation == RegOperations.CreateValue)
                node.Text = ParseText(regMod.ValueName) + ": " + ParseText(regMod.ValueData);
            else if (regMod.RegOperation == RegOperations.RemoveValue)
                node.Text = regMod.RegOperation.ToString() + ": " + ParseText(regMod.ValueName);
            else
                node.Text = regMod.RegOperation.ToString();
            node.ImageIndex = (this.imageListDocuments.IconIndex(".reg"));
            node.SelectedImageIndex = (this.imageListDocuments.IconIndex(".reg"));
            node.Tag = regMod;
            // The base key node is found or created first, and SubKeyNode then picks the node
            // under it for the parsed subkey.
            this.SubKeyNode(ParseSubKey(ParseText(regMod.SubKey)), this.BaseKeyNode(regMod.RegBasekey)).Nodes.Add(node);
        }

        /// <summary>
        /// Returns the top-level node whose text equals the enum name, such as "HKEY_CURRENT_USER".
        /// If there is none, it creates and appends one with the folder icon, so repeated changes
        /// to the same base key share one root.
        /// </summary>
        private TreeNode BaseKeyNode(RegBasekeys baseKey)
        {
            TreeNode node;
            foreach (TreeNode n in this.treeRegistry.Nodes)
            {
                if (n.Text == baseKey.ToString())
                {
                    return n;
                }
            }

            node = new TreeNode();
            node.Text = baseKey.ToString();
            node.ImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
            node.SelectedImageIndex = (this.imageListDocuments.IconIndex(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), true));
            this.treeRegistry.Nodes.Add(node);
            return node;
        }
        #endregion
    }
}
