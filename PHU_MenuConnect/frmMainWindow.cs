/*
 * Hosts one frmMenuFile child window per menu file inside an MDI container, driven by the File
 * menu. New and Open go through openMenuFile, which reuses a child already showing the same file
 * name and shows a new child only when it reports menuFileInitialized. Save and Save As always
 * work on the active child: saveMenuFile falls back to saveMenuFileAs when the child has no file
 * name yet. Both file dialogs accept only .cbr files.
 */
using System;
using System.Windows.Forms;

namespace PHU_MenuConnect
{
	/// <summary>
	/// MDI main window of MHCFA MenuConnect: one frmMenuFile window per menu file.
	/// </summary>
	public class frmMainWindow : System.Windows.Forms.Form
	{
		// Form elements
		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem msiFile;
		private System.Windows.Forms.ToolStripMenuItem msiNew;
		private System.Windows.Forms.ToolStripMenuItem msiOpen;
		private System.Windows.Forms.ToolStripMenuItem msiSave;
		private System.Windows.Forms.ToolStripMenuItem msiSaveAs;
		private System.Windows.Forms.ToolStripSeparator msiSeparator;
		private System.Windows.Forms.ToolStripMenuItem msiExit;
		/// <summary>
		/// Both dialogs have RestoreDirectory set, so browsing in them does not leave the process's
		/// working folder changed afterwards.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.SaveFileDialog dlgSaveFile;

		// Form object's required designer variable(s)
		private System.ComponentModel.Container components = null;

		public frmMainWindow()
		{
			// Required for Designer support
			InitializeComponent();
		}

		#region Base class overrides
		/// <summary>
		/// Designer components are released only when disposing is true, that is, on an explicit
		/// Dispose rather than from the finalizer; the base class then disposes the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.msiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.msiNew = new System.Windows.Forms.ToolStripMenuItem();
			this.msiOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.msiSave = new System.Windows.Forms.ToolStripMenuItem();
			this.msiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.msiSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.msiExit = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.msMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMain
			// 
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.msiFile});
			this.msMain.Location = new System.Drawing.Point(0, 0);
			this.msMain.Name = "msMain";
			this.msMain.Size = new System.Drawing.Size(640, 24);
			this.msMain.TabIndex = 0;
			// 
			// msiFile
			// 
			this.msiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.msiNew,
			this.msiOpen,
			this.msiSave,
			this.msiSaveAs,
			this.msiSeparator,
			this.msiExit});
			this.msiFile.Name = "msiFile";
			this.msiFile.Text = "&File";
			// 
			// msiNew
			// 
			this.msiNew.Name = "msiNew";
			this.msiNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.msiNew.Text = "&New";
			this.msiNew.Click += new System.EventHandler(this.msiNew_Click);
			// 
			// msiOpen
			// 
			this.msiOpen.Name = "msiOpen";
			this.msiOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.msiOpen.Text = "&Open...";
			this.msiOpen.Click += new System.EventHandler(this.msiOpen_Click);
			// 
			// msiSave
			// 
			this.msiSave.Name = "msiSave";
			this.msiSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.msiSave.Text = "&Save";
			this.msiSave.Click += new System.EventHandler(this.msiSave_Click);
			// 
			// msiSaveAs
			// 
			this.msiSaveAs.Name = "msiSaveAs";
			this.msiSaveAs.Text = "Save &As...";
			this.msiSaveAs.Click += new System.EventHandler(this.msiSaveAs_Click);
			// 
			// msiExit
			// 
			this.msiExit.Name = "msiExit";
			this.msiExit.Text = "E&xit";
			this.msiExit.Click += new System.EventHandler(this.msiExit_Click);
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.DefaultExt = "cbr";
			this.dlgOpenFile.Filter = "CBR File|*.cbr";
			this.dlgOpenFile.RestoreDirectory = true;
			// 
			// dlgSaveFile
			// 
			this.dlgSaveFile.DefaultExt = "cbr";
			this.dlgSaveFile.Filter = "CBR File|*.cbr";
			this.dlgSaveFile.RestoreDirectory = true;
			// 
			// frmMainWindow
			// 
			this.ClientSize = new System.Drawing.Size(640, 560);
			this.Controls.Add(this.msMain);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.msMain;
			this.Name = "frmMainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MHCFA MenuConnect";
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Menu file methods
		// Opens a menu file window, or a new one when fileName is null; a file already open is
		// activated instead of opened twice.
		private void openMenuFile(string fileName)
		{
			// Declared outside the loop because the same variable later holds the newly created
			// window.
			frmMenuFile menuFileWindow = null;

			foreach(Form child in this.MdiChildren)
			{
				menuFileWindow = child as frmMenuFile;
				// A null fileName, which is what File › New passes, never matches, so New always
				// creates a window even when untitled ones exist. Names are compared as plain
				// strings, so one file reached through differently written paths is not recognised
				// as already open.
				if((null != menuFileWindow) && (null != fileName) && (fileName == menuFileWindow.menuFileName))
				{
					menuFileWindow.Activate();
					return;
				}
			}

			// The busy cursor covers the constructor, which may read the file; it is reset below
			// on both the shown and the discarded branch.
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			menuFileWindow = new frmMenuFile(fileName);
			// A window whose file could not be read, or whose configuration was cancelled, is
			// never shown.
			if(true == menuFileWindow.menuFileInitialized)
			{
				// MdiParent is set before Show so the window opens inside this frame rather than
				// as a top-level form.
				menuFileWindow.MdiParent = this;
				menuFileWindow.Show();
			}
			else
			{
				// The constructed but never shown form still owns window resources, so it is
				// disposed here rather than left for the collector.
				menuFileWindow.Dispose();
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		// Saves the active menu file window; a window without a file name asks for one.
		public void saveMenuFile()
		{
			// The as-cast gives null both when no child is active and when the active child is
			// another form type; either way Save does nothing.
			frmMenuFile menuFileWindow = this.ActiveMdiChild as frmMenuFile;

			if(null == menuFileWindow)
			{
				return;
			}

			// A null name marks a window created by File › New, which has no file to write to yet.
			if(null == menuFileWindow.menuFileName)
			{
				saveMenuFileAs();
			}
			else if(false == menuFileWindow.writeMenuFile(menuFileWindow.menuFileName))
			{
				MessageBox.Show("File write error");
			}
		}

		private void saveMenuFileAs()
		{
			frmMenuFile menuFileWindow = this.ActiveMdiChild as frmMenuFile;

			// When there is no active menu window, or the user cancels the dialog, nothing is
			// written and no message is shown.
			if((null != menuFileWindow) && (DialogResult.OK == dlgSaveFile.ShowDialog()))
			{
				// Saving over a file that another window holds is refused
				foreach(Form child in this.MdiChildren)
				{
					// The active window itself is skipped, so saving a window over its own file is
					// allowed; only a file held by a different child is refused.
					if((child != menuFileWindow) && (child is frmMenuFile) && ((child as frmMenuFile).menuFileName == dlgSaveFile.FileName))
					{
						MessageBox.Show("The file is opened by the application and could not be replaced");
						return;
					}
				}

				if(false == menuFileWindow.writeMenuFile(dlgSaveFile.FileName))
				{
					MessageBox.Show("File write error");
				}
			}
		}
		#endregion

		#region Windows Forms event handlers
		private void msiNew_Click(object sender, System.EventArgs e)
		{
			// Passing null means no open window can match, so a fresh untitled window is always
			// created.
			openMenuFile(null);
		}

		private void msiOpen_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog opens nothing.
			if(DialogResult.OK == dlgOpenFile.ShowDialog())
			{
				openMenuFile(dlgOpenFile.FileName);
			}
		}

		private void msiSave_Click(object sender, System.EventArgs e)
		{
			saveMenuFile();
		}

		private void msiSaveAs_Click(object sender, System.EventArgs e)
		{
			saveMenuFileAs();
		}

		private void msiExit_Click(object sender, System.EventArgs e)
		{
			// Each open window asks to save as it closes
			this.Close();
		}
		#endregion
	}
}
