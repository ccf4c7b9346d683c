/*
 * The main designer window for building update projects. The constructor wires menu, toolbar, text
 * and upload events, loads the saved settings, and fills the template list. It then builds the
 * designer toolbox, loads the overlay images, lists recent projects and applies defaults, and
 * finally opens a project if the command line names one. The resize handlers record the window
 * bounds in settings and lay out the controls of the current panel through small helpers, which
 * size each control from its parent and its neighbours. The designer and assistant tab pages are
 * removed at startup, and the designer page is added back when a new project is started.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Net;
using InstantUpdate.Common;
using InstantUpdate.Designer.Icons;
using PreviewClient;

namespace InstantUpdate.Designer
{
    public partial class frmMain : Form
    {
        #region Variables

        private String[] ClientMirrors=new string[] { "http://updates.example/files/updates/iupclient.ius" };
        /// <summary>
        /// Work queue of tasks. The index into it starts at -1, which is before the first item.
        /// </summary>
        private List<TaskDetails> workQue = new List<TaskDetails>();
        private int queItemOn = -1;
        private UpdateEngine update = new UpdateEngine();
        private CurrentFile currentFile = new CurrentFile();
        private Settings settings = new Settings();
        private List<string> lstFTPPassSites = new List<string>();
        private EnterpriseDT.Net.Ftp.FTPClient ftpClient = new EnterpriseDT.Net.Ftp.FTPClient();
        /// <summary>
        /// Web client for uploads. Its progress and completion events are subscribed once, in the
        /// constructor.
        /// </summary>
        private System.Net.WebClient uploadClient = new System.Net.WebClient();
        #endregion

        #region Startup

        public frmMain(string[] args)
        {
            InitializeComponent();

            // One list of small shell icons serves the files tree, the registry tree and the FTP
            // list, so all three use the same image indices.
            imageListDocuments = new SystemImageList(SystemImageListSize.SmallIcons);
            SystemImageListHelper.SetTreeViewImageList(treeFiles, imageListDocuments, false);
            SystemImageListHelper.SetTreeViewImageList(treeRegistry, imageListDocuments, false);
            SystemImageListHelper.SetListViewImageList(listFTP, imageListDocuments, false);
            
            // The menu item and the toolbar button for each command share one handler, so both
            // take the same path.
            newMenuItem.Click += new System.EventHandler(NewProject);
            newToolbarButton.Click += new System.EventHandler(NewProject);

            openMenuItem.Click += new System.EventHandler(OpenProject);
            openToolbarButton.Click += new System.EventHandler(OpenProject);


            saveMenuItem.Click += new System.EventHandler(SaveProject);
            saveToolbarButton.Click += new System.EventHandler(SaveProject);

            // The start toolbar button reuses the test-client click handler.
            startToolbarButton.Click += new EventHandler(btnTestClient_Click);

            // The company name, product name and version boxes all share one change handler.
            txtCompanyName.TextChanged += new EventHandler(txtVariable_TextChanged);
            txtProductName.TextChanged += new EventHandler(txtVariable_TextChanged);
            txtCurrentVersion.TextChanged += new EventHandler(txtVariable_TextChanged);

            uploadClient.UploadProgressChanged += new UploadProgressChangedEventHandler(uploadClient_UploadProgressChanged);
            uploadClient.UploadFileCompleted += new UploadFileCompletedEventHandler(uploadClient_UploadFileCompleted);

            // Keep references to both tab pages before HideTabs detaches them from tabTemp, so
            // ShowTabs can add the designer page back later.
            tabtempDesigner = tabDesigner;
            tabtempAssistant = tabAssistant;

            HideTabs();

            // Settings must be loaded before the template list, the project history and
            // frmMain_Load read from them.
            settings.LoadSettings();

            foreach (ClientImageTemplate ims in settings.ImageTemplates)
            {
                cmbImageTemplates.Items.Add(ims.Name);
            }
            

            // The toolbox groups must exist before SetDefaults runs, because SetDefaults selects a
            // group and panel in the toolbox.
            SetupDesignerToolbox();

            SetupOverlayImages();

            DisplayProjectHistory();

            SetDefaults();

            // When an OpenPrj argument is given, a ProjectHistory with an empty title and that
            // path is passed to OpenProject as the sender. History links pass their LinkLabel
            // instead, with the ProjectHistory held in its Tag.
            CommandLine.Utility.Arguments arg_handler = new CommandLine.Utility.Arguments(args);
            if (arg_handler["OpenPrj"] != null)
            {
                ProjectHistory ph = new ProjectHistory("",arg_handler["OpenPrj"]);
                
                // A failure while opening is shown in a message box, so the constructor still
                // finishes and the form appears.
                try
                {
                    OpenProject(ph, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            
            // Double buffering, with all painting done in WM_PAINT, reduces flicker while panels
            // are resized and relaid out.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);            
        }



        /// <summary>
        /// Builds three toolbox groups. AddItem's first argument is the zero-based group index in
        /// the order AddGroup was called: 0 is General Information, 1 is Update Information and 2
        /// is Build Client. All icons are read from Resources\Selector under the application's base
        /// directory.
        /// </summary>
        private void SetupDesignerToolbox()
        {
            //set up GUI (UX) stuff here
            designerToolbox.AddGroup("General Information", "Enter your product and company name.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\generalinfo.png"));
            designerToolbox.AddItem(0, "Appearance", "Change the graphics for your update client.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\appearance.png"));


            designerToolbox.AddGroup("Update Information", "Define the version number, the channel of update, and the changes in the update.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\updateinfo.png"));
            designerToolbox.AddItem(1, "Files and Folders", "Select the files to be included with the new update.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\files.png"));
            designerToolbox.AddItem(1, "Registry", "Define the registry keys that will be created, modified, or deleted when the update is installed.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\registry.png"));
            

            designerToolbox.AddGroup("Build Client", "Compile and test the update client to be included with your program.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\buildclient.png"));

            designerToolbox.AddItem(2, "Build Update", "Test and compile your update file and the server file.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\buildupdate.png"));
            designerToolbox.AddItem(2, "Upload Files", "Upload your update file and server file to your website.", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\Selector\\upload.png"));

            // Subscribes after all groups and items are added, then invalidates so the toolbox
            // repaints with its full contents.
            designerToolbox.SelectChanged += new Controls.ChangeHandler(designerToolbox_SelectChanged);
            designerToolbox.CollapseChanged += new Controls.ChangeHandler(designerToolbox_CollapseChanged);

            designerToolbox.Invalidate();
        }

        /// <summary>
        /// If either image file is missing or cannot be read, the exception is swallowed. If
        /// wpage.png loads but hpage.png fails, the welcome overlay keeps its image and the header
        /// gets none.
        /// </summary>
        private void SetupOverlayImages()
        {
            try
            {
                overlayWelcome.BackImage = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\wpage.png"));
                overlayHeader.BackImage = Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources\\hpage.png"));
            }
            catch (Exception)
            {
                //file doesn't exist, so don't set the background image for the overlay
            }
        }

        #endregion


        #region Startup and Shutdown

        /// <summary>
        /// Restores the saved position, size and window state. A saved Minimized state is skipped,
        /// so the window never opens minimized.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Location = settings.WindowPosition;
            this.Size = settings.WindowSize;
            if (settings.WindowState != FormWindowState.Minimized)
            {
                this.WindowState = settings.WindowState;
            }

             SetImages();
        }

        #endregion




        /// <summary>
        /// Selects the General Info panel and resets every section to its defaults. It runs once at
        /// startup and again for each new project.
        /// </summary>
        private void SetDefaults()
        {
            designerToolbox.Select((int)SelectedGroup.GeneralInfo, (int)PanelGeneralInfo.GeneralInfo);

            SetGeneralInfoDefaults();
            SetUpdateInfoDefaults();
            SetFilesFoldersDefaults();
            SetRegistryDefaults();
            SetAppearanceDefaults(); //client GUI
            SetBuildClientDefaults();
            SetBuildUpdateDefaults();
            SetUploadDefaults();
        }

        #region Resize of Form

        /// <summary>
        /// Shares icons across buttons. Each chained assignment copies the right-most button's
        /// image to every button on its left, so buttons with the same role show the same picture.
        /// </summary>
        private void SetImages()
        {
            btnRemoveUpdateSite.Image = btnRemoveServerSite.Image = btnRemoveFTPUploadSite.Image = btnRemoveRegMod.Image = btnRemoveFileFolder.Image;
            btnUpUpdateSite.Image = btnUpServerSite.Image;
            btnDownUpdateSite.Image = btnDownServerSite.Image;
            btnAddFTPUploadSite.Image = btnAddApplyTemplate.Image = btnApplyRegChange.Image;
            btnNewFTPUploadSite.Image = btnAddUpdateSite.Image = btnAddServerSite.Image = btnNewImgTemplate.Image = btnAddRegMod.Image;
            btnEditFTPUploadSite.Image = btnEditRegMod.Image;
            btnDiscardFTPUploadSite.Image = btnDiscardTemplate.Image = btnCancelRegChange.Image;
            btnFTPNewFolder.Image = btnNewFolder.Image;
        }


        /// <summary>
        /// Bounds are saved only in Normal state, so maximized or minimized bounds never overwrite
        /// the restore bounds kept in settings.
        /// </summary>
        void frmMain_ResizeBegin(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                settings.WindowPosition = this.Location;
                settings.WindowSize = this.Size;
            }
        }

        /// <summary>
        /// The same rule runs when a drag ends, so settings hold the final position and size.
        /// </summary>
        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                settings.WindowPosition = this.Location;
                settings.WindowSize = this.Size;
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            ResizeCurrentPanel();
        }

        /// <summary>
        /// Picks a layout by the Name of CurrentObject. A null object or an unknown name changes
        /// nothing. Within a case the order matters: later calls read the Left or Width of controls
        /// placed earlier.
        /// </summary>
        private void ResizeCurrentPanel()
        {
            if (CurrentObject != null)
            {
                switch (CurrentObject.Name)
                {
                    case "panGeneralInfo":
                        ResizeControlWidth(txtCompanyName, null, null, false, 10, 100);
                        ResizeControlWidth(txtProductName, null, null, false, 10, 100);
                        break;
                    // Built right to left: a control is aligned first, and the next one is placed
                    // relative to it. cmbImageTemplates, for example, can only be stretched after
                    // btnNewImgTemplate has been right-aligned.
                    case "panClientAppearance":
                        ResizeAlignRight(btnNewImgTemplate, 8);
                        ResizeControlWidth(cmbImageTemplates, btnNewImgTemplate, 5);
                        
                        ResizeControlWidth(grpNewTemplate, null, null, true, 0);

                        // Header align combo sits 10 pixels from the right edge, with its label
                        // just left of it. The browse buttons sit 8 pixels left of that label, and
                        // the text boxes stretch to 5 pixels before their button.
                        ResizeAlignRight(cmbHeaderAlign, 10);
                        ResizeAlignRight(lblHeaderAlign, cmbHeaderAlign);
                        ResizeAlignRight(btnBrowseTopImg, lblHeaderAlign, 8);
                        ResizeControlWidth(txtTopImg, btnBrowseTopImg, 5);

                        ResizeAlignRight(btnBrowseSideImg, lblHeaderAlign, 8);
                        ResizeControlWidth(txtSideImg, btnBrowseSideImg, 5);
                        ResizeControlWidth(txtTemplateName, btnBrowseSideImg, 5);

                        break;
                    case "panNewUpdateInfo":
                        ResizeControlWidth(comboUpdateType, null, null, false, 10, 100);
                        ResizeControlWidth(txtCurrentVersion, null, null, false, 10, 100);
                        ResizeControlWidth(txtChanges, null, null, false, 10, 100);
                        break;
                    case "panUpdateFilesFolders":
                        // The tree keeps equal left and right margins, leaves room for the button
                        // column and is at least 200 wide. The buttons, progress bar and label are
                        // then attached 5 pixels to the right of the tree.
                        ResizeControlWidth(treeFiles, btnAddFiles, null, true, 6, 200);
                        ResizeAttachRight(btnAddFiles, treeFiles, 5);
                        ResizeAttachRight(btnAddFolder, treeFiles, 5);
                        ResizeAttachRight(btnNewFolder, treeFiles, 5);
                        ResizeAttachRight(btnRemoveFileFolder, treeFiles, 5);
                        ResizeAttachRight(progressAddFolder, treeFiles, 5);
                        ResizeAttachRight(lblAddFolder, treeFiles, 5);

                        ResizeControlWidth(txtFandF_Filename, null, null, false, 5, 100);
                        ResizeControlWidth(txtFandF_LocalPath, null, null, false, 5, 100);
                        ResizeControlWidth(grpFileExtended, null, null, true, 0, 250);
                        ResizeControlWidth(txtFandF_Switches, null, null, false, 5);

                        break;
                    case "panRegistry":
                        // Sizes treeRegistry in both directions. The width leaves room for
                        // txtRegValueName and lblValueName, and the height leaves room for
                        // btnRemoveRegMod below it. The labels are then attached to the tree and
                        // the inputs to lblValueName.
                        ResizeControlRectangle(treeRegistry, txtRegValueName, lblValueName, true, 18, 200, btnRemoveRegMod, 18, 100);
                        ResizeAttachRight(lblBaseKey, treeRegistry, 5);
                        ResizeAttachRight(lblSubKey, treeRegistry, 5);
                        ResizeAttachRight(lblRegAction, treeRegistry, 5);
                        ResizeAttachRight(lblValueType, treeRegistry, 5);
                        ResizeAttachRight(lblValueName, treeRegistry, 5);
                        ResizeAttachRight(lblValueData, treeRegistry, 5);

                        ResizeAttachRight(comboRegBaseKey, lblValueName, 5);
                        ResizeAttachRight(txtRegSubKey, lblValueName, 5);
                        ResizeAttachRight(comboRegAction, lblValueName, 5);
                        ResizeAttachRight(comboRegValueType, lblValueName, 5);
                        ResizeAttachRight(txtRegValueName, lblValueName, 5);
                        ResizeAttachRight(txtRegValueData, lblValueName, 5);
                        

                        ResizeAlignRight(btnAddRegMod, 7);
                        ResizeAlignRight(btnApplyRegChange, 7);
                        ResizeAlignRight(btnCancelRegChange, 7);

                        // The remove and edit buttons sit 4 pixels below the tree's new bottom
                        // edge.
                        ResizeAttachBottom(btnRemoveRegMod, treeRegistry, 4);
                        ResizeAttachBottom(btnEditRegMod, treeRegistry, 4);
                        // A negative pad puts btnEditRegMod's right edge exactly on the tree's
                        // right edge.
                        ResizeAttachRight(btnEditRegMod, treeRegistry, -btnEditRegMod.Width);

                        break;
                    case "panBuildClient":
                        ResizeAlignRight(btnClientDirectory, 15);
                        ResizeAlignRight(btnTestBaseDir, 15);
                        ResizeControlWidth(txtClientDirectory, btnClientDirectory, null, true, 5);
                        ResizeControlWidth(txtTestBaseDir, btnTestBaseDir, null, true, 5);
                        ResizeControlWidth(pan06ServerSite, null, null, true, 0);
                        ResizeControlWidth(txtServerFileSite, btnAddServerSite, null, true, 0);
                        ResizeAlignRight(btnAddServerSite, 5);
                        ResizeControlWidth(lstServerSiteMirrors, btnAddServerSite, btnUpServerSite, true, 0);
                        ResizeAttachRight(btnUpServerSite, lstServerSiteMirrors, 5);
                        ResizeAttachRight(btnDownServerSite, lstServerSiteMirrors, 5);
                        ResizeAttachRight(btnRemoveServerSite, lstServerSiteMirrors, 5);
                        break;
                    case "panBuildUpdate":
                        ResizeAlignRight(btnUpdateDirectory, 15);
                        ResizeControlWidth(txtUpdateDirectory, btnUpdateDirectory, null, true, 5);
                        ResizeControlWidth(pan06UpdateSites, null, null, true, 0);
                        ResizeControlWidth(txtUpdateSite, btnAddUpdateSite, null, true, 0);
                        ResizeAlignRight(btnAddUpdateSite, 5);
                        ResizeControlWidth(lstUpdateSiteMirrors, btnAddUpdateSite, btnUpUpdateSite, true, 0);
                        ResizeAttachRight(btnUpUpdateSite, lstUpdateSiteMirrors, 5);
                        ResizeAttachRight(btnDownUpdateSite, lstUpdateSiteMirrors, 5);
                        ResizeAttachRight(btnRemoveUpdateSite, lstUpdateSiteMirrors, 5);
                        
                        break;
                    // The FTP login row is placed right to left: password, its label, username,
                    // its label. The remote host box then fills the space up to 5 pixels before
                    // the username label.
                    case "panUploadFiles":
                        ResizeAlignRight(btnNewFTPUploadSite, 5);
                        ResizeAlignRight(btnEditFTPUploadSite, 5);
                        ResizeAlignRight(btnRemoveFTPUploadSite, 5);
                        ResizeControlWidth(lstFTPUploadSites, btnNewFTPUploadSite, null, true, 0);
                        ResizeControlWidth(grpFTP, null, null, true, 0);
                        ResizeAlignRight(txtFTPPassword, 10);
                        ResizeAlignRight(lblFTPPass, txtFTPPassword);
                        ResizeAlignRight(txtFTPUsername, lblFTPPass);
                        ResizeAlignRight(lblFTPUser, txtFTPUsername);
                        ResizeControlWidth(txtFTPRemoteHost, lblFTPUser, 5);
                        ResizeAlignRight(btnFTPNewFolder, 10);
                        ResizeAlignRight(btnFTPUp, btnFTPNewFolder);
                        ResizeControlWidth(txtFTPDirectory, btnFTPUp, 5);
                        ResizeControlWidth(listFTP, null, null, true, 0);
                        break;
                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Same as the six-argument form, with a minimum width of 0.
        /// </summary>
        private void ResizeControlWidth(Control control, Control makeRoomFor1, Control makeRoomFor2, bool RightSameAsLeftPad, int RightPad)
        {
            ResizeControlWidth(control, makeRoomFor1, makeRoomFor2, RightSameAsLeftPad, RightPad, 0);
        }

        /// <summary>
        /// Example: parent width 600, Left 20 and equal margins give 600-20-20=560. A room-for
        /// control 80 wide leaves 480, and a pad of 6 leaves 474. makeRoomFor2 is subtracted only
        /// when makeRoomFor1 is non-null. A result at or below minWidth is replaced by minWidth:
        /// 150 with a minimum of 200 gives 200.
        /// </summary>
        private void ResizeControlWidth(Control control, Control makeRoomFor1, Control makeRoomFor2, bool RightSameAsLeftPad, int RightPad, int minWidth)
        {
            int newWidth = control.Parent.Width - control.Left;
            if (RightSameAsLeftPad) newWidth -= control.Left;
            if (makeRoomFor1 != null)
            {
                newWidth -= makeRoomFor1.Width;
                if (makeRoomFor2 != null)
                    newWidth -= makeRoomFor2.Width;
            }
            newWidth -= RightPad;
            
            if (newWidth <= minWidth)
            {
                control.Width = minWidth;
                return;
            }
            control.Width = newWidth;
        }

        /// <summary>
        /// The right edge ends padding pixels before putBefore. Example: putBefore.Left 400,
        /// control.Left 100 and padding 5 give a width of 295.
        /// </summary>
        private void ResizeControlWidth(Control control, Control putBefore, int padding)
        {
            control.Width = putBefore.Left - control.Left - padding;
        }

        /// <summary>
        /// Width follows the same rule as ResizeControlWidth. Height is the parent height minus
        /// Top, minus bottCtrl's height if given, minus BottomPad, and is then clamped to
        /// minHeight. Example: parent 500, Top 40, button 23 and pad 18 give 419.
        /// </summary>
        private void ResizeControlRectangle(Control control, Control rightCtrl1, Control rightCtrl2, bool RightSameAsLeftPad, int RightPad, int minWidth, Control bottCtrl, int BottomPad, int minHeight)
        {
            int newHeight = control.Parent.Height - control.Top;
            int newWidth = control.Parent.Width - control.Left;
            if (RightSameAsLeftPad) newWidth -= control.Left;
            if (rightCtrl1 != null)
            {
                newWidth -= rightCtrl1.Width;
                if (rightCtrl2 != null)
                    newWidth -= rightCtrl2.Width;
            }
            if (bottCtrl != null)
                newHeight -= bottCtrl.Height;

            newWidth -= RightPad;
            newHeight -= BottomPad;

            if (newWidth <= minWidth)
            {
                control.Width = minWidth;
            }
            else
                control.Width = newWidth;

            if (newHeight <= minHeight)
            {
                control.Height = minHeight;
                return;
            }
            control.Height = newHeight;
        }

        /// <summary>
        /// Example: parent 600, control 75 and pad 8 give Left 517.
        /// </summary>
        private void ResizeAlignRight(Control control, int RightPad)
        {
            control.Left = control.Parent.Width - control.Width - RightPad;
        }

        private void ResizeAlignRight(Control control, Control putBefore)
        {
            ResizeAlignRight(control, putBefore, 0);
        }

        /// <summary>
        /// Places the control so its right edge is RightPad pixels left of putBefore's left edge.
        /// </summary>
        private void ResizeAlignRight(Control control, Control putBefore, int RightPad)
        {
            control.Left = putBefore.Left - control.Width - RightPad;
        }

        /// <summary>
        /// The left edge is LeftPad pixels past attachTo's right edge. A negative pad moves the
        /// control back over attachTo.
        /// </summary>
        private void ResizeAttachRight(Control control, Control attachTo, int LeftPad)
        {
            control.Left = attachTo.Right + LeftPad;
        }

        private void ResizeAttachBottom(Control control, Control attachTo, int BottPad)
        {
            control.Top = attachTo.Bottom+BottPad;
        }

        #endregion

        #region Project History

        /// <summary>
        /// Rebuilds the recent-projects panel from scratch. Clearing first keeps repeated calls
        /// from stacking controls. At most five history entries are shown, each a link titled from
        /// the entry with the entry in its Tag, and a modified-date label in invariant culture
        /// under it.
        /// </summary>
        private void DisplayProjectHistory()
        {
            int hist_count = 5;

            panRecentProjects.Controls.Clear();

            if (settings.m_History.Length > 5)
                hist_count = 5;
            else
                hist_count = settings.m_History.Length;
            for (int i = 0; i < hist_count; i++)
            {
                LinkLabel lnk = new LinkLabel();
                lnk.Parent = panRecentProjects;

                Label lbl1 = new Label();
                lbl1.Parent = panRecentProjects;
                // A new link's Left is still 0 here, so its width is the panel width minus 30.
                // After it moves to x=20, its right edge is 10 pixels inside the panel.
                lnk.Width = panRecentProjects.Width - lnk.Left - 30;
                lnk.AutoEllipsis = true;
                lnk.LinkBehavior = LinkBehavior.HoverUnderline;
                lnk.Click += new EventHandler(OpenProject);

                lbl1.ForeColor = SystemColors.ControlDarkDark;
                lbl1.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
                lbl1.AutoSize = true;

                InstantUpdate.Designer.ProjectHistory ph = settings.m_History[i];

                lnk.Text = ph.Title;
                lbl1.Text = ph.DateModified.ToString("MMM. d, yyyy", CultureInfo.InvariantCulture);

                lnk.Tag = ph;

                // Rows are 30 pixels apart: entry i has its link at y=30+30i and its date at
                // y=45+30i. The date label is placed so its right edge meets the link's right
                // edge.
                lnk.Location = new Point(20, (30) + (i * 30));
                lbl1.Location = new Point(lnk.Right - lbl1.Width, (45) + (i * 30));

                panRecentProjects.Controls.Add(lbl1);
                panRecentProjects.Controls.Add(lnk);
            }


            // Adds two fixed rows at the bottom. Pass 0 puts Create / New Project at height-21.
            // Pass 1 puts Open / Existing Project at height-36, just above it.
            for (int i = 0; i < 2; i++)
            {
                Label lbl = new Label();
                LinkLabel lnk = new LinkLabel();

                lnk.Parent = panRecentProjects;
                lnk.AutoEllipsis = true;

                lbl.Parent = panRecentProjects;
                lbl.ForeColor = SystemColors.ControlDarkDark;
                lbl.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
                lbl.AutoSize = true;

                if (i == 0)
                {
                    lbl.Location = new Point(20, panRecentProjects.Height - 21);
                    lbl.Text = "Create:";

                    // The New link's Tag holds a ProjectHistory titled "New" with an empty path,
                    // and its click goes to NewProject.
                    ProjectHistory ph = new ProjectHistory("New", "");
                    lnk.Text = "New Project";
                    lnk.Tag = ph;
                    lnk.Location = new Point(70, panRecentProjects.Height - 21);
                    lnk.Width = panRecentProjects.Width - lnk.Left - 30;
                    lnk.Height = 15;
                    lnk.Click += new EventHandler(this.NewProject);
                    panRecentProjects.Controls.Add(lbl);
                    panRecentProjects.Controls.Add(lnk);
                }
                else
                {
                    lbl.Location = new Point(20, panRecentProjects.Height - 36);
                    lbl.Text = "Open:";

                    // The Open link carries a ProjectHistory titled "Open" with an empty path, and
                    // its click goes to OpenProject.
                    ProjectHistory ph = new ProjectHistory("Open", "");
                    lnk.Text = "Existing Project";
                    lnk.Tag = ph;
                    lnk.Location = new Point(70, panRecentProjects.Height - 36);
                    lnk.Width = panRecentProjects.Width - lnk.Left - 30;
                    lnk.Height = 15;
                    lnk.Click += new EventHandler(OpenProject);
                    panRecentProjects.Controls.Add(lbl);
                    panRecentProjects.Controls.Add(lnk);
                }
            }
        }

        #endregion

        #region Show and Hide Tabs

        /// <summary>
        /// Adds only the designer page, and only when the control does not already hold two pages.
        /// </summary>
        private void ShowTabs()
        {
            if (tabTemp.TabPages.Count != 2)
                tabTemp.TabPages.Add(tabtempDesigner);
        }

        /// <summary>
        /// When more than the first page is present, selects the first page and removes both the
        /// assistant and designer pages. With exactly one page it does nothing.
        /// </summary>
        private void HideTabs()
        {
            if (tabTemp.TabPages.Count != 1)
            {
                tabTemp.SelectedIndex = 0;
                tabTemp.TabPages.Remove(tabAssistant);
                tabTemp.TabPages.Remove(tabDesigner);
            }
        }

        #endregion

        #region New Project

        /// <summary>
        /// Handles the menu item, the toolbar button and the New Project link alike. It resets
        /// every panel, shows the designer page and selects index 1, which is that page after
        /// ShowTabs. It then marks the current file as new and unsaved before the menu and toolbar
        /// buttons are enabled.
        /// </summary>
        private void NewProject(object sender, EventArgs e)
        {
            SetDefaults();
            ShowTabs();
            tabTemp.SelectedIndex = 1;

            currentFile.Changed = false;
            currentFile.FileExists = false;
            currentFile.Filename = "";
            currentFile.ProjectOpen = false;

            EnableMnuTbButts();
        }

        #endregion
    }
}
