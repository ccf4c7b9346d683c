/*
 * Loads and saves designer project files and runs the main window's project UI: file menus,
 * toolbox panel switching, appearance templates, and drag-and-drop in the files tree. A project
 * file starts with a 7-byte UTF-8 signature followed by tagged records and ends with a 0xFF byte.
 * SaveProject writes these records through WriteFiles, and OpenProject reads them back by
 * switching on each tag through ReadFiles, so every tag that is written needs a matching case.
 * After either call, currentFile records the file name and the saved and open state, and settings
 * keeps the project history and the image templates. The four root nodes of treeFiles are
 * addressed by position on both the save and load paths.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VistaApi;
using InstantUpdate.Common;
using InstantUpdate.Controls;
using TreeView = VistaApi.TreeView;


namespace InstantUpdate.Designer
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Opens a project chosen in one of three ways: from a history LinkLabel whose Tag is a
		/// ProjectHistory, from a ProjectHistory passed directly as sender, or from a file dialog.
		/// A history path that no longer exists is removed from the history and the dialog is shown
		/// instead. The form is reset to defaults only after the signature check passes, so a wrong
		/// file leaves the current project untouched.
		/// </summary>
		private void OpenProject(object sender, System.EventArgs e)
		{
			VistaApi.OpenFileDialog dlg=new VistaApi.OpenFileDialog();
			dlg.Filter="InstantUpdate project (*.iup)|*.iup|All Files|*.*";

			// Any unsaved changes are offered for saving before anything is replaced; answering No
			// simply discards them.
			if(currentFile.Changed==true)
			{
				DialogResult result;
					
				result=MessageBox.Show("Would you like to save your changes to INSERT FILENAME","Save...",MessageBoxButtons.YesNo,MessageBoxIcon.Question);

				if(result==DialogResult.Yes)
				{
					this.SaveProject(sender,e);
				}
			}

			string filename="";
			// The exact type of sender is compared rather than tested with "is", so a subclass of
			// LinkLabel falls through to the dialog.
			if(sender.GetType()==typeof(System.Windows.Forms.LinkLabel))
			{
				LinkLabel linkLabel1=(LinkLabel)sender;
				ProjectHistory projHistory=(ProjectHistory)linkLabel1.Tag;

				filename=projHistory.FullDirectory;
				if(!File.Exists(filename))
				{
					//remove this item from the project history
					settings.RemoveHistory(filename);
					filename="";
				}
			}
			else if(sender.GetType()==typeof(ProjectHistory))
			{
				ProjectHistory projHistory=(ProjectHistory)sender;
				filename=projHistory.FullDirectory;
				if(!File.Exists(filename))
				{
					//remove this item from the project history
					settings.RemoveHistory(filename);
					filename="";
				}
			}

			// An empty filename means no usable history entry was found. Cancelling the dialog
			// then ends the method without changing the form.
			if(filename=="")
			{
				//show the dialog box
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					filename=dlg.FileName;
					dlg.Dispose();
				}
				else
				{
					return;
				}
			}

			FileStream reader=new FileStream(filename,FileMode.Open,FileAccess.Read);
			byte[] fileTypeBytes=new byte[7];
			String fileType="";
					
			// The first 7 bytes must decode to the same signature that SaveProject writes.
			// Anything else, including a file shorter than 7 bytes, is rejected.
			reader.Read(fileTypeBytes,0,7);

			Encoding enc=Encoding.UTF8;

			fileType=enc.GetString(fileTypeBytes);

			if(fileType!="IUPDFV3")
			{
				reader.Close();
				MessageBox.Show("This is not a proper InstantUpdate project file.","Open error...",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			// SetDefaults runs before the records are read, so any setting missing from the file
			// keeps its default value, and the lists and trees start empty instead of adding to
			// the old project.
			this.SetDefaults();

			// Repainting of every list and tree filled by the loop is suspended until the matching
			// EndUpdate calls below.
			treeFiles.BeginUpdate();
			treeRegistry.BeginUpdate();
			lstFTPUploadSites.BeginUpdate();
			lstServerSiteMirrors.BeginUpdate();
			lstUpdateSiteMirrors.BeginUpdate();
			listFTP.BeginUpdate();

			byte byteCurrent;

			// Saved toolbar selection, held until all panels are filled; see its use after
			// UpdateVariableText.
			int skipBytes=0;
			int toolbar_selgroup=0;
			int toolbar_selitem=0;

			// Each loop pass reads one tag byte and handles one record. Records may arrive in any
			// order, and 0xFF ends the loop. At end of stream ReadByte returns -1, which becomes
			// 0xFF when cast to byte in the default unchecked context, so a file with no
			// terminator also stops here.
			byteCurrent=(byte)reader.ReadByte();

			while(byteCurrent!=0xFF)
			{
				switch(byteCurrent)
				{
					case 0x01:
						// Every value record skips the four bytes that follow its tag before
						// ReadFiles reads the value itself. The folder tags 0x80 to 0x83 and the
						// registry tag have no such skip.
						reader.Position+=4;
						toolbar_selgroup=ReadFiles.ReadInt(ref reader);
						break;

					case 0x02:
						reader.Position+=4;
						toolbar_selitem=ReadFiles.ReadInt(ref reader);
						break;

					case 0x03:
						reader.Position+=4;
						designerToolbox.Collapsed=ReadFiles.ReadBool(ref reader);
						break;

					case 0x10:
						reader.Position+=4;
						txtCompanyName.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x11:
						reader.Position+=4;
						txtProductName.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x15:
						reader.Position+=4;
						chkShowWelcome.Checked=ReadFiles.ReadBool(ref reader);
						break;

					case 0x16:
						reader.Position+=4;
						// The template is stored by name and mapped back to a combo index.
						// FindImageTemplate's result is assigned directly as the selected index.
						cmbImageTemplates.SelectedIndex=settings.FindImageTemplate(ReadFiles.ReadString(ref reader));
						break;

					case 0x30:
						reader.Position+=4;
						comboUpdateType.SelectedIndex=ReadFiles.ReadInt(ref reader);
						break;

					case 0x31:
						reader.Position+=4;
						txtCurrentVersion.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x32:
						reader.Position+=4;
						// Each 0x32 record adds one mirror, so repeated records rebuild the whole
						// list in file order.
						lstUpdateSiteMirrors.Nodes.Add(ReadFiles.ReadString(ref reader));
						break;

					case 0x33:
						reader.Position+=4;
						txtChanges.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x65:
						reader.Position+=4;
						txtTestBaseDir.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x66:
						reader.Position+=4;
						txtClientDirectory.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x67:
						reader.Position+=4;
						chkSameasLocal.Checked=ReadFiles.ReadBool(ref reader);
						break;

					case 0x68:
						reader.Position+=4;
						txtUpdateDirectory.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x69:
						reader.Position+=4;
						lstServerSiteMirrors.Nodes.Add(ReadFiles.ReadString(ref reader));
						break;

					case 0x71:
						reader.Position+=4;
						this.AddFTPUploadSite(ReadFiles.ReadString(ref reader));
						break;

					case 0x75:
						reader.Position+=4;
						txtUpdFilename.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x76:
						reader.Position+=4;
						txtSrvFilename.Text=ReadFiles.ReadString(ref reader);
						break;

					case 0x80:
						// Tags 0x80 to 0x83 map to root nodes 0 to 3, which are the base, system,
						// application data and temporary folders in the order
						// SetFilesFoldersDefaults creates them. SaveProject writes them in that
						// same order.
						this.LoadFileStructure(ref reader,treeFiles.Nodes[0]);
						break;

					case 0x81:
						this.LoadFileStructure(ref reader,treeFiles.Nodes[1]);
						break;

					case 0x82:
						this.LoadFileStructure(ref reader,treeFiles.Nodes[2]);
						break;

					case 0x83:
						this.LoadFileStructure(ref reader,treeFiles.Nodes[3]);
						break;

					case WriteFiles.RegChangeStart:
						// Each RegChangeStart record carries a single registry change, read as a
						// whole by ReadFiles.ReadRegChange.
						this.AddRegistryMod(ReadFiles.ReadRegChange(ref reader));
						break;

					default:
						// For an unrecognised tag that InSkipByteRange rejects, an int is read as
						// a length and the stream jumps past that many bytes. This lets files with
						// unknown records still load; tags inside the skip range are passed over
						// with nothing extra read.
						if(ReadFiles.InSkipByteRange(byteCurrent)==false)
							skipBytes+=ReadFiles.ReadInt(ref reader);
						break;
				}//end switch

				if(skipBytes!=0)
					reader.Position+=skipBytes;
						
				skipBytes=0;

				byteCurrent=(byte)reader.ReadByte();
			}

			reader.Close();

			treeFiles.EndUpdate();
			treeRegistry.EndUpdate();
			lstFTPUploadSites.EndUpdate();
			lstServerSiteMirrors.EndUpdate();
			lstUpdateSiteMirrors.EndUpdate();
			listFTP.EndUpdate();

			// Tabs are shown and variable text refreshed only after the stream is closed and all
			// list updates have ended.
			ShowTabs();

			UpdateVariableText();

			//select the toolbar entry after we've updated all the variable text
			designerToolbox.Select(toolbar_selgroup,toolbar_selitem);

			//select the general info panel
			tabTemp.SelectedIndex=1;

			// The loaded project is marked as saved, so the next plain Save writes back to this
			// path without asking.
			currentFile.Changed=false;
			currentFile.FileExists=true;
			currentFile.ProjectOpen=true;
			currentFile.Filename=filename;

			//add caption and directory to our project history (this will only add the item if it's new)
			if(txtProductName.Text.Trim()=="")
				settings.AddHistory(Path.GetFileName(filename) ,filename,File.GetLastWriteTime(filename));
			else
				settings.AddHistory(txtProductName.Text + " - " + Path.GetFileName(filename) ,filename,File.GetLastWriteTime(filename));

			// The history list is redrawn because AddHistory may have added an entry or removed a
			// missing one.
			DisplayProjectHistory();

			EnableMnuTbButts();
		}

		/// <summary>
		/// Writes the whole project to disk. The dialog appears for a project never saved, or when
		/// sender is null, which is how Save As forces it. Otherwise the current file is
		/// overwritten with FileMode.Create.
		/// </summary>
		private void SaveProject(object sender, System.EventArgs e)
		{
			string filename="";
			VistaApi.SaveFileDialog dlg=new VistaApi.SaveFileDialog();
			dlg.AddExtension=true;
			dlg.Filter="InstantUpdate project (*.iup)|*.iup|All Files|*.*";

			if(this.currentFile.FileExists==false || sender==null)
			{
				if(dlg.ShowDialog()==DialogResult.OK)
				{
					filename=dlg.FileName;
				}
				else
				{
					// frmMain_FormClosing passes its own event args in here. Cancelling the dialog
					// during shutdown therefore also cancels the close, so unsaved work is not
					// lost.
					if(e.GetType()==typeof(FormClosingEventArgs))
					{
						FormClosingEventArgs cue=(FormClosingEventArgs)e;
						cue.Cancel=true;
					}
					return;
				}
			}
			else
			{
				filename=this.currentFile.Filename;
			}

			// FileMode.Create truncates any existing file, so the whole project is rewritten each
			// time.
			FileStream writer=new FileStream(filename,FileMode.Create,FileAccess.Write);

			//write the file type
			Encoding enc=Encoding.UTF8;
			// The 7-byte signature checked by OpenProject comes first; every tagged record follows
			// it.
			writer.Write(enc.GetBytes("IUPDFV3"),0,7);

			//write some information about the toolbar
			WriteFiles.WriteInt(ref writer,0x01,designerToolbox.SelectedGroupIndex);
			// Group and item are saved as separate records (0x01 and 0x02) and reapplied together
			// on load.
			WriteFiles.WriteInt(ref writer,0x02,designerToolbox.SelectedItemIndex);
			WriteFiles.WriteBool(ref writer,0x03,designerToolbox.Collapsed);

			//save company name
			WriteFiles.WriteString(ref writer,0x10,txtCompanyName.Text);

			//save product name
			WriteFiles.WriteString(ref writer,0x11,txtProductName.Text);

			//write the show welcome panel function
			WriteFiles.WriteBool(ref writer,0x15,this.chkShowWelcome.Checked);

			//save template name, for later editing if the template isn't deleted
			WriteFiles.WriteString(ref writer,0x16,this.settings.GetTemplateName(this.cmbImageTemplates.SelectedIndex));

			//write file information (id,version and URL)
			WriteFiles.WriteInt(ref writer,0x30,this.comboUpdateType.SelectedIndex);
			// Version is saved as free text exactly as typed, for example "1.0".
			WriteFiles.WriteString(ref writer,0x31,this.txtCurrentVersion.Text);

			//write the update site mirrors
			for(int i=0;i<this.lstUpdateSiteMirrors.Nodes.Count;i++)
			{
				//write update site URL
				WriteFiles.WriteString(ref writer,0x32,(string)this.lstUpdateSiteMirrors.Nodes[i].Tag);
			}

			//write the files to update information
			WriteFiles.WriteString(ref writer,0x33,this.txtChanges.Text);

			#region Save Files To Update
			//save the base directory
			writer.WriteByte(0x80);
			// The folder records are a bare tag byte followed by SaveFileStructure's output, with
			// none of the four extra bytes that value records carry. This matches the 0x80 to 0x83
			// cases in OpenProject.
			this.SaveFileStructure(ref writer,this.treeFiles.Nodes[0]);

			//save the system folder
			writer.WriteByte(0x81);
			this.SaveFileStructure(ref writer,this.treeFiles.Nodes[1]);

			//save the application data folder
			writer.WriteByte(0x82);
			this.SaveFileStructure(ref writer,this.treeFiles.Nodes[2]);

			//save the temporary folder
			writer.WriteByte(0x83);
			this.SaveFileStructure(ref writer,this.treeFiles.Nodes[3]);
			#endregion

			// Registry changes are written from the top-level nodes of treeRegistry, and each one
			// is read back under WriteFiles.RegChangeStart.
			SaveRegistryChanges(ref writer,this.treeRegistry.Nodes);

			#region Save DeploySite
			WriteFiles.WriteString(ref writer,0x65,this.txtTestBaseDir.Text);
			#endregion

			#region Save Server
			//save the client directory info
			WriteFiles.WriteString(ref writer,0x66,this.txtClientDirectory.Text);
			WriteFiles.WriteBool(ref writer,0x67,this.chkSameasLocal.Checked);

			//write the update directory name
			WriteFiles.WriteString(ref writer,0x68,this.txtUpdateDirectory.Text);

			//write the server site mirrors
			for(int i=0;i<this.lstServerSiteMirrors.Nodes.Count;i++)
			{
				//write update site URL
				WriteFiles.WriteString(ref writer,0x69,(string)this.lstServerSiteMirrors.Nodes[i].Tag);
			}

			// The update and server file names are saved as separate records, 0x75 and 0x76.
			WriteFiles.WriteString(ref writer,0x75,txtUpdFilename.Text);
			WriteFiles.WriteString(ref writer,0x76,txtSrvFilename.Text);

			//write the list of FTP upload sites
			for(int i=0;i<this.lstFTPPassSites.Count;i++)
			{
				// Upload sites come from lstFTPPassSites, not from the visible list. On load each
				// entry goes through AddFTPUploadSite.
				WriteFiles.WriteString(ref writer,0x71,this.lstFTPPassSites[i]);
			}
			#endregion

			//write the end of header
			writer.WriteByte(0xFF);
			// 0xFF ends the record loop in OpenProject, so no record may be written after it.
			writer.Close();

			dlg.Dispose();

			// Once the stream is closed, the project counts as saved at filename, and later plain
			// saves reuse it.
			this.currentFile.Changed=false;
			this.currentFile.FileExists=true;
			this.currentFile.ProjectOpen=true;
			this.currentFile.Filename=filename;

			//add caption and directory to our project history (this will only add the item if it's new)
			if(this.txtProductName.Text.Trim(' ')=="")
				settings.AddHistory(Path.GetFileName(filename) ,filename,File.GetLastWriteTime(filename));
			else
				settings.AddHistory(this.txtProductName.Text + " - " + Path.GetFileName(filename) ,filename,File.GetLastWriteTime(filename));

			this.DisplayProjectHistory();
		}

		private void saveAsMenuItem_Click(object sender, System.EventArgs e)
		{
			// A null sender makes SaveProject show the dialog even when the project already has a
			// file.
			SaveProject(null, e);
		}

		private void closeMenuItem_Click(object sender, System.EventArgs e)
		{
			// Hides the project tabs and disables the commands that need an open project;
			// currentFile is not changed here.
			this.HideTabs();

			this.DisableMnuTbButts();
		}

		/// <summary>
		/// Stores window placement in settings and writes them out.
		/// </summary>
		private void SaveIDESettings()
		{
			// Location and Size are kept only in the Normal state, because when maximised or
			// minimised they describe that state. Skipping them keeps the last normal bounds for
			// the next restore.
			if(this.WindowState==FormWindowState.Normal)
			{
				this.settings.WindowPosition=this.Location;
				this.settings.WindowSize=this.Size;			
			}
			this.settings.WindowState=this.WindowState;

			this.settings.SaveSettings();
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Handles closing. With no unsaved changes, or when the user answers No, only the IDE
		/// settings are saved. Yes runs SaveProject, which can still cancel the close through e if
		/// its dialog is dismissed. Cancel keeps the form open and saves no settings.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.currentFile.Changed == false)
			{
				this.SaveIDESettings();
				return;
			}

			DialogResult result;

			result=MessageBox.Show("Would you like to save your changes before you exit?","Save...",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

			if(result==DialogResult.Yes)
			{
				this.SaveProject(sender,e);
				this.SaveIDESettings();
				return;
			}

			if(result==DialogResult.No)
			{
				this.SaveIDESettings();
				return;
			}

			if(result==DialogResult.Cancel)
				e.Cancel=true;
		}

		#region Enable/Disable Menu items and toolbar buttons
		/// <summary>
		/// Enables the commands that need an open project; called once a project has loaded.
		/// </summary>
		private void EnableMnuTbButts()
		{
			this.closeMenuItem.Enabled=true;
			this.saveMenuItem.Enabled=true;
            this.saveAsMenuItem.Enabled=true;
			this.saveToolbarButton.Enabled=true;
			this.startToolbarButton.Enabled=true;
		}

		private void DisableMnuTbButts()
		{
			this.closeMenuItem.Enabled=false;
			this.saveMenuItem.Enabled=false;
			this.saveAsMenuItem.Enabled=false;
			this.saveToolbarButton.Enabled=false;
			this.startToolbarButton.Enabled=false;
		}
		#endregion

		private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void redoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

		}

		private void updatesMenuItem_Click(object sender, System.EventArgs e)
		{
			// Starts InstantUpdate.exe from this application's own base directory, whatever the
			// current working directory is.
			System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"InstantUpdate.exe"));
		}

		private void helpContentsMenuItem_Click(object sender, System.EventArgs e)
		{
			// The documentation address is opened through the shell's Open verb, so the system's
			// default handler for it is used.
			System.Diagnostics.Process docProcess = new System.Diagnostics.Process();
			docProcess.StartInfo.FileName="http://vendor.example/iupdate/docs/";
			docProcess.StartInfo.Verb="Open";
			docProcess.StartInfo.CreateNoWindow=true;
			docProcess.Start();
		}

		private void aboutMenuItem_Click(object sender, System.EventArgs e)
		{
			Form f = new InstantUpdate.Designer.AboutBox();
			// The about box is modal and blocks the main window until it closes.
			f.ShowDialog();
		}

		private void designerToolbox_CollapseChanged(object sender, InstantUpdate.Controls.ToolboxEventArgs e)
		{
			// The current panel is resized because collapsing or expanding the toolbox changes the
			// space it fills.
			this.ResizeCurrentPanel();
		}

		private void designerToolbox_SelectChanged(object sender, InstantUpdate.Controls.ToolboxEventArgs e)
		{
			// The toolbox reports plain group and item numbers, which are cast to the panel enums.
			// A group or item with no matching case changes nothing.
			switch(e.GroupNumber)
			{
				case (int)SelectedGroup.GeneralInfo:
					switch((PanelGeneralInfo)e.ItemNumber)
					{
						case PanelGeneralInfo.GeneralInfo:
							// Title icons load from Resources\Small under the startup path;
							// ShowRegularPanel copes if a file is missing.
							this.ShowRegularPanel("General Information",Application.StartupPath + @"\Resources\Small\generalinfo.png",panGeneralInfo);
							break;

						case PanelGeneralInfo.AppDesigner:
							this.ShowRegularPanel("Client Appearance",Application.StartupPath + @"\Resources\Small\appearance.png",panClientAppearance);
							break;
					}

					break;

				case (int)SelectedGroup.UpdateInfo:
					switch((PanelUpdateInfo)e.ItemNumber)
					{
						case PanelUpdateInfo.NewUpdateInfo:
							this.ShowRegularPanel("Update Information",Application.StartupPath + @"\Resources\Small\newupdateinfo.png",panNewUpdateInfo);
							break;

						case PanelUpdateInfo.FilesFolders:
							this.ShowRegularPanel("Files and Folders",Application.StartupPath + @"\Resources\Small\folder.png",panUpdateFilesFolders);
							break;

						case PanelUpdateInfo.RegMods:
							this.ShowRegularPanel("Registry Modifications",Application.StartupPath + @"\Resources\Small\registry.png",panRegistry);
							break;
					}

					break;

				case (int)SelectedGroup.CompileDeploy:
					switch((PanelCompileDeploy)e.ItemNumber)
					{
						case PanelCompileDeploy.BuildClient:
							this.ShowRegularPanel("Build Client",Application.StartupPath + @"\Resources\Small\buildclient.png",panBuildClient);
							break;

						case PanelCompileDeploy.BuildUpdate:
							this.ShowRegularPanel("Build Update & Server File",Application.StartupPath + @"\Resources\Small\buildupdate.png",panBuildUpdate);
							break;

						case PanelCompileDeploy.UploadServer:
							this.ShowRegularPanel("Upload Update & Server File",Application.StartupPath + @"\Resources\Small\upload.png",this.panUploadFiles);
							break;
					}

					break;
			}
		}
		/// <summary>
		/// Sets the title and icon, then swaps the visible panel. The previous panel is hidden
		/// before the new one is docked to fill and resized.
		/// </summary>
		private void ShowRegularPanel(string title, string imageFilename, Panel panelToShow)
		{
			this.lblUpdateDesignerTitle.Text=title;

			// The old image is disposed first, because Image.FromFile keeps its source file open
			// for as long as the image lives.
			if(this.lblUpdateDesignerTitle.Image!=null)
				this.lblUpdateDesignerTitle.Image.Dispose();

			try
			{
				this.lblUpdateDesignerTitle.Image = Image.FromFile(imageFilename);
			}
			catch(Exception)
			{
				// A missing or unreadable icon just leaves the title without an image.
				this.lblUpdateDesignerTitle.Image=null;
			}

			//hide the current panel...
			if(this.CurrentObject!=null)
				this.CurrentObject.Visible =false;

			//and show the new one
			this.CurrentObject=panelToShow;
			this.CurrentObject.Visible=true;
			this.CurrentObject.Dock=DockStyle.Fill;

			this.ResizeCurrentPanel();
		}
		private void SetGeneralInfoDefaults()
		{
			this.txtCompanyName.Clear();

			this.txtProductName.Clear();
		}

		private void SetUpdateInfoDefaults()
		{
			// New projects start with the first update type and version "1.0".
			this.comboUpdateType.SelectedIndex=0;
			this.txtCurrentVersion.Text="1.0";

			this.txtChanges.Clear();
		}

		private void SetAppearanceDefaults()
		{
			// Prefers the template named "Simple Blue", found by FindImageTemplate. If it returns
			// -1, the first template is used, and with no templates at all the selection is left
			// alone.
			int i=this.settings.FindImageTemplate("Simple Blue");

			if(i!=-1)
			{
				this.cmbImageTemplates.SelectedIndex=i;
				return;
			}

			if(this.cmbImageTemplates.Items.Count>0)
				this.cmbImageTemplates.SelectedIndex=0;
		}

		/// <summary>
		/// Refreshes both preview overlays from the template at the selected combo index, which
		/// must match the template's index in settings.
		/// </summary>
		private void cmbImageTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The old overlays are disposed first so that their image files are released.
			if(this.overlayWelcome.OverlayImage!=null)
				this.overlayWelcome.OverlayImage.Dispose();
			if(this.overlayHeader.OverlayImage!=null)
				this.overlayHeader.OverlayImage.Dispose();

			try
			{
				this.overlayWelcome.OverlayImage=System.Drawing.Image.FromFile(this.settings[this.cmbImageTemplates.SelectedIndex].SideFilename);
			}
			catch(Exception)
			{
				this.overlayWelcome.OverlayImage=null;
			}

			try
			{
				// The header preview uses only the first header image of the template.
				this.overlayHeader.OverlayImage=System.Drawing.Image.FromFile(this.settings[this.cmbImageTemplates.SelectedIndex].HeaderImages[0].Filename);
			}
			catch(Exception)
			{
				// Any failure to load, such as a missing file or an empty header list, leaves that
				// preview blank rather than stopping the selection.
				this.overlayHeader.OverlayImage=null;
			}
		}

		private void ResetNewImageTemplate()
		{	
			// Clears the new-template form; indent "90" is its default for Fill headers.
			this.txtTemplateName.Clear();
			this.txtSideImg.Clear();
			this.txtTopImg.Clear();
			this.cmbHeaderAlign.SelectedIndex=0;
			this.cmbHeaderTextColor.SelectedIndex=0;
			this.txtHeaderTextIndent.Text="90";
		}

		private void NewTemplateVisible(bool visible)
		{
			// The New button stays disabled while the entry form is showing, and the form is reset
			// whenever it is shown or hidden.
			this.btnNewImgTemplate.Enabled=!visible;

			//reset the controls to their default values
			this.ResetNewImageTemplate();
			
			this.grpNewTemplate.Visible=visible;
		}

		private void cmbHeaderAlign_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indent and text colour only apply when the header alignment is "Fill".
			ShowHeaderTextOptions(cmbHeaderAlign.Text.Equals("Fill"));
		}

		private void ShowHeaderTextOptions(bool visible)
		{
			
			// Shows or hides the indent and colour fields, then resizes the group box to end just
			// below the last visible row, with the buttons placed 5 pixels under it.
			this.lblHeaderTextIndent.Visible=visible;
			this.txtHeaderTextIndent.Visible=visible;
			this.lblHeaderTextColor.Visible=visible;
			this.cmbHeaderTextColor.Visible=visible;
			
			if(visible)
			{
				//expand the template frame
				this.grpNewTemplate.Height=this.cmbHeaderTextColor.Bottom + 10 + this.btnAddApplyTemplate.Height;
				this.btnAddApplyTemplate.Top=this.cmbHeaderTextColor.Bottom + 5;
				this.btnDiscardTemplate.Top=this.cmbHeaderTextColor.Bottom + 5;
				return;
			}

			//contract the newimagetemplate frame
			this.grpNewTemplate.Height=this.cmbHeaderAlign.Bottom + 10 + this.btnAddApplyTemplate.Height;
			this.btnAddApplyTemplate.Top=this.cmbHeaderAlign.Bottom+5;
			this.btnDiscardTemplate.Top=this.cmbHeaderAlign.Bottom+5;
		}

		/// <summary>
		/// Builds a template from the entry form and adds it to settings. The new name is appended
		/// to the combo and selected, which relies on AddImageTemplate appending at the end so
		/// combo and settings indexes stay aligned.
		/// </summary>
		private void btnAddApplyTemplate_Click(object sender, System.EventArgs e)
		{
			ClientImageTemplate newTemplate=new ClientImageTemplate();

			//attempt to add the template
			int textIndent=-1;
			string textColor="";
			StringBuilder err=new StringBuilder("Can't add the template because ");
			bool showErr=false;

			if(this.cmbHeaderAlign.Text.Equals("Fill"))
			{
				try
				{
					// Convert.ToInt32 throws on text such as "9x" or an empty box, and the error
					// message then quotes the text as typed.
					textIndent=Convert.ToInt32(this.txtHeaderTextIndent.Text);
				}
				catch(Exception)
				{
					showErr=true;
					err.Append("the header text indent has to be a positive integer (e.g. 90), you typed '" + this.txtHeaderTextIndent.Text + "'.");
				}

				textColor=this.cmbHeaderTextColor.Text;
			}

			if(showErr)
			{
				MessageBox.Show(err.ToString(),"Appearance template error...",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			// Enum.Parse requires the alignment combo's text to match an ImageAlign member name
			// exactly.
			ImageDescription header=new ImageDescription(
				this.txtTopImg.Text,
				(ImageAlign)Enum.Parse(typeof(ImageAlign),this.cmbHeaderAlign.Text),
				textIndent,
				textColor);

			//set up the ClientImageTemplate
			newTemplate.Name=this.txtTemplateName.Text;
			newTemplate.SideFilename=this.txtSideImg.Text;
			newTemplate.HeaderImages.Add(header);

			// A false return means a template with that name already exists; the form stays open
			// so the name can be changed.
			if(this.settings.AddImageTemplate(newTemplate))
			{
				//add the template to the list
				this.cmbImageTemplates.Items.Add(newTemplate.Name);

				//switch to displaying the new template
				this.cmbImageTemplates.SelectedIndex=this.cmbImageTemplates.Items.Count-1;

				//hide the template entry form
				this.NewTemplateVisible(false);
			}
			else
			{
				//the template add failed show the error
				MessageBox.Show("An appearance template with the name '" + newTemplate.Name + "' already exists. Please choose another name.","Appearance template error...",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		private void btnDiscardTemplate_Click(object sender, System.EventArgs e)
		{
			this.NewTemplateVisible(false);
			// Re-running the selection handler puts back the saved template's previews, which the
			// browse buttons may have replaced.
			this.cmbImageTemplates_SelectedIndexChanged(sender, e);
		}

		private void btnNewImgTemplate_Click(object sender, System.EventArgs e)
		{
			this.NewTemplateVisible(true);
		}

		private void btnBrowseSideImg_Click(object sender, System.EventArgs e)
		{
			// Once the path is chosen, the side image is previewed at once. A file that fails to
			// load leaves the previous preview in place.
			this.BrowseImage(this.txtSideImg);

			try
			{
				overlayWelcome.OverlayImage=System.Drawing.Image.FromFile(this.txtSideImg.Text);
			}
			catch(Exception)
			{
			}
		}

		private void btnBrowseTopImg_Click(object sender, System.EventArgs e)
		{
			// Same as the side image, but for the header preview.
			this.BrowseImage(this.txtTopImg);

			try
			{
				this.overlayHeader.OverlayImage=System.Drawing.Image.FromFile(this.txtTopImg.Text);
			}
			catch(Exception)
			{
			}
		}

		private void BrowseImage(TextBox text)
		{
			VistaApi.OpenFileDialog opendlg=new VistaApi.OpenFileDialog();

			opendlg.Filter="Image Files (*.gif, *.jpg, *.jpeg, *.bmp, *.wmf, *.png)|*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png";

			// The text box is changed only when the user confirms a file.
			if(opendlg.ShowDialog()==DialogResult.OK)
			{
				text.Text=opendlg.FileName;
				opendlg.Dispose();
			}
		}

		private void SetFilesFoldersDefaults()
		{
			// A single ObjectInfo typed "PredefinedFolder" is shared as the Tag of all four roots.
			// That type marks them as fixed, non-draggable nodes.
			ObjectInfo treeObj=new ObjectInfo();
			TreeNode tempNode=new TreeNode();
			treeObj.Type="PredefinedFolder";

			// The roots are added in a fixed order, base, system, application data and temporary,
			// and that position is what tags 0x80 to 0x83 refer to when saving and loading.
			this.treeFiles.Nodes.Clear();

			//root node for base directory
			tempNode.ImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.SelectedImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.Tag=treeObj;
			tempNode.Text="Application Base Directory";

			this.treeFiles.Nodes.Add(tempNode);

			//root node for system folder
			tempNode=new TreeNode();
			tempNode.ImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.SelectedImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.Tag=treeObj;
			tempNode.Text="System Folder";

			this.treeFiles.Nodes.Add(tempNode);

			//root node for application data
			tempNode=new TreeNode();
			tempNode.ImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.SelectedImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.Tag=treeObj;
			tempNode.Text="ApplicationData Folder";

			this.treeFiles.Nodes.Add(tempNode);

			//root node for temporary folder
			tempNode=new TreeNode();
			tempNode.ImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.SelectedImageIndex=this.imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),true);
			tempNode.Tag=treeObj;
			tempNode.Text="Temporary Folder";

			this.treeFiles.Nodes.Add(tempNode);

			this.treeFiles.SelectedNode=this.treeFiles.Nodes[0];
		}

		private void treeFiles_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Predefined root folders cannot be dragged; every other node starts a move.
			if(((ObjectInfo)((TreeNode)e.Item).Tag).Type!="PredefinedFolder")
				this.DoDragDrop(e.Item, DragDropEffects.Move);			
		}

		private void treeFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only tree nodes are accepted, so files dragged in from outside are refused.
			if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{
				e.Effect=DragDropEffects.Move;
				return;
			}
			
			e.Effect = DragDropEffects.None;			
		}

		/// <summary>
		/// Tracks the node under the cursor while dragging. It is made the selected node because
		/// treeFiles_DragDrop takes its target from SelectedNode.
		/// </summary>
		private void treeFiles_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Check that there is a TreeNode being dragged.
			if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{	
				
				// Get a reference to the dragged node.
				TreeView tree=(TreeView)sender;
				TreeNode movedNode=(TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				
				Point p=new Point(e.X, e.Y);
				TreeNode enteredNode=tree.GetNodeAt(tree.PointToClient(p));
				
				// Make sure drop node isn't equal to or 
				// a child of the node being dragged.
				tree.SelectedNode=enteredNode;

				// Walks from the target up through its parents and refuses the drop if the dragged
				// node is among them. Dragging folder A over A\B visits B and then A, finds A, and
				// sets no effect, so a node cannot go into itself or its own subtree.
				for(;enteredNode != null; enteredNode=enteredNode.Parent) 
				{
					if(enteredNode == movedNode || enteredNode == null)
					{
						e.Effect = DragDropEffects.None;
						return;					
					}
				}

				e.Effect=DragDropEffects.Move;
			}
		}

		/// <summary>
		/// Moves the dragged node to the target selected during DragOver.
		/// </summary>
		private void treeFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{
				ObjectInfo targetNodeInfo=new ObjectInfo();
				
				// Get a reference to the TreeView control 
				// being dragged over.
				TreeView tree=(TreeView)sender;
				
				// Get a reference to the dragged node.
				TreeNode movedNode=(TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				
				//get a reference to the node overwhich the mouse was
				TreeNode targetNode=tree.SelectedNode;

				if(targetNode!=null)
				{
					targetNodeInfo=(ObjectInfo)targetNode.Tag;

					//remove the node
					movedNode.Remove();

					// A file target takes the node as a sibling just before it; a folder target
					// takes it as its last child. Every file lies under one of the folder roots,
					// so targetNode.Parent exists in the file case.
					if(targetNodeInfo.Type=="File")
					{
						//we were over another file, so add the node as a sibling
						targetNode.Parent.Nodes.Insert(targetNode.Index,movedNode);
					}
					else
					{
						//we were over a folder, so add the node as a child
						targetNode.Nodes.Add(movedNode);	
					}
				}

				// The moved node is scrolled into view and selected, so it stays highlighted after
				// the drop.
				movedNode.EnsureVisible();
				tree.SelectedNode=movedNode;
			}
		}
	}
}
