/*
 * Runs the designer's FTP upload panel against a live FTP server started as a child process.
 * FtpServer picks a free loopback port, starts the server with one user rooted at a temp folder,
 * and waits until it accepts connections. xUnit's class fixture shares that one server across
 * every test in UploadTests, so each test works in its own subfolder of Root. The tests build an
 * update, add sites through the site editor, connect, browse and upload. They then compare files
 * on disk in the output folder and the server root, or check the message a wrong password raises.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using InstantUpdate.Controls;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    // A real FTP server (Debian's pyftpdlib) on 127.0.0.1 for the upload tests.
    public sealed class FtpServer : IDisposable
    {
        public readonly string Root = Project.TempDir();
        public readonly int Port;
        readonly Process server;

        public FtpServer()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so the
            // server process can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The fixed interpreter path is used when it exists; otherwise python3 is looked up on
            // the PATH.
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            // -w gives the user write access, which uploads and new folders need; -u and -P set
            // the one login the tests use.
            server = Process.Start(new ProcessStartInfo(python, "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + Root + " -u user -P secret")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            });
            // Output is read asynchronously so the server never blocks on full pipes.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();
            // This makes up to 100 tries, 100 ms apart (about ten seconds), for the port to accept
            // a connection.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("the FTP server did not start");
        }

        public string Site(string password)
        {
            // Returns the four-line site text that EditSite takes: host:port, user, password and
            // the root directory /; tests swap the last line with Replace.
            return "127.0.0.1:" + Port + "\nuser\n" + password + "\n/";
        }

        public void Dispose()
        {
            // Kill ends the server once the class's tests are done, and WaitForExit holds until it
            // has exited.
            server.Kill();
            server.WaitForExit();
        }
    }

    public class UploadTests : IClassFixture<FtpServer>
    {
        readonly FtpServer ftp;

        public UploadTests(FtpServer ftp)
        {
            this.ftp = ftp;
        }

        static void EditSite(frmMain form, string site)
        {
            // The site must have at least four lines; fewer lines throw on the missing index.
            string[] parts = site.Split('\n');
            Ui.Get<TextBox>(form, "txtFTPRemoteHost").Text = parts[0];
            Ui.Get<TextBox>(form, "txtFTPUsername").Text = parts[1];
            Ui.Get<TextBox>(form, "txtFTPPassword").Text = parts[2];
            Ui.Get<TextBox>(form, "txtFTPDirectory").Text = parts[3];
        }

        // Builds an update of one file into 'output'.
        static void BuildUpdate(frmMain form, string version, string output)
        {
            // The one file lives in its own temp folder, so the update holds just that file.
            string file = Project.WriteFile(Project.TempDir(), "app.txt", "application");
            Project.New(form, "ACME", "Rocket", version);
            Project.AddFiles(form, Project.Files(form).Nodes[0], file);
            // Group 2, item 1 is the panel for building the update and server file.
            Project.Show(form, 2, 1);
            Project.Enter(form, "txtUpdateSite", "http://example.com/%upd_filename%");
            Ui.Get<TextBox>(form, "txtUpdateDirectory").Text = output;
            Ui.Click(form, "btnBuildUpdate");
            // Building runs through the form's queue, so the test waits for the queue before using
            // the output.
            Project.WaitForQueue(form);
        }

        [Fact]
        public void UploadSendsBothBuiltFilesToTheSite()
        {
            string output = Path.Combine(Project.TempDir(), "out");
            // This folder is made in advance because the site points at /updates under the server
            // root.
            Directory.CreateDirectory(Path.Combine(ftp.Root, "updates"));

            Ui.Run(form =>
            {
                BuildUpdate(form, "4.0", output);

                Project.Show(form, 2, 2);
                Ui.Click(form, "btnNewFTPUploadSite");
                Assert.True(Ui.Get<Control>(form, "grpFTP").Visible);
                // Replace turns the last line, /, into /updates, so the site uploads there.
                EditSite(form, ftp.Site("secret").Replace("\n/", "\n/updates"));
                Ui.Click(form, "btnAddFTPUploadSite");
                Assert.False(Ui.Get<Control>(form, "grpFTP").Visible);
                // Listed sites read user@host:port followed by the directory.
                Assert.Equal("user@127.0.0.1:" + ftp.Port + "/updates", Ui.Get<ListBox>(form, "lstFTPUploadSites").Items[0]);

                Ui.Click(form, "btnUploadFiles");
                Project.WaitForQueue(form);
                StatusPanel status = Ui.Get<StatusPanel>(form, "statusPanel");
                Assert.Equal("", status.ErrorTitle + status.ErrorMessage);
                Assert.Equal("All files uploaded successfully", status.Text);
                Assert.Equal(100, Ui.Get<ProgressBar>(form, "progress").Value);
            });

            // Both the zip named after the product and version and iupdata.ius must match, byte
            // for byte, what the build wrote.
            foreach (string name in new[] { "Rocket.4.0.zip", "iupdata.ius" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(output, name)), File.ReadAllBytes(Path.Combine(ftp.Root, "updates", name)));
        }

        [Fact]
        public void ConnectListsTheDirectoryAndBrowsesIt()
        {
            Directory.CreateDirectory(Path.Combine(ftp.Root, "releases", "old"));
            Project.WriteFile(ftp.Root, Path.Combine("releases", "notes.txt"), "notes");

            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                Project.Show(form, 2, 2);
                Ui.Click(form, "btnNewFTPUploadSite");
                EditSite(form, ftp.Site("secret").Replace("\n/", "\n/releases"));
                Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnFTPConnect")));

                ListView list = Ui.Get<ListView>(form, "listFTP");
                List<string> names = new List<string>();
                foreach (ListViewItem item in list.Items)
                    names.Add(item.Text);
                names.Sort();
                Assert.Equal(new[] { "notes.txt", "old" }, names);

                // names is sorted, so names[0] is notes.txt; taking the other of the two indexes
                // selects old, whatever order the list shows.
                list.Items[names[0] == list.Items[0].Text ? 1 : 0].Selected = true;
                // A double-click on the list enters the selected folder.
                Ui.Call(list, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("/releases/old", Ui.Get<TextBox>(form, "txtFTPDirectory").Text);
                // old is empty, so nothing is listed there.
                Assert.Equal(0, list.Items.Count);

                Ui.Click(form, "btnFTPUp");
                Assert.Equal("/releases", Ui.Get<TextBox>(form, "txtFTPDirectory").Text);

                // New Folder: the folder is made on the server under the name typed in
                Ui.Click(form, "btnFTPNewFolder");
                // item_control and edit_text_box are the list view's private in-place editor and
                // its text box, filled as if the user typed a name.
                object editor = Ui.Get<object>(list, "item_control");
                Ui.Get<TextBox>(editor, "edit_text_box").Text = "made";
                Ui.Call(editor, "EndEdit", list.Items[list.Items.Count - 1]);
                // The listing now holds three entries: the new folder beside notes.txt and old.
                Ui.WaitFor(() => list.Items.Count == 3);
                Assert.True(Directory.Exists(Path.Combine(ftp.Root, "releases", "made")));
            });
        }

        [Fact]
        public void SitesAreEditedAndRemovedAndTheMenuChoosesSitesAndFiles()
        {
            string output = Path.Combine(Project.TempDir(), "out");
            Directory.CreateDirectory(Path.Combine(ftp.Root, "a"));
            Directory.CreateDirectory(Path.Combine(ftp.Root, "b2"));

            Ui.Run(form =>
            {
                BuildUpdate(form, "5.0", output);

                Project.Show(form, 2, 2);
                ListBox sites = Ui.Get<ListBox>(form, "lstFTPUploadSites");
                // The first entry has an empty host, user and password with directory /; the other
                // two point at /a and /b.
                foreach (string site in new[] { "", ftp.Site("secret").Replace("\n/", "\n/a"), ftp.Site("secret").Replace("\n/", "\n/b") })
                {
                    Ui.Click(form, "btnNewFTPUploadSite");
                    EditSite(form, site == "" ? "\n\n\n/" : site);
                    Ui.Click(form, "btnAddFTPUploadSite");
                    Ui.Click(form, "btnDiscardFTPUploadSite");
                }
                // Only two sites are listed, so the empty one was not added.
                Assert.Equal(2, sites.Items.Count);
                // With nothing selected, Edit is disabled.
                Assert.False(Ui.Get<Button>(form, "btnEditFTPUploadSite").Enabled);

                // edit the second site by double-click
                sites.SelectedIndex = 1;
                Assert.True(Ui.Get<Button>(form, "btnRemoveFTPUploadSite").Enabled);
                // Double-clicking loads the selected site into the editor; the Add below then
                // replaces it in place rather than appending.
                Ui.Call(sites, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal("/b", Ui.Get<TextBox>(form, "txtFTPDirectory").Text);
                Ui.Get<TextBox>(form, "txtFTPDirectory").Text = "/b2";
                Ui.Click(form, "btnAddFTPUploadSite");
                Assert.Equal("user@127.0.0.1:" + ftp.Port + "/b2", sites.Items[1]);

                // just the server file, to the selected site
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "menuUpload");
                // Clicks are sent through the menu's OnItemClicked, as a click on each item would
                // send them; the second item chooses the server file alone.
                foreach (string item in new[] { "uploadMenuSelect", "uploadMenuServerFile" })
                    Ui.Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(form, item)));
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "uploadMenuBothFiles").Checked);
                sites.ClearSelected();
                // The selection is cleared first so that only the second site, /b2, is selected
                // for the upload.
                sites.SelectedIndex = 1;
                Ui.Click(form, "btnUploadFiles");
                Project.WaitForQueue(form);
                Assert.Equal("", Ui.Get<StatusPanel>(form, "statusPanel").ErrorTitle);

                // a site removed while it is edited is added again as a new one, the other stays
                sites.ClearSelected();
                sites.SelectedIndex = 0;
                Ui.Click(form, "btnEditFTPUploadSite");
                Ui.Click(form, "btnRemoveFTPUploadSite");
                Assert.Equal(1, sites.Items.Count);
                Ui.Click(form, "btnAddFTPUploadSite");
                // The removed /a comes back after /b2, at the end of the list.
                Assert.Equal(new object[] { "user@127.0.0.1:" + ftp.Port + "/b2", "user@127.0.0.1:" + ftp.Port + "/a" }, sites.Items.Cast<object>());
                // The password list stays in step with the sites, with one entry for each.
                Assert.Equal(2, Ui.Get<List<string>>(form, "lstFTPPassSites").Count);
            });

            // Only the server file reached /b2, and /a got nothing because it was not selected.
            Assert.Equal(new[] { "iupdata.ius" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(ftp.Root, "b2")), Path.GetFileName));
            Assert.Empty(Directory.GetFiles(Path.Combine(ftp.Root, "a")));
        }

        [Fact]
        public void AWrongPasswordIsReported()
        {
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                Project.Show(form, 2, 2);
                Ui.Click(form, "btnNewFTPUploadSite");
                EditSite(form, ftp.Site("wrong"));
                // Connecting with the wrong password must raise a single message box.
                List<string> messages = Ui.Answer(() => Ui.Click(form, "btnFTPConnect"));
                Assert.Single(messages);
                // The message carries the host and port, followed by the server's reply code.
                Assert.StartsWith("FTP error...: Could not connect to \"127.0.0.1:" + ftp.Port + "\": 530", messages[0]);
                // A failed connect lists nothing.
                Assert.Equal(0, Ui.Get<ListView>(form, "listFTP").Items.Count);
            });
        }
    }
}
