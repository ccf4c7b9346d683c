/*
 * Substitutes project variables into text and keeps the mirror lists, the registry tree and the
 * filename previews showing substituted text. It also runs the work queue: a list of TaskDetails
 * walked by the index queItemOn. ProcessNextInQue advances the index and starts a build or an
 * upload. For uploads, the completion handler or UploadFile's error path calls it again. A failed
 * or canceled job is replaced in the list by a copy carrying its error. Once the index runs past
 * the end, the errors are summarized in the status panel and the queue is reset to empty with
 * index -1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using InstantUpdate.Common;
using System.Windows.Forms;

namespace InstantUpdate.Designer
{
    public partial class frmMain : Form
    {
        #region Variable text

        /// <summary>
        /// The filename variables are replaced first, using already-parsed filename fields, and
        /// then the whole text is parsed. For example, "site/%upd_filename%" with the filename
        /// "%product%.zip" ends as "site/" plus the product name plus ".zip".
        /// </summary>
        private string ParseText(string text)
        {
            text = text.Replace("%upd_filename%", ParseVariables(txtUpdFilename.Text));
            text = text.Replace("%srv_filename%", ParseVariables(txtSrvFilename.Text));
            return ParseVariables(text);
        }

        private string ParseVariables(string text)
        {
            text = text.Replace("%product%", txtProductName.Text);
            text = text.Replace("%company%", txtCompanyName.Text);
            text = text.Replace("%version%", txtCurrentVersion.Text);

            // $collapse(x) is x without its spaces
            int start;
            // Each pass removes one $collapse(...), so the loop ends. For example, "$collapse(My
            // App)" becomes "MyApp". The first ')' after the opening closes the call.
            while ((start = text.IndexOf("$collapse(")) != -1)
            {
                int end = text.IndexOf(')', start);
                // An unclosed "$collapse(" is left as it stands, and collapsing stops there.
                if (end == -1)
                    break;
                // 10 is the length of "$collapse(".
                string inner = text.Substring(start + 10, end - start - 10);
                text = text.Substring(0, start) + inner.Replace(" ", "") + text.Substring(end + 1);
            }
            return text;
        }

        private void UpdateVariableText()
        {
            foreach (TreeEx.TreeLE tList in new TreeEx.TreeLE[] { lstUpdateSiteMirrors, lstServerSiteMirrors })
            {
                foreach (TreeNode tn in tList.Nodes)
                {
                    // The first time a node is seen, its text is still the raw entry. Tag keeps
                    // that raw text, so each later parse starts from it rather than from an
                    // earlier result.
                    if (tn.Tag == null)
                        tn.Tag = tn.Text;
                    tn.Text = ParseText((string)tn.Tag);
                }
            }

            lblUpdFilenamePreview.Text = ParseText(txtUpdFilename.Text);
            lblSrvFilenamePreview.Text = ParseText(txtSrvFilename.Text);

            // the registry tree shows its keys and values parsed: add the changes again
            List<TreeNode> changes = new List<TreeNode>();
            // Only nodes carrying a Tag are collected, depth first, so they are passed back to
            // AddRegistryMod in their current tree order.
            foreach (TreeNode baseKey in treeRegistry.Nodes)
                CollectRegChanges(baseKey, changes);
            // BeginUpdate and EndUpdate hold back repainting until the whole tree is rebuilt.
            treeRegistry.BeginUpdate();
            treeRegistry.Nodes.Clear();
            foreach (TreeNode change in changes)
                AddRegistryMod((RegChange)change.Tag);
            treeRegistry.EndUpdate();

            // the rebuilt tree has no change selected: set the buttons as treeRegistry_AfterSelect does
            ShowRegEditButtons(false);
            btnEditRegMod.Enabled = btnRemoveRegMod.Enabled = false;
        }

        private void CollectRegChanges(TreeNode node, List<TreeNode> changes)
        {
            if (node.Tag != null)
                changes.Add(node);
            foreach (TreeNode child in node.Nodes)
                CollectRegChanges(child, changes);
        }

        private void txtVariable_TextChanged(object sender, EventArgs e)
        {
            UpdateVariableText();
        }

        #endregion

        #region Trees

        // As the Windows tree view does, removing the selected node selects a neighbour or else its parent;
        // Mono selects none when the node was the last in its tree.
        private static void RemoveTreeNode(TreeNode node)
        {
            // The tree and the neighbour are read before Remove, which detaches the node. The
            // previous sibling is preferred over the parent.
            TreeView tree = node.TreeView;
            TreeNode neighbour = node.PrevNode ?? node.Parent;
            node.Remove();
            // Acts only when nothing is left selected, so the Windows behaviour is not overridden.
            if (tree.SelectedNode == null)
                tree.SelectedNode = neighbour;
        }

        #endregion

        #region Mirror lists

        private void lstSiteMirrors_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeEx.TreeLE tList = (TreeEx.TreeLE)sender;
            // One handler serves both mirror lists; the sender decides which set of buttons is
            // updated.
            bool server = tList == lstServerSiteMirrors;

            (server ? btnUpServerSite : btnUpUpdateSite).Enabled = e.Node.Index > 0;
            (server ? btnDownServerSite : btnDownUpdateSite).Enabled = e.Node.Index < tList.Nodes.Count - 1;
            (server ? btnRemoveServerSite : btnRemoveUpdateSite).Enabled = true;
        }

        private void lstSiteMirrors_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // the node keeps its raw text in Tag and shows it parsed
            e.CancelEdit = true;
            // The canceled edit keeps the control from storing the typed label as the node text.
            // An empty label, or a null one from an aborted edit, keeps the previous raw entry.
            if (e.Label != null && e.Label.Trim() != "")
                e.Node.Tag = e.Label.Trim();
            e.Node.Text = ParseText((string)e.Node.Tag);
        }

        private void lstSiteMirrors_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes mirrors through the same handler as the remove button.
            if (e.KeyCode == Keys.Delete)
                btnRemoveSite_Click(sender, e);
        }

        private void lstSiteMirrors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode tn = ((TreeView)sender).GetNodeAt(e.Location);
            if (tn != null)
                tn.BeginEdit();
        }

        #endregion

        #region Work queue

        private void ProcessNextInQue()
        {
            // After a reset queItemOn is -1, so the next call moves to job 0.
            queItemOn++;
            statusPanel.Visible = true;

            if (queItemOn < workQue.Count)
            {
                statusPanel.ErrorTitle = "";
                progress.Value = 0;
                progress.Visible = btnCancelWorkQue.Visible = true;
                btnStatusHide.Visible = btnStatusDetails.Visible = false;

                // A build job calls CreateUpdateFile. Every other kind is an upload to the site
                // named in the job.
                if (workQue[queItemOn].Task == Task.BuildUpdate)
                {
                    statusPanel.Text = "Building the update...";
                    CreateUpdateFile();
                }
                else
                {
                    UploadFile(workQue[queItemOn]);
                }
                // Returns without summarizing: the queue continues when this job ends.
                return;
            }

            // the queue is done: report the errors, if any
            StringBuilder errors = new StringBuilder();
            int failed = 0;
            bool uploads = false;
            foreach (TaskDetails task in workQue)
            {
                // Records whether any job was an upload. A build-only queue sets no upload status
                // text.
                uploads |= task.Task != Task.BuildUpdate;
                if (task.Error == null)
                    continue;

                failed++;
                errors.AppendLine(TaskTitle(task) + ":");
                // Each failure lists every exception message down the inner-exception chain,
                // outermost first.
                for (Exception ex = task.Error; ex != null; ex = ex.InnerException)
                    errors.AppendLine(ex.Message);
                errors.AppendLine();
            }

            progress.Visible = btnCancelWorkQue.Visible = false;
            btnStatusHide.Visible = true;
            btnStatusDetails.Visible = failed > 0;
            statusPanel.ErrorMessage = errors.ToString();
            // For example, one failure among three jobs gives "1 of 3 tasks failed".
            statusPanel.ErrorTitle = failed == 0 ? "" : failed + " of " + workQue.Count + " tasks failed";
            if (failed == 0 && uploads)
                statusPanel.Text = "All files uploaded successfully";
            if (uploads)
                lblStatusUpload.Text = failed == 0 ? statusPanel.Text : statusPanel.ErrorTitle;

            // After this reset, a later btnUploadFiles_Click finds an empty queue and starts it
            // again.
            workQue.Clear();
            queItemOn = -1;
        }

        private string TaskTitle(TaskDetails task)
        {
            switch (task.Task)
            {
                case Task.BuildUpdate:
                    return "Build the update";
                case Task.UploadUpdateFile:
                    return "Upload the update file to " + FTPSiteTitle(task.Site);
                default:
                    // The default case covers UploadServerFile.
                    return "Upload the server file to " + FTPSiteTitle(task.Site);
            }
        }

        private void btnCancelWorkQue_Click(object sender, EventArgs e)
        {
            // Ignored when no job is running, as with index -1 after a reset.
            if (queItemOn < 0 || queItemOn >= workQue.Count)
                return;

            // drop the waiting tasks and stop the running one
            workQue.RemoveRange(queItemOn + 1, workQue.Count - queItemOn - 1);
            workQue[queItemOn] = new TaskDetails(workQue[queItemOn], new Exception("Canceled by the user."));

            // The upload completion handler does not overwrite a canceled job's error, so
            // "Canceled by the user." is what the summary shows.
            if (workQue[queItemOn].Task == Task.BuildUpdate)
                zipFiles.Cancel();
            else
                uploadClient.CancelAsync();
        }

        private void btnStatusHide_Click(object sender, EventArgs e)
        {
            statusPanel.Visible = false;
        }

        private void btnStatusDetails_Click(object sender, EventArgs e)
        {
            MessageBox.Show(statusPanel.ErrorMessage, statusPanel.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
