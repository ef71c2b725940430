/*
 * A modal dialog for editing which sub categories belong to one super category, and in what order.
 * The left list shows every sub category. The right list shows the entries named by the super
 * category's ItemsIndex slots. The Add, Remove, Move Up and Move Down handlers keep three things
 * in step: the right ListView's items, its ImageList, and the ItemsIndex array. They write
 * straight into the arrays passed to the constructor. Selection handlers enable only the buttons
 * that fit the list holding the selection. At construction, the caption, labels and close button
 * are translated through a Jet language database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;


namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmEditCBRSuperCategoryList
     * Description: This form allows the user to edit a Category List Name
     * ********************************************* */
    public class ES_frmEditCBRSuperCategoryList : System.Windows.Forms.Form   {
        private System.Windows.Forms.TabControl tabCategoryEdit;
        private System.Windows.Forms.TabPage tabpCategoryEdit;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.ListView lstViewSuperCategoryCategories;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ListView lstViewCBRSubCategories;
        private System.Windows.Forms.ColumnHeader items;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList lstTabPageIcon;
        private System.Windows.Forms.ImageList lstSuperCategoryCategoriesIcons;
        private System.Windows.Forms.ImageList lstCBRSubCategoriesIcons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Position in arstCBRSuperCategories of the super category being edited; every handler
        /// reads and writes only that element.
        /// </summary>
        int nCategoryIndex;
        /// <summary>
        /// Received from the caller and changed in place. ItemsIndex holds up to 32 sub category
        /// indexes, packed from slot 0, with -1 marking the first unused slot.
        /// </summary>
        ES_CATEGORY[] arstCBRSuperCategories;
        ES_CATEGORY[] arstCBRSubCategories;
        /// <summary>
        /// Icon bitmaps, looked up by each category's IconIndex.
        /// </summary>
        Bitmap[] arimgCBRIcons;
        /// <summary>
        /// NumSubCategories sets how many entries of arstCBRSubCategories the left list shows.
        /// </summary>
        ES_MENU_COUNT stCBRMenuCounts;
        ES_CONFIGURATION stCBRConfig;
        string szApplicationPath;
        /// <summary>
        /// Also used as the table name in the translation query.
        /// </summary>
        public string szLanguage;

        /* ************************************************************************
         * Name: ES_frmEditCBRSuperCategoryList
         * Parameters: nCategoryIndex - Category Index
         *             arstCBRSuperCategories - Category
         *             arstCBRSubCategories - CBR Sub Categories
         *             arimgCBRIcons - CBR Icons
         *             stCBRMenuCounts - CBR Menu Count
         *             stCBRConfig - CBR Configuration
         *             szViewLanguage - Current selected language
         * 
         * 
         * ******************************************************************** */   
        public ES_frmEditCBRSuperCategoryList(int _nCategoryIndex, ES_CATEGORY[] _arstCBRSuperCategories, ES_CATEGORY[] _arstCBRSubCategories,
                                               Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig,
                                               string szViewLanguage)  {
            // Stays false if InitializeComponent or vInitialization throws, so the finally block
            // disposes the form before the exception leaves the constructor.
            bool bInitialized = false;
            try {
                InitializeComponent();

                nCategoryIndex = _nCategoryIndex;
                arstCBRSuperCategories = _arstCBRSuperCategories;
                arstCBRSubCategories = _arstCBRSubCategories;
                arimgCBRIcons = _arimgCBRIcons;
                stCBRMenuCounts = _stCBRMenuCounts;
                stCBRConfig = _stCBRConfig;
                this.szLanguage = szViewLanguage;

                vInitialization();
                bInitialized = true;
            }
            finally {
                if(!bInitialized) {
                    base.Dispose( true );
                }
            }
        }


        /// <summary>
        /// Releases the container that owns the three image lists; base.Dispose still runs if that
        /// release throws.
        /// </summary>
        protected override void Dispose( bool disposing )  {
            if( disposing ) {
                try{
                    if( components != null ) {
                        components.Dispose();
                    }
                }
                finally {
                    base.Dispose( disposing );
                }
            }
            else {
                base.Dispose( disposing );
            }
        }


        /// <summary>
        /// All four arrow buttons start disabled and are enabled only by the selection handlers.
        /// lstTabPageIcon starts empty and gets its one image in vInitialization. btnCancel carries
        /// DialogResult.Cancel, so it closes the dialog without any handler.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditCBRSuperCategoryList));
            this.components = new System.ComponentModel.Container();
            this.tabCategoryEdit = new System.Windows.Forms.TabControl();
            this.tabpCategoryEdit = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.lstViewSuperCategoryCategories = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lstSuperCategoryCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnRemove = new System.Windows.Forms.Button();
            this.lstViewCBRSubCategories = new System.Windows.Forms.ListView();
            this.items = new System.Windows.Forms.ColumnHeader();
            this.lstCBRSubCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstTabPageIcon = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCategoryEdit.SuspendLayout();
            this.tabpCategoryEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCategoryEdit
            // 
            this.tabCategoryEdit.Controls.Add(this.tabpCategoryEdit);
            this.tabCategoryEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCategoryEdit.ImageList = this.lstTabPageIcon;
            this.tabCategoryEdit.Location = new System.Drawing.Point(0, 0);
            this.tabCategoryEdit.Name = "tabCategoryEdit";
            this.tabCategoryEdit.SelectedIndex = 0;
            this.tabCategoryEdit.Size = new System.Drawing.Size(572, 364);
            this.tabCategoryEdit.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabCategoryEdit.TabIndex = 13;
            // 
            // tabpCategoryEdit
            // 
            this.tabpCategoryEdit.Controls.Add(this.label1);
            this.tabpCategoryEdit.Controls.Add(this.label2);
            this.tabpCategoryEdit.Controls.Add(this.btnMoveUp);
            this.tabpCategoryEdit.Controls.Add(this.btnMoveDown);
            this.tabpCategoryEdit.Controls.Add(this.lstViewSuperCategoryCategories);
            this.tabpCategoryEdit.Controls.Add(this.btnRemove);
            this.tabpCategoryEdit.Controls.Add(this.lstViewCBRSubCategories);
            this.tabpCategoryEdit.Controls.Add(this.btnAdd);
            this.tabpCategoryEdit.ImageIndex = 0;
            this.tabpCategoryEdit.Location = new System.Drawing.Point(4, 67);
            this.tabpCategoryEdit.Name = "tabpCategoryEdit";
            this.tabpCategoryEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabpCategoryEdit.Size = new System.Drawing.Size(564, 293);
            this.tabpCategoryEdit.TabIndex = 0;
            this.tabpCategoryEdit.Text = "List Name";
            this.tabpCategoryEdit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "SUPER CATEGORY LIST";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "SUB CATEGORIES LIST";
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.White;
            this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(506, 19);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(52, 49);
            this.btnMoveUp.TabIndex = 10;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.White;
            this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(506, 238);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(52, 49);
            this.btnMoveDown.TabIndex = 11;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // lstViewSuperCategoryCategories
            // 
            this.lstViewSuperCategoryCategories.BackColor = System.Drawing.Color.White;
            this.lstViewSuperCategoryCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewSuperCategoryCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewSuperCategoryCategories.FullRowSelect = true;
            this.lstViewSuperCategoryCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewSuperCategoryCategories.HideSelection = false;
            this.lstViewSuperCategoryCategories.Location = new System.Drawing.Point(285, 19);
            this.lstViewSuperCategoryCategories.MultiSelect = false;
            this.lstViewSuperCategoryCategories.Name = "lstViewSuperCategoryCategories";
            this.lstViewSuperCategoryCategories.Size = new System.Drawing.Size(215, 268);
            this.lstViewSuperCategoryCategories.SmallImageList = this.lstSuperCategoryCategoriesIcons;
            this.lstViewSuperCategoryCategories.TabIndex = 9;
            this.lstViewSuperCategoryCategories.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewSuperCategoryCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewSuperCategoryCategories.View = System.Windows.Forms.View.Details;
            this.lstViewSuperCategoryCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewSuperCategoryCategories_SelectedIndexChanged);
            this.lstViewSuperCategoryCategories.Enter += new System.EventHandler(this.lstViewSuperCategoryCategories_Enter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 194;
            // 
            // lstSuperCategoryCategoriesIcons
            // 
            this.lstSuperCategoryCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstSuperCategoryCategoriesIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstSuperCategoryCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(227, 75);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(52, 49);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lstViewCBRSubCategories
            // 
            this.lstViewCBRSubCategories.BackColor = System.Drawing.Color.White;
            this.lstViewCBRSubCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.items});
            this.lstViewCBRSubCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewCBRSubCategories.FullRowSelect = true;
            this.lstViewCBRSubCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRSubCategories.HideSelection = false;
            this.lstViewCBRSubCategories.Location = new System.Drawing.Point(6, 19);
            this.lstViewCBRSubCategories.MultiSelect = false;
            this.lstViewCBRSubCategories.Name = "lstViewCBRSubCategories";
            this.lstViewCBRSubCategories.Size = new System.Drawing.Size(215, 268);
            this.lstViewCBRSubCategories.SmallImageList = this.lstCBRSubCategoriesIcons;
            this.lstViewCBRSubCategories.TabIndex = 6;
            this.lstViewCBRSubCategories.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewCBRSubCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRSubCategories.View = System.Windows.Forms.View.Details;
            this.lstViewCBRSubCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRSubCategories_SelectedIndexChanged);
            this.lstViewCBRSubCategories.Enter += new System.EventHandler(this.lstViewCBRSubCategories_Enter);
            // 
            // items
            // 
            this.items.Width = 194;
            // 
            // lstCBRSubCategoriesIcons
            // 
            this.lstCBRSubCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRSubCategoriesIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRSubCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(227, 163);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 49);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstTabPageIcon
            // 
            this.lstTabPageIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstTabPageIcon.ImageSize = new System.Drawing.Size(60, 60);
            this.lstTabPageIcon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ES_frmEditCBRSuperCategoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(572, 414);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabCategoryEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditCBRSuperCategoryList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edilt Categories List";
            this.tabCategoryEdit.ResumeLayout(false);
            this.tabpCategoryEdit.ResumeLayout(false);
            this.tabpCategoryEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shared by vSetLanguage and szGetText; OLEDBReader holds whichever reader szGetText
        /// opened last.
        /// </summary>
        OleDbConnection OLEDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        /// <summary>
        /// Order matters. The tab icon must be added before the tab shows ImageIndex 0, and both
        /// lists are filled before the language lookup. The tab text uses Name[0], while the list
        /// items use stCBRConfig.CurrentLanguage.
        /// </summary>
        private void vInitialization() {
            int nIndex           = 0;
            int nIconIndex = arstCBRSuperCategories[nCategoryIndex].IconIndex;

            lstTabPageIcon.Images.Add( (Image)arimgCBRIcons[nIconIndex] );
            tabpCategoryEdit.Text = arstCBRSuperCategories[nCategoryIndex].Name[0];

            vLoadCBRSubCategories();
            vLoadSuperCategoryCategories();

            szApplicationPath = Application.ExecutablePath;
            // Cuts the executable path after its last backslash. For example, "C:\App\Menu.exe"
            // has the last backslash at index 6, so Remove(7) leaves "C:\App\".
            nIndex = szApplicationPath.LastIndexOf( '\\' );
            szApplicationPath = szApplicationPath.Remove( nIndex + 1 );

            OLEDBConnection = new OleDbConnection();
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
                                                + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            vSetLanguage();
        }


        /// <summary>
        /// If the connection cannot open, the error is shown and execution continues. Each lookup
        /// then fails, and szGetText falls back to the control's name.
        /// </summary>
        private void vSetLanguage() {
            string szStrTemp = null;

            try {
                OLEDBConnection.Open();
            }
            catch (Exception OLEDBExcep) {
                MessageBox.Show( OLEDBExcep.Message );
            }

            label1.Text = szGetText( szLanguage, label1.Name );
            label2.Text = szGetText( szLanguage, label2.Name );
            btnCancel.Text = szGetText( szLanguage, btnCancel.Name );
            // The caption text is fetched while the connection is still open; it is assigned only
            // after the reader and connection are closed.
            szStrTemp = szGetText(szLanguage, this.Name);

            // Only the last reader from szGetText is still referenced here, so this closes that
            // one before the connection.
            if((OLEDBReader != null) && !OLEDBReader.IsClosed) {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            this.Text = szStrTemp;
        }


        /// <summary>
        /// Looks up one translation. The language string is bracketed as a table name, with any "]"
        /// doubled. The object id is passed as a parameter with a "5:" prefix, so label1 is
        /// searched as "5:label1".
        /// </summary>
        private string szGetText(string szLanguage, string szTextId) {
            string szGetTextMsg = null;

            try {
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE ("
                                                + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "5:" + szTextId);

                OLEDBReader = OLEDBCommand.ExecuteReader();
                // The result of Read() is not checked. When no row matches, GetString throws and
                // the catch returns the id.
                OLEDBReader.Read();
                szGetTextMsg = OLEDBReader.GetString( 0 );
            }
            catch {
                // Any failure returns the untranslated id, for example "btnCancel", so the control
                // shows its own name.
                szGetTextMsg = szTextId;
            }
            return szGetTextMsg;
        }


        /// <summary>
        /// Walks the 32 ItemsIndex slots of the edited super category and stops at the first -1.
        /// Each slot's value indexes arstCBRSubCategories for the name and icon. Every row's image
        /// index equals its position, which keeps the icon list and the rows aligned for later
        /// removes and swaps.
        /// </summary>
        private void vLoadSuperCategoryCategories() {
            int    index;
            int nNameIndex;
            string szStrTemp = null;

            lstViewSuperCategoryCategories.BeginUpdate();
            // The icon list is rebuilt together with the items, so image position n always belongs
            // to row n.
            lstSuperCategoryCategoriesIcons.Images.Clear();
            lstViewSuperCategoryCategories.Items.Clear();

            for(index = 0; index < 32; index ++) {
                nNameIndex = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index];

                if(nNameIndex != -1) {
                    int nIconIndex = arstCBRSubCategories[nNameIndex].IconIndex;

                    lstSuperCategoryCategoriesIcons.Images.Add( (Image)arimgCBRIcons[nIconIndex] );
                    szStrTemp = arstCBRSubCategories[nNameIndex].Name[stCBRConfig.CurrentLanguage];
                    lstViewSuperCategoryCategories.Items.Add( szStrTemp, index );
                }
                else {
                    break;
                }
            }

            // More than six rows selects the narrower width of 194; otherwise the width is 211.
            if(lstViewSuperCategoryCategories.Items.Count > 6) {
                lstViewSuperCategoryCategories.Columns[0].Width = 194;
            }
            else {
                lstViewSuperCategoryCategories.Columns[0].Width = 211;
            }
            lstViewSuperCategoryCategories.EndUpdate();
        }


        /// <summary>
        /// Lists the first NumSubCategories sub categories in array order, so a row's position in
        /// this list equals its sub category index. btnAdd relies on this when it stores the
        /// selected position into ItemsIndex.
        /// </summary>
        private void vLoadCBRSubCategories() {
            int index;
            string szItem = null;

            lstViewCBRSubCategories.BeginUpdate();           
            lstCBRSubCategoriesIcons.Images.Clear();
            lstViewCBRSubCategories.Items.Clear();

            for(index = 0; index < stCBRMenuCounts.NumSubCategories; index++) {
                int nIconIndex = arstCBRSubCategories[index].IconIndex;
                
                lstCBRSubCategoriesIcons.Images.Add((Image)arimgCBRIcons[nIconIndex]);
                szItem = arstCBRSubCategories[index].Name[stCBRConfig.CurrentLanguage];
                lstViewCBRSubCategories.Items.Add(szItem, index);
            }

            // Same width rule as the right list, but the threshold here is more than five rows.
            if(lstViewCBRSubCategories.Items.Count > 5) {
                lstViewCBRSubCategories.Columns[0].Width = 194;
            }
            else {
                lstViewCBRSubCategories.Columns[0].Width = 211;
            }
            lstViewCBRSubCategories.EndUpdate();
        }


        /// <summary>
        /// Removes the selected row and its icon at the same position, then shifts the following
        /// ItemsIndex slots left by one. Example: ItemsIndex [7,2,9,4,-1…] with row 1 selected
        /// gives nItemsCnt = 3. The loop copies slots 2 and 3 into 1 and 2, giving [7,9,4,4], and
        /// the last slot is then set to -1, giving [7,9,4,-1].
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {
            int index;
            int nSelIndex;
            int nItemsCnt;

            if(lstViewSuperCategoryCategories.SelectedItems.Count <= 0) {
                return;
            }
            nSelIndex = lstViewSuperCategoryCategories.SelectedItems[0].Index;
            // Taken before the removal; it is the index of the last occupied slot, which becomes
            // -1 afterwards.
            nItemsCnt = lstViewSuperCategoryCategories.Items.Count - 1;

            lstViewSuperCategoryCategories.BeginUpdate();
            lstViewSuperCategoryCategories.Items.RemoveAt( nSelIndex );
            lstSuperCategoryCategoriesIcons.Images.RemoveAt( nSelIndex );

            for(index = nSelIndex; index < nItemsCnt; index++) {
                arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index]
                    = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index + 1];
                // The rows after the removed one moved up a position but still point at their old
                // image positions. Since the icons also shifted, each ImageIndex is reset to the
                // row's new position.
                lstViewSuperCategoryCategories.Items[index].ImageIndex = index;
            }
            lstViewSuperCategoryCategories.EndUpdate();

            arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nItemsCnt] = -1;
            // ItemsCounts is kept equal to the number of rows, and btnAdd's duplicate check
            // depends on that.
            arstCBRSuperCategories[nCategoryIndex].ItemsCounts
                = (short)lstViewSuperCategoryCategories.Items.Count;

            // The removed row was the selection, so nothing is selected and every button is
            // disabled.
            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
        }


        /// <summary>
        /// Appends the selected left row to the end of the super category list, unless that list
        /// already holds 32 rows or already contains this sub category.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            int index;
            int nItemIndex, nItemsCnt;
            string szStrTemp = null;
            string szItem = "";

            if(lstViewCBRSubCategories.SelectedItems.Count <= 0) {
                return;
            }

            if(lstViewSuperCategoryCategories.Items.Count >=32) {
                // If the lookup yields null, a built-in English text is shown instead.
                szStrTemp = Module1.szEsGetMessageText("MSG_CATEGORY_LIST_IS_FULL", szLanguage, szApplicationPath);
                if(szStrTemp == null) {
                    szStrTemp = "Category Repository is Full";
                }
                MessageBox.Show( szStrTemp );
                return;
            }

            // The left row position is used directly as the sub category index (see
            // vLoadCBRSubCategories).
            nItemIndex = lstViewCBRSubCategories.SelectedItems[0].Index;
            // If the sub category is already in the list, the method returns without any message.
            for(index = 0; index < arstCBRSuperCategories[nCategoryIndex].ItemsCounts; index ++) {
                if(nItemIndex == arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index]) {
                    return;
                }
            }
            nItemsCnt = lstViewSuperCategoryCategories.Items.Count;

            lstViewSuperCategoryCategories.BeginUpdate();
            // The icon is copied from the left list's images, so the new image lands at position
            // nItemsCnt, matching the new row's image index.
            lstSuperCategoryCategoriesIcons.Images.Add( lstCBRSubCategoriesIcons.Images[nItemIndex] );
            szItem = lstViewCBRSubCategories.Items[nItemIndex].Text;
            lstViewSuperCategoryCategories.Items.Add( szItem, (int)nItemsCnt );
            // Selecting the new row and focusing the list raises the right list's handlers, which
            // move the button states to the super category side.
            lstViewSuperCategoryCategories.Items[nItemsCnt].Selected = true;
            lstViewSuperCategoryCategories.Items[nItemsCnt].EnsureVisible();
            lstViewSuperCategoryCategories.Focus();
            lstViewSuperCategoryCategories.EndUpdate();

            if(lstViewSuperCategoryCategories.Items.Count > 6) {
                lstViewSuperCategoryCategories.Columns[0].Width = 194;
            }
            else {
                lstViewSuperCategoryCategories.Columns[0].Width = 211;
            }

            btnAdd.Enabled = false;
            btnRemove.Enabled = true;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;

            // Because the slots are packed, the first -1 is at position nItemsCnt, so the stored
            // index lines up with the new row.
            for(index = 0; index < 32; index ++) {
                if(arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index] == -1) {
                    arstCBRSuperCategories[nCategoryIndex].ItemsIndex[index] = (short)nItemIndex;
                    break;
                }
            }
            arstCBRSuperCategories[nCategoryIndex].ItemsCounts 
                = (short)lstViewSuperCategoryCategories.Items.Count;
        }


        /// <summary>
        /// A selection in the left list enables only Add.
        /// </summary>
        private void lstViewCBRSubCategories_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstViewCBRSubCategories.SelectedItems.Count > 0) {
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
            else {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
        }


        /// <summary>
        /// Clearing the right list's selection when the left list gains focus means only one list
        /// holds a selection, so the button states follow the list in use.
        /// </summary>
        private void lstViewCBRSubCategories_Enter(object sender, EventArgs e) {
            if(lstViewSuperCategoryCategories.SelectedItems.Count > 0) {
                lstViewSuperCategoryCategories.SelectedItems[0].Selected = false;
            }
        }


        /// <summary>
        /// A selection in the right list enables Remove and both move buttons, and disables Add.
        /// </summary>
        private void lstViewSuperCategoryCategories_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstViewSuperCategoryCategories.SelectedItems.Count > 0) {
                btnAdd.Enabled = false;
                btnRemove.Enabled = true;
                btnMoveUp.Enabled = true;
                btnMoveDown.Enabled = true;
            }
            else {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }
        }


        /// <summary>
        /// Mirror of lstViewCBRSubCategories_Enter: entering the right list clears the left list's
        /// selection.
        /// </summary>
        private void lstViewSuperCategoryCategories_Enter(object sender, EventArgs e) {
            if(lstViewCBRSubCategories.SelectedItems.Count > 0) {
                lstViewCBRSubCategories.SelectedItems[0].Selected = false;
            }
        }


        /// <summary>
        /// Swaps the selected row with the one above it in three parallel places: the ItemsIndex
        /// slots, the row texts, and the icon images. The rows keep their positional ImageIndex, so
        /// swapping the images is enough to move the icons. The top row, at position 0, is left
        /// unchanged.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e) {
            int nCurrItemIndex;
            string szStrTemp = null;
            Image imgTemp = null;
            short shTempItemIndex;

            if(lstViewSuperCategoryCategories.SelectedItems.Count <= 0) {
                return;
            }
            nCurrItemIndex = lstViewSuperCategoryCategories.SelectedItems[0].Index;
            if(nCurrItemIndex <= 0) {
                return;
            }
            else {
                shTempItemIndex
                    = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex];
                arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex]
                    = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex - 1];
                arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex - 1] = shTempItemIndex;

                szStrTemp = lstViewSuperCategoryCategories.Items[nCurrItemIndex].Text;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex].Text = lstViewSuperCategoryCategories.Items[nCurrItemIndex - 1].Text;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex - 1].Text = szStrTemp;

                imgTemp = lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex];
                lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex] = lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex - 1];
                lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex - 1] = imgTemp;
                // MultiSelect is off, so selecting the moved row clears the old selection and the
                // buttons stay enabled.
                lstViewSuperCategoryCategories.Items[nCurrItemIndex - 1].Selected = true;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex - 1].EnsureVisible();
            }
        }


        /// <summary>
        /// Mirror of btnMoveUp_Click, swapping with the row below; the last row is left unchanged.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e) {
            int nCurrItemIndex;
            string szStrTemp = null;
            Image imgTemp = null;
            short shTempItemIndex;

            if(lstViewSuperCategoryCategories.SelectedItems.Count <= 0) {
                return;
            }
            nCurrItemIndex = lstViewSuperCategoryCategories.SelectedItems[0].Index;
            if(nCurrItemIndex >= (lstViewSuperCategoryCategories.Items.Count - 1)) {
                return;
            }
            else {
                shTempItemIndex = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex];
                arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex]
                    = arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex + 1];
                arstCBRSuperCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex + 1] = shTempItemIndex;

                szStrTemp = lstViewSuperCategoryCategories.Items[nCurrItemIndex].Text;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex].Text = lstViewSuperCategoryCategories.Items[nCurrItemIndex + 1].Text;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex + 1].Text = szStrTemp;

                imgTemp = lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex];
                lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex] = lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex + 1];
                lstSuperCategoryCategoriesIcons.Images[nCurrItemIndex + 1] = imgTemp;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex + 1].Selected = true;
                lstViewSuperCategoryCategories.Items[nCurrItemIndex + 1].EnsureVisible();
            }
        }

    }
}
