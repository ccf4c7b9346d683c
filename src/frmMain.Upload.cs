/*
 * Manages the FTP upload sites, lets the user browse a site and create folders on it through
 * ftpClient, and queues and performs uploads of the update and server files. Each site is held
 * twice at the same index: the full entry in lstFTPPassSites and its shown title in
 * lstFTPUploadSites, so every add, edit and removal changes both. btnUploadFiles_Click appends
 * upload jobs to the shared work queue. UploadFile starts each job asynchronously on uploadClient,
 * and the completion handler records any error and moves the queue on.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;

namespace InstantUpdate.Designer
{
    public partial class frmMain : Form
    {
        // An FTP upload site is kept as one string: address, user, password and directory, one per line.

        #region FTP upload sites

        private void SetUploadDefaults()
        {
            lstFTPPassSites.Clear();
            lstFTPUploadSites.Items.Clear();
            btnEditFTPUploadSite.Enabled = btnRemoveFTPUploadSite.Enabled = false;
            grpFTP.Visible = false;
            listFTP.Items.Clear();
            // Drops any open browsing connection along with the cleared site data.
            ftpClient.Quit();

            // Defaults: upload to every site, and upload both files.
            uploadMenuAll.Checked = uploadMenuBothFiles.Checked = true;
            uploadMenuSelect.Checked = uploadMenuUpdateFile.Checked = uploadMenuServerFile.Checked = false;
            lblStatusUpload.Text = "Press 'Upload files' to begin";
        }

        private void AddFTPUploadSite(string site)
        {
            // Both lists gain the site at the same position, which keeps their indexes paired.
            lstFTPPassSites.Add(site);
            lstFTPUploadSites.Items.Add(FTPSiteTitle(site));
        }

        private string FTPSiteTitle(string site)
        {
            string[] parts = site.Split('\n');
            // The title is user@host followed by the directory, so "host\nuser\npw\n/pub" shows as
            // "user@host/pub". The password, part 2, is left out.
            return parts[1] + "@" + parts[0] + parts[3];
        }

        private void btnAddNewFTPUploadSite_Click(object sender, EventArgs e)
        {
            // A blank site with the root directory. Index -1 marks the form as adding rather than
            // editing.
            ShowFTPSite(-1, "\n\n\n/");
        }

        private void btnEditFTPUploadSite_Click(object sender, EventArgs e)
        {
            if (lstFTPUploadSites.SelectedIndex != -1)
                ShowFTPSite(lstFTPUploadSites.SelectedIndex, lstFTPPassSites[lstFTPUploadSites.SelectedIndex]);
        }

        private void ShowFTPSite(int index, string site)
        {
            string[] parts = site.Split('\n');
            txtFTPRemoteHost.Text = parts[0];
            txtFTPUsername.Text = parts[1];
            txtFTPPassword.Text = parts[2];
            txtFTPDirectory.Text = parts[3];
            listFTP.Items.Clear();
            // grpFTP.Tag remembers which site the form edits; btnAddFTPUploadSite_Click reads it
            // back on save.
            grpFTP.Tag = index;
            grpFTP.Visible = true;
            ResizeCurrentPanel();
            txtFTPRemoteHost.Focus();
        }

        private void btnAddFTPUploadSite_Click(object sender, EventArgs e)
        {
            // A site needs a host. With none, nothing is saved and the form stays open.
            if (txtFTPRemoteHost.Text.Trim() == "")
                return;

            // Host and directory are trimmed, while user and password are kept exactly as typed.
            string site = txtFTPRemoteHost.Text.Trim() + "\n" + txtFTPUsername.Text + "\n" + txtFTPPassword.Text + "\n" + txtFTPDirectory.Text.Trim();
            int index = (int)grpFTP.Tag;
            if (index == -1)
            {
                AddFTPUploadSite(site);
            }
            else
            {
                lstFTPPassSites[index] = site;
                lstFTPUploadSites.Items[index] = FTPSiteTitle(site);
            }
            // Closes the form and its FTP connection the same way Cancel does.
            btnCancelFTPUploadSite_Click(sender, e);
        }

        private void btnCancelFTPUploadSite_Click(object sender, EventArgs e)
        {
            ftpClient.Quit();
            grpFTP.Visible = false;
        }

        private void btnRemoveFTPUploadSite_Click(object sender, EventArgs e)
        {
            // Walks the selection from the end, so each removal leaves the indexes still to be
            // removed unchanged.
            for (int i = lstFTPUploadSites.SelectedIndices.Count - 1; i >= 0; i--)
            {
                int index = lstFTPUploadSites.SelectedIndices[i];
                lstFTPPassSites.RemoveAt(index);
                lstFTPUploadSites.Items.RemoveAt(index);

                // the site being edited moves up with the list, or is added again as a new one
                if (grpFTP.Tag is int && (int)grpFTP.Tag >= index)
                    grpFTP.Tag = (int)grpFTP.Tag == index ? -1 : (int)grpFTP.Tag - 1;
            }
        }

        private void lstFTPUploadSites_DoubleClick(object sender, EventArgs e)
        {
            btnEditFTPUploadSite_Click(sender, e);
        }

        private void lstFTPUploadSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEditFTPUploadSite.Enabled = btnRemoveFTPUploadSite.Enabled = lstFTPUploadSites.SelectedIndex != -1;
        }

        #endregion

        #region Browse an FTP site

        private void btnFTPConnect_Click(object sender, EventArgs e)
        {
            try
            {
                ftpClient.Quit();
                // The host may carry a port as "host:port". Without one, the FTP default port 21
                // is used.
                string[] address = txtFTPRemoteHost.Text.Trim().Split(':');
                ftpClient.RemoteHost = address[0];
                ftpClient.ControlPort = address.Length > 1 ? int.Parse(address[1]) : 21;
                ftpClient.Connect();
                // Any failure while connecting, logging in or parsing the port quits the
                // connection and shows the error. The listing loads only after a successful login.
                ftpClient.Login(txtFTPUsername.Text, txtFTPPassword.Text);
            }
            catch (Exception ex)
            {
                ftpClient.Quit();
                MessageBox.Show("Could not connect to \"" + txtFTPRemoteHost.Text + "\": " + ex.Message, "FTP error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ChangeFTPDirectory(txtFTPDirectory.Text.Trim());
        }

        private void ChangeFTPDirectory(string dir)
        {
            try
            {
                if (dir != "")
                    ftpClient.ChDir(dir);
                txtFTPDirectory.Text = ftpClient.Pwd();

                listFTP.BeginUpdate();
                listFTP.Items.Clear();
                foreach (FTPFile file in ftpClient.DirDetails(""))
                {
                    // The "." and ".." entries are left out; the Up button moves to the parent
                    // instead.
                    if (file.Name == "." || file.Name == "..")
                        continue;
                    ListViewItem item = new ListViewItem(file.Name, imageListDocuments.IconIndex(file.Name, file.Dir));
                    // The FTPFile in Tag marks an existing entry. A new, still unnamed folder item
                    // has no Tag.
                    item.Tag = file;
                    listFTP.Items.Add(item);
                }
                listFTP.EndUpdate();
            }
            catch (Exception ex)
            {
                listFTP.EndUpdate();
                MessageBox.Show(ex.Message, "FTP error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnFTPUp_Click(object sender, EventArgs e)
        {
            ChangeFTPDirectory("..");
        }

        private void txtFTP_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ChangeFTPDirectory(txtFTPDirectory.Text.Trim());
        }

        private void listFTP_DoubleClick(object sender, EventArgs e)
        {
            // Opens only a single selected entry that exists on the server and is a directory.
            if (listFTP.SelectedItems.Count == 1 && listFTP.SelectedItems[0].Tag != null && ((FTPFile)listFTP.SelectedItems[0].Tag).Dir)
                ChangeFTPDirectory(((FTPFile)listFTP.SelectedItems[0].Tag).Name);
        }

        private void btnFTPNewFolder_Click(object sender, EventArgs e)
        {
            // A placeholder item without a Tag; naming it in listFTP_AfterLabelEdit creates the
            // folder.
            ListViewItem item = listFTP.Items.Add("New Folder", imageListDocuments.IconIndex("New Folder", true));
            item.BeginEdit();
        }

        private void listFTP_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // only a new folder (no FTPFile yet) can be named
            ListViewItem item = listFTP.Items[e.Item];
            if (item.Tag != null)
            {
                e.CancelEdit = true;
                return;
            }

            // An aborted edit, which gives a null label, still creates the folder under the shown
            // default name.
            string name = e.Label == null ? item.Text : e.Label.Trim();
            try
            {
                ftpClient.MkDir(name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FTP error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The edited item is always discarded. BeginInvoke defers the reload until after this
            // event returns, so the list is rebuilt from the server once the edit ends.
            e.CancelEdit = true;
            BeginInvoke(new MethodInvoker(delegate { ChangeFTPDirectory(""); }));
        }

        #endregion

        #region Upload files

        private void menuUpload_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == uploadMenuAll || e.ClickedItem == uploadMenuSelect)
            {
                // Two radio-style groups: which sites (all or selected) and which files. Clicking
                // an item checks it and unchecks the others in its group.
                uploadMenuAll.Checked = e.ClickedItem == uploadMenuAll;
                uploadMenuSelect.Checked = e.ClickedItem == uploadMenuSelect;
            }
            else if (e.ClickedItem == uploadMenuBothFiles || e.ClickedItem == uploadMenuUpdateFile || e.ClickedItem == uploadMenuServerFile)
            {
                uploadMenuBothFiles.Checked = e.ClickedItem == uploadMenuBothFiles;
                uploadMenuUpdateFile.Checked = e.ClickedItem == uploadMenuUpdateFile;
                uploadMenuServerFile.Checked = e.ClickedItem == uploadMenuServerFile;
            }
        }

        private void btnUploadFiles_Click(object sender, EventArgs e)
        {
            // The count before adding shows both whether anything was queued and whether the queue
            // was idle.
            int queued = workQue.Count;

            for (int i = 0; i < lstFTPPassSites.Count; i++)
            {
                if (uploadMenuSelect.Checked && !lstFTPUploadSites.GetSelected(i))
                    continue;
                // The update file is queued unless only the server file is wanted, and the server
                // file unless only the update file is wanted. "Both" therefore queues two jobs per
                // site.
                if (!uploadMenuServerFile.Checked)
                    workQue.Add(new TaskDetails(Task.UploadUpdateFile, lstFTPPassSites[i]));
                if (!uploadMenuUpdateFile.Checked)
                    workQue.Add(new TaskDetails(Task.UploadServerFile, lstFTPPassSites[i]));
            }

            // Jobs added to a running queue wait their turn; only an idle queue is started here.
            if (workQue.Count == queued)
                lblStatusUpload.Text = "There are no FTP sites to upload to";
            else if (queued == 0)
                ProcessNextInQue();
        }

        private void UploadFile(TaskDetails task)
        {
            string[] site = task.Site.Split('\n');
            // The local file is the parsed filename pattern inside the update directory. For
            // example, "%product%.zip" for product App gives App.zip there.
            string filename = Path.Combine(txtUpdateDirectory.Text, ParseText(task.Task == Task.UploadUpdateFile ? txtUpdFilename.Text : txtSrvFilename.Text));

            statusPanel.Text = "Uploading " + Path.GetFileName(filename) + " to " + site[0];
            lblStatusUpload.Text = statusPanel.Text;
            try
            {
                uploadClient.Credentials = new NetworkCredential(site[1], site[2]);
                // The directory gets exactly one leading and one trailing slash: "pub/" or "/pub"
                // gives "/pub/", and an empty one gives "/".
                string dir = site[3].Trim('/') == "" ? "/" : "/" + site[3].Trim('/') + "/";
                // The file size goes in as user state, so the progress handler has a total when
                // the upload reports none.
                uploadClient.UploadFileAsync(new Uri("ftp://" + site[0] + dir + Path.GetFileName(filename)), null, filename, new FileInfo(filename).Length);
            }
            catch (Exception ex)
            {
                // A failure to start the upload, such as a missing file or a bad URI, marks this
                // job failed and goes straight on to the next.
                workQue[queItemOn] = new TaskDetails(task, ex);
                ProcessNextInQue();
            }
        }

        private void uploadClient_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Mono gives no total for an FTP upload: the file's size is
            long total = e.TotalBytesToSend > 0 ? e.TotalBytesToSend : (long)e.UserState;
            // Progress is a percentage capped at 100; 512 of 2048 bytes sent gives 25.
            if (total > 0)
                progress.Value = (int)Math.Min(100, e.BytesSent * 100 / total);
        }

        private void uploadClient_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // A canceled upload keeps the error set by btnCancelWorkQue_Click. Any other error is
            // attached to the running job before the queue moves on.
            if (e.Error != null && !e.Cancelled)
                workQue[queItemOn] = new TaskDetails(workQue[queItemOn], e.Error);
            ProcessNextInQue();
        }

        #endregion
    }
}
