/*
 * Hosts menu file windows as MDI children and carries out the File menu commands on them. New and
 * Open go through openMenuFile, which brings forward a child already holding the same file name,
 * or builds a frmMenuFile and shows it only if it reports itself initialized. Save uses the active
 * child's stored file name and asks for one only when it has none, while Save As always asks. Both
 * pass through getSaveFileName, which rejects a name held by another child, and then
 * writeMenuFile, which records the new name only after a successful write.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AllaRel
{
    /*
     *  MDI main window of SOLROVO MenuConnect; its children are frmMenuFile windows
     */
    public class frmMain : Form
    {
        private MenuStrip msMain;
        private ToolStripMenuItem msiFile;
        private ToolStripMenuItem msiNewMenuFile;
        private ToolStripMenuItem msiOpenMenuFile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem msiSaveMenuFile;
        private ToolStripMenuItem msiSaveMenuFileAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem msiExit;
        private OpenFileDialog dlgOpenFile;
        private SaveFileDialog dlgSaveFile;
        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.msMain = new MenuStrip();
            this.msiFile = new ToolStripMenuItem();
            this.msiNewMenuFile = new ToolStripMenuItem();
            this.msiOpenMenuFile = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.msiSaveMenuFile = new ToolStripMenuItem();
            this.msiSaveMenuFileAs = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.msiExit = new ToolStripMenuItem();
            this.dlgOpenFile = new OpenFileDialog();
            this.dlgSaveFile = new SaveFileDialog();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new ToolStripItem[] {
            this.msiFile});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(624, 24);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "Main Menu";
            // 
            // msiFile
            // 
            this.msiFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.msiNewMenuFile,
            this.msiOpenMenuFile,
            this.toolStripSeparator2,
            this.msiSaveMenuFile,
            this.msiSaveMenuFileAs,
            this.toolStripSeparator1,
            this.msiExit});
            this.msiFile.Name = "msiFile";
            this.msiFile.Text = "&File";
            // 
            // msiNewMenuFile
            // 
            this.msiNewMenuFile.Name = "msiNewMenuFile";
            this.msiNewMenuFile.Text = "&New";
            this.msiNewMenuFile.Click += new EventHandler(this.msiNewMenuFile_Click);
            // 
            // msiOpenMenuFile
            // 
            this.msiOpenMenuFile.Name = "msiOpenMenuFile";
            this.msiOpenMenuFile.Text = "&Open";
            this.msiOpenMenuFile.Click += new EventHandler(this.msiOpenMenuFile_Click);
            // 
            // msiSaveMenuFile
            // 
            this.msiSaveMenuFile.Name = "msiSaveMenuFile";
            this.msiSaveMenuFile.Text = "&Save";
            this.msiSaveMenuFile.Click += new EventHandler(this.msiSaveMenuFile_Click);
            // 
            // msiSaveMenuFileAs
            // 
            this.msiSaveMenuFileAs.Name = "msiSaveMenuFileAs";
            this.msiSaveMenuFileAs.Text = "Save &As";
            this.msiSaveMenuFileAs.Click += new EventHandler(this.msiSaveMenuFileAs_Click);
            // 
            // msiExit
            // 
            this.msiExit.Name = "msiExit";
            this.msiExit.Text = "E&xit";
            this.msiExit.Click += new EventHandler(this.msiExit_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.DefaultExt = "solrovo";
            this.dlgOpenFile.Filter = "SOLROVO File|*.solrovo";
            this.dlgOpenFile.RestoreDirectory = true;
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.DefaultExt = "solrovo";
            this.dlgSaveFile.Filter = "SOLROVO File|*.solrovo";
            this.dlgSaveFile.Title = "SOLROVO File";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 444);
            this.Controls.Add(this.msMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SOLROVO MenuConnect";
            this.WindowState = FormWindowState.Maximized;
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /*
         *  Opens a menu file window, or a new one when fileName is null; a file already open
         *  is activated instead of opened twice
         */
        private void openMenuFile(string fileName)
        {
            frmMenuFile menuFile = null;

            // A null fileName never matches, so New always creates a fresh window even when other
            // windows are unnamed.
            foreach (Form child in this.MdiChildren)
            {
                // The test is a plain string equality on the stored path, so reopening the same
                // chosen file activates the existing window.
                if ((child is frmMenuFile) && (fileName != null) && ((child as frmMenuFile).menuFileName_m == fileName))
                {
                    child.Activate();
                    return;
                }
            }

            // The busy cursor is reset on both the shown and the disposed path.
            this.Cursor = Cursors.AppStarting;
            menuFile = new frmMenuFile(fileName);
            // A window that did not initialize is disposed without being attached or shown, so no
            // broken child remains.
            if (menuFile.menuFileInitialized)
            {
                if (fileName != null)
                {
                    // Only windows opened from a file get a file name title here; a new window's
                    // title is left as it is.
                    menuFile.Text = "SOLROVO - " + Path.GetFileName(fileName);
                }
                menuFile.MdiParent = this;
                menuFile.Show();
            }
            else
            {
                menuFile.Dispose();
            }
            this.Cursor = Cursors.Default;
        }

        /*
         *  Asks for a file name to save menuFile under; null on cancel or when another window
         *  holds that file
         */
        private string getSaveFileName(frmMenuFile menuFile)
        {
            if (dlgSaveFile.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            foreach (Form child in this.MdiChildren)
            {
                // Excluding menuFile itself lets a window be saved again over its own file through
                // Save As.
                if ((child is frmMenuFile) && (child != menuFile) && ((child as frmMenuFile).menuFileName_m == dlgSaveFile.FileName))
                {
                    MessageBox.Show("The file is opened by the application and could not be replaced");
                    return null;
                }
            }
            return dlgSaveFile.FileName;
        }

        /*
         *  Writes the window's menu file and shows its name in the title
         */
        private void writeMenuFile(frmMenuFile menuFile, string fileName)
        {
            if (menuFile.writeMenuFile(fileName))
            {
                // The name and title change only after a successful write, so a failed Save As
                // keeps the previous file name.
                menuFile.menuFileName_m = fileName;
                menuFile.Text = "SOLROVO - " + Path.GetFileName(fileName);
            }
            else
            {
                MessageBox.Show("File write error");
            }
        }

        /*
         *  Saves the active menu file window; asks for a name when it has none
         */
        public void saveMenuFile()
        {
            frmMenuFile menuFile = this.ActiveMdiChild as frmMenuFile;
            string fileName = null;

            // Nothing happens when there is no active child or it is not a menu file window.
            if (menuFile != null)
            {
                fileName = menuFile.menuFileName_m;
                // A window made by New has no file name, so its first Save behaves like Save As.
                if (fileName == null)
                {
                    fileName = getSaveFileName(menuFile);
                }
                if (fileName != null)
                {
                    writeMenuFile(menuFile, fileName);
                }
            }
        }

        /*
         *  Saves the active menu file window under a new name
         */
        private void saveMenuFileAs()
        {
            frmMenuFile menuFile = this.ActiveMdiChild as frmMenuFile;
            string fileName = null;

            if (menuFile != null)
            {
                fileName = getSaveFileName(menuFile);
                if (fileName != null)
                {
                    writeMenuFile(menuFile, fileName);
                }
            }
        }

        private void msiNewMenuFile_Click(object sender, EventArgs e)
        {
            openMenuFile(null);
        }

        private void msiOpenMenuFile_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, nothing is opened.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                openMenuFile(dlgOpenFile.FileName);
            }
        }

        private void msiSaveMenuFile_Click(object sender, EventArgs e)
        {
            saveMenuFile();
        }

        private void msiSaveMenuFileAs_Click(object sender, EventArgs e)
        {
            saveMenuFileAs();
        }

        private void msiExit_Click(object sender, EventArgs e)
        {
            Close();        /* closing the main window asks each menu file to save and ends Application.Run */
        }
    }
}
