/*
 * Exercises the update-building page of the designer form through its controls. Ui.Run supplies
 * the form, Project helpers create and fill a project, and the assertions check control state and
 * the files a build writes. The first test covers the update-site mirror list: adding, reordering,
 * editing and deleting mirrors. The second builds a package, then opens the zip and the server
 * file and checks their records. The third checks that build failures and a user cancel reach the
 * status panel. The zip is read back with SharpZipLib's ZipFile, and its checksum is recomputed
 * with Crc32.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using InstantUpdate.Common;
using InstantUpdate.Controls;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    public class BuildUpdateTests
    {
        [Fact]
        public void MirrorsAreAddedEditedMovedAndRemoved()
        {
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                Project.Show(form, 2, 1);
                TreeView list = Ui.Get<TreeView>(form, "lstUpdateSiteMirrors");
                // Each mirror is typed into the prompted box and entered; the box is empty again
                // afterwards, as the next assertion checks.
                Project.Enter(form, "txtUpdateSite", "http://a.example/%upd_filename%");
                Project.Enter(form, "txtUpdateSite", "http://b.example/");
                Assert.Equal("", Ui.Get<Control>(form, "txtUpdateSite").Text);
                // The preview joins product and version with dots: Rocket and 1.0 give
                // Rocket.1.0.zip.
                Assert.Equal("Rocket.1.0.zip", Ui.Get<Label>(form, "lblUpdFilenamePreview").Text);

                // buttons follow the position of the selection
                list.SelectedNode = list.Nodes[0];
                // With the first node selected, Up is disabled and Down enabled. Once Down moves
                // the a.example mirror to index 1, the two states swap.
                Assert.False(Ui.Get<Button>(form, "btnUpUpdateSite").Enabled);
                Assert.True(Ui.Get<Button>(form, "btnDownUpdateSite").Enabled);
                Ui.Click(form, "btnDownUpdateSite");
                Assert.Equal("http://a.example/Rocket.1.0.zip", list.Nodes[1].Text);
                Assert.True(Ui.Get<Button>(form, "btnUpUpdateSite").Enabled);
                Assert.False(Ui.Get<Button>(form, "btnDownUpdateSite").Enabled);

                // an edit shows the raw text, keeps it in Tag and shows it parsed
                list.Nodes[1].BeginEdit();
                // BeginEdit swaps the shown text for the raw template, so the edit box, found by
                // the name edit_text_box, starts from it.
                Assert.Equal("http://a.example/%upd_filename%", list.Nodes[1].Text);
                Assert.Equal("http://a.example/%upd_filename%", Ui.Get<TextBox>(list, "edit_text_box").Text);
                Ui.Get<TextBox>(list, "edit_text_box").Text = "http://c.example/%version%";
                list.Nodes[1].EndEdit(false);
                // After EndEdit(false) commits the edit, Tag holds the template and Text its
                // expansion, with %version% becoming 1.0.
                Assert.Equal("http://c.example/%version%", list.Nodes[1].Tag);
                Assert.Equal("http://c.example/1.0", list.Nodes[1].Text);

                // leaving the empty box shows its prompt again
                PromptedTextBox box = Ui.Get<PromptedTextBox>(form, "txtUpdateSite");
                // The box is empty, so the label hides while the box has the focus and shows again
                // once the focus moves to the list.
                box.Focus();
                Assert.False(Ui.Get<Label>(box, "promptLabel").Visible);
                list.Focus();
                Assert.True(Ui.Get<Label>(box, "promptLabel").Visible);

                list.SelectedNode = list.Nodes[0];
                // OnKeyUp is called directly with Delete to remove the selected first node; the
                // node left is the edited c.example mirror.
                Ui.Call(list, "OnKeyUp", new KeyEventArgs(Keys.Delete));
                Assert.Equal(1, list.Nodes.Count);
                Assert.Equal("http://c.example/%version%", list.Nodes[0].Tag);
            });
        }

        [Fact]
        public void BuildWritesTheZipAndAServerFileThatDescribesIt()
        {
            // The package is a folder holding readme.txt, docs/guide.txt and tool.exe, plus a
            // separate helper.dll whose content is plain text.
            string dir = Project.TempDir();
            string pkg = Path.Combine(dir, "pkg");
            Project.WriteFile(pkg, "readme.txt", "read me");
            Project.WriteFile(pkg, Path.Combine("docs", "guide.txt"), "guide");
            // tool.exe is a copy of the InstantUpdate.exe in the test's own output folder, so it
            // is a real executable. Later, only its entries under 0x41 and 0x44 are expected to be
            // non-zero.
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "InstantUpdate.exe"), Path.Combine(pkg, "tool.exe"));
            string sys = Project.WriteFile(dir, "helper.dll", "not .NET");
            // The output path is two levels deep under a folder that does not exist yet, so the
            // build has to create it.
            string output = Path.Combine(dir, "out", "new");

            Ui.Run(form =>
            {
                Project.New(form, "ACME", "My Rocket", "1.2");
                TreeNodeCollection roots = Project.Files(form).Nodes;
                Project.AddFolder(form, roots[0], pkg);
                Project.AddFiles(form, roots[1], sys);
                // roots[0].Nodes[0] is the pkg folder; inside it readme.txt comes first, so
                // tool.exe sits at index 1, as the next line checks.
                TreeNode tool = roots[0].Nodes[0].Nodes[1];
                Assert.Equal("tool.exe", tool.Text);
                Project.Files(form).SelectedNode = tool;
                Ui.Get<CheckBox>(form, "chkExecuteFile").Checked = true;
                Ui.Get<TextBox>(form, "txtFandF_Switches").Text = "/s";
                // The key and data hold %product% and %version%, which the details record later
                // shows expanded.
                Project.AddRegChange(form, 3, @"SOFTWARE\%product%", 0, "Version", "%version%");

                Project.Show(form, 2, 1);
                Project.Enter(form, "txtUpdateSite", "http://example.com/%upd_filename%");
                Ui.Get<TextBox>(form, "txtUpdateDirectory").Text = output;
                // The build is read back only after the queue wait, since the status panel holds
                // its result.
                Ui.Click(form, "btnBuildUpdate");
                Project.WaitForQueue(form);

                StatusPanel status = Ui.Get<StatusPanel>(form, "statusPanel");
                Assert.Equal("", status.ErrorTitle);
                Assert.Equal("Update & server files built successfully", status.Text);
            });

            // The space in "My Rocket" is dropped from the file name, giving MyRocket.1.2.zip,
            // while the registry key further down keeps it.
            string zipName = Path.Combine(output, "MyRocket.1.2.zip");
            List<string> entries = new List<string>();
            byte[] details = null;
            using (ZipFile zip = new ZipFile(zipName))
            {
                foreach (ZipEntry entry in zip)
                {
                    entries.Add(entry.Name);
                    if (entry.Name == "updtdetails.udt")
                    {
                        details = new byte[entry.Size];
                        zip.GetInputStream(entry).Read(details, 0, details.Length);
                    }
                }
            }
            // Zip entry names use forward slashes: the base folder's files first, then system,
            // then updtdetails.udt last.
            Assert.Equal(new[] { "base/pkg/readme.txt", "base/pkg/tool.exe", "base/pkg/docs/guide.txt", "system/helper.dll", "updtdetails.udt" }, entries);

            // the update details: each file with its options and .NET flag, registry changes expanded
            List<KeyValuePair<byte, object>> udt = Project.Records(details, "IUUDFV2");
            Assert.Equal(new object[] { @"base\pkg\readme.txt", @"base\pkg\tool.exe", @"base\pkg\docs\guide.txt", @"system\helper.dll" },
                Project.All(udt, 0x40).ConvertAll(Project.Str).ToArray());
            // Only the second file, tool.exe, has a non-zero first byte under 0x41 and under 0x44.
            Assert.Equal(new[] { false, true, false, false }, Project.All(udt, 0x41).ConvertAll(d => ((byte[])d)[0] != 0).ToArray());
            // Index 1 matches tool.exe's position among the four files.
            Assert.Equal("/s", Project.Str(Project.All(udt, 0x43)[1]));
            Assert.Equal(new[] { false, true, false, false }, Project.All(udt, 0x44).ConvertAll(d => ((byte[])d)[0] != 0).ToArray());
            RegChange reg = (RegChange)Project.All(udt, WriteFiles.RegChangeStart)[0];
            // Both placeholders are expanded: %product% becomes My Rocket inside the key path, and
            // %version% becomes 1.2.
            Assert.Equal(@"SOFTWARE\My Rocket|Version|1.2", reg.SubKey + "|" + reg.ValueName + "|" + reg.ValueData);

            // the server file: version, mirrors, CRC and size of the zip, flags, registry samples
            List<KeyValuePair<byte, object>> srv = Project.Records(File.ReadAllBytes(Path.Combine(output, "iupdata.ius")), "IUSDFV2");
            Crc32 crc = new Crc32();
            crc.Update(File.ReadAllBytes(zipName));
            Assert.Equal("1.2", Project.Str(srv, 0x01));
            Assert.Equal("http://example.com/MyRocket.1.2.zip", Project.Str(srv, 0x04));
            // The CRC is compared as uppercase hex without padding, which is how {0:X} formats it.
            Assert.Equal(string.Format("{0:X}", crc.Value), Project.Str(srv, 0x05));
            // The stored size must equal the zip's length on disk.
            Assert.Equal(new FileInfo(zipName).Length, Project.Int(srv, 0x06));
            Assert.True(Project.Bool(srv, 0x08));
            Assert.True(Project.Bool(srv, 0x09));
            RegChange sample = (RegChange)Project.All(srv, WriteFiles.RegChangeStart)[0];
            Assert.Equal("a|b", sample.ValueName + "|" + sample.ValueData);
        }

        [Fact]
        public void BuildErrorsReachTheStatusPanel()
        {
            string dir = Project.TempDir();
            // The file is added to the project and then deleted, so the second build below fails
            // while reading it.
            string gone = Project.WriteFile(dir, "gone.txt", "soon deleted");

            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                Project.AddFiles(form, Project.Files(form).Nodes[0], gone);
                File.Delete(gone);
                Project.Show(form, 2, 1);
                Ui.Get<TextBox>(form, "txtUpdateDirectory").Text = Path.Combine(dir, "out");
                StatusPanel status = Ui.Get<StatusPanel>(form, "statusPanel");

                Ui.Click(form, "btnBuildUpdate");
                Project.WaitForQueue(form);
                // With no mirror the build fails at once; the title counts failed tasks out of all
                // tasks.
                Assert.Equal("1 of 1 tasks failed", status.ErrorTitle);
                Assert.Contains("You need at least one update site mirror", status.ErrorMessage);
                Assert.True(Ui.Get<Button>(form, "btnStatusDetails").Visible);

                Project.Enter(form, "txtUpdateSite", "http://example.com/%upd_filename%");
                Ui.Click(form, "btnBuildUpdate");
                Project.WaitForQueue(form);
                Assert.Equal("1 of 1 tasks failed", status.ErrorTitle);
                // Once a mirror exists, the deleted file makes building the zip fail, and the
                // build button is enabled again afterwards.
                Assert.Contains("Error building the update file \"Rocket.1.0.zip\"", status.ErrorMessage);
                Assert.True(Ui.Get<Button>(form, "btnBuildUpdate").Enabled);

                // a cancel while the written zip is checked leaves no server file
                File.WriteAllText(gone, "back");
                // The gone file is written again so this build can get past it. 24 << 20 is
                // 25,165,824 seeded random bytes, which hardly compress, so the check of the
                // written zip lasts long enough for the cancel click to land during it.
                byte[] data = new byte[24 << 20];
                new System.Random(1).NextBytes(data);
                Project.AddFiles(form, Project.Files(form).Nodes[0], Project.WriteFile(dir, "big.bin", ""));
                File.WriteAllBytes(Path.Combine(dir, "big.bin"), data);
                string zip = Path.Combine(dir, "out", "Rocket.1.0.zip");
                // The zip from earlier builds is removed; otherwise Closed would open the old file
                // and return true before the new one is written.
                File.Delete(zip);
                Project.Show(form, 2, 1);
                Ui.Click(form, "btnBuildUpdate");
                // The poll gives up after 20 seconds; the cancel is clicked and the assertions run
                // whether or not the zip was seen closed.
                System.DateTime end = System.DateTime.Now.AddSeconds(20);
                while (!Closed(zip) && System.DateTime.Now < end)
                    System.Threading.Thread.Sleep(1);
                Ui.Click(form, "btnCancelWorkQue");
                Project.WaitForQueue(form);
                Assert.Contains("Canceled by the user.", status.ErrorMessage);
                Assert.NotEqual("Update & server files built successfully", status.Text);
                // The output folder must hold no server file after the cancel.
                Assert.False(File.Exists(Path.Combine(dir, "out", "iupdata.ius")));
            });
        }

        // true once the zip is written and closed, while it is read for its CRC
        static bool Closed(string file)
        {
            try
            {
                // With ReadWrite sharing, the open is refused only by a handle that denies
                // reading, such as one held open for exclusive writing.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
