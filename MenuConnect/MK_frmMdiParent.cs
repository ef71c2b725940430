/*
 * Main MDI window of the menu key editor: it opens one editor child for a blank menu, a hex file
 * or a key read over SPI, and routes Save, Save As, Print and Write to that child. The child is
 * always taken as MdiChildren[0], and every save, print or write first calls its
 * bSaveProgramsValues and goes on only when that returns true. The forms and Module1 share one key
 * buffer from pucMkAppGetKeyBuff; the open and read paths fill it first and then pick the editor
 * type from bytes in it. szHexFileName holds the current path, and the menu items switch between a
 * no-editor state (New, Open, Read, Firmware) and an editor-open state (Save, Save As, Write,
 * Print).
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MenuConnect
{
	unsafe public partial class MK_frmMdiParent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem msiFile;
		private System.Windows.Forms.ToolStripMenuItem msiMenuKeyFunctions;
		private System.Windows.Forms.ToolStripMenuItem msiHelp;
		private System.Windows.Forms.ToolStripMenuItem msiNewFile;
		private System.Windows.Forms.ToolStripMenuItem msiOpenFile;
		private System.Windows.Forms.ToolStripMenuItem msiSaveFile;
		private System.Windows.Forms.ToolStripMenuItem msiSaveFileAs;
		private System.Windows.Forms.ToolStripMenuItem msiPrintFileData;
		private System.Windows.Forms.ToolStripMenuItem msiExit;
		private System.Windows.Forms.ToolStripMenuItem msiReadMenuKey;
		private System.Windows.Forms.ToolStripMenuItem msiWriteMenuKey;
		private System.Windows.Forms.ToolStripMenuItem msiAbout;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.SaveFileDialog dlgSaveFile;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem msiFirmwareUpdate;
		private System.Windows.Forms.ToolStripMenuItem msi402s;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7066;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7067;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7068;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7071;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7072;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7073;
		private System.Windows.Forms.ToolStripMenuItem msi504;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7079;
		private System.Windows.Forms.ToolStripMenuItem msi31Z7075;

		/// <summary>
		/// Path of the current hex file; null means none is chosen yet, so bSaveFile prompts for
		/// one. It is cleared on a failed open, after a key read and by vEnableNewFile.
		/// </summary>
		public string szHexFileName;

		public MK_frmMdiParent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frmMdiParent));   
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.msiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.msiNewFile = new System.Windows.Forms.ToolStripMenuItem();
			this.msiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.msiSaveFile = new System.Windows.Forms.ToolStripMenuItem();
			this.msiSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
			this.msiPrintFileData = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.msiExit = new System.Windows.Forms.ToolStripMenuItem();
			this.msiMenuKeyFunctions = new System.Windows.Forms.ToolStripMenuItem();
			this.msiReadMenuKey = new System.Windows.Forms.ToolStripMenuItem();
			this.msiWriteMenuKey = new System.Windows.Forms.ToolStripMenuItem();
			this.msiFirmwareUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.msi402s = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7066 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7067 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7068 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7071 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7072 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7073 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7075 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi504 = new System.Windows.Forms.ToolStripMenuItem();
			this.msi31Z7079 = new System.Windows.Forms.ToolStripMenuItem();
			this.msiHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.msiAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();

			this.msMain.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// msMain
			// 
			this.msMain.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msiFile,
				this.msiMenuKeyFunctions,
				this.msiHelp
			});
			this.msMain.Location = new System.Drawing.Point (0, 0);
			this.msMain.Name = "msMain";
			this.msMain.Size = new System.Drawing.Size (624, 24);
			this.msMain.TabIndex = 1;
			this.msMain.Text = "menuStrip1";
			// 
			// msiFile
			// 
			this.msiFile.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msiNewFile,
				this.msiOpenFile,
				this.msiSaveFile,
				this.msiSaveFileAs,
				this.msiPrintFileData,
				this.exportToolStripMenuItem,
				this.msiExit
			});
			this.msiFile.Name = "msiFile";
			this.msiFile.Size = new System.Drawing.Size (37, 20);
			this.msiFile.Text = "File";
			// 
			// msiNewFile
			// 
			this.msiNewFile.Name = "msiNewFile";
			this.msiNewFile.Size = new System.Drawing.Size (152, 22);
			this.msiNewFile.Text = "New";
			this.msiNewFile.Click += this.msiNewFile_Click;
			// 
			// msiOpenFile
			// 
			this.msiOpenFile.Name = "msiOpenFile";
			this.msiOpenFile.Size = new System.Drawing.Size (152, 22);
			this.msiOpenFile.Text = "Open";
			this.msiOpenFile.Click += this.msiOpenFile_Click;
			// 
			// msiSaveFile
			// 
			this.msiSaveFile.Enabled = false;
			this.msiSaveFile.Name = "msiSaveFile";
			this.msiSaveFile.Size = new System.Drawing.Size (152, 22);
			this.msiSaveFile.Text = "Save";
			this.msiSaveFile.Click += this.msiSaveFile_Click;
			// 
			// msiSaveFileAs
			// 
			this.msiSaveFileAs.Enabled = false;
			this.msiSaveFileAs.Name = "msiSaveFileAs";
			this.msiSaveFileAs.Size = new System.Drawing.Size (152, 22);
			this.msiSaveFileAs.Text = "Save As";
			this.msiSaveFileAs.Click += this.msiSaveFileAs_Click;
			// 
			// msiPrintFileData
			// 
			this.msiPrintFileData.Enabled = false;
			this.msiPrintFileData.Name = "msiPrintFileData";
			this.msiPrintFileData.Size = new System.Drawing.Size (152, 22);
			this.msiPrintFileData.Text = "Print";
			this.msiPrintFileData.Click += this.msiPrintFileData_Click;
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Enabled = false;
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size (152, 22);
			this.exportToolStripMenuItem.Text = "Export CSV";
			this.exportToolStripMenuItem.Visible = false;
			// 
			// msiExit
			// 
			this.msiExit.Name = "msiExit";
			this.msiExit.Size = new System.Drawing.Size (152, 22);
			this.msiExit.Text = "Exit";
			this.msiExit.Click += this.msiExit_Click;
			// 
			// msiMenuKeyFunctions
			// 
			this.msiMenuKeyFunctions.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msiReadMenuKey,
				this.msiWriteMenuKey,
				this.msiFirmwareUpdate
			});
			this.msiMenuKeyFunctions.Name = "msiMenuKeyFunctions";
			this.msiMenuKeyFunctions.Size = new System.Drawing.Size (69, 20);
			this.msiMenuKeyFunctions.Text = "MenuKey";
			// 
			// msiReadMenuKey
			// 
			this.msiReadMenuKey.Name = "msiReadMenuKey";
			this.msiReadMenuKey.Size = new System.Drawing.Size (152, 22);
			this.msiReadMenuKey.Text = "Read";
			this.msiReadMenuKey.Click += this.msiReadMenuKey_Click;
			// 
			// msiWriteMenuKey
			// 
			this.msiWriteMenuKey.Name = "msiWriteMenuKey";
			this.msiWriteMenuKey.Size = new System.Drawing.Size (152, 22);
			this.msiWriteMenuKey.Text = "Write";
			this.msiWriteMenuKey.Enabled = false;
			this.msiWriteMenuKey.Click += this.msiWriteMenuKey_Click;
			// 
			// msiFirmwareUpdate
			// 
			this.msiFirmwareUpdate.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msi402s,
				this.msi504
			});
			this.msiFirmwareUpdate.Name = "msiFirmwareUpdate";
			this.msiFirmwareUpdate.Size = new System.Drawing.Size (152, 22);
			this.msiFirmwareUpdate.Text = "Firmware";
			// 
			// msi402s
			// 
			this.msi402s.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msi31Z7066,
				this.msi31Z7067,
				this.msi31Z7068,
				this.msi31Z7071,
				this.msi31Z7072,
				this.msi31Z7073,
				this.msi31Z7075
			});
			this.msi402s.Name = "msi402s";
			this.msi402s.Size = new System.Drawing.Size (152, 22);
			this.msi402s.Text = "402s";
			// 
			// msi31Z7066
			// 
			this.msi31Z7066.Name = "msi31Z7066";
			this.msi31Z7066.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7066.Text = "31Z7066";
			this.msi31Z7066.Click += this.msi31Z7066_Click;
			// 
			// msi31Z7067
			// 
			this.msi31Z7067.Name = "msi31Z7067";
			this.msi31Z7067.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7067.Text = "31Z7067";
			this.msi31Z7067.Click += this.msi31Z7067_Click;
			// 
			// msi31Z7068
			// 
			this.msi31Z7068.Name = "msi31Z7068";
			this.msi31Z7068.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7068.Text = "31Z7068";
			this.msi31Z7068.Click += this.msi31Z7068_Click;
			// 
			// msi31Z7071
			// 
			this.msi31Z7071.Name = "msi31Z7071";
			this.msi31Z7071.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7071.Text = "31Z7071";
			this.msi31Z7071.Click += this.msi31Z7071_Click;
			// 
			// msi31Z7072
			// 
			this.msi31Z7072.Name = "msi31Z7072";
			this.msi31Z7072.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7072.Text = "31Z7072";
			this.msi31Z7072.Click += this.msi31Z7072_Click;
			// 
			// msi31Z7073
			// 
			this.msi31Z7073.Name = "msi31Z7073";
			this.msi31Z7073.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7073.Text = "31Z7073";
			this.msi31Z7073.Click += this.msi31Z7073_Click;
			// 
			// msi31Z7075
			// 
			this.msi31Z7075.Name = "msi31Z7075";
			this.msi31Z7075.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7075.Text = "31Z7075";
			this.msi31Z7075.Click += this.msi31Z7075_Click;
			// 
			// msi504
			// 
			this.msi504.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msi31Z7079
			});
			this.msi504.Name = "msi504";
			this.msi504.Size = new System.Drawing.Size (152, 22);
			this.msi504.Text = "504";
			// 
			// msi31Z7079
			// 
			this.msi31Z7079.Name = "msi31Z7079";
			this.msi31Z7079.Size = new System.Drawing.Size (152, 22);
			this.msi31Z7079.Text = "31Z7079";
			this.msi31Z7079.Click += this.msi31Z7079_Click;
			// 
			// msiHelp
			// 
			this.msiHelp.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
				this.msiAbout
			});
			this.msiHelp.Name = "msiHelp";
			this.msiHelp.Size = new System.Drawing.Size (44, 20);
			this.msiHelp.Text = "Help";
			// 
			// msiAbout
			// 
			this.msiAbout.Name = "msiAbout";
			this.msiAbout.Size = new System.Drawing.Size (107, 22);
			this.msiAbout.Text = "About";
			this.msiAbout.Click += this.msiAbout_Click;
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "MenuKey File|*.hex";
			this.dlgOpenFile.Title = "Open MenuKey File";
			// 
			// dlgSaveFile
			// 
			this.dlgSaveFile.Filter = "MenuKey File|*.hex";
			this.dlgSaveFile.Title = "Save MenuKey File";
			// 
			// MK_frmMdiParent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (624, 444);
			this.Controls.Add (this.msMain);
			this.Icon = (System.Drawing.Icon) resources.GetObject ("$this.Icon");
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.msMain;
			this.Name = "MK_frmMdiParent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MenuKey";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.msMain.ResumeLayout (false);
			this.msMain.PerformLayout ();
			this.ResumeLayout (false);
			this.PerformLayout ();

		}
		#endregion

		/// <summary>
		/// Returns the text after the last backslash, or null when no path is set;
		/// "C:\\menus\\a.hex" gives "a.hex", and a path with no backslash gives LastIndexOf -1, so
		/// Substring(0) returns it whole.
		/// </summary>
		private String szGetFileName()
		{
			String szFilename     = null;


			if( (szHexFileName != null) &&
				(szHexFileName    != "")) {
				szFilename = szHexFileName.Substring(szHexFileName.LastIndexOf('\\') + 1); }
			
			return szFilename;
		}
		/// <summary>
		/// Writes the open editor's data to the key: the three MenuKey2 editors go through
		/// vMkAppWriteKey2Data and the three MenuKey one editors through vMkAppWriteKeyOneData.
		/// With no child open nothing happens.
		/// </summary>
		private void vWriteKeyData()
		{
			Form       frmOpenMenu      = null;

			if (MdiChildren.Length > 0) {
				frmOpenMenu = MdiChildren[0];

				if( (frmOpenMenu is MK_frm402S1GDataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm402S1GDataEntry).GetType())) ) {
					// The write runs only when the form has stored its values; Refresh repaints
					// the window first because the write then runs on the UI thread.
					if((frmOpenMenu as MK_frm402S1GDataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKey2Data(); 
					}
				}

				if( (frmOpenMenu is MK_frm402S2GDataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm402S2GDataEntry).GetType())) ) {
					if((frmOpenMenu as MK_frm402S2GDataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKey2Data(); 
					}
				}

				if( (frmOpenMenu is MK_frm504NGODataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm504NGODataEntry).GetType())) ) {
					if((frmOpenMenu as MK_frm504NGODataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKey2Data(); 
					}
				}

				if( (frmOpenMenu is MK_frmMicrocookHDDataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frmMicrocookHDDataEntry).GetType())) ) {
					if((frmOpenMenu as MK_frmMicrocookHDDataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKeyOneData(); 
					}
				}
		
				if( (frmOpenMenu is MK_frm400_500DataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm400_500DataEntry).GetType())) ) {
					if((frmOpenMenu as MK_frm400_500DataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKeyOneData(); 
					}
				}
		
				if( (frmOpenMenu is MK_frm500ThDataEntry) &&
					(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm500ThDataEntry).GetType())) ) {
					if((frmOpenMenu as MK_frm500ThDataEntry).bSaveProgramsValues()) {
						this.Refresh(); 
						Module1.vMkAppWriteKeyOneData(); 
					}
				}
			}
		}

		/// <summary>
		/// Asks for an oven type, creates a blank buffer of the matching key kind and opens its
		/// editor. The numbers passed to the CreateBlank calls match the cases vOpenKeyBuffer maps
		/// to the same editors (MenuKey2 0, 1, 3; MenuKey one 0 to 3), so keep the two tables in
		/// step.
		/// </summary>
		private void vCreatNewMenu()
		{
			Form                frmForm         = null;
			bool                bIsInitialized  = false;
			MK_frmSelectOvenType frmSelectOven   = null;


			frmSelectOven = new MK_frmSelectOvenType();
			// Cancelling leaves the buffer, the open editor and the menus as they were.
			if (frmSelectOven.ShowDialog() == DialogResult.Cancel) {
				return;
			}

			// The list index picks the case, so the order of entries in the selection form's list
			// must match these cases.
			switch(frmSelectOven.lstOvenTypes.SelectedItems[0].Index) 
			{
				case 0x00: //402s
					// The blank buffer is built before the editor is constructed.
					Module1.vMkAppMk2CreateBlank(0);
					frmForm        = new MK_frm402S1GDataEntry(true); 
					bIsInitialized = (frmForm as MK_frm402S1GDataEntry).bIsInitialized;
					break;

				case 0x01: //402s
					Module1.vMkAppMk2CreateBlank(1);
					frmForm        = new MK_frm402S2GDataEntry(true); 
					bIsInitialized = (frmForm as MK_frm402S2GDataEntry).bIsInitialized; 
					break;

				case 0x02: //400
					Module1.vMkAppMkOneCreateBlank(2);
					frmForm        = new MK_frm400_500DataEntry(true, 2);
					bIsInitialized = (frmForm as MK_frm400_500DataEntry).bIsInitialized;
					break;

				case 0x03: //500
					Module1.vMkAppMkOneCreateBlank(0);
					frmForm        = new MK_frm400_500DataEntry(true, 0);
					bIsInitialized = (frmForm as MK_frm400_500DataEntry).bIsInitialized;
					break;

				case 0x04: //Micro-Cook HD
					Module1.vMkAppMkOneCreateBlank(1);
					frmForm        = new MK_frmMicrocookHDDataEntry(true);
					bIsInitialized = (frmForm as MK_frmMicrocookHDDataEntry).bIsInitialized;
					break;

				case 0x05: //500Th
					Module1.vMkAppMkOneCreateBlank(3);
					frmForm        = new MK_frm500ThDataEntry (true);
					bIsInitialized = (frmForm as MK_frm500ThDataEntry).bIsInitialized;
					break;

				case 0x06: //504
					Module1.vMkAppMk2CreateBlank(3);
					frmForm        = new MK_frm504NGODataEntry(true); 
					bIsInitialized = (frmForm as MK_frm504NGODataEntry).bIsInitialized;
					break;
			}

			// An editor that reports it is not initialized is never shown, and the menus stay in
			// the no-editor state.
			if((frmForm != null) && (bIsInitialized == true)) {
				frmForm.MdiParent           = this;
				frmForm.Show();

				// Editor-open state: only one editor at a time, so New, Open, Read and Firmware
				// are off until vEnableNewFile turns them back on.
				msiNewFile.Enabled          = false;
				msiOpenFile.Enabled         = false;
				msiSaveFile.Enabled         = true;
				msiSaveFileAs.Enabled       = true;
				msiReadMenuKey.Enabled      = false;
				msiFirmwareUpdate.Enabled   = false;
				msiWriteMenuKey.Enabled     = true;
				msiPrintFileData.Enabled    = true;
			}
		}

		/// <summary>
		/// Returns the menus to the no-editor state and forgets the file path, so the next save of
		/// a new editor prompts for a name.
		/// </summary>
		public void vEnableNewFile()
		{
			msiNewFile.Enabled        = true;
			msiOpenFile.Enabled       = true;
			msiSaveFile.Enabled       = false;
			msiSaveFileAs.Enabled     = false;
			msiReadMenuKey.Enabled    = true;
			msiFirmwareUpdate.Enabled = true;
			msiWriteMenuKey.Enabled   = false;
			msiPrintFileData.Enabled  = false;
			szHexFileName             = null;
		}

		/// <summary>
		/// Returns false with no editor open or when the dialog is cancelled. After the first save
		/// the path is kept, so later saves overwrite the same file without asking.
		/// </summary>
		public bool bSaveFile()
		{        
			if (MdiChildren.Length <= 0) {
				return false;
			}

			if (szHexFileName == null)  {
				if (dlgSaveFile.ShowDialog() == DialogResult.OK) {
					szHexFileName = dlgSaveFile.FileName;
				} else {
					return false;
				}
			}

			return bWriteMenuToFile();
		}

		/// <summary>
		/// Callers must ensure an editor is open, since MdiChildren[0] throws otherwise. The
		/// editor's type sets iMenuKeyType, 1 for MenuKey2 and 0 for MenuKey one, and that value is
		/// passed to vMkAppWriteHexFile.
		/// </summary>
		private bool bWriteMenuToFile()
		{
			Form  frmOpenMenu   = null;
			Int32  iMenuKeyType = 0;
			bool   bStateFlag   = false;

			frmOpenMenu  = MdiChildren[0];

			if( (frmOpenMenu is MK_frm402S1GDataEntry) &&
				(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm402S1GDataEntry).GetType())) ) {
				// A failed save of the form's values stops the write before the file is touched.
				if(!(frmOpenMenu as MK_frm402S1GDataEntry).bSaveProgramsValues()) {
					return false;
				}
				(frmOpenMenu as MK_frm402S1GDataEntry).Text = "MenuKey2 - 402s (1st Generation) - " + szGetFileName();
				bStateFlag    = true;
				iMenuKeyType  = 1;
			}

			if( (frmOpenMenu is MK_frm402S2GDataEntry) &&
				(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm402S2GDataEntry).GetType())) ) {
				if(!(frmOpenMenu as MK_frm402S2GDataEntry).bSaveProgramsValues()) {
					return false;
				}
				(frmOpenMenu as MK_frm402S2GDataEntry).Text = "MenuKey2 - 402s - " + szGetFileName();
				bStateFlag    = true;
				iMenuKeyType  = 1;
			}

			if( (frmOpenMenu is MK_frm504NGODataEntry) &&
				(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm504NGODataEntry).GetType())) ) {
				if(!(frmOpenMenu as MK_frm504NGODataEntry).bSaveProgramsValues()) {
					return false;
				}
				(frmOpenMenu as MK_frm504NGODataEntry).Text = "MenuKey2 - 504 - " + szGetFileName();
				bStateFlag    = true;
				iMenuKeyType  = 1;
			}

			/////////////////////////////////////////////////////////////////////////
			//int mk1 handles

			if( (frmOpenMenu is MK_frmMicrocookHDDataEntry) &&
			(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frmMicrocookHDDataEntry).GetType())) ) {
				if(!(frmOpenMenu as MK_frmMicrocookHDDataEntry).bSaveProgramsValues()) {
					return false;
				}
				bStateFlag = true;
				iMenuKeyType = 0;
			}
	
			if( (frmOpenMenu is MK_frm400_500DataEntry) &&
				(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm400_500DataEntry).GetType())) ) {
				if(!(frmOpenMenu as MK_frm400_500DataEntry).bSaveProgramsValues()) {
					return false;
				}
				bStateFlag = true;
				iMenuKeyType = 0;
			}
	
			if( (frmOpenMenu is MK_frm500ThDataEntry) &&
				(MdiChildren[0].GetType() == ((frmOpenMenu as MK_frm500ThDataEntry).GetType())) ) {
				if(!(frmOpenMenu as MK_frm500ThDataEntry).bSaveProgramsValues()) {
					return false;
				}
				bStateFlag = true;
				iMenuKeyType = 0;
			}

			// A child that is none of the six editor types reaches here with the flag still false
			// and writes nothing.
			if (!bStateFlag) {
				MessageBox.Show("Not Implemented Yet.");
				return false;
			}

			// The cursor shows a wait state for the length of the file write.
			this.Cursor = Cursors.WaitCursor;
			Module1.vMkAppWriteHexFile(szHexFileName, iMenuKeyType);
			this.Cursor = Cursors.Default;
			return true;
		}

		/// <summary>
		/// Prints the open editor's data; the &amp;&amp; chain stores the form's values first and
		/// prints only if that succeeded. The Print item is enabled only while an editor is open,
		/// which keeps MdiChildren[0] valid.
		/// </summary>
		private void vPrintMenuKey()
		{
			Form frmForm = null;

			frmForm = MdiChildren[0];

			if( (frmForm is MK_frm402S1GDataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frm402S1GDataEntry).GetType())) &&
				 (frmForm as MK_frm402S1GDataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frm402S1GDataEntry).vPrintMenuKey();
			}

			if( (frmForm is MK_frm402S2GDataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frm402S2GDataEntry).GetType())) &&
				 (frmForm as MK_frm402S2GDataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frm402S2GDataEntry).vPrintMenuKey();
			}

			if( (frmForm is MK_frm504NGODataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frm504NGODataEntry).GetType())) &&
				 (frmForm as MK_frm504NGODataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frm504NGODataEntry).vPrintMenuKey();
			}

			/////////////////////////////////////////////////////////////////////////
			//int mk1 handles

			if( (frmForm is MK_frmMicrocookHDDataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frmMicrocookHDDataEntry).GetType())) &&
				 (frmForm as MK_frmMicrocookHDDataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frmMicrocookHDDataEntry).vPrintMenuKey();
			}
	
			if( (frmForm is MK_frm400_500DataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frm400_500DataEntry).GetType())) &&
				 (frmForm as MK_frm400_500DataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frm400_500DataEntry).vPrintMenuKey();
			}
	
			if( (frmForm is MK_frm500ThDataEntry) &&
				(MdiChildren[0].GetType() == ((frmForm as MK_frm500ThDataEntry).GetType())) &&
				 (frmForm as MK_frm500ThDataEntry).bSaveProgramsValues() ) {
				(frmForm as MK_frm500ThDataEntry).vPrintMenuKey();
			}
		}

		/// <summary>
		/// Closes the current editor and reopens a MenuKey2 editor from the controller type now in
		/// the buffer. Values 0x00 and 0xFF give the first-generation 402s editor and 0x01 the 402s
		/// editor.
		/// </summary>
		public void vSwitchMenyKey2OvenType()
		{
			Form            frmOpenMenu         = null;
			_MK_MK2_PROFILE  *pMkProfile          = null;
			byte             *pucDataBuffer       = null;

			// The old editor is closed before the buffer is read.
			MdiChildren[0].Close();
			pucDataBuffer = Module1.pucMkAppGetKeyBuff();

			// The profile is read in place from the shared buffer at the same fixed offset
			// vOpenKeyBuffer uses.
			pMkProfile = (_MK_MK2_PROFILE *)(pucDataBuffer + 31504);
			switch (pMkProfile->ubControllerType)
			{
				case 0x00:
				case 0xff:
					frmOpenMenu = new MK_frm402S1GDataEntry(false); 
					(frmOpenMenu as MK_frm402S1GDataEntry).Text = "MenuKey2 - 402s (1st Generation) - " + szGetFileName();
					break;
	
				case 0x01:
					frmOpenMenu = new MK_frm402S2GDataEntry(false);
					(frmOpenMenu as MK_frm402S2GDataEntry).Text = "MenuKey2 - 402s - " + szGetFileName();
					break;
			}
	
			// Any other controller type, 0x03 included, leaves no editor open and the menus
			// unchanged.
			if (frmOpenMenu != null) {
				frmOpenMenu.MdiParent       = this;
				frmOpenMenu.Show();

				msiNewFile.Enabled          = false;
				msiOpenFile.Enabled         = false;
				msiSaveFile.Enabled         = true;
				msiSaveFileAs.Enabled       = true;
				msiReadMenuKey.Enabled      = false;
				msiFirmwareUpdate.Enabled   = false;
				msiWriteMenuKey.Enabled     = true;
				msiPrintFileData.Enabled    = true;
			}
		}


		/// <summary>
		/// Reads an Intel HEX menu file into the key buffer and opens the editor of its type: a file of
		/// at most 2048 bytes (128 records) is a MenuKey one picked by the profile's oven class, a
		/// larger one a MenuKey2 picked by its controller type.
		/// </summary>
		private void vReadHexFile(string szFilePath)
		{
			// The array is sized for a MenuKey2 key even for a MenuKey one file.
			byte[]          arucMenuKeyFile     = new byte[Module1.MK_MK2_KEY_SIZE];
			byte             *pucDataBuffer       = Module1.pucMkAppGetKeyBuff();

			// If parsing fails the key buffer is left untouched, and the path set by
			// msiOpenFile_Click is cleared.
			if (!Module1.bReadIntelHexFile(szFilePath, arucMenuKeyFile)) {
				MessageBox.Show("Invalid MenuKey File");
				szHexFileName = null;
				return;
			}
			// Copies the whole array, so the shared buffer must hold at least MK_MK2_KEY_SIZE
			// bytes.
			System.Runtime.InteropServices.Marshal.Copy(arucMenuKeyFile, 0, (IntPtr)pucDataBuffer, arucMenuKeyFile.Length);
			// The file is read a second time just to count lines: with a 2048-byte MenuKey one
			// key, 2048 / 16 + 1 = 129 lines, which is 128 sixteen-byte data records plus the end
			// record. Any longer file is treated as a MenuKey2.
			vOpenKeyBuffer(File.ReadAllLines(szFilePath).Length <= Module1.MK_MK1_KEY_SIZE / 16 + 1);
		}

		// Opens the editor of the key in the buffer: a MenuKey one by its oven class, a MenuKey2 by
		// its controller type.
		private void vOpenKeyBuffer(bool bMenuKeyOne)
		{
			Form            frmOpenMenu         = null;
			byte             *pucDataBuffer       = Module1.pucMkAppGetKeyBuff();

			if (bMenuKeyOne) {
				// The profile is read in place from the shared buffer at a fixed offset. MenuKey
				// one editors keep their own titles, while MenuKey2 titles get the file name.
				switch (((_MK_MK1_PROFILE *)(pucDataBuffer + 2024))->ucOvenType)
				{
					case 0x00: frmOpenMenu = new MK_frm400_500DataEntry(false, 0); break;
					case 0x01: frmOpenMenu = new MK_frmMicrocookHDDataEntry(false); break;
					case 0x02: frmOpenMenu = new MK_frm400_500DataEntry(false, 2); break;
					case 0x03: frmOpenMenu = new MK_frm500ThDataEntry(false); break;
				}
			}
			else {
				switch (((_MK_MK2_PROFILE *)(pucDataBuffer + 31504))->ubControllerType)
				{
					case 0x00:
					// After a key read the path is null, so szGetFileName returns null and the
					// title ends in "- ", because concatenating null adds nothing.
					case 0xff: frmOpenMenu = new MK_frm402S1GDataEntry(false); frmOpenMenu.Text = "MenuKey2 - 402s (1st Generation) - " + szGetFileName(); break;
					case 0x01: frmOpenMenu = new MK_frm402S2GDataEntry(false); frmOpenMenu.Text = "MenuKey2 - 402s - " + szGetFileName(); break;
					case 0x03: frmOpenMenu = new MK_frm504NGODataEntry(false); frmOpenMenu.Text = "MenuKey2 - 504 - " + szGetFileName(); break;
				}
			}

			// An unknown type shows a message, forgets the path and leaves the menus in the
			// no-editor state.
			if (frmOpenMenu == null) {
				MessageBox.Show("Unknown Oven Type");
				szHexFileName = null;
				return;
			}
			frmOpenMenu.MdiParent       = this;
			frmOpenMenu.Show();

			msiNewFile.Enabled          = false;
			msiOpenFile.Enabled         = false;
			msiSaveFile.Enabled         = true;
			msiSaveFileAs.Enabled       = true;
			msiReadMenuKey.Enabled      = false;
			msiFirmwareUpdate.Enabled   = false;
			msiWriteMenuKey.Enabled     = true;
			msiPrintFileData.Enabled    = true;
		}

		// Reads the attached menu key through the SPI adapter into the key buffer and opens its
		// editor: a key whose MenuKey2 checksum holds is a MenuKey2, any other a MenuKey one.
		private void vReadKeyData()
		{
			this.Cursor = Cursors.WaitCursor;
			// Always transfers MK_MK2_KEY_SIZE bytes whatever the key kind; the flag is false here
			// and true in vFirmwareUpdate.
			bool bRead = Module1.bMkAppSpiTransfer(Module1.pucMkAppGetKeyBuff(), Module1.MK_MK2_KEY_SIZE, false);
			this.Cursor = Cursors.Default;
			// A failed transfer changes nothing, and the current path is kept.
			if (bRead) {
				// The data did not come from a file, so a later Save prompts for a name.
				szHexFileName = null;
				// A valid MenuKey2 checksum makes the argument false, which opens a MenuKey2
				// editor.
				vOpenKeyBuffer(!Module1.bMkAppMk2ChecksumValid());
			}
		}

		// Writes a firmware hex file through the SPI adapter to the key, which carries it to the
		// oven controller; bytes the file leaves out are erased (0xFF).
		private void vFirmwareUpdate(string szFirmwarePath)
		{
			// The image is sized like a MenuKey2 key, whatever the firmware file's length.
			byte[]          arucFirmware        = new byte[Module1.MK_MK2_KEY_SIZE];

			for (int i = 0; i < arucFirmware.Length; i++) {
				arucFirmware[i] = 0xFF; }
			// The bytes are filled before parsing so the reader writes only the addresses the file
			// contains.
			if (!Module1.bReadIntelHexFile(szFirmwarePath, arucFirmware)) {
				MessageBox.Show("Invalid Firmware File");
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			// Pinning keeps the array from moving while the transfer uses its pointer.
			fixed (byte* pucFirmware = arucFirmware) {
				if (Module1.bMkAppSpiTransfer(pucFirmware, arucFirmware.Length, true)) {
					// The cursor is reset before the confirmation box so the box is not shown with
					// the wait cursor; a failed transfer shows no message here.
					this.Cursor = Cursors.Default;
					MessageBox.Show("Firmware Update Complete");
				}
			}
			// Also resets the cursor on the failure path.
			this.Cursor = Cursors.Default;
		}

		#region Exit menu
		private void msiExit_Click(object sender, System.EventArgs e)
		{
			// Closing the main window ends the program (an open editor asks to save first); under
			// Mono Application.Exit leaves the message loop running while an editor is open.
			Close();
		}
		#endregion

		#region Help/About menu
		private void msiAbout_Click(object sender, System.EventArgs e)
		{
			MK_frmAbout frmAbout = null;

			frmAbout = new MK_frmAbout();
			// The About box is modal and blocks the main window until it is closed.
			frmAbout.ShowDialog();
		}
		#endregion

		#region File Menus
		private void msiNewFile_Click(object sender, System.EventArgs e)
		{
			vCreatNewMenu();
		}

		private void msiOpenFile_Click(object sender, System.EventArgs e)
		{
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				// The path is set before reading, and vReadHexFile clears it again if the file is
				// invalid or of unknown type.
				szHexFileName = dlgOpenFile.FileName;
				vReadHexFile    (szHexFileName);
			}
		}

		private void msiSaveFile_Click(object sender, System.EventArgs e)
		{
			bSaveFile();
		}

		private void msiSaveFileAs_Click(object sender, System.EventArgs e)
		{
			// Same guard as bSaveFile, so bWriteMenuToFile always has an editor to read.
			if (MdiChildren.Length <= 0)
			{
				return;
			}

			// Cancelling keeps the old path; a chosen path replaces it and is reused by later Save
			// calls.
			if (dlgSaveFile.ShowDialog() == DialogResult.OK)
			{
				szHexFileName = dlgSaveFile.FileName;
				// The result is ignored, so a failed write still leaves the new path in place.
				bWriteMenuToFile();
			}
		}

		private void msiPrintFileData_Click(object sender, System.EventArgs e)
		{
			vPrintMenuKey();
		}
		#endregion

		#region MenuKey Menus
		private void msiReadMenuKey_Click(object sender, System.EventArgs e)
		{
			vReadKeyData();
		}

		private void msiWriteMenuKey_Click(object sender, System.EventArgs e)
		{
			// Writes to the key only; the file on disk and szHexFileName are not changed.
			vWriteKeyData();
		}
		#endregion

		#region Firmware Menus
		private void msi31Z7066_Click(object sender, System.EventArgs e)
		{
			// The firmware items differ only in the hex file name passed to vFirmwareUpdate, each
			// a relative path under MK\\firmware.
			vFirmwareUpdate ("MK\\firmware\\31Z7066.hex");
		}

		private void msi31Z7067_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7067.hex");
		}

		private void msi31Z7068_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7068.hex");
		}

		private void msi31Z7071_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7071.hex");
		}

		private void msi31Z7072_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7072.hex");
		}

		private void msi31Z7073_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7073.hex");
		}

		private void msi31Z7075_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7075.hex");
		}

		private void msi31Z7079_Click(object sender, System.EventArgs e)
		{
			vFirmwareUpdate ("MK\\firmware\\31Z7079.hex");
		}
		#endregion
	}
}
