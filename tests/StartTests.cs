/*
 * Checks how the designer starts. A new project switches to the designer tab and enables its
 * commands. Each toolbox entry shows exactly its own panel and title. The window's size and place
 * carry over to the next form through the settings folder that Ui keeps for the whole test run.
 */
using System.Drawing;
using System.Windows.Forms;
using InstantUpdate.Controls;
using Xunit;

namespace InstantUpdate.Designer.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewProjectShowsTheDesignerAndThePanelOfEachToolboxEntry()
        {
            Ui.Run(form =>
            {
                TabControl tabs = Ui.Get<TabControl>(form, "tabTemp");
                Assert.Equal("InstantUpdate Designer", form.Text);
                Assert.Equal(1, tabs.TabPages.Count);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "saveMenuItem").Enabled);

                Ui.Click(form, "newMenuItem");

                Assert.Same(Ui.Get<TabPage>(form, "tabDesigner"), tabs.SelectedTab);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "saveMenuItem").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "closeMenuItem").Enabled);
                Assert.True(Ui.Get<ToolStripButton>(form, "startToolbarButton").Enabled);

                IupToolbox toolbox = Ui.Get<IupToolbox>(form, "designerToolbox");
                // Each row holds the toolbox group, the item, the panel it must show and the title
                // shown above it.
                object[,] entries =
                {
                    { 0, 0, "panGeneralInfo", "General Information" },
                    { 0, 1, "panClientAppearance", "Client Appearance" },
                    { 1, 0, "panNewUpdateInfo", "Update Information" },
                    { 1, 1, "panUpdateFilesFolders", "Files and Folders" },
                    { 1, 2, "panRegistry", "Registry Modifications" },
                    { 2, 0, "panBuildClient", "Build Client" },
                    { 2, 1, "panBuildUpdate", "Build Update & Server File" },
                    { 2, 2, "panUploadFiles", "Upload Update & Server File" },
                };
                for (int i = 0; i < entries.GetLength(0); i++)
                {
                    toolbox.Select((int)entries[i, 0], (int)entries[i, 1]);
                    // Messages are pumped so the selection has shown its panel before
                    // CurrentObject is read.
                    Application.DoEvents();
                    Panel shown = Ui.Get<Panel>(form, "CurrentObject");
                    Assert.Equal(entries[i, 2], shown.Name);
                    Assert.True(shown.Visible);
                    Assert.Equal(entries[i, 3], Ui.Get<Control>(form, "lblUpdateDesignerTitle").Text);
                    // Every other panel in the table must be hidden, so only one panel is visible
                    // at a time.
                    for (int j = 0; j < entries.GetLength(0); j++)
                        if (j != i)
                            Assert.False(Ui.Get<Panel>(form, (string)entries[j, 2]).Visible);
                }

                int width = toolbox.Width;
                toolbox.Collapsed = true;
                // Collapsing must narrow the toolbox; only the direction of the change is checked.
                Assert.True(toolbox.Width < width);
            });
        }

        [Fact]
        public void WindowPlacementComesBackAtTheNextStart()
        {
            Ui.Run(form =>
            {
                // The window is set to Normal first, so the location and size given next are those
                // of the normal window.
                form.WindowState = FormWindowState.Normal;
                form.Location = new Point(30, 40);
                form.Size = new Size(700, 600);
                // Exit hides the form, and the placement it has at that moment is what the second
                // run must start with.
                Ui.Click(form, "exitMenuItem");
                Assert.False(form.Visible);
            });
            Ui.Run(form =>
            {
                // A new frmMain in the same run reads the settings folder set by Ui, so it starts
                // at the saved place and size.
                Assert.Equal(new Point(30, 40), form.Location);
                Assert.Equal(new Size(700, 600), form.Size);
            });
        }
    }
}
