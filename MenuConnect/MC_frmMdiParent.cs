/*
 * This is the main MDI window. It builds its menus and, at construction, reads the last used
 * language from an ini file under the local application-data folder. It then translates every menu
 * caption from an Access language table through OLE DB. Menu clicks go to helpers that open or
 * save CBR child windows, switch the language across all children, show a single icon-library
 * window, format a removable stick, or write an auto-update marker file to it. szLanguage,
 * szApplicationPath and LanguageDBConnection are shared state, and all of them are set in
 * vInitialization before any other helper runs. The language is written back to the ini file when
 * the window closes.
 */
using System;
using System.Windows.Forms;

namespace MenuConnect
{
  public class MC_frmMdiParent : System.Windows.Forms.Form
  {
      #region Main Window Definition

      private System.Windows.Forms.MenuStrip msMain;
      private System.Windows.Forms.ToolStripMenuItem msiFile;
      private System.Windows.Forms.ToolStripMenuItem msiNewCBRFile;
      private System.Windows.Forms.ToolStripMenuItem msiOpenCBRFile;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      public System.Windows.Forms.ToolStripMenuItem msiSaveCBRFile;
      public System.Windows.Forms.ToolStripMenuItem msiSaveCBRFileAs;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem msiExit;
      private System.Windows.Forms.ToolStripMenuItem msiEdit;
      private System.Windows.Forms.ToolStripMenuItem msiFormatStick;
      private System.Windows.Forms.ToolStripMenuItem msiView;
      private System.Windows.Forms.ToolStripMenuItem msiViewAppDataBaseItems;
      private System.Windows.Forms.ToolStripMenuItem msiSelectLanguage;
      private System.Windows.Forms.OpenFileDialog dlgOpenFile;
      private System.Windows.Forms.SaveFileDialog dlgSaveFile;
      private System.Windows.Forms.ToolStripMenuItem msiHelp;
      private System.Windows.Forms.ToolStripMenuItem msiAbout;
      private System.Windows.Forms.ToolStripMenuItem msiEnableAutoUpdate;

      private System.ComponentModel.Container components;
      #endregion
      #region Variables


      /// <summary>
      /// This is the current UI language name. szGetText uses it as the column name in
      /// UI_Languages, Module1 message lookups use it as a key, and it is saved to Language.ini on
      /// close.
      /// </summary>
      string szLanguage;
      /// <summary>
      /// This holds the translated window title produced by vSetLanguage.
      /// </summary>
      string szFormTitel;
      /// <summary>
      /// This is the directory of the executable, with a trailing backslash. The language database
      /// path and the message lookups are built from it.
      /// </summary>
      string szApplicationPath;
      /// <summary>
      /// vSetLanguage opens and closes this connection around each batch of lookups. szGetText only
      /// works while it is open.
      /// </summary>
      System.Data.OleDb.OleDbConnection LanguageDBConnection;
      /// <summary>
      /// Each szGetText call replaces this command with a new one.
      /// </summary>
      System.Data.OleDb.OleDbCommand OLEDBCommand;
      #endregion

      #region Initialization of the application
      /// <summary>
      /// mustDispose becomes true only after both initialization steps succeed. If either step
      /// throws, the finally block disposes the half-built form before the exception propagates to
      /// the caller.
      /// </summary>
      public MC_frmMdiParent()
      {
        //
        // Required for Windows Form Designer support
        //
          bool mustDispose = false;
          try
          {
              InitializeComponent();
              vInitialization();
              mustDispose = true;
          }
          finally
          {
              if (!mustDispose)
              {
                  this.Dispose(true);
              }
          }
       }

      #region Dispose
      /// <summary>
      /// This is the standard dispose pattern: designer components are released only on an explicit
      /// dispose, and the base class always runs.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          if (components != null)
            {
            components.Dispose();
            }
        }
        base.Dispose(disposing);
      }
      #endregion
      #region Windows Form Designer generated code

      /// <summary>
      /// Builds the menu tree and the file dialogs. Save and Save As start disabled and are public
      /// fields, so enabling them is left to other code. The English captions set here are defaults
      /// that vSetLanguage overwrites by looking up each item's Name. The open dialog also accepts
      /// .hex files, but the save dialog offers only .cbr.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmMdiParent));
          this.msMain = new System.Windows.Forms.MenuStrip();
          this.msiFile = new System.Windows.Forms.ToolStripMenuItem();
          this.msiNewCBRFile = new System.Windows.Forms.ToolStripMenuItem();
          this.msiOpenCBRFile = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
          this.msiSaveCBRFile = new System.Windows.Forms.ToolStripMenuItem();
          this.msiSaveCBRFileAs = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
          this.msiExit = new System.Windows.Forms.ToolStripMenuItem();
          this.msiEdit = new System.Windows.Forms.ToolStripMenuItem();
          this.msiFormatStick = new System.Windows.Forms.ToolStripMenuItem();
          this.msiView = new System.Windows.Forms.ToolStripMenuItem();
          this.msiViewAppDataBaseItems = new System.Windows.Forms.ToolStripMenuItem();
          this.msiSelectLanguage = new System.Windows.Forms.ToolStripMenuItem();
          this.msiHelp = new System.Windows.Forms.ToolStripMenuItem();
          this.msiAbout = new System.Windows.Forms.ToolStripMenuItem();
          this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
          this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
          this.msiEnableAutoUpdate = new System.Windows.Forms.ToolStripMenuItem();
          this.msMain.SuspendLayout();
          this.SuspendLayout();
          // 
          // msMain
          // 
          this.msMain.BackColor = System.Drawing.SystemColors.Control;
          this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiFile,
            this.msiEdit,
            this.msiView,
            this.msiHelp});
          this.msMain.Location = new System.Drawing.Point(0, 0);
          this.msMain.Name = "msMain";
          this.msMain.Size = new System.Drawing.Size(624, 24);
          this.msMain.TabIndex = 0;
          this.msMain.Text = "Main Menu";
          // 
          // msiFile
          // 
          this.msiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiNewCBRFile,
            this.msiOpenCBRFile,
            this.toolStripSeparator2,
            this.msiSaveCBRFile,
            this.msiSaveCBRFileAs,
            this.toolStripSeparator1,
            this.msiExit});
          this.msiFile.Name = "msiFile";
          this.msiFile.Size = new System.Drawing.Size(37, 20);
          this.msiFile.Text = "&File";
          // 
          // msiNewCBRFile
          // 
          this.msiNewCBRFile.Name = "msiNewCBRFile";
          this.msiNewCBRFile.Size = new System.Drawing.Size(114, 22);
          this.msiNewCBRFile.Text = "&New";
          this.msiNewCBRFile.Click += new System.EventHandler(this.msiNewCBRFile_Click);
          // 
          // msiOpenCBRFile
          // 
          this.msiOpenCBRFile.Name = "msiOpenCBRFile";
          this.msiOpenCBRFile.Size = new System.Drawing.Size(114, 22);
          this.msiOpenCBRFile.Text = "&Open";
          this.msiOpenCBRFile.Click += new System.EventHandler(this.msiOpenCBRFile_Click);
          // 
          // toolStripSeparator2
          // 
          this.toolStripSeparator2.Name = "toolStripSeparator2";
          this.toolStripSeparator2.Size = new System.Drawing.Size(111, 6);
          // 
          // msiSaveCBRFile
          // 
          this.msiSaveCBRFile.Enabled = false;
          this.msiSaveCBRFile.Name = "msiSaveCBRFile";
          this.msiSaveCBRFile.Size = new System.Drawing.Size(114, 22);
          this.msiSaveCBRFile.Text = "&Save";
          this.msiSaveCBRFile.Click += new System.EventHandler(this.msiSaveCBRFile_Click);
          // 
          // msiSaveCBRFileAs
          // 
          this.msiSaveCBRFileAs.Enabled = false;
          this.msiSaveCBRFileAs.Name = "msiSaveCBRFileAs";
          this.msiSaveCBRFileAs.Size = new System.Drawing.Size(114, 22);
          this.msiSaveCBRFileAs.Text = "Save &As";
          this.msiSaveCBRFileAs.Click += new System.EventHandler(this.msiSaveCBRFileAs_Click);
          // 
          // toolStripSeparator1
          // 
          this.toolStripSeparator1.Name = "toolStripSeparator1";
          this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
          // 
          // msiExit
          // 
          this.msiExit.Name = "msiExit";
          this.msiExit.Size = new System.Drawing.Size(114, 22);
          this.msiExit.Text = "E&xit";
          this.msiExit.Click += new System.EventHandler(this.msiExit_Click);
          // 
          // msiEdit
          // 
          this.msiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiFormatStick,
            this.msiEnableAutoUpdate});
          this.msiEdit.Name = "msiEdit";
          this.msiEdit.Size = new System.Drawing.Size(39, 20);
          this.msiEdit.Text = "&Edit";
          // 
          // msiFormatStick
          // 
          this.msiFormatStick.Name = "msiFormatStick";
          this.msiFormatStick.Size = new System.Drawing.Size(188, 22);
          this.msiFormatStick.Text = "Format &Memory Stick";
          this.msiFormatStick.Click += new System.EventHandler(this.msiFormatStick_Click);
          // 
          // msiView
          // 
          this.msiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiViewAppDataBaseItems,
            this.msiSelectLanguage});
          this.msiView.Name = "msiView";
          this.msiView.Size = new System.Drawing.Size(44, 20);
          this.msiView.Text = "&View";
          // 
          // msiViewAppDataBaseItems
          // 
          this.msiViewAppDataBaseItems.Name = "msiViewAppDataBaseItems";
          this.msiViewAppDataBaseItems.Size = new System.Drawing.Size(141, 22);
          this.msiViewAppDataBaseItems.Text = "Icons Library";
          this.msiViewAppDataBaseItems.Click += new System.EventHandler(this.msiViewAppDataBaseItems_Click);
          // 
          // msiSelectLanguage
          // 
          this.msiSelectLanguage.Name = "msiSelectLanguage";
          this.msiSelectLanguage.Size = new System.Drawing.Size(141, 22);
          this.msiSelectLanguage.Text = "Language";
          this.msiSelectLanguage.Click += new System.EventHandler(this.msiSelectLanguage_Click);
          // 
          // msiHelp
          // 
          this.msiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiAbout});
          this.msiHelp.Name = "msiHelp";
          this.msiHelp.Size = new System.Drawing.Size(44, 20);
          this.msiHelp.Text = "&Help";
          // 
          // msiAbout
          // 
          this.msiAbout.Name = "msiAbout";
          this.msiAbout.Size = new System.Drawing.Size(107, 22);
          this.msiAbout.Text = "&About";
          this.msiAbout.Click += new System.EventHandler(this.msiAbout_Click);
          // 
          // dlgOpenFile
          // 
          this.dlgOpenFile.DefaultExt = "cbr";
          this.dlgOpenFile.Filter = "CBR File|*.cbr|MenuKey2 File|*.hex";
          this.dlgOpenFile.RestoreDirectory = true;
          // 
          // dlgSaveFile
          // 
          this.dlgSaveFile.DefaultExt = "cbr";
          this.dlgSaveFile.Filter = "CBR File|*.cbr";
          this.dlgSaveFile.Title = "CBR File";
          // 
          // msiEnableAutoUpdate
          // 
          this.msiEnableAutoUpdate.Name = "msiEnableAutoUpdate";
          this.msiEnableAutoUpdate.Size = new System.Drawing.Size(188, 22);
          this.msiEnableAutoUpdate.Text = "Enable Auto Update";
          this.msiEnableAutoUpdate.Click += new System.EventHandler(this.msiEnableAutoUpdate_Click);
          // 
          // MC_frmMdiParent
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(624, 444);
          this.Controls.Add(this.msMain);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.IsMdiContainer = true;
          this.Name = "MC_frmMdiParent";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Tag = "1";
          this.Text = "MC_frmMdiParent";
          this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMdiParent_FormClosing);
          this.msMain.ResumeLayout(false);
          this.msMain.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();
      }

      #endregion
      #endregion

      #region Gerneral Functions

      /// <summary>
      /// Finds the first ready removable drive whose root carries the Directory attribute. It
      /// refuses if there is none or if the drive is larger than 128 GiB. Otherwise it turns the
      /// drive letter into a zero-based index and hands it to the shell format dialog.
      /// </summary>
      private void vFormatDrive()
      {
          string szMessage;
          int nBuff;
          System.IO.DriveInfo[] drives = null;
          UInt32 uiStickDriveLetterBuff;
          System.IO.DriveInfo hidden_drive = null;
          System.Exception ex = null;

          szMessage = null;
          uiStickDriveLetterBuff = 0;

          drives = System.IO.DriveInfo.GetDrives();

          // An exception on one drive is shown to the user, and the loop moves on to the next
          // drive.
          for (nBuff = 0; nBuff < drives.Length; nBuff++)
          {
              try
              {
                  if (drives[nBuff].IsReady == false)
                  {
                      continue;
                  }

                  // This tests only the Directory bit, so a root with extra attributes such as
                  // Hidden still matches. vEnableAutoUpdate is stricter here.
                  if ((drives[nBuff].DriveType == System.IO.DriveType.Removable) &&
                      ((drives[nBuff].RootDirectory.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory))
                  {
                      hidden_drive = drives[nBuff];
                      break;
                  }
              }
              catch (System.Exception exBuff)
              {
                  ex = exBuff;
                  System.Windows.Forms.MessageBox.Show(ex.Message);
              }
          }

          if (hidden_drive == null)
          {
              // A null from the message lookup means there is no translation, so the English text
              // below is used instead.
              szMessage = Module1.szGetMessageText("MSG_STICK_NOT_FOUND", szLanguage, szApplicationPath);

              if (szMessage == null)
              {
                  szMessage = "USB-stick not connected";
              }
              System.Windows.Forms.MessageBox.Show(szMessage);
          }
          else if ((UInt64)hidden_drive.TotalSize > (UInt64)((UInt64)128 * (UInt64)1024 * (UInt64)1024 * (UInt64)1024))
          {
              // This is reached when the stick holds more than 128 × 1024³ = 137,438,953,472
              // bytes. All operands are UInt64, so the product cannot overflow.
              szMessage = Module1.szGetMessageText("MSG_SITCKSIZE_BIG", szLanguage, szApplicationPath);

              if (szMessage == null)
              {
                  szMessage = "USB-Stick Size is not supported";
              }
              System.Windows.Forms.MessageBox.Show(szMessage);
          }
          else
          {
              // 'A' is 0x41, so the index is zero-based: a name of "E:\" gives 0x45 − 0x41 = 4.
              uiStickDriveLetterBuff = (UInt32)((UInt32)System.Convert.ToUInt32(hidden_drive.Name[0]) - 0x41);

              // Only indexes 3 to 25, meaning D to Z, are formatted. A, B and C are never passed
              // on, and any character outside A–Z falls outside the range.
              if ((uiStickDriveLetterBuff > 2) && (uiStickDriveLetterBuff < 26))
              {
                  UInt32 erroretrn = Module1.SHFormatDrive(this.Handle, uiStickDriveLetterBuff, (UInt32)0xFFFF, (UInt32)0x00000000);
              }
          }
      }
      /// <summary>
      /// Uses the same stick search and size limit as vFormatDrive. It then creates a marker file
      /// named autoupd.ate in the stick's root and confirms success with a message.
      /// </summary>
      private void vEnableAutoUpdate()
      {
          string szMessage = null;
          int nBuff;
          System.IO.DriveInfo[] drives;
          System.IO.DriveInfo hidden_drive = null;
          bool bResult;
          System.Exception ex;
          System.IO.FileStream fStream;
          string sAutoupdateFileBuff;
          System.Exception exBuff = null;

          sAutoupdateFileBuff = null;
          fStream = null;
          System.IO.BinaryWriter writer = null;
          ex = null;

          UInt32 uiStickDriveLetterBuff = 0;
          bResult = false;

          drives = System.IO.DriveInfo.GetDrives();

          for (nBuff = 0; nBuff < drives.Length; nBuff++)
          {
              try
              {
                  if (drives[nBuff].IsReady == false)
                  {
                      continue;
                  }

                  // Unlike vFormatDrive, this requires the root's attributes to equal Directory
                  // exactly. A root that is also Hidden or System is skipped.
                  if ((drives[nBuff].DriveType == System.IO.DriveType.Removable) &&
                      (drives[nBuff].RootDirectory.Attributes == System.IO.FileAttributes.Directory))
                  {
                      hidden_drive = drives[nBuff];
                      break;
                  }
              }
              catch (System.Exception exception)
              {
                  exBuff = exception;
                  System.Windows.Forms.MessageBox.Show(exBuff.Message);
              }
          }

          if (hidden_drive == null)
          {
              szMessage = Module1.szGetMessageText("MSG_STICK_NOT_FOUND", szLanguage, szApplicationPath);

              if (szMessage == null)
              {
                  szMessage = "USB-stick not connected";
              }
              System.Windows.Forms.MessageBox.Show(szMessage);
          }
          else if ((UInt64)hidden_drive.TotalSize > (UInt64)((UInt64)128 * (UInt64)1024 * (UInt64)1024 * (UInt64)1024))
          {
              szMessage = Module1.szGetMessageText("MSG_SITCKSIZE_BIG", szLanguage, szApplicationPath);

              if (szMessage == null)
              {
                  szMessage = "USB-Stick Size is not supported";
              }
              System.Windows.Forms.MessageBox.Show(szMessage);
          }
          else
          {
              // The drive name already ends in a backslash, so "E:\" gives "E:\autoupd.ate".
              sAutoupdateFileBuff = hidden_drive.Name + "autoupd.ate";
              try
              {
                  // FileMode.Create replaces any existing marker file, cutting it to zero length.
                  fStream = new System.IO.FileStream(sAutoupdateFileBuff, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                  writer = new System.IO.BinaryWriter(fStream);

                  // BinaryWriter.Write(string) writes a length prefix and then the UTF-8 bytes, so
                  // the file is not a plain text line.
                  writer.Write("ZenneNia Auto Update");
                  bResult = true;
              }
              catch (System.Exception exceptionBuff)
              {
                  ex = exceptionBuff;
                  // Closing the writer also closes the stream under it.
                  if (writer != null)
                  {
                      writer.Close();
                  }
                  System.Windows.Forms.MessageBox.Show(ex.Message);
                  bResult = false;
              }
              // On the success path this is the only close. On the failure path the writer was
              // already closed in the catch, and closing it again has no further effect.
              if (writer != null)
              {
                  writer.Close();
              }
          }

          // The confirmation appears only when the file was written. Every earlier failure has
          // already shown its own message.
          if (bResult == true)
          {
              szMessage = Module1.szGetMessageText("MC_MSG_AUTO_UPDATE_ENABLED", szLanguage, szApplicationPath);

              if (szMessage == null)
              {
                  szMessage = "Auto update is enabled";
              }
              System.Windows.Forms.MessageBox.Show(szMessage);
          }
      }
      #endregion

      #region Functions for initializtion in the beginning of runing the application
      /// <summary>
      /// Works out the application path and the database connection string, reads the saved
      /// language (falling back to English), and then applies the translations. The order matters
      /// because vSetLanguage needs both szLanguage and the connection string.
      /// </summary>
      private void vInitialization()
      {
      
      
          //Declarations
          System.IO.StreamReader iniFile = null;
          
          
          string sBuff = null;

          //Create Database Connection Object
          LanguageDBConnection = new System.Data.OleDb.OleDbConnection();

          //Read current working directory

          szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
          // For "X:\Tool\App.exe" the last backslash is at index 7.
          int nBuff = szApplicationPath.LastIndexOf('\\');
          // Remove(8) cuts everything after that backslash and leaves "X:\Tool\".
          szApplicationPath = szApplicationPath.Remove(nBuff + 1);
          
          // This uses the Jet 4.0 OLE DB provider on the language database, which lives under
          // MC\AppDatabase next to the executable.
          LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
            "Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

          //Read last saved data from fle
          sBuff = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\";

          try
          {
              // This folder is also the place vExitApplication writes to on close.
              iniFile = new System.IO.StreamReader(sBuff + "MC\\Language.ini");

              // Only the first line is read. An empty file gives null, which fails every
              // comparison below and so falls back to English.
              szLanguage = iniFile.ReadLine();

              //Fall back to English if the language is not supported
              if ((szLanguage != "English") && (szLanguage != "Spanish") && (szLanguage != "Portuguese") && (szLanguage != "French") && (szLanguage != "German") && (szLanguage != "Dutch") && 
                  (szLanguage != "Danish") && (szLanguage != "Italian") && (szLanguage != "Russian") && (szLanguage != "Polish") && (szLanguage != "Finnish") && (szLanguage != "Swedish") &&
                  (szLanguage != "Norwegian") && (szLanguage != "Arabic") && (szLanguage != "Thai") && (szLanguage != "Korean") && (szLanguage != "Japanese") && (szLanguage != "Chinese"))
              {
                  // Any name outside the 18 listed ends up here. Because szGetText uses the name
                  // as a column, an unlisted name would otherwise make every lookup fail.
                  szLanguage = "English";
              }
          }
          catch (System.Exception)
          {
              // A missing file or folder lands here. The folder is created so that
              // vExitApplication can write the ini file when the window closes.
              szLanguage = "English";
              if(System.IO.Directory.Exists(sBuff+"\\MC") == false)
                System.IO.Directory.CreateDirectory(sBuff+"\\MC");
          }

          // The reader exists only if opening the file succeeded.
          if (iniFile != null)
          {
            iniFile.Close();
          }
          // szLanguage must already be set at this point.
          vSetLanguage();

          this.Text = szFormTitel;
      }
      /// <summary>
      /// Opens the language database, sets the window title and every menu caption through
      /// szGetText, and closes the connection. If opening fails, the error is only shown. Every
      /// lookup then fails and each caption becomes its control Name. Both vInitialization and
      /// vSelectLanguage call this.
      /// </summary>
      private void vSetLanguage()
      {
        //Declarations

          System.Data.OleDb.OleDbDataReader drBuff=null;
          System.Exception ex=null;

          //Open Database
          try
          {
              // The connection is closed at the end of this method, so each call opens it again.
              LanguageDBConnection.Open();

          }
          catch (System.Exception exBuff)
          {
              ex = exBuff;
              System.Windows.Forms.MessageBox.Show(ex.Message);
          }



        //
        // Update by current language
        //
          szFormTitel = szGetText(this.szLanguage, this.Name);

          this.Text = szFormTitel;
          //Menus

          msiEdit.Text = szGetText(this.szLanguage, msiEdit.Name);
          // Each lookup key is the control's Name. Renaming a menu item in the designer therefore
          // breaks its translation, and the new Name is shown as the caption.
          msiExit.Text= szGetText(this.szLanguage, msiExit.Name);
          msiFile.Text  = szGetText(this.szLanguage, msiFile.Name);
          msiFormatStick.Text  = szGetText(this.szLanguage, msiFormatStick.Name);
          msiEnableAutoUpdate.Text = szGetText(this.szLanguage, msiEnableAutoUpdate.Name);
          msiNewCBRFile.Text   = szGetText(this.szLanguage, msiNewCBRFile.Name);
          msiOpenCBRFile.Text  = szGetText(this.szLanguage, msiOpenCBRFile.Name);
          msiSaveCBRFile.Text  = szGetText(this.szLanguage, msiSaveCBRFile.Name);
          msiSaveCBRFileAs.Text= szGetText(this.szLanguage, msiSaveCBRFileAs.Name);
          msiView.Text = szGetText(this.szLanguage, msiView.Name);
          msiSelectLanguage.Text = szGetText(this.szLanguage, msiSelectLanguage.Name);
          msiViewAppDataBaseItems.Text  = szGetText(this.szLanguage, msiViewAppDataBaseItems.Name);
          msiAbout.Text = szGetText(this.szLanguage, msiAbout.Name);
          msiHelp.Text= szGetText(this.szLanguage, msiHelp.Name);
          if (drBuff != null )
          {
            if (drBuff.IsClosed == false)
            {
              drBuff.Close();
            }
          }
          // Close on a connection that failed to open does not throw, so this line also runs
          // safely after the catch above.
          LanguageDBConnection.Close();

      }

      #endregion

      #region Language Functions
      /// <summary>
      /// Reads one caption from UI_Languages. The language is used as the column and "1:" plus
      /// szTextId is matched against ObjectId. Any failure returns szTextId unchanged: a closed
      /// connection, an unknown column, no matching row, or a null cell. So callers never get null
      /// unless szTextId itself is null.
      /// </summary>
      private string szGetText(string szLanguage, string szTextId)
      {
          //Declarations
          string sBuff = null;
          System.Data.OleDb.OleDbDataReader drBuff=null;

          try
          {
              // The column name cannot be a parameter, so it is wrapped in brackets. Any ']'
              // inside it is doubled so that it cannot close the bracket early.
              OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] " +
                                                                "FROM " +
                                                                "UI_Languages " +
                                                                "WHERE " +
                                                                "    (" +
                                                                "ObjectId" +
                                                                "= ?" +
                                                                ")"
                                                                , LanguageDBConnection);
              // OLE DB binds the ? placeholders by position, so the parameter name is ignored. For
              // msiFile the value sent is "1:msiFile".
              OLEDBCommand.Parameters.AddWithValue("@ObjectId", "1:" + szTextId);
              drBuff = OLEDBCommand.ExecuteReader();
              drBuff.Read();
              // The result of Read() is not checked. When there is no row, GetString throws, and
              // the catch returns the id instead.
              sBuff = drBuff.GetString(0);

          }
          catch (System.Exception )
          {
              sBuff = szTextId;
          }
          return sBuff;
      }
      #endregion

      #region Local Functions

      /// <summary>
      /// Asks for a new language and applies it to this window. It then passes the language to the
      /// icon-library child, if one is open, and to every other MDI child. Cancelling the dialog
      /// leaves everything unchanged.
      /// </summary>
      private void vSelectLanguage()
      {
          //Declarations
          Form frmChildBuff = null;
          int nBuff;
          int nFormRepositoryIndex;
          MC_frmSelectLanguage frmLanguageSelection = null;
          MC_frmAppDatabase frmAppDatabaseRepo = null;
          frmChildBuff = null;

          frmLanguageSelection = new MC_frmSelectLanguage(this.szLanguage);
          if (frmLanguageSelection.ShowDialog() != System.Windows.Forms.DialogResult.OK)
          {
              return;
          }

          // The language is taken from the dialog only after OK.
          szLanguage = frmLanguageSelection.szLanguage;
          vSetLanguage();

          //Now scan all opened windows and update all of them
          //

          nFormRepositoryIndex = -1;

          // This instance is created only so its runtime type can be compared with each child's
          // type.
          frmAppDatabaseRepo = new MC_frmAppDatabase(szLanguage,false);
          

          // The exact type is compared, and only the first matching child is updated.
          // vViewAppDatabaseRepo keeps at most one such window open.
          for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
          {
              
              if (frmAppDatabaseRepo.GetType() == MdiChildren[nBuff].GetType())
              {
                  nFormRepositoryIndex = nBuff;
                  frmChildBuff=this.MdiChildren[nBuff] as MC_frmAppDatabase;
                  (frmChildBuff as MC_frmAppDatabase).vSetLanguage(this.szLanguage);
                  break;
              }
              else
              {
                  continue;
              }
          }



          // This relies on every child other than the icon-library window being an MC_frmCBRFile.
          // If no library window exists, nFormRepositoryIndex stays −1 and every child is treated
          // as a CBR window.
          for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
          {
             
            if (nFormRepositoryIndex != nBuff)
            {
              frmChildBuff = this.MdiChildren[nBuff] as MC_frmCBRFile;
                  (frmChildBuff as MC_frmCBRFile).vSetLanguage(this.szLanguage);
            }
            
          }
      }

      /// <summary>
      /// Keeps a single icon-library window. An existing one is brought to the front. Otherwise a
      /// new one is built with the true flag and shown as an MDI child.
      /// </summary>
      private void vViewAppDatabaseRepo()
      {
          //Declarations
          int nBuff;
          Form frmChildBuff = null;
          MC_frmAppDatabase frmAppDatabaseRepo = null;

          // This is built with false only so its type can be compared, and it is disposed of once
          // an existing window is found.
          frmAppDatabaseRepo = new MC_frmAppDatabase(szLanguage,false);

          for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
          {
              frmChildBuff = this.MdiChildren[nBuff] as MC_frmAppDatabase;

              if (frmAppDatabaseRepo.GetType() == MdiChildren[nBuff].GetType())
              {
                  MdiChildren[nBuff].Activate();
                  frmAppDatabaseRepo.Dispose();
                  frmChildBuff = null;
                  return;
              }
              else
              {
                  continue;
              }
          }

          // The wait cursor covers construction, which may take a while, and is reset after Show.
          this.Cursor = System.Windows.Forms.Cursors.AppStarting;
          frmAppDatabaseRepo = new MC_frmAppDatabase(this.szLanguage, true);
          frmAppDatabaseRepo.MdiParent = this;
          frmAppDatabaseRepo.Show();
          this.Cursor = System.Windows.Forms.Cursors.Default;
          frmChildBuff = null;
      }

      /// <summary>
      /// Writes the current language as the only line of Language.ini, replacing what was there.
      /// The folder has to exist already; vInitialization creates it when the first read fails.
      /// Errors are only shown, so closing still goes ahead.
      /// </summary>
      private void vExitApplication()
      {
          //Declarations

          
          //Now save language  last data to file.


          System.IO.StreamWriter iniFile=null;
          System.Exception ex = null;
          string sBuff = null;

          sBuff = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\";
          try
          {
              iniFile = new System.IO.StreamWriter(sBuff + "MC\\Language.ini",false);
              iniFile.WriteLine(szLanguage);
          }
          catch (System.Exception exBuff)
          {
              ex = exBuff;
              System.Windows.Forms.MessageBox.Show(ex.Message);
          }

          if (iniFile != null)
          {
              iniFile.Close();
          }
      }

      /// <summary>
      /// Opens a CBR file in a child window, or creates an empty one when szFileName is null. If a
      /// window already shows the same file, that window is activated and no new one is created.
      /// </summary>
      private void vOpenCBRFile(string szFileName)
      {
          //Declarations
          MC_frmCBRFile frmOven = null;
          int nBuff;
          Form frmChildBuff = null;



          //Cross check if not repositories form


          for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
          {
              frmChildBuff = this.MdiChildren[nBuff] as MC_frmCBRFile;

              // The name check is an ordinal, case-sensitive string comparison. The null guard
              // makes sure New always opens a fresh window, even though unsaved windows also have
              // a null file name.
              if ((frmChildBuff != null) && ((frmChildBuff as MC_frmCBRFile).szCBRFileName == szFileName)  && (szFileName!=null))
              {
                  frmChildBuff.Activate();

                  frmChildBuff = null;
                  return;
              }
              else
              {
                  continue;
              }
          }

          //Create Oven Setup

          this.Cursor = System.Windows.Forms.Cursors.AppStarting;
          frmOven = new MC_frmCBRFile(szLanguage, szFileName);
          // A window that reports it did not initialize is disposed of without ever being shown.
          // The cursor is reset on both paths.
          if (frmOven.bOvenInitialized == true)
          {
              frmOven.MdiParent = this;
              frmOven.Show();
              this.Cursor = System.Windows.Forms.Cursors.Default;
          }
          else
          {
              frmOven.Dispose();
              this.Cursor = System.Windows.Forms.Cursors.Default;
          }

      }

      private void vSaveCBRFile()
      {
          //Declarations
          Form frmChildBuff = null;

          // This is null when no child is active or when the active child is the icon-library
          // window. bSaveCBRFile then returns false.
          frmChildBuff = this.ActiveMdiChild as MC_frmCBRFile;

          bSaveCBRFile(frmChildBuff);
      }

      

      /// <summary>
      /// Saves the given CBR window and returns true on success. It asks for a name when the window
      /// has none or when its extension is not cbr. If the first save fails it asks once more, and
      /// it refuses any name already held by another open window. On success it stores the name and
      /// sets the caption.
      /// </summary>
      public bool bSaveCBRFile(Form frmChildBuff)
      {
          //Declarations
          string szFileNameBuff = null;
          int nBuff;
          string sMessageBuff;
          Form frmOpenedWindow = null;
          string szFileExt = null;
          frmOpenedWindow = null;
          sMessageBuff = null;

          if (frmChildBuff != null)
          {
              szFileNameBuff = (frmChildBuff as MC_frmCBRFile).szCBRFileName;

              //Lets get FileExtension first

              if (szFileNameBuff != null)
              {
                  // The extension is whatever follows the last dot, in lower case. "Menu.HEX"
                  // gives "hex", so the user is prompted. A name without a dot gives LastIndexOf
                  // −1, Substring(0) returns the whole name, and that also prompts.
                  szFileExt = szFileNameBuff.Substring(szFileNameBuff.LastIndexOf('.') + 1);
                  szFileExt = szFileExt.ToLower();
              }
              else
              {
                  //No Op don't care
              }

              //if there is no filename lets get it

              if ((szFileNameBuff == null) || (szFileExt != "cbr" ))
              {
                  // Cancelling here aborts the save and returns false.
                  if (dlgSaveFile.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                  {
                      return (false);
                  }
                  else
                  {
                      //Make sure the file is not opened already


                      szFileNameBuff = dlgSaveFile.FileName;

                      for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
                      {
                          frmOpenedWindow = this.MdiChildren[nBuff] as MC_frmCBRFile;

                          // Only a different open window counts as a clash, so saving a window
                          // under its own current name is allowed.
                          if ((frmOpenedWindow != null) && (frmChildBuff != frmOpenedWindow) && (szFileNameBuff ==  (frmOpenedWindow as MC_frmCBRFile).szCBRFileName))
                          {
                              sMessageBuff = Module1.szGetMessageText("MSG_FILE_IS_OPENED", szLanguage, szApplicationPath);

                              if (sMessageBuff == null)
                              {
                                  sMessageBuff = "The file is opened by the application and could not be replaced";
                              }
                              System.Windows.Forms.MessageBox.Show(sMessageBuff);
                              return (false);
                          }
                          else
                          {
                              continue;
                          }
                      }
                  }
              }

              // If saving under the chosen or current name fails, the user gets one more chance to
              // pick a name. A second failure returns false.
              if ((frmChildBuff as MC_frmCBRFile).bSaveCBRFile(szFileNameBuff) == false)
              {
                  if (dlgSaveFile.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                  {
                      return (false);
                  }
                  else
                  {
                      //Make sure the file is not opened already


                      szFileNameBuff = dlgSaveFile.FileName;

                      for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
                      {
                          frmOpenedWindow = this.MdiChildren[nBuff] as MC_frmCBRFile;

                          if ((frmOpenedWindow != null) && (frmChildBuff != frmOpenedWindow) && (szFileNameBuff == (frmOpenedWindow as MC_frmCBRFile).szCBRFileName))
                          {
                              sMessageBuff = Module1.szGetMessageText("MSG_FILE_IS_OPENED", szLanguage, szApplicationPath);

                              if (sMessageBuff == null)
                              {
                                  sMessageBuff = "The file is opened by the application and could not be replaced";
                              }
                              System.Windows.Forms.MessageBox.Show(sMessageBuff);
                              return (false);
                          }
                          else
                          {
                              continue;
                          }
                      }
                      //Try to save again this time with new file
                      if ((frmChildBuff as MC_frmCBRFile).bSaveCBRFile(szFileNameBuff) == false)
                      {
                          // At this point both attempts have failed, and the window keeps its old
                          // file name.
                          return (false);
                      }
                  }

              }

              (frmChildBuff as MC_frmCBRFile).szCBRFileName = szFileNameBuff;
              (frmChildBuff as MC_frmCBRFile).Text = (frmChildBuff as MC_frmCBRFile).clsOven.OvenModel + " - " + szFileNameBuff.Substring(szFileNameBuff.LastIndexOf('\\') + 1);
              // The caption is the oven model plus the bare file name. For "D:\m\Menu.cbr" the
              // part after the last backslash is "Menu.cbr".
              return (true);
          }

          // This is reached only when no CBR window was passed in.
          return (false);


      }

      /// <summary>
      /// Always prompts for a new name for the active CBR window, refuses names held by other open
      /// windows, then saves and updates the window's name and caption.
      /// </summary>
      private void vSaveCBRFileAs()
      {
          //Declarations
          Form frmChildBuff = null;
          
          string szFileNameBuff = null;
          int nBuff;
          string sMessageBuff=null;
          Form frmOpenedWindow = null;
          
          
          

          frmChildBuff = this.ActiveMdiChild as MC_frmCBRFile;

          // Because of short-circuit evaluation, the dialog appears only when the active child is
          // a CBR window.
          if ((frmChildBuff != null) && (this.dlgSaveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK))
          {
              szFileNameBuff = dlgSaveFile.FileName;

              //Make sure the file is not opened already



              for (nBuff = 0; nBuff < this.MdiChildren.Length; nBuff++)
              {
                  frmOpenedWindow = this.MdiChildren[nBuff] as MC_frmCBRFile;

                  if ((frmOpenedWindow != null) && (frmChildBuff != frmOpenedWindow) && (szFileNameBuff == (frmOpenedWindow as MC_frmCBRFile).szCBRFileName))
                  {
                      sMessageBuff = Module1.szGetMessageText("MSG_FILE_IS_OPENED", szLanguage, szApplicationPath);

                      if (sMessageBuff == null)
                      {
                          sMessageBuff = "The file is opened by the application and could not be replaced";
                      }
                      System.Windows.Forms.MessageBox.Show(sMessageBuff);

                      return;
                  }
                  else
                  {
                      continue;
                  }
              }

              (frmChildBuff as MC_frmCBRFile).bSaveCBRFile(szFileNameBuff);

              (frmChildBuff as MC_frmCBRFile).szCBRFileName = szFileNameBuff;

              (frmChildBuff as MC_frmCBRFile).Text =  (frmChildBuff as MC_frmCBRFile).clsOven.OvenModel+ " - " + szFileNameBuff.Substring(szFileNameBuff.LastIndexOf('\\') + 1);

          }
      }

      private void vViewAboutForm()
      {
          //Declarations
          MC_frmAbout frmAODIO = null;

          // A new About form is created on every call and shown modally.
          frmAODIO = new MC_frmAbout();

          frmAODIO.ShowDialog();
      }

      private void msiNewCBRFile_Click(object sender, System.EventArgs e)
      {
          // A null name means a new, unnamed CBR window.
          vOpenCBRFile(null);
      }

      private void msiOpenCBRFile_Click(object sender, System.EventArgs e)
      {
          // The filter also allows .hex files. On save these are treated as lacking a cbr
          // extension, so the user is asked for a new name.
          if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          {
              vOpenCBRFile(dlgOpenFile.FileName);
          }
      }

      private void msiSaveCBRFile_Click(object sender, System.EventArgs e)
      {
          vSaveCBRFile();
      }

      private void msiSaveCBRFileAs_Click(object sender, System.EventArgs e)
      {
          vSaveCBRFileAs();
      }

      private void msiExit_Click(object sender, System.EventArgs e)
      {
          // Closing the main window ends the program (children ask to save first); under Mono
          // Application.Exit leaves the message loop running while a menu window is open.
          Close();
      }

      private void msiFormatStick_Click(object sender, System.EventArgs e)
      {
          vFormatDrive();
      }

      private void msiSelectLanguage_Click(object sender, System.EventArgs e)
      {
          vSelectLanguage();
      }

      private void msiViewAppDataBaseItems_Click(object sender, System.EventArgs e)
      {
          vViewAppDatabaseRepo();
      }

      /// <summary>
      /// The language is saved on every close attempt.
      /// </summary>
      private void frmMdiParent_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
      {
          vExitApplication();
      }

      private void msiAbout_Click(object sender, System.EventArgs e)
      {
          vViewAboutForm();
      }

      private void msiEnableAutoUpdate_Click(object sender, System.EventArgs e)
      {
          vEnableAutoUpdate();
      }



      #endregion

  }
}
