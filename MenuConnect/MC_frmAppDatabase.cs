/*
 * Shows a paged grid of icon files kept in a per-user icon library folder, and lets the user add,
 * delete, reorder and drag icons out of it, keeping their order in a text file. With
 * initialization on, construction finds the executable folder and the local application data
 * folder, sets the title from a language database, scales controls for DPI, loads the library
 * order and shows the first page. If the order file cannot be read, the library is rebuilt from
 * built-in default icons. The array arszLibIcons holds file names in display order and has
 * nIconsCount live entries. nIconPageIndex picks the 30-item page that vUpdateViewIcons loads from
 * disk. Each edit changes the array first, then either swaps images in place or redraws the page,
 * and closing the form writes the order back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Drawing;
using System.IO;

namespace MenuConnect
{
    public class MC_frmAppDatabase : Form
    {
        private System.Windows.Forms.TabControl tabAppDatabase;
        private System.Windows.Forms.TabPage tabAppIcons;
        private System.Windows.Forms.Button btnAddIcon;
        private System.Windows.Forms.Button btnDeleteIcon;
        /// <summary>
        /// Holds images for the current page only and is rebuilt by vUpdateViewIcons, so list item
        /// i on the page uses image i.
        /// </summary>
        private System.Windows.Forms.ImageList lstDatabaseIcons;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.Button btnPageUp;
        private System.Windows.Forms.Button btnPageDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        /// <summary>
        /// Tab images, filled during DPI scaling with resized copies of the images in
        /// lstTapPagesIconsBuff.
        /// </summary>
        private System.Windows.Forms.ImageList lstTapPagesIcons;
        /// <summary>
        /// Built-in icons that are written to disk as 0.bmp, 1.bmp and so on whenever the library
        /// has to be rebuilt.
        /// </summary>
        private System.Windows.Forms.ImageList lstDefaultUserIcons;
        private ListViewNF lstViewDatabaseIcons;
        private System.Windows.Forms.ImageList lstTapPagesIconsBuff;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Used by szGetText as the column name in the language table, and passed on to Module1
        /// message lookups.
        /// </summary>
        private string szLanguage;
        private string szFormTitel;

        /// <summary>
        /// Folder of the executable, with its trailing backslash, so relative paths can be appended
        /// directly.
        /// </summary>
        private string szApplicationPath;
        /// <summary>
        /// Per-user local application data folder ending in a backslash; the IconsLib folder and
        /// IconsOrders.ini file sit under its MC subfolder.
        /// </summary>
        private string szDataPath;

        /// <summary>
        /// Opened and closed inside vSetLanguage only; szGetText relies on it being open while it
        /// runs.
        /// </summary>
        private System.Data.OleDb.OleDbConnection LanguageDBConnection;
        private System.Data.OleDb.OleDbCommand OLEDBCommand;

        /// <summary>
        /// File names relative to IconsLib, in display order, with at most 256 slots;
        /// vSaveIconsOrders writes entries up to the first null.
        /// </summary>
        private string[] arszLibIcons;

        /// <summary>
        /// Client coordinates of the last press in the list view, used as the origin for the drag
        /// threshold.
        /// </summary>
        private Point pntMousDownPosition;
        private bool bMouseDown;

        /// <summary>
        /// Zero-based page of 30 icons; item i on the shown page maps to array index i +
        /// nIconPageIndex * 30.
        /// </summary>
        private int nIconPageIndex;
        private int nIconsCount;

        //*********************************************************************
        // Constructor

        public MC_frmAppDatabase(string _szLanguage, bool bInitialization)
        {
            // When bInitialization is false, only the designer layout is built, with no language
            // lookup, icon loading or DPI scaling.
            try
            {
                InitializeComponent();

                if (bInitialization)
                {
                    szLanguage = _szLanguage;
                    vInitialization();
                }
            }
            catch (Exception)
            {
                // Releases the components container and its image lists before the exception
                // propagates, so a failed construction leaves no live resources.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// The components container owns the four ImageLists created with it, so disposing it
        /// releases their images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at their design sizes, which vUiDpiScale later multiplies. The list
        /// view uses Tile view with scrolling off, so paging is done only through the page buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmAppDatabase));
            this.tabAppDatabase = new System.Windows.Forms.TabControl();
            this.tabAppIcons = new System.Windows.Forms.TabPage();
            this.lstViewDatabaseIcons = new ListViewNF();
            this.lstDatabaseIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnAddIcon = new System.Windows.Forms.Button();
            this.btnDeleteIcon = new System.Windows.Forms.Button();
            this.lstTapPagesIcons = new System.Windows.Forms.ImageList(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.lstDefaultUserIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstTapPagesIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.tabAppDatabase.SuspendLayout();
            this.tabAppIcons.SuspendLayout();
            this.SuspendLayout();
            //
            // tabAppDatabase
            //
            this.tabAppDatabase.Controls.Add(this.tabAppIcons);
            this.tabAppDatabase.ImageList = this.lstTapPagesIcons;
            this.tabAppDatabase.ItemSize = new System.Drawing.Size(20, 60);
            this.tabAppDatabase.Location = new System.Drawing.Point(70, 12);
            this.tabAppDatabase.Name = "tabAppDatabase";
            this.tabAppDatabase.SelectedIndex = 0;
            this.tabAppDatabase.Size = new System.Drawing.Size(414, 422);
            this.tabAppDatabase.TabIndex = 0;
            //
            // tabAppIcons
            //
            this.tabAppIcons.BackColor = System.Drawing.Color.White;
            this.tabAppIcons.Controls.Add(this.lstViewDatabaseIcons);
            this.tabAppIcons.Controls.Add(this.btnAddIcon);
            this.tabAppIcons.Controls.Add(this.btnDeleteIcon);
            this.tabAppIcons.ImageIndex = 0;
            this.tabAppIcons.Location = new System.Drawing.Point(4, 64);
            this.tabAppIcons.Name = "tabAppIcons";
            this.tabAppIcons.Padding = new System.Windows.Forms.Padding(3);
            this.tabAppIcons.Size = new System.Drawing.Size(406, 354);
            this.tabAppIcons.TabIndex = 4;
            //
            // lstViewDatabaseIcons
            //
            this.lstViewDatabaseIcons.AllowDrop = true;
            this.lstViewDatabaseIcons.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewDatabaseIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewDatabaseIcons.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lstViewDatabaseIcons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewDatabaseIcons.HideSelection = false;
            this.lstViewDatabaseIcons.LabelWrap = false;
            this.lstViewDatabaseIcons.LargeImageList = this.lstDatabaseIcons;
            this.lstViewDatabaseIcons.Location = new System.Drawing.Point(8, 6);
            this.lstViewDatabaseIcons.Name = "lstViewDatabaseIcons";
            this.lstViewDatabaseIcons.Scrollable = false;
            this.lstViewDatabaseIcons.ShowGroups = false;
            this.lstViewDatabaseIcons.ShowItemToolTips = true;
            this.lstViewDatabaseIcons.Size = new System.Drawing.Size(388, 292);
            this.lstViewDatabaseIcons.TabIndex = 0;
            this.lstViewDatabaseIcons.TileSize = new System.Drawing.Size(64, 57);
            this.lstViewDatabaseIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewDatabaseIcons.View = System.Windows.Forms.View.Tile;
            this.lstViewDatabaseIcons.SelectedIndexChanged += new System.EventHandler(this.lstViewDatabaseIcons_SelectedIndexChanged);
            this.lstViewDatabaseIcons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstViewDatabaseIcons_MouseMove);
            this.lstViewDatabaseIcons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewDatabaseIcons_MouseDown);
            this.lstViewDatabaseIcons.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewDatabaseIcons_DragEnter);
            //
            // lstDatabaseIcons
            //
            this.lstDatabaseIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstDatabaseIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstDatabaseIcons.TransparentColor = System.Drawing.Color.Transparent;
            //
            // btnAddIcon
            //
            this.btnAddIcon.BackColor = System.Drawing.Color.White;
            this.btnAddIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddIcon.BackgroundImage")));
            this.btnAddIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddIcon.Location = new System.Drawing.Point(8, 304);
            this.btnAddIcon.Name = "btnAddIcon";
            this.btnAddIcon.Size = new System.Drawing.Size(76, 44);
            this.btnAddIcon.TabIndex = 1;
            this.btnAddIcon.UseVisualStyleBackColor = false;
            this.btnAddIcon.Click += new System.EventHandler(this.btnAddIcon_Click);
            //
            // btnDeleteIcon
            //
            this.btnDeleteIcon.BackColor = System.Drawing.Color.White;
            this.btnDeleteIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteIcon.BackgroundImage")));
            this.btnDeleteIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteIcon.Enabled = false;
            this.btnDeleteIcon.Location = new System.Drawing.Point(90, 304);
            this.btnDeleteIcon.Name = "btnDeleteIcon";
            this.btnDeleteIcon.Size = new System.Drawing.Size(76, 44);
            this.btnDeleteIcon.TabIndex = 2;
            this.btnDeleteIcon.UseVisualStyleBackColor = false;
            this.btnDeleteIcon.Click += new System.EventHandler(this.btnDeleteIcon_Click);
            //
            // lstTapPagesIcons
            //
            this.lstTapPagesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstTapPagesIcons.ImageSize = new System.Drawing.Size(60, 60);
            this.lstTapPagesIcons.TransparentColor = System.Drawing.Color.Transparent;
            //
            // dlgOpenFile
            //
            this.dlgOpenFile.Multiselect = true;
            //
            // btnPageUp
            //
            this.btnPageUp.BackColor = System.Drawing.Color.White;
            this.btnPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageUp.BackgroundImage")));
            this.btnPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPageUp.Location = new System.Drawing.Point(486, 76);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(52, 73);
            this.btnPageUp.TabIndex = 3;
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            //
            // btnPageDown
            //
            this.btnPageDown.BackColor = System.Drawing.Color.White;
            this.btnPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageDown.BackgroundImage")));
            this.btnPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPageDown.Location = new System.Drawing.Point(486, 302);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(52, 73);
            this.btnPageDown.TabIndex = 4;
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            //
            // btnMoveUp
            //
            this.btnMoveUp.BackColor = System.Drawing.Color.White;
            this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(12, 76);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(52, 73);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            //
            // btnMoveDown
            //
            this.btnMoveDown.BackColor = System.Drawing.Color.White;
            this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(12, 302);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(52, 73);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            //
            // lstDefaultUserIcons
            //
            this.lstDefaultUserIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstDefaultUserIcons.ImageStream")));
            this.lstDefaultUserIcons.TransparentColor = System.Drawing.Color.Transparent;
            for (int nKey = 0; nKey < 110; nKey++)
            {
                this.lstDefaultUserIcons.Images.SetKeyName(nKey, Convert.ToString(nKey) + ".bmp");
            }
            //
            // lstTapPagesIconsBuff
            //
            this.lstTapPagesIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstTapPagesIconsBuff.ImageStream")));
            this.lstTapPagesIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstTapPagesIconsBuff.Images.SetKeyName(0, "Picture.png");
            //
            // MC_frmAppDatabase
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 447);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnPageUp);
            this.Controls.Add(this.btnPageDown);
            this.Controls.Add(this.tabAppDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmAppDatabase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "15";
            this.Text = "MC_frmAppDatabase";
            this.Deactivate += new System.EventHandler(this.frmAppDatabase_Deactivate);
            this.Activated += new System.EventHandler(this.frmAppDatabase_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MC_frmAppDatabase_FormClosed);
            this.tabAppDatabase.ResumeLayout(false);
            this.tabAppIcons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order of steps matters: the paths must be set before the language lookup and icon
        /// loading, and the page index must be zero before the first redraw.
        /// </summary>
        private void vInitialization()
        {
            int pos;

            LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
            // Sized to 256, which matches the repository limit checked in vAddNewIcon.
            arszLibIcons = new string[256];

            szApplicationPath = Application.ExecutablePath;
            pos = szApplicationPath.LastIndexOf('\\');
            // Keeps everything up to and including the last backslash, so "C:\App\MC.exe" becomes
            // "C:\App\".
            szApplicationPath = szApplicationPath.Remove(++pos);
            szDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\";

            LanguageDBConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";
            // The connection string must be set first, because vSetLanguage opens this connection.
            vSetLanguage(szLanguage);

            vUiDpiScale();
            vLoadLibraryIcons();
            nIconPageIndex = 0;
            vUpdateViewIcons();
            bMouseDown = false;

            // Without visual styles, the white backgrounds are replaced with the system control
            // color on the form, its buttons and the tab page.
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                this.BackColor = SystemColors.Control;

                this.btnAddIcon.BackColor = SystemColors.Control;
                this.btnDeleteIcon.BackColor = SystemColors.Control;
                this.btnMoveDown.BackColor = SystemColors.Control;
                this.btnMoveUp.BackColor = SystemColors.Control;
                this.btnPageDown.BackColor = SystemColors.Control;
                this.btnPageUp.BackColor = SystemColors.Control;
                this.tabAppIcons.BackColor = SystemColors.Control;
            }
        }

        // set formular language


        public void vSetLanguage(string szViewLanguage)
        {
            // An open failure is only shown; szGetText still runs, and its fallback then sets the
            // title to the form's Name.
            System.Data.OleDb.OleDbDataReader reader = null;
            Exception expError = null;

            szLanguage = szViewLanguage;

            //**************************************
            //* open Database

            try
            {
                LanguageDBConnection.Open();
            }

            catch (Exception exp)
            {
                expError = exp;
                MessageBox.Show(expError.Message);
            }

            // Looks up the title by the form's Name; szGetText adds the "15:" prefix, which
            // matches the form's Tag.
            szFormTitel = szGetText(szLanguage, this.Name);
            this.Text = szFormTitel;


            //*****************************************
            //* Close Database
            //*
            //*

            if (reader != null && !reader.IsClosed)
            {
                reader.Close();
            }

            LanguageDBConnection.Close();
        }

        // get setting text from Database

        private string szGetText(string szLanguage, string szTextId)
        {
            // Returns the text from the column named by szLanguage for the row whose ObjectId is
            // "15:" plus szTextId, or szTextId itself when the lookup fails.
            string szText;
            System.Data.OleDb.OleDbDataReader reader = null;

            szText = null;

            try
            {
                // The language is placed in the SQL as a bracketed column name with any closing
                // bracket doubled, while the object id goes in as a parameter.
                OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" + " WHERE     (" + "ObjectId" + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "15:" + szTextId);
                reader = OLEDBCommand.ExecuteReader();

                // When no row matches, Read returns false and GetString throws, which sends
                // control to the fallback in the catch.
                reader.Read();
                szText = reader.GetString(0);
            }
            catch (Exception exp)
            {
                // Any failure, including a closed connection, yields the id itself, for example
                // "MC_frmAppDatabase" for the title.
                szText = szTextId;
            }
            return szText;
        }

        //******************************************************************
        //* Update Icons database view

        private void vUpdateViewIcons()
        {
            // Redraws the current page: it loads up to 30 files starting at nIconPageIndex * 30,
            // resizes each one and adds it as image and item iFor.
            int iFor, iRow;
            Image imgPicture = null;
            Image imgImage = null;
            Exception expError = null;

            lstViewDatabaseIcons.BeginUpdate();
            // Both the items and the images are cleared, so image indexes restart at 0 and match
            // the item positions.
            lstViewDatabaseIcons.Clear();
            lstDatabaseIcons.Images.Clear();

            // For example, page 2 starts at 60 and shows indexes 60 to 89, stopping early at
            // nIconsCount.
            iRow = nIconPageIndex * 30;
            for (iFor = 0; iFor < 30; iFor++)
            {

                try
                {
                    if (iRow + iFor >= nIconsCount)
                    {
                        break;
                    }

                    imgPicture = Image.FromFile((szDataPath + "MC\\IconsLib\\" + arszLibIcons[iRow + iFor]).Replace('\\', Path.DirectorySeparatorChar));
                    // The list keeps the resized copy; the file-backed original is disposed just
                    // below.
                    imgImage = Module1.imgResizeImage(imgPicture, 43, 43);

                    lstDatabaseIcons.Images.Add(imgImage);
                    lstViewDatabaseIcons.Items.Add("", iFor);

                    if (imgPicture != null)
                    {
                        imgPicture.Dispose();
                    }
                }
                catch (Exception exp)
                {
                    expError = exp;
                    // A failure shows a message and the loop goes on with the next slot.
                    MessageBox.Show(expError.Message);
                }


            }

            lstViewDatabaseIcons.EndUpdate();

            // Clearing the view removed the selection, so deleting is disabled until a new single
            // selection is made.
            this.btnDeleteIcon.Enabled = false;
        }


        //********************************************************************
        // Modify Control of View Toolbar

        private void vModifyParentView()
        {
            // Control of Icon View ToolBar
            (this.ParentForm as MC_frmMdiParent).msiSaveCBRFile.Enabled = false;
            (this.ParentForm as MC_frmMdiParent).msiSaveCBRFileAs.Enabled = false;
        }

        //*********************************************************************
        // Add a new Icon

        private void vAddNewIcon()
        {
            // Lets the user pick one or more images. Each one is resized to 43x43 and saved as
            // N.bmp under the lowest free number, then appended to the end of the order.
            ushort usIndex;
            Image imgPicture = null;
            ushort usFor;

            string szMessage = null;


            Exception expError = null;

            // The limit of 256 matches the size of arszLibIcons.
            if (nIconsCount >= 256)
            {
                // Module1 returns null when it has no text, so an English default is used instead.
                szMessage = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", szLanguage, szApplicationPath);
                if (szMessage == null)
                {
                    szMessage = "Icons repository is full";
                }
                MessageBox.Show(szMessage);
            }
            else
            {
                dlgOpenFile.Filter = "JPEG (*.jpg)|*.jpg|All Files|*.*";

                if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    for (usFor = 0; usFor < dlgOpenFile.FileNames.Length; usFor++)
                    {

                        try
                        {
                            // An unreadable file shows a message and stops the remaining selected
                            // files, but the files already added are kept.
                            imgPicture = Image.FromFile(dlgOpenFile.FileNames[usFor]);
                        }
                        catch (Exception exp)
                        {
                            expError = exp;
                            MessageBox.Show(expError.Message);
                            break;
                        }

                        // Finds the lowest number N with no N.bmp, so deleted numbers are reused;
                        // if 0.bmp to 4.bmp exist and 5.bmp was deleted, N is 5.
                        for (usIndex = 0; usIndex < 256; usIndex++)
                        {
                            if (!File.Exists(szDataPath + "MC\\IconsLib\\" + Convert.ToString(usIndex) + ".bmp"))
                            {
                                break;
                            }
                        }

                        imgPicture = Module1.imgResizeImage(imgPicture, 43, 43);

                        Module1.vConvertTransparentColor((System.Drawing.Bitmap)imgPicture);

                        try
                        {
                            // The array and count change only after the save succeeds, so a failed
                            // save leaves the order unchanged.
                            imgPicture.Save((szDataPath + "MC\\IconsLib\\" + Convert.ToString(usIndex) + ".bmp").Replace('\\', Path.DirectorySeparatorChar));
                            arszLibIcons[nIconsCount] = Convert.ToString(usIndex) + ".bmp";
                            ++nIconsCount;
                        }
                        catch (Exception exp)
                        {
                            expError = exp;
                            MessageBox.Show(expError.Message);
                        }

                        // Stops mid-selection once the library is full.
                        if (nIconsCount >= 256)
                        {
                            break;
                        }
                    }

                    // Moves to the page holding the last icon; for example, 61 icons give 61 / 30
                    // = page 2, which starts at index 60.
                    if (nIconsCount % 30 != 0)
                    {
                        nIconPageIndex = nIconsCount / 30;
                    }
                    else
                    {
                        nIconPageIndex = nIconsCount / 31;
                    }

                    vUpdateViewIcons();
                    lstViewDatabaseIcons.Focus();
                    Cursor = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Deletes the file at the absolute order index nIndex, then closes the gap in the array.
        /// </summary>
        private void vDeleteIcon(int nIndex)
        {
            int nFor;
            string szTempName;

            Exception error = null;


            szTempName = arszLibIcons[nIndex];

            try
            {
                File.Delete(szDataPath + "MC\\IconsLib\\" + szTempName);
                // The count drops only after the delete succeeds; on failure the method returns
                // with the array untouched.
                nIconsCount--;
            }
            catch (Exception exp)
            {
                error = exp;
                MessageBox.Show(error.Message);
                return;
            }

            // With 5 icons and nIndex 1, the count becomes 4, indexes 2 to 4 move down to 1 to 3,
            // and slot 4 is set to null.
            for (nFor = nIndex; nFor < nIconsCount; nFor++) //shift
            {
                arszLibIcons[nFor] = arszLibIcons[nFor + 1];
            }
            // The null marks the end of the list for vSaveIconsOrders.
            arszLibIcons[nFor] = null;

            vUpdateViewIcons();
        }

        /// <summary>
        /// Reads IconsOrders.ini into arszLibIcons and keeps only names whose file exists. If the
        /// library folder is missing or reading fails, it rebuilds the library from
        /// lstDefaultUserIcons.
        /// </summary>
        public void vLoadLibraryIcons()
        {
            int nFor;
            StreamReader strReader = null;
            StreamWriter strWriter = null;
            bool bError;
            string[] szFileDirectory = null;

            strWriter = null;
            bError = false;

            if (Directory.Exists(szDataPath + "MC\\IconsLib\\"))
            {

                try
                {
                    strReader = new StreamReader(szDataPath + "MC\\IconsOrders.ini");

                    // nFor advances only for existing files, so a missing file's line is
                    // overwritten by the next one; lines "0.bmp", "7.bmp", "3.bmp" with 7.bmp
                    // missing give [0.bmp, 3.bmp] and a count of 2.
                    for (nFor = 0; !strReader.EndOfStream; )
                    {
                        arszLibIcons[nFor] = strReader.ReadLine();
                        if (File.Exists(szDataPath + "MC\\IconsLib\\" + arszLibIcons[nFor]))
                        {
                            ++nFor;
                        }
                    }
                    if (strReader != null)
                    {
                        strReader.Close();
                    }

                    nIconsCount = nFor;

                    // A true value here marks a successful read, which skips the rebuild below.
                    bError = true;
                }

                catch (Exception exp)
                {
                    // Any exception while reading, including a missing order file or more than 256
                    // valid lines, deletes every file in IconsLib before the rebuild.
                    szFileDirectory = Directory.GetFiles(szDataPath + "MC\\IconsLib\\");
                    for (nFor = 0; nFor < szFileDirectory.Length; nFor++)
                    {
                        File.Delete(szFileDirectory[nFor]);
                    }

                    bError = false;
                    if (strReader != null)
                    {
                        strReader.Close();
                    }
                }
            }

            // Runs when the folder did not exist or the read failed. It writes each default image
            // as N.bmp and lists the names in a new order file.
            if (!bError)
            {
                Directory.CreateDirectory(szDataPath + "MC\\IconsLib\\");
                strWriter = new StreamWriter(szDataPath + "MC\\IconsOrders.ini", false);

                for (nFor = 0; nFor < lstDefaultUserIcons.Images.Count; nFor++)
                {
                    lstDefaultUserIcons.Images[nFor].Save((szDataPath + "MC\\IconsLib\\" + Convert.ToString(nFor) + ".bmp").Replace('\\', Path.DirectorySeparatorChar));
                    arszLibIcons[nFor] = Convert.ToString(nFor) + ".bmp";
                    strWriter.WriteLine(arszLibIcons[nFor]);
                }

                if (strWriter != null)
                {
                    strWriter.Close();
                }

                // The count equals the number of default images written.
                nIconsCount = nFor;
            }
        }

        private void vSaveIconsOrders()
        {
            // Overwrites IconsOrders.ini with the names in array order, stopping at the first null
            // or at 256 entries.
            int nFor;
            StreamWriter strWriter = null;
            Exception exError = null;

            try
            {
                strWriter = new StreamWriter(szDataPath + "MC\\IconsOrders.ini", false);
                for (nFor = 0; nFor < arszLibIcons.Length; nFor++)
                {
                    if (arszLibIcons[nFor] == null)
                    {
                        break;
                    }
                    strWriter.WriteLine(arszLibIcons[nFor]);
                }
            }
            catch (Exception exp)
            {
                exError = exp;
                MessageBox.Show(exError.Message);
            }

            // The writer is closed even when a write fails, as long as it was created.
            if (strWriter != null)
            {
                strWriter.Close();
            }
        }

        //*******************************************************
        // UI DPI support

        private void vUiDpiScale()
        {
            // Multiplies the form's and controls' sizes, positions, button images and image-list
            // sizes by the factors from Module1; with a factor of 1.25, a 76x44 button becomes
            // 95x55.
            float fScaleH, fScaleV;
            Size tmpSize = new Size();
            Point tmpPoint = new Point();

            fScaleH = Module1.fGetHorizontalScale();
            fScaleV = Module1.fGetVerticalScale();

            tmpSize.Width = (int) ((float)(Size.Width) * fScaleH);
            tmpSize.Height = (int) ((float)(Size.Height) * fScaleV);
            Size = tmpSize;

            tmpSize.Width = (int)((float)(btnAddIcon.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnAddIcon.Size.Height) * fScaleV);
            btnAddIcon.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnAddIcon.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnAddIcon.BackgroundImage.Height) * fScaleV);
            // Each button image is resized by the same factors as its button, so it fills the same
            // share of the larger face.
            btnAddIcon.BackgroundImage = Module1.imgResizeImage(btnAddIcon.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnAddIcon.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnAddIcon.Location.Y) * fScaleH);
            btnAddIcon.Location = tmpPoint;


            tmpSize.Width = (int)((float)(btnDeleteIcon.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnDeleteIcon.Size.Height) * fScaleV);
            btnDeleteIcon.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnDeleteIcon.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnDeleteIcon.BackgroundImage.Height) * fScaleV);
            btnDeleteIcon.BackgroundImage = Module1.imgResizeImage(btnDeleteIcon.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnDeleteIcon.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnDeleteIcon.Location.Y) * fScaleH);
            btnDeleteIcon.Location = tmpPoint;


            tmpSize.Width = (int)((float)(btnMoveDown.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnMoveDown.Size.Height) * fScaleV);
            btnMoveDown.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnMoveDown.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnMoveDown.BackgroundImage.Height) * fScaleV);
            btnMoveDown.BackgroundImage = Module1.imgResizeImage(btnMoveDown.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnMoveDown.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnMoveDown.Location.Y) * fScaleH);
            btnMoveDown.Location = tmpPoint;


            tmpSize.Width = (int)((float)(btnMoveUp.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnMoveUp.Size.Height) * fScaleV);
            btnMoveUp.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnMoveUp.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnMoveUp.BackgroundImage.Height) * fScaleV);
            btnMoveUp.BackgroundImage = Module1.imgResizeImage(btnMoveUp.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnMoveUp.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnMoveUp.Location.Y) * fScaleH);
            btnMoveUp.Location = tmpPoint;


            tmpSize.Width = (int)((float)(btnPageDown.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnPageDown.Size.Height) * fScaleV);
            btnPageDown.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnPageDown.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnPageDown.BackgroundImage.Height) * fScaleV);
            btnPageDown.BackgroundImage = Module1.imgResizeImage(btnPageDown.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnPageDown.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnPageDown.Location.Y) * fScaleH);
            btnPageDown.Location = tmpPoint;


            tmpSize.Width = (int)((float)(btnPageUp.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnPageUp.Size.Height) * fScaleV);
            btnPageUp.Size = tmpSize;

            tmpSize.Width = (int)((float)(btnPageUp.BackgroundImage.Width) * fScaleH);
            tmpSize.Height = (int)((float)(btnPageUp.BackgroundImage.Height) * fScaleV);
            btnPageUp.BackgroundImage = Module1.imgResizeImage(btnPageUp.BackgroundImage, tmpSize.Width, tmpSize.Height);

            tmpPoint.X = (int)((float)(btnPageUp.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(btnPageUp.Location.Y) * fScaleH);
            btnPageUp.Location = tmpPoint;


            tmpSize.Width = (int)((float)(lstDatabaseIcons.ImageSize.Width) * fScaleH);
            tmpSize.Height = (int)((float)(lstDatabaseIcons.ImageSize.Height) * fScaleV);
            // lstDatabaseIcons gets the scaled size before any page images are added.
            lstDatabaseIcons.ImageSize = tmpSize;

            tmpSize.Width = (int)((float)(lstTapPagesIcons.ImageSize.Width) * fScaleH);
            tmpSize.Height = (int)((float)(lstTapPagesIcons.ImageSize.Height) * fScaleV);
            lstTapPagesIcons.ImageSize = tmpSize;


            // Adds one resized image per buffered image and gives tab page usFor the image usFor,
            // so there must be at least as many tab pages as buffered images.
            for (int usFor = 0; usFor < lstTapPagesIconsBuff.Images.Count; usFor++)
            {
                lstTapPagesIcons.Images.Add(Module1.imgResizeImage(lstTapPagesIconsBuff.Images[0], tmpSize.Width, tmpSize.Height));
                tabAppDatabase.TabPages[usFor].ImageIndex = usFor;
            }

            tmpSize.Width = (int)((float)(tabAppDatabase.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(tabAppDatabase.Size.Height) * fScaleV);
            tabAppDatabase.Size = tmpSize;

            tmpSize.Width = (int)((float)(tabAppDatabase.ItemSize.Width) * fScaleH);
            tmpSize.Height = (int)((float)(tabAppDatabase.ItemSize.Height) * fScaleV);
            tabAppDatabase.ItemSize = tmpSize;

            tmpPoint.X = (int)((float)(tabAppDatabase.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(tabAppDatabase.Location.Y) * fScaleH);
            tabAppDatabase.Location = tmpPoint;


            tmpSize.Width = (int)((float)(lstViewDatabaseIcons.Size.Width) * fScaleH);
            tmpSize.Height = (int)((float)(lstViewDatabaseIcons.Size.Height) * fScaleV);
            lstViewDatabaseIcons.Size = tmpSize;

            tmpSize.Width = (int)((float)(lstViewDatabaseIcons.TileSize.Width) * fScaleH);
            tmpSize.Height = (int)((float)(lstViewDatabaseIcons.TileSize.Height) * fScaleV);
            lstViewDatabaseIcons.TileSize = tmpSize;

            tmpPoint.X = (int)((float)(lstViewDatabaseIcons.Location.X) * fScaleH);
            tmpPoint.Y = (int)((float)(lstViewDatabaseIcons.Location.Y) * fScaleH);
            lstViewDatabaseIcons.Location = tmpPoint;
        }

        //*******************************************************
        // Delegate Methods

        private void frmAppDatabase_Deactivate(object sender, EventArgs e)
        {
            // Clears the press flag, so a drag cannot start from a press made before the form lost
            // focus.
            bMouseDown = false;
        }

        private void frmAppDatabase_Activated(object sender, EventArgs e)
        {
            // Disables the parent's save menu items on every activation; this needs the parent
            // form to be a MC_frmMdiParent, because otherwise the cast gives null.
            vModifyParentView();
        }



        //*******************************************************
        // Event Methods

        private void btnAddIcon_Click(object sender, EventArgs e)
        {
            vAddNewIcon();
        }

        private void btnDeleteIcon_Click(object sender, EventArgs e)
        {
            string szMessage;
            string szTitle;

            szMessage = null;
            szTitle = null;

            // Deletion works only with exactly one selected item.
            if (lstViewDatabaseIcons.SelectedItems.Count != 1)
            {
                return;
            }

            szMessage = Module1.szGetMessageText("MSG_DELETE_ICON", szLanguage, szApplicationPath);
            if (szMessage == null)
            {
                szMessage = "Are you sure you want to delete icon?";
            }

            szTitle = Module1.szGetMessageText("MSG_DELETE", szLanguage, szApplicationPath);
            if (szTitle == null)
            {
                szTitle = "Delete...";
            }

            if (MessageBox.Show(szMessage, szTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Converts the position on the page to an order index; item 4 on page 2 is index
                // 64.
                int nIconIndex = lstViewDatabaseIcons.SelectedItems[0].Index + nIconPageIndex * 30;

                vDeleteIcon(nIconIndex);

                // If the current page is now past the last icon, it moves back: with 31 icons,
                // deleting index 30 leaves 30, and (30 - 1) / 30 gives page 0. With none left, -1
                // / 30 truncates to page 0.
                if (nIconPageIndex * 30 >= nIconsCount)
                {
                    nIconPageIndex = (nIconsCount - 1) / 30;
                }

                vUpdateViewIcons();
            }
        }

        private void lstViewDatabaseIcons_DragEnter(object sender, DragEventArgs e)
        {
            // Only text data is accepted, and it is shown as a move.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Move;
            }
			else
            {
                e.Effect = DragDropEffects.None;
            }
        }


        private void lstViewDatabaseIcons_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;

            pntMousDownPosition.X = e.X;
            pntMousDownPosition.Y = e.Y;
        }


        private void lstViewDatabaseIcons_MouseMove(object sender, MouseEventArgs e)
        {
            string szText = null;
            int usFor;
            string szIconName = null;
            int nIndex;

            Point pntMousPosition = new Point();

            // A drag needs the left button, a press that began in this view, and at least one
            // selected item.
            if (e.Button != System.Windows.Forms.MouseButtons.Left || bMouseDown == false || lstViewDatabaseIcons.SelectedItems.Count <= 0)
            {
                return;
            }

            pntMousPosition.X = e.X;
            pntMousPosition.Y = e.Y;

            // Movement below 10 pixels on both axes does not start a drag, so ordinary clicks
            // still select.
            if (Math.Abs(pntMousDownPosition.X - pntMousPosition.X) < 10 && Math.Abs(pntMousDownPosition.Y - pntMousPosition.Y) < 10)
            {
                return;
            }

            szText = "";
            // Builds one line per selected icon, made of a fixed prefix, "ICON" and the file name,
            // separated by commas.
            for (usFor = 0; usFor < lstViewDatabaseIcons.SelectedItems.Count; usFor++)
            {
                nIndex = lstViewDatabaseIcons.SelectedItems[usFor].Index + nIconPageIndex * 30;
                szIconName = (arszLibIcons[nIndex]);

                szText = szText + "eikon e4" + ",ICON," + szIconName + "\n";
            }

            // Removes the trailing newline; the check above guarantees at least one line.
            szText = szText.Substring(0, szText.Length - 1);
            lstViewDatabaseIcons.DoDragDrop(szText, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            if (nIconPageIndex != 0)
            {
                nIconPageIndex--;
                vUpdateViewIcons();
            }
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // Moves on only while a later page exists, counting the .bmp files in the library
            // folder; on page 0 with 31 files, 30 < 31 allows page 1.
            if ((nIconPageIndex + 1) * 30 < Directory.GetFiles(szDataPath + "MC\\IconsLib\\", "*.bmp").Length)
            {
                nIconPageIndex++;
                vUpdateViewIcons();
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int usIndex;
            int usSelectIndex;
            Image imgTemp = null;
            string szStrTemp = null;

            // Reordering needs the icon tab to be visible and exactly one selected item.
            if (tabAppIcons.Visible == false || lstViewDatabaseIcons.SelectedItems.Count != 1)
            {
                return;
            }


            usSelectIndex = lstViewDatabaseIcons.SelectedItems[0].Index;
            usIndex = usSelectIndex + nIconPageIndex * 30;
            // The first icon has nothing before it to swap with.
            if (usIndex <= 0)
            {
                return;
            }

            // Swaps the names in the array first, so the saved order follows the move even when
            // the view is redrawn.
            szStrTemp = arszLibIcons[usIndex];
            arszLibIcons[usIndex] = arszLibIcons[usIndex - 1];
            arszLibIcons[usIndex - 1] = szStrTemp;
            --usIndex;

            // When the new index is still on this page, only the two images are swapped in place;
            // moving index 30 to 29 gives 29 % 30 = 29, which redraws page 0.
            if (usIndex % 30 != 29)
            {

                // Deselects the old item before the swap, so only the moved icon ends up selected.
                lstViewDatabaseIcons.Items[usSelectIndex].Selected = false;

                imgTemp = lstDatabaseIcons.Images[usSelectIndex];
                lstDatabaseIcons.Images[usSelectIndex] = lstDatabaseIcons.Images[usSelectIndex - 1];
                lstDatabaseIcons.Images[usSelectIndex - 1] = imgTemp;
            }
            else
            {
                nIconPageIndex = usIndex / 30;
                vUpdateViewIcons();
            }

            // Selects the moved icon at its new position on the shown page, for example item 29
            // after crossing back to page 0.
            usSelectIndex = usIndex % 30;
            lstViewDatabaseIcons.Items[usSelectIndex].Selected = true;
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int usIndex;
            int usSelectIndex;
            Image imgTemp = null;
            string szStrTemp = null;

            if (tabAppIcons.Visible == false || lstViewDatabaseIcons.SelectedItems.Count != 1)
            {
                return;
            }


            usSelectIndex = lstViewDatabaseIcons.SelectedItems[0].Index;
            usIndex = usSelectIndex + nIconPageIndex * 30;
            // The last icon has nothing after it to swap with.
            if (usIndex >= (nIconsCount - 1))
            {
                return;
            }

            szStrTemp = arszLibIcons[usIndex];
            arszLibIcons[usIndex] = arszLibIcons[usIndex + 1];
            arszLibIcons[usIndex + 1] = szStrTemp;
            ++usIndex;

            // A new index that is a multiple of 30 lies on the next page; moving 29 to 30 shows
            // page 1 and selects item 0.
            if (usIndex % 30 != 0)
            {

                lstViewDatabaseIcons.Items[usSelectIndex].Selected = false;

                imgTemp = lstDatabaseIcons.Images[usSelectIndex];
                lstDatabaseIcons.Images[usSelectIndex] = lstDatabaseIcons.Images[usSelectIndex + 1];
                lstDatabaseIcons.Images[usSelectIndex + 1] = imgTemp;
            }
            else
            {
                nIconPageIndex = usIndex / 30;
                vUpdateViewIcons();
            }

            usSelectIndex = usIndex % 30;
            lstViewDatabaseIcons.Items[usSelectIndex].Selected = true;
        }

        private void lstViewDatabaseIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabAppIcons.Visible == true)
            {
                // Delete, move up and move down are enabled only for exactly one selected item
                // while the icon tab is visible.
                if(lstViewDatabaseIcons.SelectedItems.Count == 1)
                {
                    this.btnDeleteIcon.Enabled = true;
                    this.btnMoveUp.Enabled = true;
                    this.btnMoveDown.Enabled = true;
                }
                else
                {
                    this.btnDeleteIcon.Enabled = false;
                    this.btnMoveUp.Enabled = false;
                    this.btnMoveDown.Enabled = false;
                }
            }
        }
        private void MC_frmAppDatabase_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes the current order so that the next vLoadLibraryIcons restores it.
            vSaveIconsOrders();
        }
    }
}
