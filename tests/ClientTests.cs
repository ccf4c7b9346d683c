/*
 * Drives the client-build and appearance-template parts of the designer form. The first test
 * builds a client. It checks that InstantUpdate.exe is copied byte for byte into the output folder
 * and that iuclient.iuc holds the project's records. The second creates an appearance template,
 * checking its validation messages along the way. It then opens a new form to confirm the template
 * is still listed. Ui.Answer wraps a click and returns a list of strings, which the tests compare
 * with the expected error messages or expect to be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    public class ClientTests
    {
        [Fact]
        public void BuildClientWritesTheClientDataBesideInstantUpdateExe()
        {
            string output = Path.Combine(Project.TempDir(), "client");
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "3.1");
                Ui.Get<CheckBox>(form, "chkShowWelcome").Checked = true;
                Project.Show(form, 2, 0);
                Ui.Get<TextBox>(form, "txtClientDirectory").Text = output;

                List<string> messages = Ui.Answer(() => Ui.Click(form, "btnBuildClient"));
                // With no server mirror the build stops with a message and creates nothing, so the
                // output folder must not exist.
                Assert.StartsWith("Build client error...: You need at least one server site mirror", messages[0]);
                Assert.False(Directory.Exists(output));

                Project.Enter(form, "txtServerFileSite", "http://example.com/%srv_filename%");
                // An empty list means the second build raised no message.
                Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnBuildClient")));
            });

            // The client executable in the output must equal the InstantUpdate.exe beside the
            // tests.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstantUpdate.exe")), File.ReadAllBytes(Path.Combine(output, "InstantUpdate.exe")));
            List<KeyValuePair<byte, object>> iuc = Project.Records(File.ReadAllBytes(Path.Combine(output, "iuclient.iuc")), "IUCDFV2");
            Assert.Equal("ACME|Rocket|3.1", Project.Str(iuc, 0x01) + "|" + Project.Str(iuc, 0x02) + "|" + Project.Str(iuc, 0x03));
            Assert.Equal("http://example.com/iupdata.ius", Project.Str(iuc, 0x04));
            Assert.Equal("http://updates.example/files/updates/iupclient.ius", Project.Str(iuc, 0x05));
            // Numbers and strings are joined with '|' so three records are checked in one
            // comparison.
            Assert.Equal("2|Black|90", Project.Int(iuc, 0x06) + "|" + Project.Str(iuc, 0x07) + "|" + Project.Int(iuc, 0x08));
            // Only the total of the 0x09 and 0x0A records is fixed at two, not how the two are
            // split between the tags.
            Assert.Equal(2, Project.All(iuc, 0x09).Count + Project.All(iuc, 0x0A).Count);
            Assert.True(Project.Bool(iuc, 0x0B));
        }

        [Fact]
        public void NewTemplatesRefuseABadIndentAndATakenNameAndPersist()
        {
            // A GUID keeps the name unique across runs, because a fresh form has to list it at the
            // end and no earlier run's template may match.
            string name = "Template " + Guid.NewGuid().ToString("N");
            Ui.Run(form =>
            {
                Project.New(form, "ACME", "Rocket", "1.0");
                Project.Show(form, 0, 1);
                ComboBox templates = Ui.Get<ComboBox>(form, "cmbImageTemplates");
                Assert.Equal("Simple Blue", templates.Text);

                Ui.Click(form, "btnNewImgTemplate");
                Ui.Get<TextBox>(form, "txtTemplateName").Text = "Simple Blue";
                // Index 2 of the header alignment makes the indent box visible, which the next
                // line asserts.
                Ui.Get<ComboBox>(form, "cmbHeaderAlign").SelectedIndex = 2;
                Assert.True(Ui.Get<TextBox>(form, "txtHeaderTextIndent").Visible);
                Ui.Get<TextBox>(form, "txtHeaderTextIndent").Text = "ninety";
                List<string> messages = Ui.Answer(() => Ui.Click(form, "btnAddApplyTemplate"));
                // The indent is checked before the name: 'ninety' is reported while the name still
                // clashes with Simple Blue.
                Assert.Contains("has to be a positive integer (e.g. 90), you typed 'ninety'", messages[0]);

                Ui.Get<TextBox>(form, "txtHeaderTextIndent").Text = "40";
                messages = Ui.Answer(() => Ui.Click(form, "btnAddApplyTemplate"));
                // Once the indent is valid, the clash with the existing Simple Blue template is
                // the next message.
                Assert.Contains("An appearance template with the name 'Simple Blue' already exists", messages[0]);

                Ui.Get<TextBox>(form, "txtTemplateName").Text = name;
                Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnAddApplyTemplate")));
                // Adding the template selects it in the list and hides the new-template group.
                Assert.Equal(name, templates.Text);
                Assert.False(Ui.Get<Control>(form, "grpNewTemplate").Visible);

                // Discard Changes shows the selected template (no header image) again
                PreviewClient.OverlayPreview header = Ui.Get<PreviewClient.OverlayPreview>(form, "overlayHeader");
                Ui.Click(form, "btnNewImgTemplate");
                // The second argument answers the file dialog with the simpleblue-top.png from the
                // Resources\Templates folder beside the tests.
                Ui.Answer(() => Ui.Click(form, "btnBrowseTopImg"), Ui.FileDialog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Templates", "simpleblue-top.png")));
                Assert.NotNull(header.OverlayImage);
                Ui.Click(form, "btnDiscardTemplate");
                // Discarding shows the selected template again, and that template has no header
                // image, so OverlayImage is null.
                Assert.Null(header.OverlayImage);
            });

            // A second Ui.Run with a new form checks that the template outlived the first form.
            Ui.Run(form => Assert.Contains(name, Ui.Get<ComboBox>(form, "cmbImageTemplates").Items.Cast<object>()));
        }
    }
}
