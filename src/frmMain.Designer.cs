using InstantUpdate.Controls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.XPath;

namespace InstantUpdate.Designer {
    public partial class frmMain : Form
    {
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolbarButton = new System.Windows.Forms.ToolStripButton();
            this.openToolbarButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolbarButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.startToolbarButton = new System.Windows.Forms.ToolStripButton();
            this.tabDesigner = new System.Windows.Forms.TabPage();
            this.panClientAppearance = new System.Windows.Forms.Panel();
            this.grpNewTemplate = new InstantUpdate.Controls.Panel2006();
            this.lblHeaderTextColor = new System.Windows.Forms.Label();
            this.cmbHeaderTextColor = new System.Windows.Forms.ComboBox();
            this.lblHeaderTextIndent = new System.Windows.Forms.Label();
            this.txtHeaderTextIndent = new System.Windows.Forms.TextBox();
            this.lblTemplateName = new System.Windows.Forms.Label();
            this.btnDiscardTemplate = new System.Windows.Forms.Button();
            this.lblHeaderAlign = new System.Windows.Forms.Label();
            this.lblSideImg = new System.Windows.Forms.Label();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.btnAddApplyTemplate = new System.Windows.Forms.Button();
            this.cmbHeaderAlign = new System.Windows.Forms.ComboBox();
            this.lblTopImg = new System.Windows.Forms.Label();
            this.btnBrowseTopImg = new System.Windows.Forms.Button();
            this.txtTopImg = new InstantUpdate.Controls.PromptedTextBox();
            this.txtSideImg = new InstantUpdate.Controls.PromptedTextBox();
            this.btnBrowseSideImg = new System.Windows.Forms.Button();
            this.chkShowWelcome = new System.Windows.Forms.CheckBox();
            this.btnNewImgTemplate = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.overlayHeader = new PreviewClient.OverlayPreview(this.components);
            this.overlayWelcome = new PreviewClient.OverlayPreview(this.components);
            this.cmbImageTemplates = new System.Windows.Forms.ComboBox();
            this.panUploadFiles = new System.Windows.Forms.Panel();
            this.btnUploadFiles = new InstantUpdate.Controls.SplitButton();
            this.menuUpload = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadMenuAll = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadMenuBothFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadMenuUpdateFile = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadMenuServerFile = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadMenuBullet = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatusUpload = new System.Windows.Forms.Label();
            this.grpFTP = new InstantUpdate.Controls.Panel2006();
            this.lblFTPDir = new System.Windows.Forms.Label();
            this.listFTP = new VistaApi.ListView();
            this.btnFTPNewFolder = new System.Windows.Forms.Button();
            this.btnDiscardFTPUploadSite = new System.Windows.Forms.Button();
            this.btnAddFTPUploadSite = new System.Windows.Forms.Button();
            this.txtFTPRemoteHost = new System.Windows.Forms.TextBox();
            this.lblFTPAddress = new System.Windows.Forms.Label();
            this.txtFTPDirectory = new System.Windows.Forms.TextBox();
            this.btnFTPConnect = new System.Windows.Forms.Button();
            this.btnFTPUp = new System.Windows.Forms.Button();
            this.txtFTPUsername = new System.Windows.Forms.TextBox();
            this.txtFTPPassword = new System.Windows.Forms.TextBox();
            this.lblFTPUser = new System.Windows.Forms.Label();
            this.lblFTPPass = new System.Windows.Forms.Label();
            this.lstFTPUploadSites = new System.Windows.Forms.ListBox();
            this.btnEditFTPUploadSite = new System.Windows.Forms.Button();
            this.btnRemoveFTPUploadSite = new System.Windows.Forms.Button();
            this.btnNewFTPUploadSite = new System.Windows.Forms.Button();
            this.panBuildUpdate = new System.Windows.Forms.Panel();
            this.lblSrvFilenamePreview = new System.Windows.Forms.Label();
            this.lblUpdFilenamePreview = new System.Windows.Forms.Label();
            this.btnBuildUpdate = new System.Windows.Forms.Button();
            this.txtSrvFilename = new System.Windows.Forms.TextBox();
            this.txtUpdFilename = new System.Windows.Forms.TextBox();
            this.pan06UpdateSites = new InstantUpdate.Controls.Panel2006();
            this.txtUpdateSite = new InstantUpdate.Controls.PromptedTextBox();
            this.lstUpdateSiteMirrors = new TreeEx.TreeLE();
            this.btnDownUpdateSite = new System.Windows.Forms.Button();
            this.btnUpUpdateSite = new System.Windows.Forms.Button();
            this.btnRemoveUpdateSite = new System.Windows.Forms.Button();
            this.btnAddUpdateSite = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lblStatusUpdate = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtUpdateDirectory = new System.Windows.Forms.TextBox();
            this.btnUpdateDirectory = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.panBuildClient = new System.Windows.Forms.Panel();
            this.txtTestBaseDir = new System.Windows.Forms.TextBox();
            this.btnBuildClient = new System.Windows.Forms.Button();
            this.txtClientDirectory = new System.Windows.Forms.TextBox();
            this.chkSameasLocal = new System.Windows.Forms.CheckBox();
            this.pan06ServerSite = new InstantUpdate.Controls.Panel2006();
            this.txtServerFileSite = new InstantUpdate.Controls.PromptedTextBox();
            this.lstServerSiteMirrors = new TreeEx.TreeLE();
            this.btnDownServerSite = new System.Windows.Forms.Button();
            this.btnUpServerSite = new System.Windows.Forms.Button();
            this.btnAddServerSite = new System.Windows.Forms.Button();
            this.btnRemoveServerSite = new System.Windows.Forms.Button();
            this.btnTestBaseDir = new System.Windows.Forms.Button();
            this.btnTestClient = new System.Windows.Forms.Button();
            this.btnClientDirectory = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.lblStatusClient = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panRegistry = new System.Windows.Forms.Panel();
            this.btnCancelRegChange = new System.Windows.Forms.Button();
            this.btnApplyRegChange = new System.Windows.Forms.Button();
            this.btnEditRegMod = new System.Windows.Forms.Button();
            this.btnRemoveRegMod = new System.Windows.Forms.Button();
            this.treeRegistry = new VistaApi.TreeView();
            this.btnAddRegMod = new System.Windows.Forms.Button();
            this.txtRegValueData = new System.Windows.Forms.TextBox();
            this.lblValueData = new System.Windows.Forms.Label();
            this.txtRegValueName = new System.Windows.Forms.TextBox();
            this.lblValueName = new System.Windows.Forms.Label();
            this.comboRegValueType = new System.Windows.Forms.ComboBox();
            this.lblValueType = new System.Windows.Forms.Label();
            this.comboRegAction = new System.Windows.Forms.ComboBox();
            this.lblRegAction = new System.Windows.Forms.Label();
            this.txtRegSubKey = new System.Windows.Forms.TextBox();
            this.lblSubKey = new System.Windows.Forms.Label();
            this.comboRegBaseKey = new System.Windows.Forms.ComboBox();
            this.lblBaseKey = new System.Windows.Forms.Label();
            this.panUpdateFilesFolders = new System.Windows.Forms.Panel();
            this.lblAddFolder = new System.Windows.Forms.Label();
            this.progressAddFolder = new System.Windows.Forms.ProgressBar();
            this.btnRemoveFileFolder = new System.Windows.Forms.Button();
            this.btnNewFolder = new System.Windows.Forms.Button();
            this.grpFileExtended = new System.Windows.Forms.GroupBox();
            this.radioAfterUpdate = new System.Windows.Forms.RadioButton();
            this.radioBeforeUpdate = new System.Windows.Forms.RadioButton();
            this.chkExecuteFile = new System.Windows.Forms.CheckBox();
            this.txtFandF_Switches = new System.Windows.Forms.TextBox();
            this.lblCommandLineSwitches = new System.Windows.Forms.Label();
            this.txtFandF_LocalPath = new System.Windows.Forms.TextBox();
            this.txtFandF_Filename = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.btnAddFolder = new System.Windows.Forms.Button();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.treeFiles = new VistaApi.TreeView();
            this.panNewUpdateInfo = new System.Windows.Forms.Panel();
            this.txtCurrentVersion = new InstantUpdate.Controls.PromptedTextBox();
            this.comboUpdateType = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtChanges = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panGeneralInfo = new System.Windows.Forms.Panel();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUpdateDesignerTitle = new wyDay.TitleLabel();
            this.designerToolbox = new InstantUpdate.Controls.IupToolbox(this.components);
            this.statusPanel = new InstantUpdate.Controls.StatusPanel(this.components);
            this.progress = new System.Windows.Forms.ProgressBar();
            this.btnCancelWorkQue = new System.Windows.Forms.Button();
            this.btnStatusHide = new System.Windows.Forms.Button();
            this.btnStatusDetails = new System.Windows.Forms.Button();
            this.tabAssistant = new System.Windows.Forms.TabPage();
            this.tabStart = new System.Windows.Forms.TabPage();
            this.panRecentProjects = new InstantUpdate.Controls.Panel2006();
            this.tabTemp = new System.Windows.Forms.TabControl();
            this.menuTreeFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabDesigner.SuspendLayout();
            this.panClientAppearance.SuspendLayout();
            this.grpNewTemplate.SuspendLayout();
            this.panUploadFiles.SuspendLayout();
            this.menuUpload.SuspendLayout();
            this.grpFTP.SuspendLayout();
            this.panBuildUpdate.SuspendLayout();
            this.pan06UpdateSites.SuspendLayout();
            this.panBuildClient.SuspendLayout();
            this.pan06ServerSite.SuspendLayout();
            this.panRegistry.SuspendLayout();
            this.panUpdateFilesFolders.SuspendLayout();
            this.grpFileExtended.SuspendLayout();
            this.panNewUpdateInfo.SuspendLayout();
            this.panGeneralInfo.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.tabStart.SuspendLayout();
            this.tabTemp.SuspendLayout();
            this.menuTreeFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(736, 24);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.closeMenuItem,
            this.toolStripSeparator1,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.toolStripSeparator2,
            this.exitMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newMenuItem.Image")));
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newMenuItem.Size = new System.Drawing.Size(140, 22);
            this.newMenuItem.Text = "&New";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openMenuItem.Image")));
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openMenuItem.Size = new System.Drawing.Size(140, 22);
            this.openMenuItem.Text = "&Open";
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Enabled = false;
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(140, 22);
            this.closeMenuItem.Text = "&Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Enabled = false;
            this.saveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveMenuItem.Image")));
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveMenuItem.Size = new System.Drawing.Size(140, 22);
            this.saveMenuItem.Text = "&Save";
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Enabled = false;
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(140, 22);
            this.saveAsMenuItem.Text = "Save &As...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(137, 6);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.Visible = false;
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updatesMenuItem,
            this.toolStripSeparator4,
            this.helpContentsMenuItem,
            this.aboutMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // updatesMenuItem
            // 
            this.updatesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updatesMenuItem.Image")));
            this.updatesMenuItem.Name = "updatesMenuItem";
            this.updatesMenuItem.Size = new System.Drawing.Size(163, 22);
            this.updatesMenuItem.Text = "Check f&or Updates";
            this.updatesMenuItem.Click += new System.EventHandler(this.updatesMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(160, 6);
            // 
            // helpContentsMenuItem
            // 
            this.helpContentsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsMenuItem.Image")));
            this.helpContentsMenuItem.Name = "helpContentsMenuItem";
            this.helpContentsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpContentsMenuItem.Size = new System.Drawing.Size(163, 22);
            this.helpContentsMenuItem.Text = "Online &Help";
            this.helpContentsMenuItem.Click += new System.EventHandler(this.helpContentsMenuItem_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(163, 22);
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolbarButton,
            this.openToolbarButton,
            this.saveToolbarButton,
            this.toolStripSeparator3,
            this.startToolbarButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(736, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolbarButton
            // 
            this.newToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolbarButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolbarButton.Image")));
            this.newToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolbarButton.Name = "newToolbarButton";
            this.newToolbarButton.Size = new System.Drawing.Size(23, 22);
            this.newToolbarButton.Text = "New";
            // 
            // openToolbarButton
            // 
            this.openToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolbarButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolbarButton.Image")));
            this.openToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolbarButton.Name = "openToolbarButton";
            this.openToolbarButton.Size = new System.Drawing.Size(23, 22);
            this.openToolbarButton.Text = "Open";
            // 
            // saveToolbarButton
            // 
            this.saveToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolbarButton.Enabled = false;
            this.saveToolbarButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolbarButton.Image")));
            this.saveToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolbarButton.Name = "saveToolbarButton";
            this.saveToolbarButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolbarButton.Text = "Save";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // startToolbarButton
            // 
            this.startToolbarButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startToolbarButton.Enabled = false;
            this.startToolbarButton.Image = ((System.Drawing.Image)(resources.GetObject("startToolbarButton.Image")));
            this.startToolbarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startToolbarButton.Name = "startToolbarButton";
            this.startToolbarButton.Size = new System.Drawing.Size(23, 22);
            this.startToolbarButton.Text = "Run Client";
            // 
            // tabDesigner
            // 
            this.tabDesigner.Controls.Add(this.panClientAppearance);
            this.tabDesigner.Controls.Add(this.panUploadFiles);
            this.tabDesigner.Controls.Add(this.panBuildUpdate);
            this.tabDesigner.Controls.Add(this.panBuildClient);
            this.tabDesigner.Controls.Add(this.panRegistry);
            this.tabDesigner.Controls.Add(this.panUpdateFilesFolders);
            this.tabDesigner.Controls.Add(this.panNewUpdateInfo);
            this.tabDesigner.Controls.Add(this.panGeneralInfo);
            this.tabDesigner.Controls.Add(this.lblUpdateDesignerTitle);
            this.tabDesigner.Controls.Add(this.designerToolbox);
            this.tabDesigner.Location = new System.Drawing.Point(4, 22);
            this.tabDesigner.Name = "tabDesigner";
            this.tabDesigner.Size = new System.Drawing.Size(728, 572);
            this.tabDesigner.TabIndex = 2;
            this.tabDesigner.Text = "Update Designer";
            // 
            // panClientAppearance
            // 
            this.panClientAppearance.Controls.Add(this.grpNewTemplate);
            this.panClientAppearance.Controls.Add(this.chkShowWelcome);
            this.panClientAppearance.Controls.Add(this.btnNewImgTemplate);
            this.panClientAppearance.Controls.Add(this.label7);
            this.panClientAppearance.Controls.Add(this.overlayHeader);
            this.panClientAppearance.Controls.Add(this.overlayWelcome);
            this.panClientAppearance.Controls.Add(this.cmbImageTemplates);
            this.panClientAppearance.Location = new System.Drawing.Point(164, 515);
            this.panClientAppearance.Name = "panClientAppearance";
            this.panClientAppearance.Size = new System.Drawing.Size(44, 39);
            this.panClientAppearance.TabIndex = 28;
            this.panClientAppearance.Visible = false;
            // 
            // grpNewTemplate
            // 
            this.grpNewTemplate.BackColor = System.Drawing.SystemColors.Control;
            this.grpNewTemplate.Controls.Add(this.lblHeaderTextColor);
            this.grpNewTemplate.Controls.Add(this.cmbHeaderTextColor);
            this.grpNewTemplate.Controls.Add(this.lblHeaderTextIndent);
            this.grpNewTemplate.Controls.Add(this.txtHeaderTextIndent);
            this.grpNewTemplate.Controls.Add(this.lblTemplateName);
            this.grpNewTemplate.Controls.Add(this.btnDiscardTemplate);
            this.grpNewTemplate.Controls.Add(this.lblHeaderAlign);
            this.grpNewTemplate.Controls.Add(this.lblSideImg);
            this.grpNewTemplate.Controls.Add(this.txtTemplateName);
            this.grpNewTemplate.Controls.Add(this.btnAddApplyTemplate);
            this.grpNewTemplate.Controls.Add(this.cmbHeaderAlign);
            this.grpNewTemplate.Controls.Add(this.lblTopImg);
            this.grpNewTemplate.Controls.Add(this.btnBrowseTopImg);
            this.grpNewTemplate.Controls.Add(this.txtTopImg);
            this.grpNewTemplate.Controls.Add(this.txtSideImg);
            this.grpNewTemplate.Controls.Add(this.btnBrowseSideImg);
            this.grpNewTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpNewTemplate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.grpNewTemplate.Location = new System.Drawing.Point(25, 272);
            this.grpNewTemplate.Name = "grpNewTemplate";
            this.grpNewTemplate.PanelStyle = InstantUpdate.Controls.PanelStyleEnum.Style1;
            this.grpNewTemplate.Size = new System.Drawing.Size(536, 173);
            this.grpNewTemplate.TabIndex = 41;
            this.grpNewTemplate.Text = "New appearance template...";
            this.grpNewTemplate.ThemeColor = System.Drawing.Color.MidnightBlue;
            this.grpNewTemplate.Visible = false;
            // 
            // lblHeaderTextColor
            // 
            this.lblHeaderTextColor.AutoSize = true;
            this.lblHeaderTextColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderTextColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeaderTextColor.Location = new System.Drawing.Point(213, 117);
            this.lblHeaderTextColor.Name = "lblHeaderTextColor";
            this.lblHeaderTextColor.Size = new System.Drawing.Size(95, 13);
            this.lblHeaderTextColor.TabIndex = 26;
            this.lblHeaderTextColor.Text = "Header text color:";
            // 
            // cmbHeaderTextColor
            // 
            this.cmbHeaderTextColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderTextColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbHeaderTextColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbHeaderTextColor.FormattingEnabled = true;
            this.cmbHeaderTextColor.Items.AddRange(new object[] {
            "Black",
            "White"});
            this.cmbHeaderTextColor.Location = new System.Drawing.Point(311, 114);
            this.cmbHeaderTextColor.Name = "cmbHeaderTextColor";
            this.cmbHeaderTextColor.Size = new System.Drawing.Size(109, 21);
            this.cmbHeaderTextColor.TabIndex = 7;
            // 
            // lblHeaderTextIndent
            // 
            this.lblHeaderTextIndent.AutoSize = true;
            this.lblHeaderTextIndent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderTextIndent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeaderTextIndent.Location = new System.Drawing.Point(8, 117);
            this.lblHeaderTextIndent.Name = "lblHeaderTextIndent";
            this.lblHeaderTextIndent.Size = new System.Drawing.Size(102, 13);
            this.lblHeaderTextIndent.TabIndex = 24;
            this.lblHeaderTextIndent.Text = "Header text indent:";
            // 
            // txtHeaderTextIndent
            // 
            this.txtHeaderTextIndent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeaderTextIndent.Location = new System.Drawing.Point(132, 114);
            this.txtHeaderTextIndent.Name = "txtHeaderTextIndent";
            this.txtHeaderTextIndent.Size = new System.Drawing.Size(75, 21);
            this.txtHeaderTextIndent.TabIndex = 6;
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.AutoSize = true;
            this.lblTemplateName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemplateName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTemplateName.Location = new System.Drawing.Point(8, 33);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Size = new System.Drawing.Size(85, 13);
            this.lblTemplateName.TabIndex = 16;
            this.lblTemplateName.Text = "Template Name:";
            // 
            // btnDiscardTemplate
            // 
            this.btnDiscardTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscardTemplate.AutoSize = true;
            this.btnDiscardTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDiscardTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscardTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDiscardTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiscardTemplate.ImageIndex = 13;
            this.btnDiscardTemplate.Location = new System.Drawing.Point(465, 140);
            this.btnDiscardTemplate.Name = "btnDiscardTemplate";
            this.btnDiscardTemplate.Size = new System.Drawing.Size(52, 23);
            this.btnDiscardTemplate.TabIndex = 9;
            this.btnDiscardTemplate.Text = "Discard";
            this.btnDiscardTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDiscardTemplate.Click += new System.EventHandler(this.btnDiscardTemplate_Click);
            // 
            // lblHeaderAlign
            // 
            this.lblHeaderAlign.AutoSize = true;
            this.lblHeaderAlign.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderAlign.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeaderAlign.Location = new System.Drawing.Point(374, 88);
            this.lblHeaderAlign.Name = "lblHeaderAlign";
            this.lblHeaderAlign.Size = new System.Drawing.Size(34, 13);
            this.lblHeaderAlign.TabIndex = 14;
            this.lblHeaderAlign.Text = "Align:";
            // 
            // lblSideImg
            // 
            this.lblSideImg.AutoSize = true;
            this.lblSideImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSideImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSideImg.Location = new System.Drawing.Point(7, 60);
            this.lblSideImg.Name = "lblSideImg";
            this.lblSideImg.Size = new System.Drawing.Size(116, 13);
            this.lblSideImg.TabIndex = 0;
            this.lblSideImg.Text = "Welcome/Finish image:";
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTemplateName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTemplateName.Location = new System.Drawing.Point(132, 30);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(164, 21);
            this.txtTemplateName.TabIndex = 0;
            // 
            // btnAddApplyTemplate
            // 
            this.btnAddApplyTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddApplyTemplate.AutoSize = true;
            this.btnAddApplyTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddApplyTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddApplyTemplate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddApplyTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddApplyTemplate.ImageIndex = 2;
            this.btnAddApplyTemplate.Location = new System.Drawing.Point(354, 140);
            this.btnAddApplyTemplate.Name = "btnAddApplyTemplate";
            this.btnAddApplyTemplate.Size = new System.Drawing.Size(83, 23);
            this.btnAddApplyTemplate.TabIndex = 8;
            this.btnAddApplyTemplate.Text = "Add Template";
            this.btnAddApplyTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddApplyTemplate.Click += new System.EventHandler(this.btnAddApplyTemplate_Click);
            // 
            // cmbHeaderAlign
            // 
            this.cmbHeaderAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeaderAlign.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbHeaderAlign.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbHeaderAlign.FormattingEnabled = true;
            this.cmbHeaderAlign.Items.AddRange(new object[] {
            "Left",
            "Right",
            "Fill"});
            this.cmbHeaderAlign.Location = new System.Drawing.Point(410, 85);
            this.cmbHeaderAlign.Name = "cmbHeaderAlign";
            this.cmbHeaderAlign.Size = new System.Drawing.Size(85, 21);
            this.cmbHeaderAlign.TabIndex = 5;
            this.cmbHeaderAlign.SelectedIndexChanged += new System.EventHandler(this.cmbHeaderAlign_SelectedIndexChanged);
            // 
            // lblTopImg
            // 
            this.lblTopImg.AutoSize = true;
            this.lblTopImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTopImg.Location = new System.Drawing.Point(7, 88);
            this.lblTopImg.Name = "lblTopImg";
            this.lblTopImg.Size = new System.Drawing.Size(123, 13);
            this.lblTopImg.TabIndex = 1;
            this.lblTopImg.Text = "Standard header image:";
            // 
            // btnBrowseTopImg
            // 
            this.btnBrowseTopImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTopImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseTopImg.Location = new System.Drawing.Point(302, 84);
            this.btnBrowseTopImg.Name = "btnBrowseTopImg";
            this.btnBrowseTopImg.Size = new System.Drawing.Size(66, 21);
            this.btnBrowseTopImg.TabIndex = 4;
            this.btnBrowseTopImg.Text = "Browse";
            this.btnBrowseTopImg.UseVisualStyleBackColor = true;
            this.btnBrowseTopImg.Click += new System.EventHandler(this.btnBrowseTopImg_Click);
            // 
            // txtTopImg
            // 
            this.txtTopImg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtTopImg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtTopImg.FocusSelect = true;
            this.txtTopImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTopImg.Location = new System.Drawing.Point(132, 85);
            this.txtTopImg.Name = "txtTopImg";
            this.txtTopImg.PromptFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopImg.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtTopImg.PromptText = "Width: < 250, Height: 57 pixels";
            this.txtTopImg.Size = new System.Drawing.Size(164, 21);
            this.txtTopImg.TabIndex = 3;
            // 
            // txtSideImg
            // 
            this.txtSideImg.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSideImg.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtSideImg.FocusSelect = true;
            this.txtSideImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSideImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSideImg.Location = new System.Drawing.Point(132, 57);
            this.txtSideImg.Name = "txtSideImg";
            this.txtSideImg.PromptFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSideImg.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtSideImg.PromptText = "Width: 164, Height: 314 pixels";
            this.txtSideImg.Size = new System.Drawing.Size(164, 21);
            this.txtSideImg.TabIndex = 1;
            // 
            // btnBrowseSideImg
            // 
            this.btnBrowseSideImg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSideImg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseSideImg.Location = new System.Drawing.Point(302, 56);
            this.btnBrowseSideImg.Name = "btnBrowseSideImg";
            this.btnBrowseSideImg.Size = new System.Drawing.Size(66, 21);
            this.btnBrowseSideImg.TabIndex = 2;
            this.btnBrowseSideImg.Text = "Browse";
            this.btnBrowseSideImg.UseVisualStyleBackColor = true;
            this.btnBrowseSideImg.Click += new System.EventHandler(this.btnBrowseSideImg_Click);
            // 
            // chkShowWelcome
            // 
            this.chkShowWelcome.AutoSize = true;
            this.chkShowWelcome.Location = new System.Drawing.Point(18, 212);
            this.chkShowWelcome.Name = "chkShowWelcome";
            this.chkShowWelcome.Size = new System.Drawing.Size(133, 17);
            this.chkShowWelcome.TabIndex = 0;
            this.chkShowWelcome.Text = "Show Welcome screen";
            this.chkShowWelcome.UseVisualStyleBackColor = true;
            // 
            // btnNewImgTemplate
            // 
            this.btnNewImgTemplate.AutoSize = true;
            this.btnNewImgTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNewImgTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewImgTemplate.Location = new System.Drawing.Point(378, 238);
            this.btnNewImgTemplate.Name = "btnNewImgTemplate";
            this.btnNewImgTemplate.Size = new System.Drawing.Size(107, 23);
            this.btnNewImgTemplate.TabIndex = 2;
            this.btnNewImgTemplate.Text = "Add New Template";
            this.btnNewImgTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewImgTemplate.UseVisualStyleBackColor = true;
            this.btnNewImgTemplate.Click += new System.EventHandler(this.btnNewImgTemplate_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Appearance template:";
            // 
            // overlayHeader
            // 
            this.overlayHeader.BackImage = null;
            this.overlayHeader.Location = new System.Drawing.Point(276, 13);
            this.overlayHeader.Name = "overlayHeader";
            this.overlayHeader.OverlayImage = null;
            this.overlayHeader.Size = new System.Drawing.Size(252, 193);
            this.overlayHeader.TabIndex = 9;
            this.overlayHeader.Text = "overlayPreview1";
            // 
            // overlayWelcome
            // 
            this.overlayWelcome.BackImage = null;
            this.overlayWelcome.Location = new System.Drawing.Point(18, 13);
            this.overlayWelcome.Name = "overlayWelcome";
            this.overlayWelcome.OverlayImage = null;
            this.overlayWelcome.Size = new System.Drawing.Size(252, 193);
            this.overlayWelcome.TabIndex = 8;
            this.overlayWelcome.Text = "overlayPreview1";
            // 
            // cmbImageTemplates
            // 
            this.cmbImageTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImageTemplates.FormattingEnabled = true;
            this.cmbImageTemplates.Location = new System.Drawing.Point(137, 240);
            this.cmbImageTemplates.Name = "cmbImageTemplates";
            this.cmbImageTemplates.Size = new System.Drawing.Size(236, 21);
            this.cmbImageTemplates.TabIndex = 1;
            this.cmbImageTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbImageTemplates_SelectedIndexChanged);
            // 
            // panUploadFiles
            // 
            this.panUploadFiles.Controls.Add(this.btnUploadFiles);
            this.panUploadFiles.Controls.Add(this.lblStatusUpload);
            this.panUploadFiles.Controls.Add(this.grpFTP);
            this.panUploadFiles.Controls.Add(this.lstFTPUploadSites);
            this.panUploadFiles.Controls.Add(this.btnEditFTPUploadSite);
            this.panUploadFiles.Controls.Add(this.btnRemoveFTPUploadSite);
            this.panUploadFiles.Controls.Add(this.btnNewFTPUploadSite);
            this.panUploadFiles.Location = new System.Drawing.Point(531, 436);
            this.panUploadFiles.Name = "panUploadFiles";
            this.panUploadFiles.Size = new System.Drawing.Size(84, 48);
            this.panUploadFiles.TabIndex = 30;
            this.panUploadFiles.Visible = false;
            // 
            // btnUploadFiles
            // 
            this.btnUploadFiles.AutoSize = true;
            this.btnUploadFiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUploadFiles.ContextMenuStrip = this.menuUpload;
            this.btnUploadFiles.Location = new System.Drawing.Point(19, 119);
            this.btnUploadFiles.Name = "btnUploadFiles";
            this.btnUploadFiles.Size = new System.Drawing.Size(94, 23);
            this.btnUploadFiles.SplitMenu = this.menuUpload;
            this.btnUploadFiles.TabIndex = 44;
            this.btnUploadFiles.Text = "Upload files";
            this.btnUploadFiles.UseVisualStyleBackColor = true;
            this.btnUploadFiles.Click += new System.EventHandler(this.btnUploadFiles_Click);
            // 
            // menuUpload
            // 
            this.menuUpload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadMenuAll,
            this.uploadMenuSelect,
            this.toolStripSeparator6,
            this.uploadMenuBothFiles,
            this.uploadMenuUpdateFile,
            this.uploadMenuServerFile,
            this.uploadMenuBullet});
            this.menuUpload.Name = "SplitButtonDropDown";
            this.menuUpload.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuUpload.Size = new System.Drawing.Size(214, 142);
            this.menuUpload.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuUpload_ItemClicked);
            // 
            // uploadMenuAll
            // 
            this.uploadMenuAll.Name = "uploadMenuAll";
            this.uploadMenuAll.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuAll.Text = "...to all sites";
            // 
            // uploadMenuSelect
            // 
            this.uploadMenuSelect.Name = "uploadMenuSelect";
            this.uploadMenuSelect.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuSelect.Text = "...to selected sites";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(210, 6);
            // 
            // uploadMenuBothFiles
            // 
            this.uploadMenuBothFiles.Name = "uploadMenuBothFiles";
            this.uploadMenuBothFiles.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuBothFiles.Text = "...both Update && Server files";
            // 
            // uploadMenuUpdateFile
            // 
            this.uploadMenuUpdateFile.Name = "uploadMenuUpdateFile";
            this.uploadMenuUpdateFile.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuUpdateFile.Text = "...just Update file";
            // 
            // uploadMenuServerFile
            // 
            this.uploadMenuServerFile.Name = "uploadMenuServerFile";
            this.uploadMenuServerFile.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuServerFile.Text = "...just Server file";
            // 
            // uploadMenuBullet
            // 
            this.uploadMenuBullet.Image = ((System.Drawing.Image)(resources.GetObject("uploadMenuBullet.Image")));
            this.uploadMenuBullet.Name = "uploadMenuBullet";
            this.uploadMenuBullet.Size = new System.Drawing.Size(213, 22);
            this.uploadMenuBullet.Text = " ";
            this.uploadMenuBullet.Visible = false;
            // 
            // lblStatusUpload
            // 
            this.lblStatusUpload.AutoSize = true;
            this.lblStatusUpload.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusUpload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatusUpload.Location = new System.Drawing.Point(18, 101);
            this.lblStatusUpload.Name = "lblStatusUpload";
            this.lblStatusUpload.Size = new System.Drawing.Size(137, 13);
            this.lblStatusUpload.TabIndex = 43;
            this.lblStatusUpload.Text = "Press \'Upload files\' to begin";
            // 
            // grpFTP
            // 
            this.grpFTP.BackColor = System.Drawing.SystemColors.Control;
            this.grpFTP.Controls.Add(this.lblFTPDir);
            this.grpFTP.Controls.Add(this.listFTP);
            this.grpFTP.Controls.Add(this.btnFTPNewFolder);
            this.grpFTP.Controls.Add(this.btnDiscardFTPUploadSite);
            this.grpFTP.Controls.Add(this.btnAddFTPUploadSite);
            this.grpFTP.Controls.Add(this.txtFTPRemoteHost);
            this.grpFTP.Controls.Add(this.lblFTPAddress);
            this.grpFTP.Controls.Add(this.txtFTPDirectory);
            this.grpFTP.Controls.Add(this.btnFTPConnect);
            this.grpFTP.Controls.Add(this.btnFTPUp);
            this.grpFTP.Controls.Add(this.txtFTPUsername);
            this.grpFTP.Controls.Add(this.txtFTPPassword);
            this.grpFTP.Controls.Add(this.lblFTPUser);
            this.grpFTP.Controls.Add(this.lblFTPPass);
            this.grpFTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFTP.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.grpFTP.Location = new System.Drawing.Point(15, 155);
            this.grpFTP.Name = "grpFTP";
            this.grpFTP.PanelStyle = InstantUpdate.Controls.PanelStyleEnum.Style1;
            this.grpFTP.Size = new System.Drawing.Size(495, 261);
            this.grpFTP.TabIndex = 6;
            this.grpFTP.Text = "Edit FTP Site";
            this.grpFTP.ThemeColor = System.Drawing.Color.DarkSlateBlue;
            this.grpFTP.Visible = false;
            // 
            // lblFTPDir
            // 
            this.lblFTPDir.AutoSize = true;
            this.lblFTPDir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFTPDir.Location = new System.Drawing.Point(9, 93);
            this.lblFTPDir.Name = "lblFTPDir";
            this.lblFTPDir.Size = new System.Drawing.Size(55, 13);
            this.lblFTPDir.TabIndex = 16;
            this.lblFTPDir.Text = "Directory:";
            // 
            // listFTP
            // 
            this.listFTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listFTP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listFTP.HideSelection = false;
            this.listFTP.LabelEdit = true;
            this.listFTP.Location = new System.Drawing.Point(11, 117);
            this.listFTP.MultiSelect = false;
            this.listFTP.Name = "listFTP";
            this.listFTP.Size = new System.Drawing.Size(421, 107);
            this.listFTP.TabIndex = 6;
            this.listFTP.UseCompatibleStateImageBehavior = false;
            this.listFTP.View = System.Windows.Forms.View.List;
            this.listFTP.DoubleClick += new System.EventHandler(this.listFTP_DoubleClick);
            this.listFTP.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listFTP_AfterLabelEdit);
            // 
            // btnFTPNewFolder
            // 
            this.btnFTPNewFolder.AutoSize = true;
            this.btnFTPNewFolder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFTPNewFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFTPNewFolder.ImageIndex = 8;
            this.btnFTPNewFolder.Location = new System.Drawing.Point(363, 85);
            this.btnFTPNewFolder.Name = "btnFTPNewFolder";
            this.btnFTPNewFolder.Size = new System.Drawing.Size(71, 27);
            this.btnFTPNewFolder.TabIndex = 5;
            this.btnFTPNewFolder.Text = "New Folder";
            this.btnFTPNewFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFTPNewFolder.Click += new System.EventHandler(this.btnFTPNewFolder_Click);
            // 
            // btnDiscardFTPUploadSite
            // 
            this.btnDiscardFTPUploadSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscardFTPUploadSite.AutoSize = true;
            this.btnDiscardFTPUploadSite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDiscardFTPUploadSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscardFTPUploadSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDiscardFTPUploadSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiscardFTPUploadSite.ImageIndex = 13;
            this.btnDiscardFTPUploadSite.Location = new System.Drawing.Point(387, 226);
            this.btnDiscardFTPUploadSite.Name = "btnDiscardFTPUploadSite";
            this.btnDiscardFTPUploadSite.Size = new System.Drawing.Size(97, 23);
            this.btnDiscardFTPUploadSite.TabIndex = 8;
            this.btnDiscardFTPUploadSite.Text = "Discard Changes";
            this.btnDiscardFTPUploadSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDiscardFTPUploadSite.Click += new System.EventHandler(this.btnCancelFTPUploadSite_Click);
            // 
            // btnAddFTPUploadSite
            // 
            this.btnAddFTPUploadSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFTPUploadSite.AutoSize = true;
            this.btnAddFTPUploadSite.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddFTPUploadSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFTPUploadSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddFTPUploadSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFTPUploadSite.ImageIndex = 2;
            this.btnAddFTPUploadSite.Location = new System.Drawing.Point(310, 226);
            this.btnAddFTPUploadSite.Name = "btnAddFTPUploadSite";
            this.btnAddFTPUploadSite.Size = new System.Drawing.Size(57, 23);
            this.btnAddFTPUploadSite.TabIndex = 7;
            this.btnAddFTPUploadSite.Text = "Add Site";
            this.btnAddFTPUploadSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFTPUploadSite.Click += new System.EventHandler(this.btnAddFTPUploadSite_Click);
            // 
            // txtFTPRemoteHost
            // 
            this.txtFTPRemoteHost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFTPRemoteHost.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFTPRemoteHost.Location = new System.Drawing.Point(58, 33);
            this.txtFTPRemoteHost.Name = "txtFTPRemoteHost";
            this.txtFTPRemoteHost.Size = new System.Drawing.Size(95, 21);
            this.txtFTPRemoteHost.TabIndex = 0;
            // 
            // lblFTPAddress
            // 
            this.lblFTPAddress.AutoSize = true;
            this.lblFTPAddress.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFTPAddress.Location = new System.Drawing.Point(9, 36);
            this.lblFTPAddress.Name = "lblFTPAddress";
            this.lblFTPAddress.Size = new System.Drawing.Size(50, 13);
            this.lblFTPAddress.TabIndex = 12;
            this.lblFTPAddress.Text = "Address:";
            // 
            // txtFTPDirectory
            // 
            this.txtFTPDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFTPDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFTPDirectory.Location = new System.Drawing.Point(68, 89);
            this.txtFTPDirectory.Name = "txtFTPDirectory";
            this.txtFTPDirectory.Size = new System.Drawing.Size(250, 21);
            this.txtFTPDirectory.TabIndex = 3;
            this.txtFTPDirectory.Text = "/";
            this.txtFTPDirectory.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFTP_KeyUp);
            // 
            // btnFTPConnect
            // 
            this.btnFTPConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFTPConnect.AutoSize = true;
            this.btnFTPConnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFTPConnect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFTPConnect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFTPConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnFTPConnect.Image")));
            this.btnFTPConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFTPConnect.Location = new System.Drawing.Point(411, 60);
            this.btnFTPConnect.Name = "btnFTPConnect";
            this.btnFTPConnect.Size = new System.Drawing.Size(73, 23);
            this.btnFTPConnect.TabIndex = 3;
            this.btnFTPConnect.Text = "Connect";
            this.btnFTPConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFTPConnect.Click += new System.EventHandler(this.btnFTPConnect_Click);
            // 
            // btnFTPUp
            // 
            this.btnFTPUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFTPUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFTPUp.Image = ((System.Drawing.Image)(resources.GetObject("btnFTPUp.Image")));
            this.btnFTPUp.Location = new System.Drawing.Point(337, 85);
            this.btnFTPUp.Name = "btnFTPUp";
            this.btnFTPUp.Size = new System.Drawing.Size(27, 27);
            this.btnFTPUp.TabIndex = 4;
            this.btnFTPUp.Click += new System.EventHandler(this.btnFTPUp_Click);
            // 
            // txtFTPUsername
            // 
            this.txtFTPUsername.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFTPUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFTPUsername.Location = new System.Drawing.Point(196, 33);
            this.txtFTPUsername.Name = "txtFTPUsername";
            this.txtFTPUsername.Size = new System.Drawing.Size(141, 21);
            this.txtFTPUsername.TabIndex = 1;
            // 
            // txtFTPPassword
            // 
            this.txtFTPPassword.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFTPPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFTPPassword.Location = new System.Drawing.Point(397, 33);
            this.txtFTPPassword.Name = "txtFTPPassword";
            this.txtFTPPassword.Size = new System.Drawing.Size(93, 21);
            this.txtFTPPassword.TabIndex = 2;
            this.txtFTPPassword.UseSystemPasswordChar = true;
            // 
            // lblFTPUser
            // 
            this.lblFTPUser.AutoSize = true;
            this.lblFTPUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFTPUser.Location = new System.Drawing.Point(154, 36);
            this.lblFTPUser.Name = "lblFTPUser";
            this.lblFTPUser.Size = new System.Drawing.Size(44, 13);
            this.lblFTPUser.TabIndex = 7;
            this.lblFTPUser.Text = "UserID:";
            // 
            // lblFTPPass
            // 
            this.lblFTPPass.AutoSize = true;
            this.lblFTPPass.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFTPPass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFTPPass.Location = new System.Drawing.Point(341, 36);
            this.lblFTPPass.Name = "lblFTPPass";
            this.lblFTPPass.Size = new System.Drawing.Size(57, 13);
            this.lblFTPPass.TabIndex = 9;
            this.lblFTPPass.Text = "Password:";
            // 
            // lstFTPUploadSites
            // 
            this.lstFTPUploadSites.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFTPUploadSites.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lstFTPUploadSites.FormattingEnabled = true;
            this.lstFTPUploadSites.Location = new System.Drawing.Point(19, 11);
            this.lstFTPUploadSites.Name = "lstFTPUploadSites";
            this.lstFTPUploadSites.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFTPUploadSites.Size = new System.Drawing.Size(280, 82);
            this.lstFTPUploadSites.TabIndex = 0;
            this.lstFTPUploadSites.DoubleClick += new System.EventHandler(this.lstFTPUploadSites_DoubleClick);
            this.lstFTPUploadSites.SelectedIndexChanged += new System.EventHandler(this.lstFTPUploadSites_SelectedIndexChanged);
            // 
            // btnEditFTPUploadSite
            // 
            this.btnEditFTPUploadSite.AutoSize = true;
            this.btnEditFTPUploadSite.Enabled = false;
            this.btnEditFTPUploadSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditFTPUploadSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditFTPUploadSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditFTPUploadSite.ImageIndex = 3;
            this.btnEditFTPUploadSite.Location = new System.Drawing.Point(305, 36);
            this.btnEditFTPUploadSite.Name = "btnEditFTPUploadSite";
            this.btnEditFTPUploadSite.Size = new System.Drawing.Size(105, 24);
            this.btnEditFTPUploadSite.TabIndex = 2;
            this.btnEditFTPUploadSite.Text = "Edit Site";
            this.btnEditFTPUploadSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditFTPUploadSite.Click += new System.EventHandler(this.btnEditFTPUploadSite_Click);
            // 
            // btnRemoveFTPUploadSite
            // 
            this.btnRemoveFTPUploadSite.AutoSize = true;
            this.btnRemoveFTPUploadSite.Enabled = false;
            this.btnRemoveFTPUploadSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveFTPUploadSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoveFTPUploadSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFTPUploadSite.ImageIndex = 1;
            this.btnRemoveFTPUploadSite.Location = new System.Drawing.Point(305, 61);
            this.btnRemoveFTPUploadSite.Name = "btnRemoveFTPUploadSite";
            this.btnRemoveFTPUploadSite.Size = new System.Drawing.Size(105, 24);
            this.btnRemoveFTPUploadSite.TabIndex = 3;
            this.btnRemoveFTPUploadSite.Text = "Remove Site";
            this.btnRemoveFTPUploadSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFTPUploadSite.Click += new System.EventHandler(this.btnRemoveFTPUploadSite_Click);
            // 
            // btnNewFTPUploadSite
            // 
            this.btnNewFTPUploadSite.AutoSize = true;
            this.btnNewFTPUploadSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewFTPUploadSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNewFTPUploadSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewFTPUploadSite.ImageIndex = 0;
            this.btnNewFTPUploadSite.Location = new System.Drawing.Point(305, 11);
            this.btnNewFTPUploadSite.Name = "btnNewFTPUploadSite";
            this.btnNewFTPUploadSite.Size = new System.Drawing.Size(105, 24);
            this.btnNewFTPUploadSite.TabIndex = 1;
            this.btnNewFTPUploadSite.Text = "Add New Site";
            this.btnNewFTPUploadSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewFTPUploadSite.Click += new System.EventHandler(this.btnAddNewFTPUploadSite_Click);
            // 
            // panBuildUpdate
            // 
            this.panBuildUpdate.AutoScroll = true;
            this.panBuildUpdate.Controls.Add(this.lblSrvFilenamePreview);
            this.panBuildUpdate.Controls.Add(this.lblUpdFilenamePreview);
            this.panBuildUpdate.Controls.Add(this.btnBuildUpdate);
            this.panBuildUpdate.Controls.Add(this.txtSrvFilename);
            this.panBuildUpdate.Controls.Add(this.txtUpdFilename);
            this.panBuildUpdate.Controls.Add(this.pan06UpdateSites);
            this.panBuildUpdate.Controls.Add(this.label6);
            this.panBuildUpdate.Controls.Add(this.lblStatusUpdate);
            this.panBuildUpdate.Controls.Add(this.label5);
            this.panBuildUpdate.Controls.Add(this.txtUpdateDirectory);
            this.panBuildUpdate.Controls.Add(this.btnUpdateDirectory);
            this.panBuildUpdate.Controls.Add(this.label27);
            this.panBuildUpdate.Location = new System.Drawing.Point(627, 338);
            this.panBuildUpdate.Name = "panBuildUpdate";
            this.panBuildUpdate.Size = new System.Drawing.Size(79, 56);
            this.panBuildUpdate.TabIndex = 27;
            this.panBuildUpdate.Visible = false;
            // 
            // lblSrvFilenamePreview
            // 
            this.lblSrvFilenamePreview.AutoSize = true;
            this.lblSrvFilenamePreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrvFilenamePreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSrvFilenamePreview.Location = new System.Drawing.Point(324, 59);
            this.lblSrvFilenamePreview.Name = "lblSrvFilenamePreview";
            this.lblSrvFilenamePreview.Size = new System.Drawing.Size(0, 13);
            this.lblSrvFilenamePreview.TabIndex = 38;
            // 
            // lblUpdFilenamePreview
            // 
            this.lblUpdFilenamePreview.AutoSize = true;
            this.lblUpdFilenamePreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdFilenamePreview.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdFilenamePreview.Location = new System.Drawing.Point(324, 86);
            this.lblUpdFilenamePreview.Name = "lblUpdFilenamePreview";
            this.lblUpdFilenamePreview.Size = new System.Drawing.Size(0, 13);
            this.lblUpdFilenamePreview.TabIndex = 37;
            // 
            // btnBuildUpdate
            // 
            this.btnBuildUpdate.AutoSize = true;
            this.btnBuildUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuildUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBuildUpdate.Location = new System.Drawing.Point(15, 297);
            this.btnBuildUpdate.Name = "btnBuildUpdate";
            this.btnBuildUpdate.Size = new System.Drawing.Size(64, 27);
            this.btnBuildUpdate.TabIndex = 5;
            this.btnBuildUpdate.Text = "Build";
            this.btnBuildUpdate.Click += new System.EventHandler(this.BuildUpdate);
            // 
            // txtSrvFilename
            // 
            this.txtSrvFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrvFilename.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSrvFilename.Location = new System.Drawing.Point(112, 56);
            this.txtSrvFilename.Name = "txtSrvFilename";
            this.txtSrvFilename.Size = new System.Drawing.Size(206, 21);
            this.txtSrvFilename.TabIndex = 2;
            this.txtSrvFilename.TextChanged += new System.EventHandler(this.txtSrvFilename_TextChanged);
            // 
            // txtUpdFilename
            // 
            this.txtUpdFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdFilename.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUpdFilename.Location = new System.Drawing.Point(112, 83);
            this.txtUpdFilename.Name = "txtUpdFilename";
            this.txtUpdFilename.Size = new System.Drawing.Size(206, 21);
            this.txtUpdFilename.TabIndex = 3;
            this.txtUpdFilename.TextChanged += new System.EventHandler(this.txtUpdFilename_TextChanged);
            // 
            // pan06UpdateSites
            // 
            this.pan06UpdateSites.BackColor = System.Drawing.SystemColors.Control;
            this.pan06UpdateSites.Controls.Add(this.txtUpdateSite);
            this.pan06UpdateSites.Controls.Add(this.lstUpdateSiteMirrors);
            this.pan06UpdateSites.Controls.Add(this.btnDownUpdateSite);
            this.pan06UpdateSites.Controls.Add(this.btnUpUpdateSite);
            this.pan06UpdateSites.Controls.Add(this.btnRemoveUpdateSite);
            this.pan06UpdateSites.Controls.Add(this.btnAddUpdateSite);
            this.pan06UpdateSites.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pan06UpdateSites.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.pan06UpdateSites.Location = new System.Drawing.Point(25, 119);
            this.pan06UpdateSites.Name = "pan06UpdateSites";
            this.pan06UpdateSites.PanelStyle = InstantUpdate.Controls.PanelStyleEnum.Style1;
            this.pan06UpdateSites.Size = new System.Drawing.Size(407, 149);
            this.pan06UpdateSites.TabIndex = 4;
            this.pan06UpdateSites.Text = "Update file download site";
            this.pan06UpdateSites.ThemeColor = System.Drawing.Color.DarkGreen;
            // 
            // txtUpdateSite
            // 
            this.txtUpdateSite.FocusSelect = true;
            this.txtUpdateSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateSite.Location = new System.Drawing.Point(14, 33);
            this.txtUpdateSite.Name = "txtUpdateSite";
            this.txtUpdateSite.PromptFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateSite.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtUpdateSite.PromptText = "http://example.com/updates/%upd_filename%";
            this.txtUpdateSite.Size = new System.Drawing.Size(317, 21);
            this.txtUpdateSite.TabIndex = 0;
            this.txtUpdateSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSite_KeyUp);
            // 
            // lstUpdateSiteMirrors
            // 
            this.lstUpdateSiteMirrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUpdateSiteMirrors.FullRowSelect = true;
            this.lstUpdateSiteMirrors.HideSelection = false;
            this.lstUpdateSiteMirrors.LabelEdit = true;
            this.lstUpdateSiteMirrors.Location = new System.Drawing.Point(14, 57);
            this.lstUpdateSiteMirrors.Name = "lstUpdateSiteMirrors";
            this.lstUpdateSiteMirrors.ShowLines = false;
            this.lstUpdateSiteMirrors.ShowNodeToolTips = true;
            this.lstUpdateSiteMirrors.ShowRootLines = false;
            this.lstUpdateSiteMirrors.Size = new System.Drawing.Size(289, 86);
            this.lstUpdateSiteMirrors.TabIndex = 2;
            this.lstUpdateSiteMirrors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSiteMirrors_MouseDoubleClick);
            this.lstUpdateSiteMirrors.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.lstSiteMirrors_AfterLabelEdit);
            this.lstUpdateSiteMirrors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.lstSiteMirrors_AfterSelect);
            this.lstUpdateSiteMirrors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstSiteMirrors_KeyUp);
            this.lstUpdateSiteMirrors.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.lstSiteMirrors_BeforeLabelEdit);
            // 
            // btnDownUpdateSite
            // 
            this.btnDownUpdateSite.AutoSize = true;
            this.btnDownUpdateSite.Enabled = false;
            this.btnDownUpdateSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownUpdateSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDownUpdateSite.ImageIndex = 5;
            this.btnDownUpdateSite.Location = new System.Drawing.Point(305, 85);
            this.btnDownUpdateSite.Name = "btnDownUpdateSite";
            this.btnDownUpdateSite.Size = new System.Drawing.Size(26, 26);
            this.btnDownUpdateSite.TabIndex = 4;
            this.btnDownUpdateSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownUpdateSite.Click += new System.EventHandler(this.btnDownSite_Click);
            // 
            // btnUpUpdateSite
            // 
            this.btnUpUpdateSite.AutoSize = true;
            this.btnUpUpdateSite.Enabled = false;
            this.btnUpUpdateSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpUpdateSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpUpdateSite.ImageIndex = 4;
            this.btnUpUpdateSite.Location = new System.Drawing.Point(305, 60);
            this.btnUpUpdateSite.Name = "btnUpUpdateSite";
            this.btnUpUpdateSite.Size = new System.Drawing.Size(26, 26);
            this.btnUpUpdateSite.TabIndex = 3;
            this.btnUpUpdateSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpUpdateSite.Click += new System.EventHandler(this.btnUpSite_Click);
            // 
            // btnRemoveUpdateSite
            // 
            this.btnRemoveUpdateSite.AutoSize = true;
            this.btnRemoveUpdateSite.Enabled = false;
            this.btnRemoveUpdateSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveUpdateSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoveUpdateSite.ImageIndex = 1;
            this.btnRemoveUpdateSite.Location = new System.Drawing.Point(305, 117);
            this.btnRemoveUpdateSite.Name = "btnRemoveUpdateSite";
            this.btnRemoveUpdateSite.Size = new System.Drawing.Size(26, 26);
            this.btnRemoveUpdateSite.TabIndex = 5;
            this.btnRemoveUpdateSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveUpdateSite.Click += new System.EventHandler(this.btnRemoveSite_Click);
            // 
            // btnAddUpdateSite
            // 
            this.btnAddUpdateSite.AutoSize = true;
            this.btnAddUpdateSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddUpdateSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddUpdateSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddUpdateSite.ImageIndex = 0;
            this.btnAddUpdateSite.Location = new System.Drawing.Point(335, 30);
            this.btnAddUpdateSite.Name = "btnAddUpdateSite";
            this.btnAddUpdateSite.Size = new System.Drawing.Size(93, 24);
            this.btnAddUpdateSite.TabIndex = 1;
            this.btnAddUpdateSite.Text = "Add Mirror";
            this.btnAddUpdateSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddUpdateSite.Click += new System.EventHandler(this.btnAddSite_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(15, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Server file name:";
            // 
            // lblStatusUpdate
            // 
            this.lblStatusUpdate.AutoSize = true;
            this.lblStatusUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatusUpdate.Location = new System.Drawing.Point(15, 277);
            this.lblStatusUpdate.Name = "lblStatusUpdate";
            this.lblStatusUpdate.Size = new System.Drawing.Size(231, 13);
            this.lblStatusUpdate.TabIndex = 26;
            this.lblStatusUpdate.Text = "Press \'Build\' to create the update && server files";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Update file name:";
            // 
            // txtUpdateDirectory
            // 
            this.txtUpdateDirectory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtUpdateDirectory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtUpdateDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtUpdateDirectory.Location = new System.Drawing.Point(15, 27);
            this.txtUpdateDirectory.Name = "txtUpdateDirectory";
            this.txtUpdateDirectory.Size = new System.Drawing.Size(206, 21);
            this.txtUpdateDirectory.TabIndex = 0;
            // 
            // btnUpdateDirectory
            // 
            this.btnUpdateDirectory.AutoSize = true;
            this.btnUpdateDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdateDirectory.Location = new System.Drawing.Point(224, 26);
            this.btnUpdateDirectory.Name = "btnUpdateDirectory";
            this.btnUpdateDirectory.Size = new System.Drawing.Size(67, 23);
            this.btnUpdateDirectory.TabIndex = 1;
            this.btnUpdateDirectory.Text = "Browse...";
            this.btnUpdateDirectory.UseVisualStyleBackColor = true;
            this.btnUpdateDirectory.Click += new System.EventHandler(this.btnUpdateDirectory_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(15, 11);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(98, 13);
            this.label27.TabIndex = 32;
            this.label27.Text = "Save local copy to:";
            // 
            // panBuildClient
            // 
            this.panBuildClient.AutoScroll = true;
            this.panBuildClient.Controls.Add(this.txtTestBaseDir);
            this.panBuildClient.Controls.Add(this.btnBuildClient);
            this.panBuildClient.Controls.Add(this.txtClientDirectory);
            this.panBuildClient.Controls.Add(this.chkSameasLocal);
            this.panBuildClient.Controls.Add(this.pan06ServerSite);
            this.panBuildClient.Controls.Add(this.btnTestBaseDir);
            this.panBuildClient.Controls.Add(this.btnTestClient);
            this.panBuildClient.Controls.Add(this.btnClientDirectory);
            this.panBuildClient.Controls.Add(this.label28);
            this.panBuildClient.Controls.Add(this.lblStatusClient);
            this.panBuildClient.Controls.Add(this.label11);
            this.panBuildClient.Location = new System.Drawing.Point(633, 436);
            this.panBuildClient.Name = "panBuildClient";
            this.panBuildClient.Size = new System.Drawing.Size(70, 56);
            this.panBuildClient.TabIndex = 25;
            this.panBuildClient.Visible = false;
            // 
            // txtTestBaseDir
            // 
            this.txtTestBaseDir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtTestBaseDir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtTestBaseDir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestBaseDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTestBaseDir.Location = new System.Drawing.Point(15, 75);
            this.txtTestBaseDir.Name = "txtTestBaseDir";
            this.txtTestBaseDir.Size = new System.Drawing.Size(205, 21);
            this.txtTestBaseDir.TabIndex = 3;
            // 
            // btnBuildClient
            // 
            this.btnBuildClient.AutoSize = true;
            this.btnBuildClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuildClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBuildClient.Location = new System.Drawing.Point(15, 288);
            this.btnBuildClient.Name = "btnBuildClient";
            this.btnBuildClient.Size = new System.Drawing.Size(91, 27);
            this.btnBuildClient.TabIndex = 6;
            this.btnBuildClient.Text = "Build Client";
            this.btnBuildClient.Click += new System.EventHandler(this.BuildClient);
            // 
            // txtClientDirectory
            // 
            this.txtClientDirectory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtClientDirectory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtClientDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtClientDirectory.Location = new System.Drawing.Point(15, 27);
            this.txtClientDirectory.Name = "txtClientDirectory";
            this.txtClientDirectory.Size = new System.Drawing.Size(206, 21);
            this.txtClientDirectory.TabIndex = 0;
            // 
            // chkSameasLocal
            // 
            this.chkSameasLocal.AutoSize = true;
            this.chkSameasLocal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSameasLocal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSameasLocal.Location = new System.Drawing.Point(126, 58);
            this.chkSameasLocal.Name = "chkSameasLocal";
            this.chkSameasLocal.Size = new System.Drawing.Size(99, 17);
            this.chkSameasLocal.TabIndex = 2;
            this.chkSameasLocal.Text = "Same as above";
            this.chkSameasLocal.UseVisualStyleBackColor = true;
            this.chkSameasLocal.CheckedChanged += new System.EventHandler(this.chkSameasLocal_CheckedChanged);
            // 
            // pan06ServerSite
            // 
            this.pan06ServerSite.BackColor = System.Drawing.SystemColors.Control;
            this.pan06ServerSite.Controls.Add(this.txtServerFileSite);
            this.pan06ServerSite.Controls.Add(this.lstServerSiteMirrors);
            this.pan06ServerSite.Controls.Add(this.btnDownServerSite);
            this.pan06ServerSite.Controls.Add(this.btnUpServerSite);
            this.pan06ServerSite.Controls.Add(this.btnAddServerSite);
            this.pan06ServerSite.Controls.Add(this.btnRemoveServerSite);
            this.pan06ServerSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pan06ServerSite.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.pan06ServerSite.Location = new System.Drawing.Point(25, 111);
            this.pan06ServerSite.Name = "pan06ServerSite";
            this.pan06ServerSite.PanelStyle = InstantUpdate.Controls.PanelStyleEnum.Style1;
            this.pan06ServerSite.Size = new System.Drawing.Size(431, 149);
            this.pan06ServerSite.TabIndex = 5;
            this.pan06ServerSite.Text = "Server file download site";
            this.pan06ServerSite.ThemeColor = System.Drawing.Color.MidnightBlue;
            // 
            // txtServerFileSite
            // 
            this.txtServerFileSite.FocusSelect = true;
            this.txtServerFileSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerFileSite.Location = new System.Drawing.Point(14, 33);
            this.txtServerFileSite.Name = "txtServerFileSite";
            this.txtServerFileSite.PromptFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerFileSite.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtServerFileSite.PromptText = "http://example.com/updates/%srv_filename%";
            this.txtServerFileSite.Size = new System.Drawing.Size(317, 21);
            this.txtServerFileSite.TabIndex = 0;
            this.txtServerFileSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSite_KeyUp);
            // 
            // lstServerSiteMirrors
            // 
            this.lstServerSiteMirrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstServerSiteMirrors.FullRowSelect = true;
            this.lstServerSiteMirrors.HideSelection = false;
            this.lstServerSiteMirrors.LabelEdit = true;
            this.lstServerSiteMirrors.Location = new System.Drawing.Point(14, 57);
            this.lstServerSiteMirrors.Name = "lstServerSiteMirrors";
            this.lstServerSiteMirrors.ShowLines = false;
            this.lstServerSiteMirrors.ShowNodeToolTips = true;
            this.lstServerSiteMirrors.ShowRootLines = false;
            this.lstServerSiteMirrors.Size = new System.Drawing.Size(289, 86);
            this.lstServerSiteMirrors.TabIndex = 2;
            this.lstServerSiteMirrors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstSiteMirrors_MouseDoubleClick);
            this.lstServerSiteMirrors.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.lstSiteMirrors_AfterLabelEdit);
            this.lstServerSiteMirrors.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.lstSiteMirrors_AfterSelect);
            this.lstServerSiteMirrors.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstSiteMirrors_KeyUp);
            this.lstServerSiteMirrors.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.lstSiteMirrors_BeforeLabelEdit);
            // 
            // btnDownServerSite
            // 
            this.btnDownServerSite.AutoSize = true;
            this.btnDownServerSite.Enabled = false;
            this.btnDownServerSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownServerSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDownServerSite.Image = ((System.Drawing.Image)(resources.GetObject("btnDownServerSite.Image")));
            this.btnDownServerSite.Location = new System.Drawing.Point(305, 85);
            this.btnDownServerSite.Name = "btnDownServerSite";
            this.btnDownServerSite.Size = new System.Drawing.Size(26, 26);
            this.btnDownServerSite.TabIndex = 4;
            this.btnDownServerSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownServerSite.Click += new System.EventHandler(this.btnDownSite_Click);
            // 
            // btnUpServerSite
            // 
            this.btnUpServerSite.AutoSize = true;
            this.btnUpServerSite.Enabled = false;
            this.btnUpServerSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpServerSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpServerSite.Image = ((System.Drawing.Image)(resources.GetObject("btnUpServerSite.Image")));
            this.btnUpServerSite.Location = new System.Drawing.Point(305, 60);
            this.btnUpServerSite.Name = "btnUpServerSite";
            this.btnUpServerSite.Size = new System.Drawing.Size(26, 26);
            this.btnUpServerSite.TabIndex = 3;
            this.btnUpServerSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpServerSite.Click += new System.EventHandler(this.btnUpSite_Click);
            // 
            // btnAddServerSite
            // 
            this.btnAddServerSite.AutoSize = true;
            this.btnAddServerSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddServerSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddServerSite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddServerSite.Location = new System.Drawing.Point(335, 30);
            this.btnAddServerSite.Name = "btnAddServerSite";
            this.btnAddServerSite.Size = new System.Drawing.Size(93, 24);
            this.btnAddServerSite.TabIndex = 1;
            this.btnAddServerSite.Text = "Add Mirror";
            this.btnAddServerSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddServerSite.Click += new System.EventHandler(this.btnAddSite_Click);
            // 
            // btnRemoveServerSite
            // 
            this.btnRemoveServerSite.AutoSize = true;
            this.btnRemoveServerSite.Enabled = false;
            this.btnRemoveServerSite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveServerSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoveServerSite.ImageIndex = 1;
            this.btnRemoveServerSite.Location = new System.Drawing.Point(305, 117);
            this.btnRemoveServerSite.Name = "btnRemoveServerSite";
            this.btnRemoveServerSite.Size = new System.Drawing.Size(26, 26);
            this.btnRemoveServerSite.TabIndex = 5;
            this.btnRemoveServerSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveServerSite.Click += new System.EventHandler(this.btnRemoveSite_Click);
            // 
            // btnTestBaseDir
            // 
            this.btnTestBaseDir.AutoSize = true;
            this.btnTestBaseDir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestBaseDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTestBaseDir.Location = new System.Drawing.Point(224, 74);
            this.btnTestBaseDir.Name = "btnTestBaseDir";
            this.btnTestBaseDir.Size = new System.Drawing.Size(67, 23);
            this.btnTestBaseDir.TabIndex = 4;
            this.btnTestBaseDir.Text = "Browse...";
            this.btnTestBaseDir.UseVisualStyleBackColor = true;
            this.btnTestBaseDir.Click += new System.EventHandler(this.btnTestBaseDir_Click);
            // 
            // btnTestClient
            // 
            this.btnTestClient.AutoSize = true;
            this.btnTestClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTestClient.Image = ((System.Drawing.Image)(resources.GetObject("btnTestClient.Image")));
            this.btnTestClient.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestClient.Location = new System.Drawing.Point(113, 288);
            this.btnTestClient.Name = "btnTestClient";
            this.btnTestClient.Size = new System.Drawing.Size(93, 27);
            this.btnTestClient.TabIndex = 7;
            this.btnTestClient.Text = "Test Client";
            this.btnTestClient.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnTestClient.Click += new System.EventHandler(this.btnTestClient_Click);
            // 
            // btnClientDirectory
            // 
            this.btnClientDirectory.AutoSize = true;
            this.btnClientDirectory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClientDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClientDirectory.Location = new System.Drawing.Point(224, 26);
            this.btnClientDirectory.Name = "btnClientDirectory";
            this.btnClientDirectory.Size = new System.Drawing.Size(67, 23);
            this.btnClientDirectory.TabIndex = 1;
            this.btnClientDirectory.Text = "Browse...";
            this.btnClientDirectory.UseVisualStyleBackColor = true;
            this.btnClientDirectory.Click += new System.EventHandler(this.btnClientDirectory_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(15, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(98, 13);
            this.label28.TabIndex = 36;
            this.label28.Text = "Save local copy to:";
            // 
            // lblStatusClient
            // 
            this.lblStatusClient.AutoSize = true;
            this.lblStatusClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatusClient.Location = new System.Drawing.Point(15, 269);
            this.lblStatusClient.Name = "lblStatusClient";
            this.lblStatusClient.Size = new System.Drawing.Size(245, 13);
            this.lblStatusClient.TabIndex = 28;
            this.lblStatusClient.Text = "Press \'Build Client\' to create the client for release.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Test Base Directory:";
            // 
            // panRegistry
            // 
            this.panRegistry.Controls.Add(this.btnCancelRegChange);
            this.panRegistry.Controls.Add(this.btnApplyRegChange);
            this.panRegistry.Controls.Add(this.btnEditRegMod);
            this.panRegistry.Controls.Add(this.btnRemoveRegMod);
            this.panRegistry.Controls.Add(this.treeRegistry);
            this.panRegistry.Controls.Add(this.btnAddRegMod);
            this.panRegistry.Controls.Add(this.txtRegValueData);
            this.panRegistry.Controls.Add(this.lblValueData);
            this.panRegistry.Controls.Add(this.txtRegValueName);
            this.panRegistry.Controls.Add(this.lblValueName);
            this.panRegistry.Controls.Add(this.comboRegValueType);
            this.panRegistry.Controls.Add(this.lblValueType);
            this.panRegistry.Controls.Add(this.comboRegAction);
            this.panRegistry.Controls.Add(this.lblRegAction);
            this.panRegistry.Controls.Add(this.txtRegSubKey);
            this.panRegistry.Controls.Add(this.lblSubKey);
            this.panRegistry.Controls.Add(this.comboRegBaseKey);
            this.panRegistry.Controls.Add(this.lblBaseKey);
            this.panRegistry.Location = new System.Drawing.Point(301, 509);
            this.panRegistry.Name = "panRegistry";
            this.panRegistry.Size = new System.Drawing.Size(44, 31);
            this.panRegistry.TabIndex = 7;
            this.panRegistry.Visible = false;
            // 
            // btnCancelRegChange
            // 
            this.btnCancelRegChange.AutoSize = true;
            this.btnCancelRegChange.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelRegChange.Image")));
            this.btnCancelRegChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelRegChange.Location = new System.Drawing.Point(451, 215);
            this.btnCancelRegChange.Name = "btnCancelRegChange";
            this.btnCancelRegChange.Size = new System.Drawing.Size(113, 25);
            this.btnCancelRegChange.TabIndex = 9;
            this.btnCancelRegChange.Text = "Discard Changes";
            this.btnCancelRegChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelRegChange.Visible = false;
            this.btnCancelRegChange.Click += new System.EventHandler(this.btnCancelRegChange_Click);
            // 
            // btnApplyRegChange
            // 
            this.btnApplyRegChange.AutoSize = true;
            this.btnApplyRegChange.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyRegChange.Image")));
            this.btnApplyRegChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApplyRegChange.Location = new System.Drawing.Point(451, 187);
            this.btnApplyRegChange.Name = "btnApplyRegChange";
            this.btnApplyRegChange.Size = new System.Drawing.Size(113, 25);
            this.btnApplyRegChange.TabIndex = 8;
            this.btnApplyRegChange.Text = "Apply Changes";
            this.btnApplyRegChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApplyRegChange.Visible = false;
            this.btnApplyRegChange.Click += new System.EventHandler(this.btnApplyRegChange_Click);
            // 
            // btnEditRegMod
            // 
            this.btnEditRegMod.AutoSize = true;
            this.btnEditRegMod.Enabled = false;
            this.btnEditRegMod.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRegMod.Image")));
            this.btnEditRegMod.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditRegMod.Location = new System.Drawing.Point(249, 228);
            this.btnEditRegMod.Name = "btnEditRegMod";
            this.btnEditRegMod.Size = new System.Drawing.Size(51, 25);
            this.btnEditRegMod.TabIndex = 11;
            this.btnEditRegMod.Text = "Edit";
            this.btnEditRegMod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditRegMod.UseVisualStyleBackColor = true;
            this.btnEditRegMod.Click += new System.EventHandler(this.btnEditRegMod_Click);
            // 
            // btnRemoveRegMod
            // 
            this.btnRemoveRegMod.AutoSize = true;
            this.btnRemoveRegMod.Enabled = false;
            this.btnRemoveRegMod.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveRegMod.ImageIndex = 1;
            this.btnRemoveRegMod.Location = new System.Drawing.Point(4, 228);
            this.btnRemoveRegMod.Name = "btnRemoveRegMod";
            this.btnRemoveRegMod.Size = new System.Drawing.Size(56, 25);
            this.btnRemoveRegMod.TabIndex = 10;
            this.btnRemoveRegMod.Text = "Remove";
            this.btnRemoveRegMod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveRegMod.UseVisualStyleBackColor = true;
            this.btnRemoveRegMod.Click += new System.EventHandler(this.btnRemoveRegMod_Click);
            // 
            // treeRegistry
            // 
            this.treeRegistry.AllowDrop = true;
            this.treeRegistry.HideSelection = false;
            this.treeRegistry.Indent = 19;
            this.treeRegistry.Location = new System.Drawing.Point(4, 4);
            this.treeRegistry.Name = "treeRegistry";
            this.treeRegistry.ShowLines = false;
            this.treeRegistry.Size = new System.Drawing.Size(296, 218);
            this.treeRegistry.TabIndex = 0;
            this.treeRegistry.DoubleClick += new System.EventHandler(this.treeRegistry_DoubleClick);
            this.treeRegistry.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRegistry_AfterSelect);
            // 
            // btnAddRegMod
            // 
            this.btnAddRegMod.AutoSize = true;
            this.btnAddRegMod.Enabled = false;
            this.btnAddRegMod.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRegMod.Image")));
            this.btnAddRegMod.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRegMod.Location = new System.Drawing.Point(434, 187);
            this.btnAddRegMod.Name = "btnAddRegMod";
            this.btnAddRegMod.Size = new System.Drawing.Size(130, 25);
            this.btnAddRegMod.TabIndex = 7;
            this.btnAddRegMod.Text = "Add registry change";
            this.btnAddRegMod.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRegMod.Click += new System.EventHandler(this.btnAddRegMod_Click);
            // 
            // txtRegValueData
            // 
            this.txtRegValueData.Location = new System.Drawing.Point(386, 160);
            this.txtRegValueData.Name = "txtRegValueData";
            this.txtRegValueData.Size = new System.Drawing.Size(178, 21);
            this.txtRegValueData.TabIndex = 6;
            this.txtRegValueData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegValueData_KeyUp);
            // 
            // lblValueData
            // 
            this.lblValueData.AutoSize = true;
            this.lblValueData.Location = new System.Drawing.Point(310, 163);
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.Size = new System.Drawing.Size(63, 13);
            this.lblValueData.TabIndex = 26;
            this.lblValueData.Text = "Value Data:";
            // 
            // txtRegValueName
            // 
            this.txtRegValueName.Location = new System.Drawing.Point(386, 106);
            this.txtRegValueName.Name = "txtRegValueName";
            this.txtRegValueName.Size = new System.Drawing.Size(178, 21);
            this.txtRegValueName.TabIndex = 4;
            this.txtRegValueName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegValueName_KeyUp);
            this.txtRegValueName.TextChanged += new System.EventHandler(this.txtReg_TextChanged);
            // 
            // lblValueName
            // 
            this.lblValueName.AutoSize = true;
            this.lblValueName.Location = new System.Drawing.Point(309, 109);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(67, 13);
            this.lblValueName.TabIndex = 24;
            this.lblValueName.Text = "Value Name:";
            // 
            // comboRegValueType
            // 
            this.comboRegValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRegValueType.FormattingEnabled = true;
            this.comboRegValueType.Items.AddRange(new object[] {
            "String (REG_SZ)",
            "ExpandString (REG_EXPAND_SZ)",
            "MultiString (REG_MULTI_SZ)",
            "Binary (REG_BINARY)",
            "Integer Number (REG_DWORD)",
            "Long Number (REG_QWORD)"});
            this.comboRegValueType.Location = new System.Drawing.Point(386, 133);
            this.comboRegValueType.Name = "comboRegValueType";
            this.comboRegValueType.Size = new System.Drawing.Size(178, 21);
            this.comboRegValueType.TabIndex = 5;
            this.comboRegValueType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboRegValueType_KeyUp);
            // 
            // lblValueType
            // 
            this.lblValueType.AutoSize = true;
            this.lblValueType.Location = new System.Drawing.Point(309, 136);
            this.lblValueType.Name = "lblValueType";
            this.lblValueType.Size = new System.Drawing.Size(64, 13);
            this.lblValueType.TabIndex = 22;
            this.lblValueType.Text = "Value Type:";
            // 
            // comboRegAction
            // 
            this.comboRegAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRegAction.FormattingEnabled = true;
            this.comboRegAction.Items.AddRange(new object[] {
            "Create Value",
            "Remove Value",
            "Create Key",
            "Remove Key"});
            this.comboRegAction.Location = new System.Drawing.Point(386, 12);
            this.comboRegAction.Name = "comboRegAction";
            this.comboRegAction.Size = new System.Drawing.Size(178, 21);
            this.comboRegAction.TabIndex = 1;
            this.comboRegAction.SelectedIndexChanged += new System.EventHandler(this.comboRegAction_SelectedIndexChanged);
            this.comboRegAction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboRegAction_KeyUp);
            // 
            // lblRegAction
            // 
            this.lblRegAction.AutoSize = true;
            this.lblRegAction.Location = new System.Drawing.Point(309, 15);
            this.lblRegAction.Name = "lblRegAction";
            this.lblRegAction.Size = new System.Drawing.Size(41, 13);
            this.lblRegAction.TabIndex = 20;
            this.lblRegAction.Text = "Action:";
            // 
            // txtRegSubKey
            // 
            this.txtRegSubKey.Location = new System.Drawing.Point(386, 74);
            this.txtRegSubKey.Name = "txtRegSubKey";
            this.txtRegSubKey.Size = new System.Drawing.Size(178, 21);
            this.txtRegSubKey.TabIndex = 3;
            this.txtRegSubKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegSubKey_KeyUp);
            this.txtRegSubKey.TextChanged += new System.EventHandler(this.txtReg_TextChanged);
            // 
            // lblSubKey
            // 
            this.lblSubKey.AutoSize = true;
            this.lblSubKey.Location = new System.Drawing.Point(309, 77);
            this.lblSubKey.Name = "lblSubKey";
            this.lblSubKey.Size = new System.Drawing.Size(50, 13);
            this.lblSubKey.TabIndex = 18;
            this.lblSubKey.Text = "Sub Key:";
            // 
            // comboRegBaseKey
            // 
            this.comboRegBaseKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRegBaseKey.FormattingEnabled = true;
            this.comboRegBaseKey.Items.AddRange(new object[] {
            "HKEY_CLASSES_ROOT",
            "HKEY_CURRENT_CONFIG",
            "HKEY_CURRENT_USER",
            "HKEY_LOCAL_MACHINE",
            "HKEY_USERS"});
            this.comboRegBaseKey.Location = new System.Drawing.Point(386, 47);
            this.comboRegBaseKey.Name = "comboRegBaseKey";
            this.comboRegBaseKey.Size = new System.Drawing.Size(178, 21);
            this.comboRegBaseKey.TabIndex = 2;
            this.comboRegBaseKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboRegBaseKey_KeyUp);
            // 
            // lblBaseKey
            // 
            this.lblBaseKey.AutoSize = true;
            this.lblBaseKey.Location = new System.Drawing.Point(310, 50);
            this.lblBaseKey.Name = "lblBaseKey";
            this.lblBaseKey.Size = new System.Drawing.Size(55, 13);
            this.lblBaseKey.TabIndex = 16;
            this.lblBaseKey.Text = "Base Key:";
            // 
            // panUpdateFilesFolders
            // 
            this.panUpdateFilesFolders.Controls.Add(this.lblAddFolder);
            this.panUpdateFilesFolders.Controls.Add(this.progressAddFolder);
            this.panUpdateFilesFolders.Controls.Add(this.btnRemoveFileFolder);
            this.panUpdateFilesFolders.Controls.Add(this.btnNewFolder);
            this.panUpdateFilesFolders.Controls.Add(this.grpFileExtended);
            this.panUpdateFilesFolders.Controls.Add(this.txtFandF_LocalPath);
            this.panUpdateFilesFolders.Controls.Add(this.txtFandF_Filename);
            this.panUpdateFilesFolders.Controls.Add(this.label25);
            this.panUpdateFilesFolders.Controls.Add(this.label23);
            this.panUpdateFilesFolders.Controls.Add(this.btnAddFolder);
            this.panUpdateFilesFolders.Controls.Add(this.btnAddFiles);
            this.panUpdateFilesFolders.Controls.Add(this.treeFiles);
            this.panUpdateFilesFolders.Location = new System.Drawing.Point(238, 512);
            this.panUpdateFilesFolders.Name = "panUpdateFilesFolders";
            this.panUpdateFilesFolders.Size = new System.Drawing.Size(44, 29);
            this.panUpdateFilesFolders.TabIndex = 6;
            this.panUpdateFilesFolders.Visible = false;
            // 
            // lblAddFolder
            // 
            this.lblAddFolder.AutoSize = true;
            this.lblAddFolder.Location = new System.Drawing.Point(307, 108);
            this.lblAddFolder.Name = "lblAddFolder";
            this.lblAddFolder.Size = new System.Drawing.Size(74, 13);
            this.lblAddFolder.TabIndex = 40;
            this.lblAddFolder.Text = "Adding files...";
            this.lblAddFolder.Visible = false;
            // 
            // progressAddFolder
            // 
            this.progressAddFolder.Location = new System.Drawing.Point(306, 89);
            this.progressAddFolder.Name = "progressAddFolder";
            this.progressAddFolder.Size = new System.Drawing.Size(92, 16);
            this.progressAddFolder.TabIndex = 39;
            this.progressAddFolder.Visible = false;
            // 
            // btnRemoveFileFolder
            // 
            this.btnRemoveFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFileFolder.AutoSize = true;
            this.btnRemoveFileFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRemoveFileFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveFileFolder.Image")));
            this.btnRemoveFileFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveFileFolder.Location = new System.Drawing.Point(-108, 184);
            this.btnRemoveFileFolder.Name = "btnRemoveFileFolder";
            this.btnRemoveFileFolder.Size = new System.Drawing.Size(91, 23);
            this.btnRemoveFileFolder.TabIndex = 4;
            this.btnRemoveFileFolder.Text = "Remove File";
            this.btnRemoveFileFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFileFolder.Click += new System.EventHandler(this.btnRemoveFileFolder_Click);
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.AutoSize = true;
            this.btnNewFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFolder.Image")));
            this.btnNewFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewFolder.Location = new System.Drawing.Point(306, 58);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(92, 24);
            this.btnNewFolder.TabIndex = 3;
            this.btnNewFolder.Text = "New Folder";
            this.btnNewFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // grpFileExtended
            // 
            this.grpFileExtended.Controls.Add(this.radioAfterUpdate);
            this.grpFileExtended.Controls.Add(this.radioBeforeUpdate);
            this.grpFileExtended.Controls.Add(this.chkExecuteFile);
            this.grpFileExtended.Controls.Add(this.txtFandF_Switches);
            this.grpFileExtended.Controls.Add(this.lblCommandLineSwitches);
            this.grpFileExtended.Location = new System.Drawing.Point(11, 272);
            this.grpFileExtended.Name = "grpFileExtended";
            this.grpFileExtended.Size = new System.Drawing.Size(387, 112);
            this.grpFileExtended.TabIndex = 36;
            this.grpFileExtended.TabStop = false;
            this.grpFileExtended.Text = "Exended File Info";
            this.grpFileExtended.Visible = false;
            // 
            // radioAfterUpdate
            // 
            this.radioAfterUpdate.AutoSize = true;
            this.radioAfterUpdate.Enabled = false;
            this.radioAfterUpdate.Location = new System.Drawing.Point(27, 55);
            this.radioAfterUpdate.Name = "radioAfterUpdate";
            this.radioAfterUpdate.Size = new System.Drawing.Size(96, 17);
            this.radioAfterUpdate.TabIndex = 37;
            this.radioAfterUpdate.Text = "After Updating";
            // 
            // radioBeforeUpdate
            // 
            this.radioBeforeUpdate.AutoSize = true;
            this.radioBeforeUpdate.Checked = true;
            this.radioBeforeUpdate.Enabled = false;
            this.radioBeforeUpdate.Location = new System.Drawing.Point(27, 36);
            this.radioBeforeUpdate.Name = "radioBeforeUpdate";
            this.radioBeforeUpdate.Size = new System.Drawing.Size(103, 17);
            this.radioBeforeUpdate.TabIndex = 1;
            this.radioBeforeUpdate.TabStop = true;
            this.radioBeforeUpdate.Text = "Before Updating";
            this.radioBeforeUpdate.CheckedChanged += new System.EventHandler(this.radioBeforeUpdate_CheckedChanged);
            // 
            // chkExecuteFile
            // 
            this.chkExecuteFile.AutoSize = true;
            this.chkExecuteFile.Location = new System.Drawing.Point(7, 17);
            this.chkExecuteFile.Name = "chkExecuteFile";
            this.chkExecuteFile.Size = new System.Drawing.Size(84, 17);
            this.chkExecuteFile.TabIndex = 0;
            this.chkExecuteFile.Text = "Execute File";
            this.chkExecuteFile.CheckedChanged += new System.EventHandler(this.chkExecuteFile_CheckedChanged);
            // 
            // txtFandF_Switches
            // 
            this.txtFandF_Switches.Enabled = false;
            this.txtFandF_Switches.Location = new System.Drawing.Point(129, 77);
            this.txtFandF_Switches.Name = "txtFandF_Switches";
            this.txtFandF_Switches.Size = new System.Drawing.Size(248, 21);
            this.txtFandF_Switches.TabIndex = 2;
            this.txtFandF_Switches.TextChanged += new System.EventHandler(this.txtFandF_Switches_TextChanged);
            // 
            // lblCommandLineSwitches
            // 
            this.lblCommandLineSwitches.AutoSize = true;
            this.lblCommandLineSwitches.Enabled = false;
            this.lblCommandLineSwitches.Location = new System.Drawing.Point(6, 78);
            this.lblCommandLineSwitches.Name = "lblCommandLineSwitches";
            this.lblCommandLineSwitches.Size = new System.Drawing.Size(125, 13);
            this.lblCommandLineSwitches.TabIndex = 29;
            this.lblCommandLineSwitches.Text = "Command Line Switches:";
            // 
            // txtFandF_LocalPath
            // 
            this.txtFandF_LocalPath.Location = new System.Drawing.Point(103, 245);
            this.txtFandF_LocalPath.Name = "txtFandF_LocalPath";
            this.txtFandF_LocalPath.Size = new System.Drawing.Size(248, 21);
            this.txtFandF_LocalPath.TabIndex = 6;
            // 
            // txtFandF_Filename
            // 
            this.txtFandF_Filename.Location = new System.Drawing.Point(103, 218);
            this.txtFandF_Filename.Name = "txtFandF_Filename";
            this.txtFandF_Filename.Size = new System.Drawing.Size(248, 21);
            this.txtFandF_Filename.TabIndex = 5;
            this.txtFandF_Filename.TextChanged += new System.EventHandler(this.txtFandF_Filename_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 244);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(79, 13);
            this.label25.TabIndex = 30;
            this.label25.Text = "Full Local Path:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 217);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 13);
            this.label23.TabIndex = 28;
            this.label23.Text = "Filename:";
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.AutoSize = true;
            this.btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFolder.Image")));
            this.btnAddFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFolder.Location = new System.Drawing.Point(306, 31);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(92, 24);
            this.btnAddFolder.TabIndex = 2;
            this.btnAddFolder.Text = "Add Folder";
            this.btnAddFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.AutoSize = true;
            this.btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFiles.Image")));
            this.btnAddFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFiles.Location = new System.Drawing.Point(306, 4);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(92, 24);
            this.btnAddFiles.TabIndex = 1;
            this.btnAddFiles.Text = "Add Files";
            this.btnAddFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // treeFiles
            // 
            this.treeFiles.AllowDrop = true;
            this.treeFiles.HideSelection = false;
            this.treeFiles.Indent = 19;
            this.treeFiles.LabelEdit = true;
            this.treeFiles.Location = new System.Drawing.Point(4, 4);
            this.treeFiles.Name = "treeFiles";
            this.treeFiles.ShowLines = false;
            this.treeFiles.Size = new System.Drawing.Size(297, 203);
            this.treeFiles.TabIndex = 0;
            this.treeFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeFiles_DragDrop);
            this.treeFiles.DragOver += new System.Windows.Forms.DragEventHandler(this.treeFiles_DragOver);
            this.treeFiles.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeFiles_AfterLabelEdit);
            this.treeFiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFiles_AfterSelect);
            this.treeFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeFiles_MouseUp);
            this.treeFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeFiles_DragEnter);
            this.treeFiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeFiles_KeyUp);
            this.treeFiles.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeFiles_BeforeLabelEdit);
            this.treeFiles.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeFiles_AfterExpand);
            this.treeFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeFiles_ItemDrag);
            // 
            // panNewUpdateInfo
            // 
            this.panNewUpdateInfo.AutoScroll = true;
            this.panNewUpdateInfo.Controls.Add(this.txtCurrentVersion);
            this.panNewUpdateInfo.Controls.Add(this.comboUpdateType);
            this.panNewUpdateInfo.Controls.Add(this.label15);
            this.panNewUpdateInfo.Controls.Add(this.txtChanges);
            this.panNewUpdateInfo.Controls.Add(this.label4);
            this.panNewUpdateInfo.Controls.Add(this.label3);
            this.panNewUpdateInfo.Location = new System.Drawing.Point(172, 56);
            this.panNewUpdateInfo.Name = "panNewUpdateInfo";
            this.panNewUpdateInfo.Size = new System.Drawing.Size(454, 272);
            this.panNewUpdateInfo.TabIndex = 5;
            this.panNewUpdateInfo.Visible = false;
            // 
            // txtCurrentVersion
            // 
            this.txtCurrentVersion.FocusSelect = true;
            this.txtCurrentVersion.Location = new System.Drawing.Point(107, 13);
            this.txtCurrentVersion.Name = "txtCurrentVersion";
            this.txtCurrentVersion.PromptFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentVersion.PromptForeColor = System.Drawing.SystemColors.GrayText;
            this.txtCurrentVersion.PromptText = "1.23.456.78 beta 4";
            this.txtCurrentVersion.Size = new System.Drawing.Size(220, 21);
            this.txtCurrentVersion.TabIndex = 16;
            // 
            // comboUpdateType
            // 
            this.comboUpdateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUpdateType.FormattingEnabled = true;
            this.comboUpdateType.Items.AddRange(new object[] {
            "Security Updates",
            "Feature & Bug Fix Updates",
            "Beta Updates"});
            this.comboUpdateType.Location = new System.Drawing.Point(145, 173);
            this.comboUpdateType.Name = "comboUpdateType";
            this.comboUpdateType.Size = new System.Drawing.Size(220, 21);
            this.comboUpdateType.TabIndex = 15;
            this.comboUpdateType.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 181);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 13);
            this.label15.TabIndex = 11;
            this.label15.Text = "Update Channel:";
            this.label15.Visible = false;
            // 
            // txtChanges
            // 
            this.txtChanges.Location = new System.Drawing.Point(107, 44);
            this.txtChanges.Multiline = true;
            this.txtChanges.Name = "txtChanges";
            this.txtChanges.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChanges.Size = new System.Drawing.Size(220, 101);
            this.txtChanges.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Update Version:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Changes:";
            // 
            // panGeneralInfo
            // 
            this.panGeneralInfo.AutoScroll = true;
            this.panGeneralInfo.Controls.Add(this.txtProductName);
            this.panGeneralInfo.Controls.Add(this.txtCompanyName);
            this.panGeneralInfo.Controls.Add(this.label2);
            this.panGeneralInfo.Controls.Add(this.label1);
            this.panGeneralInfo.Location = new System.Drawing.Point(635, 179);
            this.panGeneralInfo.Name = "panGeneralInfo";
            this.panGeneralInfo.Size = new System.Drawing.Size(68, 86);
            this.panGeneralInfo.TabIndex = 3;
            this.panGeneralInfo.Visible = false;
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(103, 43);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(195, 21);
            this.txtProductName.TabIndex = 12;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(103, 12);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(195, 21);
            this.txtCompanyName.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Company Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Product Name:";
            // 
            // lblUpdateDesignerTitle
            // 
            this.lblUpdateDesignerTitle.CaptionTextAlignment = System.Drawing.StringAlignment.Center;
            this.lblUpdateDesignerTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUpdateDesignerTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateDesignerTitle.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lblUpdateDesignerTitle.Location = new System.Drawing.Point(158, 0);
            this.lblUpdateDesignerTitle.Name = "lblUpdateDesignerTitle";
            this.lblUpdateDesignerTitle.Size = new System.Drawing.Size(570, 39);
            this.lblUpdateDesignerTitle.TabIndex = 29;
            this.lblUpdateDesignerTitle.TextAntialias = true;
            // 
            // designerToolbox
            // 
            this.designerToolbox.Collapsed = false;
            this.designerToolbox.Dock = System.Windows.Forms.DockStyle.Left;
            this.designerToolbox.ImageList = null;
            this.designerToolbox.Location = new System.Drawing.Point(0, 0);
            this.designerToolbox.Name = "designerToolbox";
            this.designerToolbox.Size = new System.Drawing.Size(158, 572);
            this.designerToolbox.TabIndex = 31;
            this.designerToolbox.Text = "iupToolbox1";
            // 
            // statusPanel
            // 
            this.statusPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusPanel.BackColor = System.Drawing.Color.Black;
            this.statusPanel.Controls.Add(this.progress);
            this.statusPanel.Controls.Add(this.btnCancelWorkQue);
            this.statusPanel.Controls.Add(this.btnStatusHide);
            this.statusPanel.Controls.Add(this.btnStatusDetails);
            this.statusPanel.ErrorMessage = "";
            this.statusPanel.ErrorTitle = "";
            this.statusPanel.ForeColor = System.Drawing.Color.White;
            this.statusPanel.Location = new System.Drawing.Point(473, 583);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(252, 52);
            this.statusPanel.TabIndex = 32;
            this.statusPanel.Text = "statusPanel1";
            this.statusPanel.Visible = false;
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progress.Location = new System.Drawing.Point(10, 26);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(181, 10);
            this.progress.TabIndex = 0;
            // 
            // btnCancelWorkQue
            // 
            this.btnCancelWorkQue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelWorkQue.AutoSize = true;
            this.btnCancelWorkQue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancelWorkQue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancelWorkQue.Location = new System.Drawing.Point(199, 19);
            this.btnCancelWorkQue.Name = "btnCancelWorkQue";
            this.btnCancelWorkQue.Size = new System.Drawing.Size(49, 23);
            this.btnCancelWorkQue.TabIndex = 7;
            this.btnCancelWorkQue.Text = "Cancel";
            this.btnCancelWorkQue.UseVisualStyleBackColor = true;
            this.btnCancelWorkQue.Click += new System.EventHandler(this.btnCancelWorkQue_Click);
            // 
            // btnStatusHide
            // 
            this.btnStatusHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStatusHide.AutoSize = true;
            this.btnStatusHide.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStatusHide.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStatusHide.Location = new System.Drawing.Point(210, 25);
            this.btnStatusHide.Name = "btnStatusHide";
            this.btnStatusHide.Size = new System.Drawing.Size(38, 23);
            this.btnStatusHide.TabIndex = 6;
            this.btnStatusHide.Text = "Hide";
            this.btnStatusHide.UseVisualStyleBackColor = true;
            this.btnStatusHide.Visible = false;
            this.btnStatusHide.Click += new System.EventHandler(this.btnStatusHide_Click);
            // 
            // btnStatusDetails
            // 
            this.btnStatusDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStatusDetails.AutoSize = true;
            this.btnStatusDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStatusDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStatusDetails.Location = new System.Drawing.Point(4, 25);
            this.btnStatusDetails.Name = "btnStatusDetails";
            this.btnStatusDetails.Size = new System.Drawing.Size(86, 23);
            this.btnStatusDetails.TabIndex = 5;
            this.btnStatusDetails.Text = "View Details...";
            this.btnStatusDetails.UseVisualStyleBackColor = true;
            this.btnStatusDetails.Visible = false;
            this.btnStatusDetails.Click += new System.EventHandler(this.btnStatusDetails_Click);
            // 
            // tabAssistant
            // 
            this.tabAssistant.Location = new System.Drawing.Point(4, 22);
            this.tabAssistant.Name = "tabAssistant";
            this.tabAssistant.Padding = new System.Windows.Forms.Padding(3);
            this.tabAssistant.Size = new System.Drawing.Size(728, 572);
            this.tabAssistant.TabIndex = 1;
            this.tabAssistant.Text = "Project Assistant";
            // 
            // tabStart
            // 
            this.tabStart.AutoScroll = true;
            this.tabStart.Controls.Add(this.panRecentProjects);
            this.tabStart.Location = new System.Drawing.Point(4, 22);
            this.tabStart.Name = "tabStart";
            this.tabStart.Padding = new System.Windows.Forms.Padding(3);
            this.tabStart.Size = new System.Drawing.Size(728, 572);
            this.tabStart.TabIndex = 0;
            this.tabStart.Text = "Start Page";
            this.tabStart.UseVisualStyleBackColor = true;
            // 
            // panRecentProjects
            // 
            this.panRecentProjects.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panRecentProjects.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panRecentProjects.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.panRecentProjects.Location = new System.Drawing.Point(17, 21);
            this.panRecentProjects.Name = "panRecentProjects";
            this.panRecentProjects.PanelStyle = InstantUpdate.Controls.PanelStyleEnum.Style1;
            this.panRecentProjects.Size = new System.Drawing.Size(253, 266);
            this.panRecentProjects.TabIndex = 0;
            this.panRecentProjects.Text = "Recent Projects";
            this.panRecentProjects.ThemeColor = System.Drawing.Color.MidnightBlue;
            // 
            // tabTemp
            // 
            this.tabTemp.Controls.Add(this.tabStart);
            this.tabTemp.Controls.Add(this.tabAssistant);
            this.tabTemp.Controls.Add(this.tabDesigner);
            this.tabTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTemp.Location = new System.Drawing.Point(0, 49);
            this.tabTemp.Name = "tabTemp";
            this.tabTemp.SelectedIndex = 0;
            this.tabTemp.Size = new System.Drawing.Size(736, 598);
            this.tabTemp.TabIndex = 15;
            // 
            // menuTreeFiles
            // 
            this.menuTreeFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameMenuItem,
            this.addFilesMenuItem,
            this.addFolderMenuItem,
            this.newFolderMenuItem,
            this.toolStripSeparator5,
            this.removeMenuItem});
            this.menuTreeFiles.Name = "menuTreeFiles";
            this.menuTreeFiles.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuTreeFiles.Size = new System.Drawing.Size(129, 120);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameMenuItem.Image")));
            this.renameMenuItem.Name = "renameMenuItem";
            this.renameMenuItem.Size = new System.Drawing.Size(128, 22);
            this.renameMenuItem.Text = "Rename";
            this.renameMenuItem.Click += new System.EventHandler(this.renameMenuItem_Click);
            // 
            // addFilesMenuItem
            // 
            this.addFilesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addFilesMenuItem.Image")));
            this.addFilesMenuItem.Name = "addFilesMenuItem";
            this.addFilesMenuItem.Size = new System.Drawing.Size(128, 22);
            this.addFilesMenuItem.Text = "Add Files";
            this.addFilesMenuItem.Click += new System.EventHandler(this.addFilesMenuItem_Click);
            // 
            // addFolderMenuItem
            // 
            this.addFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addFolderMenuItem.Image")));
            this.addFolderMenuItem.Name = "addFolderMenuItem";
            this.addFolderMenuItem.Size = new System.Drawing.Size(128, 22);
            this.addFolderMenuItem.Text = "Add Folder";
            this.addFolderMenuItem.Click += new System.EventHandler(this.addFolderMenuItem_Click);
            // 
            // newFolderMenuItem
            // 
            this.newFolderMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newFolderMenuItem.Image")));
            this.newFolderMenuItem.Name = "newFolderMenuItem";
            this.newFolderMenuItem.Size = new System.Drawing.Size(128, 22);
            this.newFolderMenuItem.Text = "New Folder";
            this.newFolderMenuItem.Click += new System.EventHandler(this.newFolderMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(125, 6);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeMenuItem.Image")));
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.Size = new System.Drawing.Size(128, 22);
            this.removeMenuItem.Text = "Remove";
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(736, 647);
            this.Controls.Add(this.statusPanel);
            this.Controls.Add(this.tabTemp);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(550, 350);
            this.Name = "frmMain";
            this.Text = "InstantUpdate Designer";
            this.ResizeBegin += new System.EventHandler(this.frmMain_ResizeBegin);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabDesigner.ResumeLayout(false);
            this.panClientAppearance.ResumeLayout(false);
            this.panClientAppearance.PerformLayout();
            this.grpNewTemplate.ResumeLayout(false);
            this.grpNewTemplate.PerformLayout();
            this.panUploadFiles.ResumeLayout(false);
            this.panUploadFiles.PerformLayout();
            this.menuUpload.ResumeLayout(false);
            this.grpFTP.ResumeLayout(false);
            this.grpFTP.PerformLayout();
            this.panBuildUpdate.ResumeLayout(false);
            this.panBuildUpdate.PerformLayout();
            this.pan06UpdateSites.ResumeLayout(false);
            this.pan06UpdateSites.PerformLayout();
            this.panBuildClient.ResumeLayout(false);
            this.panBuildClient.PerformLayout();
            this.pan06ServerSite.ResumeLayout(false);
            this.pan06ServerSite.PerformLayout();
            this.panRegistry.ResumeLayout(false);
            this.panRegistry.PerformLayout();
            this.panUpdateFilesFolders.ResumeLayout(false);
            this.panUpdateFilesFolders.PerformLayout();
            this.grpFileExtended.ResumeLayout(false);
            this.grpFileExtended.PerformLayout();
            this.panNewUpdateInfo.ResumeLayout(false);
            this.panNewUpdateInfo.PerformLayout();
            this.panGeneralInfo.ResumeLayout(false);
            this.panGeneralInfo.PerformLayout();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.tabStart.ResumeLayout(false);
            this.tabTemp.ResumeLayout(false);
            this.menuTreeFiles.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
