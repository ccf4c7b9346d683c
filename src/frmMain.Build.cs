/*
 * Runs the designer's registry-change editor, client build and test, update build, and
 * server/update mirror lists. Each registry change is stored as a Common.RegChange in the Tag of a
 * node in treeRegistry. Key-path nodes have a null Tag, and SubKeyNode finds or creates them. The
 * save methods walk that tree depth-first. Building a client writes iuclient.iuc through the
 * shared update object and copies InstantUpdate.exe next to it. Building an update is queued in
 * workQue: CreateUpdateFile gathers files and registry changes and starts a background zip, and
 * ShowProgress records errors on the current queue entry and advances the queue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace InstantUpdate.Designer
{
	public partial class frmMain : Form
	{

#region - FILE STRUCTURE EDITOR -
		/// <summary>
		/// Walks down from searchIn one path segment at a time and returns the node for the last
		/// segment, creating any missing key nodes on the way. An empty path returns searchIn
		/// itself. For ["Software","X","Y"] it finds or adds "Software", recurses with
		/// ["","X","Y"], which is cleaned to ["X","Y"], and so on until "Y" is returned.
		/// RemoveEmptyLines always builds a new array, so the caller's array is never changed by
		/// the blanking below.
		/// </summary>
		private TreeNode SubKeyNode(string[] subkey, TreeNode searchIn)
		{
			RemoveEmptyLines(ref subkey);
			if (subkey.Length == 0) { return searchIn; } // Finished!

			foreach (TreeNode tn in searchIn.Nodes)
			{
				// Only key nodes (null Tag) are matched, compared case-insensitively, so a change
				// node whose text equals a segment is never descended into.
				if (tn.Tag == null && tn.Text.ToUpper() == subkey[0].ToUpper())
				{	// Found the node we are interested in...
					if (subkey.Length == 1) { return tn; } // We have found the last node we are looking for, return the end of the path.
					// Blanking the consumed segment works because the next call's RemoveEmptyLines
					// drops blank entries, which moves the next segment to index 0.
					subkey[0] = ""; // Already checked this part of the subkey, so it's not needed for the next call.

					return SubKeyNode(subkey, tn); // Dig deeper.
				}
			}

			// The 'treeRegistry'-tree does not contain the pathname we just tried to find, so add it.
			TreeNode newTreeNode = new TreeNode();
			newTreeNode.Text = subkey[0];
			// New key nodes get the icon for the ApplicationData folder path, so they show as
			// folders.
			newTreeNode.ImageIndex = imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), true);
			newTreeNode.SelectedImageIndex = imageListDocuments.IconIndex(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), true);
			searchIn.Nodes.Add(newTreeNode);

			if (subkey.Length == 1) { return newTreeNode; } // We have found the last node we are looking for, return the end of the path.
			subkey[0] = ""; // Already checked this part of the subkey, so it's not needed for the next call.
			return SubKeyNode(subkey, newTreeNode); // Dig deeper.
		}
#endregion

#region - REGISTRY CHANGE EDITOR -
		/// <summary>
		/// Replaces the array with a new one that keeps, in order, only entries whose trimmed text
		/// is not empty, so whitespace-only entries are dropped too.
		/// </summary>
		private void RemoveEmptyLines(ref string[] file)
		{
			List<string> tmpFile = new List<string>(file.Length);

			for (int i = 0; i < file.Length; i++)
			{
				if (file[i].Trim() != "")
				{ tmpFile.Add(file[i]); }
			}

			file = tmpFile.ToArray();
		}

		/// <summary>
		/// Accepts both slash styles and drops empty pieces, so "Software//X\\Y\\" gives
		/// ["Software","X","Y"].
		/// </summary>
		private string[] ParseSubKey(string subkey)
		{
			return subkey.Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Adds to changes the number of change nodes (non-null Tag) anywhere beneath nodes,
		/// recursing into every child collection. The caller must start changes at zero.
		/// </summary>
		private void GetNumRegChanges(ref int changes, TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag != null)
				{
					changes += 1;
				}

				if (n.Nodes.Count != 0)
				{
					GetNumRegChanges(ref changes, n.Nodes);
				}
			}
		}

		/// <summary>
		/// Writes each change to fs depth-first: a node's own change comes before its children's,
		/// and siblings follow tree order.
		/// </summary>
		private void SaveRegistryChanges(ref FileStream fs, TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag != null)
				{
					Common.WriteFiles.WriteRegChange(ref fs, (Common.RegChange)n.Tag);
				}

				if (n.Nodes.Count != 0)
				{
					SaveRegistryChanges(ref fs, n.Nodes);
				}
			}
		}

		/// <summary>
		/// A numChanges of -1 makes the top-level call count the changes once and return early if
		/// there are none. Recursive calls pass the counted value on so the count is not repeated.
		/// </summary>
		private void SaveRegistryChanges(ref Common.UpdateDetails upd, TreeNodeCollection nodes, int numChanges)
		{
			if (numChanges == -1)
			{
				numChanges = 0;
				GetNumRegChanges(ref numChanges, nodes);
				if (numChanges == 0) { return; } // No registry changes! Exit...
			}

			foreach (TreeNode n in nodes)
			{
				if (n.Tag != null)
				{
					// The change added to upd is a parsed copy, so the tree keeps the text as the
					// user typed it.
					upd.AddRegChange(ParseRegChange((Common.RegChange)n.Tag));
				}

				if (n.Nodes.Count != 0)
				{
					SaveRegistryChanges(ref upd, n.Nodes, numChanges);
				}
			}
		}

		/// <summary>
		/// Returns a new RegChange with SubKey, ValueName and ValueData run through ParseText.
		/// Operation, base key and value kind are copied unchanged.
		/// </summary>
		private Common.RegChange ParseRegChange(Common.RegChange reg)
		{
			return new Common.RegChange(reg.RegOperation, reg.RegBasekey,
				ParseText(reg.SubKey),
				ParseText(reg.ValueName),
				ParseText(reg.ValueData), reg.RegValueKind);
		}

		private void treeRegistry_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selecting any node first leaves edit mode and clears the fields. Edit and remove are
			// then enabled only for change nodes.
			ShowRegEditButtons(false);
			
			if (e.Node.Tag != null)
			{
				btnEditRegMod.Enabled = true;
				btnRemoveRegMod.Enabled = true;
			}
			else
			{
				btnEditRegMod.Enabled = false;
				btnRemoveRegMod.Enabled = false;
			}
		}

		private void treeRegistry_DoubleClick(object sender, EventArgs e)
		{
			// The edit button is enabled only when a change node is selected and edit mode is not
			// already active, so this guard also ensures SelectedNode.Tag holds a RegChange.
			if (btnEditRegMod.Enabled && ((MouseEventArgs)e).Button == MouseButtons.Left)
			{
				FillRegFields((Common.RegChange)treeRegistry.SelectedNode.Tag);
				ShowRegEditButtons(true);
			}
		}

		/// <summary>
		/// Prunes key nodes that no longer hold any change. If parent's subtree has no tagged node,
		/// parent is removed and the check repeats on its former parent, stopping at the first
		/// ancestor that still has a change or above a root node. For example, removing the only
		/// change under A\B deletes B and then A.
		/// </summary>
		private void RemoveEmptyKeys(TreeNode parent)
		{
			if (parent == null) { return; } // Some error occured...

			int numChanges = 0;
			TreeNode nextParent = null;
			// The parent's Parent is read before removal because a removed node is detached from
			// the tree.
			GetNumRegChanges(ref numChanges, parent.Nodes);
			
			// Check if parent is empty...
			if (numChanges == 0)
			{
				// Notify recursive delete...
				if (parent.Parent != null)
				{ nextParent = parent.Parent; }

				// Delete parent...
				RemoveTreeNode(parent);

				// Delete empty parents...
				RemoveEmptyKeys(nextParent);
			}
		}

		private void txtReg_TextChanged(object sender, EventArgs e)
		{
			btnAddRegMod.Enabled = btnApplyRegChange.Enabled = CanAddApplyRegChange();
		}

		private void btnRemoveRegMod_Click(object sender, EventArgs e)
		{
			// The parent is captured before removal, since it cannot be reached from the removed
			// node afterwards, and is then handed to RemoveEmptyKeys.
			TreeNode deadNodeParent = treeRegistry.SelectedNode.Parent;
			
			RemoveTreeNode(treeRegistry.SelectedNode);
			
			RemoveEmptyKeys(deadNodeParent);
		}

		private void btnEditRegMod_Click(object sender, EventArgs e)
		{
			FillRegFields((Common.RegChange)treeRegistry.SelectedNode.Tag);
			ShowRegEditButtons(true);
		}

		private void btnApplyRegChange_Click(object sender, EventArgs e)
		{
			// The edited node's parent is saved before btnAddRegMod_Click adds the new version of
			// the change. The node selected at that point is then removed and emptied keys above
			// the old parent are pruned.
			TreeNode deadNodeParent = treeRegistry.SelectedNode.Parent;
			
			btnAddRegMod_Click(sender, e);
			RemoveTreeNode(treeRegistry.SelectedNode);

			RemoveEmptyKeys(deadNodeParent);
		}

		private void btnCancelRegChange_Click(object sender, EventArgs e)
		{
			ShowRegEditButtons(false);
		}
		
		/// <summary>
		/// Switches between add mode (Add visible, fields reset) and edit mode (Apply and Cancel
		/// visible, Edit disabled so a second edit cannot start).
		/// </summary>
		private void ShowRegEditButtons(bool show)
		{
			if (show)
			{
				btnApplyRegChange.Visible = true;
				btnCancelRegChange.Visible = true;
				btnAddRegMod.Visible = false;
				btnEditRegMod.Enabled = false;
			}
			else
			{
				btnApplyRegChange.Visible = false;
				btnCancelRegChange.Visible = false;
				btnAddRegMod.Visible = true;
				btnEditRegMod.Enabled = true;
				ResetRegistryFields();
			}
		}

		/// <summary>
		/// Loads a change into the editor fields. Each switch maps an enum value to a combo index,
		/// so the combo items must stay in this order. A value not listed leaves that combo's
		/// selection as it was, and only six value kinds are mapped.
		/// </summary>
		private void FillRegFields(Common.RegChange regMod)
		{
			switch(regMod.RegBasekey)
			{
				case Common.RegBasekeys.HKEY_CLASSES_ROOT:
					comboRegBaseKey.SelectedIndex = 0;
					break;
				case Common.RegBasekeys.HKEY_CURRENT_CONFIG:
					comboRegBaseKey.SelectedIndex = 1;
					break;
				case Common.RegBasekeys.HKEY_CURRENT_USER:
					comboRegBaseKey.SelectedIndex = 2;
					break;
				case Common.RegBasekeys.HKEY_LOCAL_MACHINE:
					comboRegBaseKey.SelectedIndex = 3;
					break;
				case Common.RegBasekeys.HKEY_USERS:
					comboRegBaseKey.SelectedIndex = 4;
					break;
			}

			switch(regMod.RegOperation)
			{
				case Common.RegOperations.CreateValue:
					comboRegAction.SelectedIndex = 0;
					break;
				case Common.RegOperations.RemoveValue:
					comboRegAction.SelectedIndex = 1;
					break;
				case Common.RegOperations.CreateKey:
					comboRegAction.SelectedIndex = 2;
					break;
				case Common.RegOperations.RemoveKey:
					comboRegAction.SelectedIndex = 3;
					break;
			}

			switch(regMod.RegValueKind)
			{
				case Microsoft.Win32.RegistryValueKind.String:
					comboRegValueType.SelectedIndex = 0;
					break;
				case Microsoft.Win32.RegistryValueKind.ExpandString:
					comboRegValueType.SelectedIndex = 1;
					break;
				case Microsoft.Win32.RegistryValueKind.MultiString:
					comboRegValueType.SelectedIndex = 2;
					break;
				case Microsoft.Win32.RegistryValueKind.Binary:
					comboRegValueType.SelectedIndex = 3;
					break;
				case Microsoft.Win32.RegistryValueKind.DWord:
					comboRegValueType.SelectedIndex = 4;
					break;
				case Microsoft.Win32.RegistryValueKind.QWord:
					comboRegValueType.SelectedIndex = 5;
					break;
			}

			txtRegSubKey.Text = regMod.SubKey;
			txtRegValueName.Text = regMod.ValueName;
			txtRegValueData.Text = regMod.ValueData;
			
			// Put focus to the last field
			txtRegValueData.Focus();
		}

		/// <summary>
		/// Return moves focus along the chain base key, subkey, action, value type, value name,
		/// value data. Return in the last box commits the change.
		/// </summary>
		private void comboRegBaseKey_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{ txtRegSubKey.Focus(); }
		}

		private void txtRegSubKey_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{ comboRegAction.Focus(); }
		}

		private void comboRegAction_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{ comboRegValueType.Focus(); }
		}
		
		/// <summary>
		/// Shows only the fields each operation uses. Create Value needs name, type and data;
		/// Remove Value needs only the name; key operations need none of them. The add/apply
		/// buttons are re-evaluated because the required fields change with the action.
		/// </summary>
		private void comboRegAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (comboRegAction.SelectedIndex)
			{
				case 0: // Create Value
					lblValueName.Show();
					txtRegValueName.Show();
					lblValueType.Show();
					comboRegValueType.Show();
					lblValueData.Show();
					txtRegValueData.Show();
					break;

				case 1: // Remove Value
					lblValueName.Show();
					txtRegValueName.Show();
					lblValueType.Hide();
					comboRegValueType.Hide();
					lblValueData.Hide();
					txtRegValueData.Hide();
					break;

				case 2: // Create Key
				case 3: // Remove Key
					lblValueName.Hide();
					txtRegValueName.Hide();
					lblValueType.Hide();
					comboRegValueType.Hide();
					lblValueData.Hide();
					txtRegValueData.Hide();
					break;
			}

			btnAddRegMod.Enabled = btnApplyRegChange.Enabled = CanAddApplyRegChange();
		}

		/// <summary>
		/// Value operations need a non-blank subkey and value name. Key operations need only the
		/// subkey. Value data is never required, and no selection (index -1) gives false.
		/// </summary>
		private bool CanAddApplyRegChange()
		{
			switch (comboRegAction.SelectedIndex)
			{
				case 0: // Create Value
				case 1: // Remove Value
					if (txtRegSubKey.Text.Trim() != ""
						&& txtRegValueName.Text.Trim() != "")
					{ return true; }
					break;

				case 2: // Create Key
				case 3: // Remove Key
					if (txtRegSubKey.Text.Trim() != "")
					{ return true; }
					break;
			}
			
			return false;
		}

		private void comboRegValueType_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{ txtRegValueName.Focus(); }
		}

		private void txtRegValueName_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{ txtRegValueData.Focus(); }
		}

		private void txtRegValueData_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// The Apply button is visible only in edit mode, so its visibility decides whether
				// Return replaces the edited change or adds a new one.
				if (btnApplyRegChange.Visible)
				{
					// We are in 'Edit' mode...
					btnApplyRegChange_Click(sender, e);
				}
				else
				{
					// We are in 'Add' mode...
					btnAddRegMod_Click(sender, e);
				}
			}
		}
#endregion

#region - BUILD CLIENT -

		/// <summary>
		/// Clears the client build fields and empties the server mirror list. The move and remove
		/// buttons are disabled to match the empty list.
		/// </summary>
		private void SetBuildClientDefaults()
		{
			txtClientDirectory.Clear();
			chkSameasLocal.Checked = false;
			txtTestBaseDir.Clear();

			btnUpServerSite.Enabled = false;
			btnDownServerSite.Enabled = false;
			btnRemoveServerSite.Enabled = false;
			txtServerFileSite.Clear();
			lstServerSiteMirrors.Nodes.Clear();
		}
		
		/// <summary>
		/// Refuses to build without a server mirror. Otherwise it copies form values into the
		/// shared update object, creates the output folder if needed, and writes iuclient.iuc. It
		/// then copies InstantUpdate.exe from the program's own folder, overwriting any existing
		/// copy.
		/// </summary>
		private void BuildClient(object sender, EventArgs e)
		{
			if (lstServerSiteMirrors.Nodes.Count == 0)
			{
				MessageBox.Show("You need at least one server site mirror before you can build your client.\n\nFirst, fill in the textbox with the location of the server file (e.g. http://example.com/updates/%srv_filename%). Then press the 'Add Mirror' button.", "Build client error...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtServerFileSite.Focus();
				return;
			}

			update.CompanyName		= txtCompanyName.Text;
			update.ProductName		= txtProductName.Text;
			update.InstalledVersion		= txtCurrentVersion.Text;
			// Header alignment, text colour and indent come from the first header image of the
			// selected image template.
			update.HeaderImageAlign		= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].Align;
			update.HeaderTextColorName	= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].HeaderTextColor;
			update.HeaderTextIndent		= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].HeaderTextIndent;
			update.TopImage			= overlayHeader.OverlayImage;
			update.SideImage		= overlayWelcome.OverlayImage;
			update.ShowWelcomeScreen	= chkShowWelcome.Checked;
			// Mirror sites are taken from each node's Tag, the raw text, parsed now; the displayed
			// Text is not used.
			update.ServerFileSites		= TreeNodeTagsToPrettyStrings(lstServerSiteMirrors.Nodes);
			update.ClientServerSites	= Common.UpdateEngine.StringArrayToList(ref ClientMirrors);

			if (!System.IO.Directory.Exists(txtClientDirectory.Text))
			{
				try { System.IO.Directory.CreateDirectory(txtClientDirectory.Text); }
				catch (Exception ex)
				{
					MessageBox.Show("Client output folder \"" + txtClientDirectory.Text + "\" does not exist and could not be created. You must select a suitable output "
						+ "folder before you can build the client.\n\nFull Error:\n" + ex.Message, "Client build error...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					txtClientDirectory.Focus();
					txtClientDirectory.SelectAll();
					return;
				}
			}
			
			update.SaveClientDatav2(Path.Combine(txtClientDirectory.Text, "iuclient.iuc"));

			// Now copy updater.exe to the client directory...
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstantUpdate.exe"), Path.Combine(txtClientDirectory.Text, "InstantUpdate.exe"), true);
		}

		/// <summary>
		/// Builds a throwaway client in a new folder under ApplicationData\InstantUpdate\temp. The
		/// folder is named with the nine-digit "ddMMssfff" stamp (day, month, seconds,
		/// milliseconds). The updater is then launched on that client data against the chosen test
		/// base folder.
		/// </summary>
		private void btnTestClient_Click(object sender, EventArgs e)
		{
			string destDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"InstantUpdate\temp\");
			string baseDir;
			
			string dateMod = DateTime.Now.ToString("ddMMssfff");
			string tmpClientDir = Path.Combine(destDir, dateMod);

			// Transfer the required data...
			update.CompanyName		= txtCompanyName.Text;
			update.ProductName		= txtProductName.Text;
			update.InstalledVersion		= "0"; // This version ensures that all files will be installed for the test.
			update.ServerFileSites		= TreeNodeTagsToPrettyStrings(lstServerSiteMirrors.Nodes);
			update.HeaderImageAlign		= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].Align;
			update.HeaderTextColorName	= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].HeaderTextColor;
			update.HeaderTextIndent		= settings.ImageTemplates[cmbImageTemplates.SelectedIndex].HeaderImages[0].HeaderTextIndent;
			update.TopImage			= overlayHeader.OverlayImage;
			update.SideImage		= overlayWelcome.OverlayImage;
			update.ShowWelcomeScreen	= chkShowWelcome.Checked;

			// The test base folder is either the client output folder or its own folder, depending
			// on the checkbox.
			if (chkSameasLocal.Checked)
			{ baseDir = txtClientDirectory.Text; }
			else
			{ baseDir = txtTestBaseDir.Text; }

			// Let's verify that the folder exists first
			if (!Directory.Exists(baseDir))
			{
				// The test directory does not exist, so let's try to create it...
				try { Directory.CreateDirectory(baseDir); }
				catch (Exception ex)
				{
					MessageBox.Show("Client test folder \"" + baseDir + "\" does not exist and could not be created. You must select a suitable test folder before you can test the client.\n\nFull Error:\n" + ex.Message,
						"Client test error...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Brings the build-client panel into view so the user can correct whichever
					// folder box was used.
					designerToolbox.Select((int)SelectedGroup.CompileDeploy, (int)PanelCompileDeploy.BuildClient);
					if (chkSameasLocal.Checked)
					{
						txtClientDirectory.Focus();
						txtClientDirectory.SelectAll();
					}
					else
					{
						txtTestBaseDir.Focus();
						txtTestBaseDir.SelectAll();
					}
					return;
				}
			}

			Directory.CreateDirectory(tmpClientDir);

			update.SaveClientDatav2(Path.Combine(tmpClientDir, "iuclient.iuc"));
			
			// Now call updater.exe with the arguments noting that the client version is new!
			string updaterExec = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstantUpdate.exe");
			// A trailing backslash on baseDir is doubled, so "C:\T\" is passed as "C:\T\\" before
			// the closing quote. Under Windows command-line parsing, a single backslash before a
			// quote would escape the quote instead of ending the argument.
			System.Diagnostics.Process.Start(updaterExec,
				"-cdata:\"" + Path.Combine(tmpClientDir, "iuclient.iuc") + "\" -tbasedir:\"" + baseDir + (baseDir.EndsWith("\\") ? "\\" : "") + "\"");
		}

		private void chkSameasLocal_CheckedChanged(object sender, EventArgs e)
		{
			// When the test uses the client output folder, the separate test folder box and its
			// browse button are disabled.
			if (chkSameasLocal.Checked)
			{
				txtTestBaseDir.Enabled = false;
				btnTestBaseDir.Enabled = false;
			}
			else
			{
				txtTestBaseDir.Enabled = true;
				btnTestBaseDir.Enabled = true;
			}
		}
		
		private void btnTestBaseDir_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
			fd.ShowNewFolderButton = false;
			fd.Description = "Select a folder you wish to use as the test directory.";

			if (Directory.Exists(txtTestBaseDir.Text))
			{
				fd.SelectedPath = txtTestBaseDir.Text;
			}

			fd.ShowDialog();

			// The dialog result is ignored. On cancel, SelectedPath is either empty, so nothing
			// changes, or still the existing folder, which is written back unchanged.
			if (fd.SelectedPath != "")
			{
				txtTestBaseDir.Text = fd.SelectedPath;
			}

			fd.Dispose();
		}

		private void btnClientDirectory_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
			fd.ShowNewFolderButton = false;
			fd.Description = "Select a folder you wish to have the client files stored in.";

			if (Directory.Exists(txtClientDirectory.Text))
			{
				fd.SelectedPath = txtClientDirectory.Text;
			}

			fd.ShowDialog();

			if (fd.SelectedPath != "")
			{
				txtClientDirectory.Text = fd.SelectedPath;
			}

			fd.Dispose();
		}
#endregion

#region - BUILD UPDATE -

		/// <summary>
		/// Resets the update build fields. The filename defaults contain %product% and %version%
		/// placeholders that ParseText resolves for the previews and the output paths.
		/// </summary>
		private void SetBuildUpdateDefaults()
		{
			// Set default textbox entries...
			txtUpdateDirectory.Clear();
			txtSrvFilename.Text = "iupdata.ius";
			txtUpdFilename.Text = "$collapse(%product%.%version%).zip";
			
			// Disable all buttons to disallow mirror site reordering, editing and removal
			btnUpUpdateSite.Enabled = false;
			btnDownUpdateSite.Enabled = false;
			btnRemoveUpdateSite.Enabled = false;
			// Clear any textboxes containing data from last edited update.
			txtUpdateSite.Clear();
			// Clear all nodes from the update site mirror list
			lstUpdateSiteMirrors.Nodes.Clear();
		}

		/// <summary>
		/// Adds one UpdateFile per file node under parentNode, using the node's CompletePath as
		/// source and baseString plus its name as the relative target. It then recurses into each
		/// folder with the folder name and a backslash added. A file "a.dll" in folder "bin" under
		/// the base root becomes "base\bin\a.dll". GetFilesFolders fills both arrays.
		/// </summary>
		private void ProcessFileStructure(TreeNode parentNode, string baseString, ref Common.UpdateDetails updDetails)
		{
			TreeNode[] files = new TreeNode[0];
			TreeNode[] folders = new TreeNode[0];
			GetFilesFolders(parentNode, ref files, ref folders);

			for (int i = 0; i < files.Length; i++)
			{
				ObjectInfo o;
				o = (ObjectInfo)files[i].Tag;
				updDetails.AddUpdateFile(new Common.UpdateFile(o.CompletePath, baseString + o.Name, o.ExecuteFile, o.ExecuteBefore, o.CommandLineSwitch));
			}

			foreach (TreeNode folder in folders)
			{
				ObjectInfo o;
				o = (ObjectInfo)folder.Tag;
				ProcessFileStructure(folder, baseString + o.Name + "\\", ref updDetails);
			}
		}

		/// <summary>
		/// The update is not built here. A BuildUpdate task is appended to workQue and the queue is
		/// asked to proceed.
		/// </summary>
		private void BuildUpdate(object sender, EventArgs e)
		{
			workQue.Add(new TaskDetails(Task.BuildUpdate));
			ProcessNextInQue();
		}

		private void btnUpdateDirectory_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
			fd.ShowNewFolderButton = false;
			fd.Description = "Select a folder you wish to have the update files stored in.";

			if (Directory.Exists(txtUpdateDirectory.Text))
			{
				fd.SelectedPath = txtUpdateDirectory.Text;
			}

			fd.ShowDialog();

			if (fd.SelectedPath != "")
			{
				txtUpdateDirectory.Text = fd.SelectedPath;
			}

			fd.Dispose();
		}

		/// <summary>
		/// Replaces the shared update object with a fresh one, so values set by an earlier client
		/// build are not carried over. Errors found before zipping are not shown directly: the
		/// current queue entry is replaced by a copy carrying the exception, and the queue moves
		/// on.
		/// </summary>
		private void CreateUpdateFile()
		{
			update = new Common.UpdateEngine();
			Common.UpdateDetails ud = new Common.UpdateDetails();

			if (lstUpdateSiteMirrors.Nodes.Count == 0)
			{
				workQue[queItemOn] = new TaskDetails(workQue[queItemOn],
					new Exception("You need at least one update site mirror before you can build your update.\n\nFirst, fill in the textbox with the location of the update file (e.g. http://example.com/updates/%upd_filename%). Then press the 'Add Mirror' button."));
				ProcessNextInQue();
				return;
			}

			if (!System.IO.Directory.Exists(txtUpdateDirectory.Text))
			{
				try { System.IO.Directory.CreateDirectory(txtUpdateDirectory.Text); }
				catch (Exception ex)
				{
					workQue[queItemOn] = new TaskDetails(workQue[queItemOn],
						new Exception("Update output folder \"" + txtUpdateDirectory.Text + "\" does not exist and could not be created. You must select a suitable output folder before you can build the update.", ex));
					ProcessNextInQue();
					return;
				}
			}

			// The build button stays disabled until ShowProgress reports completion.
			btnBuildUpdate.Enabled = false;
			int numUpdateFilesSoFar = 0;
			// The four root nodes of treeFiles map, in order, to the base, system, appdata and
			// temp prefixes. InstallBaseDir is set if base added files, and InstallSysDir if the
			// count grew during system. For example, 3 base and 2 system files give counts 3 then
			// 5, so both flags are set. Appdata and temp set no flag.
			ProcessFileStructure(treeFiles.Nodes[0], "base\\", ref ud);
			
			numUpdateFilesSoFar = ud.UpdateFiles.Count; // So we can check if any files in 'system' have been added...
			if (numUpdateFilesSoFar > 0)
			{ update.InstallBaseDir = true; }

			ProcessFileStructure(treeFiles.Nodes[1], "system\\", ref ud);

			if (ud.UpdateFiles.Count > numUpdateFilesSoFar)
			{ update.InstallSysDir = true; }

			ProcessFileStructure(treeFiles.Nodes[2], "appdata\\", ref ud);
			ProcessFileStructure(treeFiles.Nodes[3], "temp\\", ref ud);

			// Passing -1 makes SaveRegistryChanges count changes first and add nothing when there
			// are none.
			SaveRegistryChanges(ref ud, treeRegistry.Nodes, -1);

			update.MinClientVersion		= "1.0.0.0 RC";
			update.ChangesText			= txtChanges.Text;
			update.ServerFileSites		= TreeNodeTagsToPrettyStrings(lstServerSiteMirrors.Nodes);
			update.UpdateFileSites		= TreeNodeTagsToPrettyStrings(lstUpdateSiteMirrors.Nodes);
			update.ClientServerSites	= Common.UpdateEngine.StringArrayToList(ref ClientMirrors);
			update.NewVersion			= txtCurrentVersion.Text;
			// The update type is cast straight from the combo index, so the combo items must
			// follow the UpdateType values in order.
			update.NewUpdateType		= (Common.UpdateType)comboUpdateType.SelectedIndex;

			ShowZipProgressDelegate showDel = new ShowZipProgressDelegate(ShowProgress);
			zipFiles = new ZipFiles(this, showDel);
			zipFiles.UpDetails = ud;
			zipFiles.ServerUpdateInfo = update;
			zipFiles.CompressionLevel = 7;
			zipFiles.UpdateFilename = Path.Combine(txtUpdateDirectory.Text, ParseText(txtUpdFilename.Text));
			zipFiles.ServerFilename = Path.Combine(txtUpdateDirectory.Text, ParseText(txtSrvFilename.Text));
			// Zipping runs on a background thread so the form stays responsive, and a background
			// thread does not keep the process alive on exit. Progress comes back through the
			// ShowProgress delegate given to ZipFiles along with the form.
			System.Threading.Thread zipThread = new System.Threading.Thread(new System.Threading.ThreadStart(zipFiles.RunZipProcess));
			zipThread.IsBackground = true;
			zipThread.Start();
		}
		
		/// <summary>
		/// Progress percent is complete divided by total times 100, truncated, so 250 of 1000 gives
		/// 25. A total of zero shows 0. The status text is replaced only by a non-empty, different
		/// message.
		/// </summary>
		private void ShowProgress(long totalSize, long totalComplete, bool done, string extraStatus, Exception ex)
		{
			// Display all required info...
			if (totalSize > 0L)
			{ progress.Value = (int)((((double)totalComplete) / ((double)totalSize)) * 100); }
			else
			{ progress.Value = 0; }

			if (extraStatus != statusPanel.Text && extraStatus != "")
			{ statusPanel.Text = extraStatus; }

			if (done)
			{
				btnBuildUpdate.Enabled = true;
				progress.Value = 0;
			}

			// An error is attached to the current queue entry. Whether the zip finished or failed,
			// a single ProcessNextInQue call moves the queue on.
			if (ex != null)
			{ workQue[queItemOn] = new TaskDetails(workQue[queItemOn], ex); }

			if (ex != null || done) // Ready to move on!
			{ ProcessNextInQue(); }
		}

		/// <summary>
		/// Converts each top-level node's Tag, the raw site text, through ParseText in list order.
		/// Child nodes are ignored, and the order the user set with up and down is kept.
		/// </summary>
		private List<string> TreeNodeTagsToPrettyStrings(TreeNodeCollection tns)
		{
			List<string> strings = new List<string>(tns.Count);
			for (int i = 0; i < tns.Count; i++)
			{ strings.Add(ParseText((string)tns[i].Tag)); }
			return strings;
		}
#endregion

#region - MIRROR SITES FUNCTIONS -
		private void btnAddSite_Click(object sender, EventArgs e)
		{
			TreeEx.TreeLE tList = null;
			InstantUpdate.Controls.PromptedTextBox tBox = null;
			string senderName;

			// Shared by both add buttons and both site text boxes; the boxes reach it through
			// Return in txtSite_KeyUp. The exact type test means a subclass of Button would not
			// match, and the control's name picks which list and box are used.
			if (sender.GetType() == typeof(Button) || sender.GetType() == typeof(InstantUpdate.Controls.PromptedTextBox))
			{
				senderName = ((Control)sender).Name;
			}
			else { return; } // Error occured, hopefully nothing seriously wrong...

			if (senderName == "btnAddServerSite" || senderName == "txtServerFileSite")
			{
				tList = lstServerSiteMirrors;
				tBox = txtServerFileSite;
			}
			else if (senderName == "btnAddUpdateSite" || senderName == "txtUpdateSite")
			{
				tList = lstUpdateSiteMirrors;
				tBox = txtUpdateSite;
			}

			string siteText = tBox.Text.Trim();
			if (siteText != "")
			{
				// The node shows the parsed text but keeps the raw text in Tag, so it can be
				// parsed again at build time and restored for label editing.
				TreeNode tn = new TreeNode(ParseText(siteText));
				tn.Tag = siteText;
				tList.Nodes.Add(tn);
				tBox.Clear();
				tList.SelectedNode = tn;
				// Selecting the new node and refocusing the empty box lets the user type the next
				// mirror straight away.
				tBox.Focus();
			}
		}

		private void btnRemoveSite_Click(object sender, EventArgs e)
		{
			TreeEx.TreeLE tList = null;
			Button removeButton = null;

			// Can be raised by either remove button or by one of the mirror lists itself. The
			// sender's name decides which list and remove button apply.
			if (sender.GetType() == typeof(Button))
			{
				if (((Button)sender).Name == "btnRemoveServerSite")
				{
					tList = lstServerSiteMirrors;
					removeButton = btnRemoveServerSite;
				}
				else if (((Button)sender).Name == "btnRemoveUpdateSite")
				{
					tList = lstUpdateSiteMirrors;
					removeButton = btnRemoveUpdateSite;
				}
			}
			else if (sender.GetType() == typeof(TreeEx.TreeLE))
			{
				if (((TreeEx.TreeLE)sender).Name == "lstServerSiteMirrors")
				{
					tList = lstServerSiteMirrors;
					removeButton = btnRemoveServerSite;
				}
				else if (((TreeEx.TreeLE)sender).Name == "lstUpdateSiteMirrors")
				{
					tList = lstUpdateSiteMirrors;
					removeButton = btnRemoveUpdateSite;
				}
			}

			if (tList.SelectedNode != null)
			{
				RemoveTreeNode(tList.SelectedNode);	
				// Once the list is empty, the remove button is disabled because there is nothing
				// left to select.
				if (tList.Nodes.Count == 0)
				{ removeButton.Enabled = false; }

				tList.Focus();
			}
		}

		private void btnUpSite_Click(object sender, EventArgs e)
		{
			TreeEx.TreeLE tList = null;

			if (sender.GetType() == typeof(Button))
			{
				if (((Button)sender).Name == "btnUpServerSite")
				{
					tList = lstServerSiteMirrors;
				}
				else if (((Button)sender).Name == "btnUpUpdateSite")
				{
					tList = lstUpdateSiteMirrors;
				}
			}

			// Moves the selected node up one place: it is detached first, since a node can belong
			// to only one collection, then reinserted and reselected. Requires a selected node
			// above index 0; a node at index 2 ends at index 1.
			int newIndex = tList.SelectedNode.Index;
			TreeNode newNode = tList.SelectedNode;
			tList.SelectedNode.Remove();
			tList.Nodes.Insert(newIndex - 1, newNode);

			tList.SelectedNode = tList.Nodes[newIndex - 1];
			tList.Focus();
		}

		private void btnDownSite_Click(object sender, EventArgs e)
		{
			TreeEx.TreeLE tList = null;

			if (sender.GetType() == typeof(Button))
			{
				if (((Button)sender).Name == "btnDownServerSite")
				{
					tList = lstServerSiteMirrors;
				}
				else if (((Button)sender).Name == "btnDownUpdateSite")
				{
					tList = lstUpdateSiteMirrors;
				}
			}

			// Moves the selected node down one place the same way. Requires a selected node that
			// is not last; a node at index 2 ends at index 3.
			int newIndex = tList.SelectedNode.Index;
			TreeNode newNode = tList.SelectedNode;
			tList.SelectedNode.Remove();
			tList.Nodes.Insert(newIndex + 1, newNode);

			tList.SelectedNode = tList.Nodes[newIndex + 1];
			tList.Focus();
		}

		private void txtSite_KeyUp(object sender, KeyEventArgs e)
		{
			// Return in either site box acts like pressing its Add button.
			if (e.KeyCode == Keys.Return)
			{
				btnAddSite_Click(sender, e);
			}
		}

		private void txtUpdFilename_TextChanged(object sender, EventArgs e)
		{
			// Shows the filename as ParseText resolves it, updated on every keystroke.
			lblUpdFilenamePreview.Text = ParseText(txtUpdFilename.Text);
		}

		private void txtSrvFilename_TextChanged(object sender, EventArgs e)
		{
			lblSrvFilenamePreview.Text = ParseText(txtSrvFilename.Text);
		}

		private void lstSiteMirrors_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Before the user edits a mirror label, the node text is swapped back to the raw text
			// in Tag, so the user edits the template rather than its parsed form.
			e.Node.Text = (string)e.Node.Tag;
		}
#endregion

	}
}
