/*
 * Checks that a project survives a save and a reopen, and how opening handles bad or missing
 * files. State folds every designer field, tree and FTP list into one string. A single equality
 * can then compare the whole project after a fresh form has opened the saved file from its command
 * line. The other tests call OpenProject and the recent-project links directly, and answer the
 * message boxes and dialogs these raise through Ui.Answer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    public class ProjectFileTests
    {
        // Every field the designer keeps, as text.
        static string State(frmMain form)
        {
            string s = "";
            // Combo boxes are read through Text, so the chosen item's text, not its index, enters
            // the comparison.
            foreach (string box in new[] { "txtCompanyName", "txtProductName", "txtCurrentVersion", "txtChanges", "txtTestBaseDir", "txtClientDirectory", "txtUpdateDirectory", "txtUpdFilename", "txtSrvFilename", "cmbImageTemplates", "comboUpdateType" })
                s += box + "=" + Ui.Get<Control>(form, box).Text + "\n";
            s += "welcome=" + Ui.Get<CheckBox>(form, "chkShowWelcome").Checked + " same=" + Ui.Get<CheckBox>(form, "chkSameasLocal").Checked + "\n";
            // Tree dumps include node Tags, so the comparison covers the files' execute settings,
            // registry values and raw mirror templates, not just the visible text.
            s += Project.Dump(Project.Files(form).Nodes);
            s += Project.Dump(Ui.Get<TreeView>(form, "treeRegistry").Nodes);
            s += Project.Dump(Ui.Get<TreeView>(form, "lstUpdateSiteMirrors").Nodes);
            s += Project.Dump(Ui.Get<TreeView>(form, "lstServerSiteMirrors").Nodes);
            // Passwords are kept in a list beside the site list box, so they are joined on one
            // line and checked apart from the sites shown.
            s += string.Join("|", Ui.Get<List<string>>(form, "lstFTPPassSites")) + "\n";
            foreach (object site in Ui.Get<ListBox>(form, "lstFTPUploadSites").Items)
                s += site + "\n";
            return s;
        }

        [Fact]
        public void SaveAsAndOpenRestoreTheWholeProject()
        {
            string dir = Project.TempDir();
            string content = Path.Combine(dir, "content");
            Project.WriteFile(content, "app.exe", "exe");
            Project.WriteFile(content, Path.Combine("data", "readme.txt"), "text");
            // extra.dll sits outside content, so it reaches the project only through AddFiles and
            // not through the folder.
            string extra = Project.WriteFile(dir, "extra.dll", "dll");
            string file = Path.Combine(dir, "My Project.iup");
            string saved = null;

            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "2.5");
                Ui.Get<TextBox>(form, "txtChanges").Text = "Faster\r\nSafer";
                Ui.Get<ComboBox>(form, "comboUpdateType").SelectedIndex = 2;
                Ui.Get<CheckBox>(form, "chkShowWelcome").Checked = true;
                Ui.Get<CheckBox>(form, "chkSameasLocal").Checked = true;
                Ui.Get<TextBox>(form, "txtClientDirectory").Text = "/tmp/client";
                Ui.Get<TextBox>(form, "txtUpdateDirectory").Text = "/tmp/updates";
                Ui.Get<TextBox>(form, "txtSrvFilename").Text = "%product%.ius";

                TreeNodeCollection roots = Project.Files(form).Nodes;
                // The folder goes under the first root and the single file under the second, so
                // both kinds of tree entry are saved.
                Project.AddFolder(form, roots[0], content);
                Project.AddFiles(form, roots[1], extra);
                // The added folder becomes the first child of the root, and app.exe is that
                // folder's first child.
                TreeNode exe = roots[0].Nodes[0].Nodes[0];
                Assert.Equal("app.exe", exe.Text);
                // Execute settings apply to the selected node, so the file is selected before the
                // check box, radio button and switches are set.
                Project.Files(form).SelectedNode = exe;
                Ui.Get<CheckBox>(form, "chkExecuteFile").Checked = true;
                Ui.Get<RadioButton>(form, "radioAfterUpdate").Checked = true;
                Ui.Get<TextBox>(form, "txtFandF_Switches").Text = "/quiet";

                Project.AddRegChange(form, 3, @"SOFTWARE\%product%", 0, "Version", "%version%");
                Project.AddRegChange(form, 2, @"SOFTWARE\Old", 3, "", "");
                Project.Enter(form, "txtUpdateSite", "http://example.com/%upd_filename%");
                Project.Enter(form, "txtServerFileSite", "http://example.com/%srv_filename%");
                // The site string is host:port, user, password and directory on four lines.
                Ui.Call(form, "AddFTPUploadSite", "127.0.0.1:2121\nuser\npass\n/updates");

                // Saving under a name that contains a space must raise no message box.
                List<string> messages = Ui.Answer(() => Ui.Click(form, "saveAsMenuItem"), Ui.FileDialog(file));
                Assert.Empty(messages);
                saved = State(form);
                Assert.Contains("Version: 2.5", saved);
                Assert.Contains("[http://example.com/%upd_filename%]", saved);
                Assert.Contains("/quiet", saved);

                // Closing leaves just the start tab and disables Save, so the second run has to
                // reopen the project from disk.
                Ui.Click(form, "closeMenuItem");
                Assert.Equal(1, Ui.Get<TabControl>(form, "tabTemp").TabPages.Count);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "saveMenuItem").Enabled);
            });

            Ui.Run(form =>
            {
                // Equal state strings mean the reopened project matches what was saved, field for
                // field and node for node.
                Assert.Equal(saved, State(form));
                // The mirror's text shows the template expanded: the product and version set
                // above, joined by dots and ending in .zip, while its Tag keeps the raw template.
                Assert.Equal("http://example.com/Rocket.2.5.zip", Ui.Get<TreeView>(form, "lstUpdateSiteMirrors").Nodes[0].Text);

                // the project heads the recent projects of the start page
                Control recent = Ui.Get<Control>(form, "panRecentProjects");
                bool listed = false;
                foreach (Control c in recent.Controls)
                    listed |= c is LinkLabel && c.Text == "Rocket - My Project.iup";
                Assert.True(listed);
            }, "-OpenPrj:" + file);
        }

        [Fact]
        public void OpenRefusesAFileThatIsNotAProject()
        {
            string file = Project.WriteFile(Project.TempDir(), "notes.iup", "just some notes");
            Ui.Run(form =>
            {
                // OpenProject is called as the recent-project handler would call it, with a
                // ProjectHistory for the file and empty event args.
                List<string> messages = Ui.Answer(() => Ui.Call(form, "OpenProject", new ProjectHistory("", file), EventArgs.Empty));
                // Exactly one message box may appear, and no project tab may open.
                Assert.Equal(new[] { "Open error...: This is not a proper InstantUpdate project file." }, messages);
                Assert.Equal(1, Ui.Get<TabControl>(form, "tabTemp").TabPages.Count);
            });
        }

        [Fact]
        public void ARecentProjectWhoseFileIsGoneLeavesTheHistory()
        {
            string gone = Path.Combine(Project.TempDir(), "gone.iup");
            Ui.Run(form =>
            {
                Settings settings = Ui.Get<Settings>(form, "settings");
                // The entry points at a file that is never created, inside a fresh temp folder.
                settings.AddHistory("Gone - gone.iup", gone, DateTime.Now);
                // The links are rebuilt from settings so the new entry has one to click.
                Ui.Call(form, "DisplayProjectHistory");
                LinkLabel link = null;
                foreach (Control c in Ui.Get<Control>(form, "panRecentProjects").Controls)
                    if (c.Text == "Gone - gone.iup")
                        link = (LinkLabel)c;

                // the open dialog comes up instead; the user cancels it
                Ui.Answer(() => Ui.Call(link, "OnClick", EventArgs.Empty), f => Ui.Get<Button>(Ui.Get<object>(f, "owner"), "cancelButton").PerformClick());
                // Cancelling the dialog still drops the missing file from the history.
                Assert.DoesNotContain(settings.m_History, h => h.FullDirectory == gone);
                Assert.Equal(1, Ui.Get<TabControl>(form, "tabTemp").TabPages.Count);
            });
        }
    }
}
