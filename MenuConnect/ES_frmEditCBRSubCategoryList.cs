/*
 * Edits the ordered recipe list of one sub category, with all recipes on the left and the sub
 * category's recipes on the right. The sub category's ItemsIndex holds up to 32 row positions in
 * the recipe display order, packed from slot 0 and ended by -1. Add, remove and move keep three
 * things in step: that array, the right list's rows and its image list, whose image i always
 * belongs to row i. Entering either list clears the other's selection, and the selection handlers
 * enable only the buttons that fit the list in use. Titles and labels are translated from the
 * language database after both lists are filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;


namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmEditCBRSubCategoryList
     * Description: This form allows the user to edit the recipes list of a sub category
     * ********************************************* */
    public class ES_frmEditCBRSubCategoryList : System.Windows.Forms.Form   {
        private System.Windows.Forms.TabControl tabCategoryEdit;
        private System.Windows.Forms.TabPage tabpCategoryEdit;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.ListView lstViewSubCategoryRecipes;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ListView lstViewCBRRecipes;
        private System.Windows.Forms.ColumnHeader items;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList lstTabPageIcon;
        private System.Windows.Forms.ImageList lstSubCategoryRecipesIcons;
        private System.Windows.Forms.ImageList lstCBRRecipesIcons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        int nCategoryIndex;
        /// <summary>
        /// This array is the caller's, so every change below is written straight into the
        /// ItemsIndex and ItemsCounts of the element at nCategoryIndex, even when the form is
        /// closed with Close.
        /// </summary>
        ES_CATEGORY[] arstCBRSubCategories;
        ES_RECIPE[] arstCBRRecipes;
        /// <summary>
        /// Row i of the recipe list shows arstCBRRecipes[arswRecipeOrder[i]], and a -1 entry ends
        /// the order. The values stored in ItemsIndex are these row positions, not recipe indexes.
        /// </summary>
        short[] arswRecipeOrder;
        Bitmap[] arimgCBRIcons;
        ES_MENU_COUNT stCBRMenuCounts;
        ES_CONFIGURATION stCBRConfig;
        string szApplicationPath;
        public string szLanguage;

        /* ************************************************************************
         * Name: ES_frmEditCBRSubCategoryList
         * Parameters: nCategoryIndex - Category Index
         *             arstCBRSubCategories - CBR Sub Categories
         *             arstCBRRecipes - CBR Recipes
         *             arswRecipeOrder - display order of the recipes
         *             arimgCBRIcons - CBR Icons
         *             stCBRMenuCounts - CBR Menu Count
         *             stCBRConfig - CBR Configuration
         *             szViewLanguage - Current selected language
         * 
         * 
         * ******************************************************************** */   
        public ES_frmEditCBRSubCategoryList(int _nCategoryIndex, ES_CATEGORY[] _arstCBRSubCategories, ES_RECIPE[] _arstCBRRecipes, short[] _arswRecipeOrder,
                                               Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig,
                                               string szViewLanguage)  {
            // If setup throws, for example on a bad category or icon index, the form is disposed
            // before the exception leaves the constructor.
            bool bInitialized = false;
            try {
                InitializeComponent();

                nCategoryIndex = _nCategoryIndex;
                arstCBRSubCategories = _arstCBRSubCategories;
                arstCBRRecipes = _arstCBRRecipes;
                arswRecipeOrder = _arswRecipeOrder;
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


        protected override void Dispose( bool disposing )  {
            // The finally makes base.Dispose run even when disposing the components throws.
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


        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditCBRSuperCategoryList));
            this.components = new System.ComponentModel.Container();
            this.tabCategoryEdit = new System.Windows.Forms.TabControl();
            this.tabpCategoryEdit = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.lstViewSubCategoryRecipes = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lstSubCategoryRecipesIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnRemove = new System.Windows.Forms.Button();
            this.lstViewCBRRecipes = new System.Windows.Forms.ListView();
            this.items = new System.Windows.Forms.ColumnHeader();
            this.lstCBRRecipesIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstTabPageIcon = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCategoryEdit.SuspendLayout();
            this.tabpCategoryEdit.SuspendLayout();
            this.SuspendLayout();
            this.tabCategoryEdit.Controls.Add(this.tabpCategoryEdit);
            this.tabCategoryEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCategoryEdit.ImageList = this.lstTabPageIcon;
            this.tabCategoryEdit.Location = new System.Drawing.Point(0, 0);
            this.tabCategoryEdit.Name = "tabCategoryEdit";
            this.tabCategoryEdit.SelectedIndex = 0;
            this.tabCategoryEdit.Size = new System.Drawing.Size(572, 364);
            this.tabCategoryEdit.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabCategoryEdit.TabIndex = 13;
            this.tabpCategoryEdit.Controls.Add(this.label1);
            this.tabpCategoryEdit.Controls.Add(this.label2);
            this.tabpCategoryEdit.Controls.Add(this.btnMoveUp);
            this.tabpCategoryEdit.Controls.Add(this.btnMoveDown);
            this.tabpCategoryEdit.Controls.Add(this.lstViewSubCategoryRecipes);
            this.tabpCategoryEdit.Controls.Add(this.btnRemove);
            this.tabpCategoryEdit.Controls.Add(this.lstViewCBRRecipes);
            this.tabpCategoryEdit.Controls.Add(this.btnAdd);
            this.tabpCategoryEdit.ImageIndex = 0;
            this.tabpCategoryEdit.Location = new System.Drawing.Point(4, 67);
            this.tabpCategoryEdit.Name = "tabpCategoryEdit";
            this.tabpCategoryEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tabpCategoryEdit.Size = new System.Drawing.Size(564, 293);
            this.tabpCategoryEdit.TabIndex = 0;
            this.tabpCategoryEdit.Text = "List Name";
            this.tabpCategoryEdit.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "SUB CATEGORY RECIPES LIST";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "RECIPES LIST";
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
            this.lstViewSubCategoryRecipes.BackColor = System.Drawing.Color.White;
            this.lstViewSubCategoryRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewSubCategoryRecipes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewSubCategoryRecipes.FullRowSelect = true;
            this.lstViewSubCategoryRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewSubCategoryRecipes.HideSelection = false;
            this.lstViewSubCategoryRecipes.Location = new System.Drawing.Point(285, 19);
            this.lstViewSubCategoryRecipes.MultiSelect = false;
            this.lstViewSubCategoryRecipes.Name = "lstViewSubCategoryRecipes";
            this.lstViewSubCategoryRecipes.Size = new System.Drawing.Size(215, 268);
            this.lstViewSubCategoryRecipes.SmallImageList = this.lstSubCategoryRecipesIcons;
            this.lstViewSubCategoryRecipes.TabIndex = 9;
            this.lstViewSubCategoryRecipes.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewSubCategoryRecipes.UseCompatibleStateImageBehavior = false;
            this.lstViewSubCategoryRecipes.View = System.Windows.Forms.View.Details;
            this.lstViewSubCategoryRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewSubCategoryRecipes_SelectedIndexChanged);
            this.lstViewSubCategoryRecipes.Enter += new System.EventHandler(this.lstViewSubCategoryRecipes_Enter);
            this.columnHeader2.Width = 194;
            this.lstSubCategoryRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstSubCategoryRecipesIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstSubCategoryRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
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
            this.lstViewCBRRecipes.BackColor = System.Drawing.Color.White;
            this.lstViewCBRRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.items});
            this.lstViewCBRRecipes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewCBRRecipes.FullRowSelect = true;
            this.lstViewCBRRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRRecipes.HideSelection = false;
            this.lstViewCBRRecipes.Location = new System.Drawing.Point(6, 19);
            this.lstViewCBRRecipes.MultiSelect = false;
            this.lstViewCBRRecipes.Name = "lstViewCBRRecipes";
            this.lstViewCBRRecipes.Size = new System.Drawing.Size(215, 268);
            this.lstViewCBRRecipes.SmallImageList = this.lstCBRRecipesIcons;
            this.lstViewCBRRecipes.TabIndex = 6;
            this.lstViewCBRRecipes.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewCBRRecipes.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRRecipes.View = System.Windows.Forms.View.Details;
            this.lstViewCBRRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRRecipes_SelectedIndexChanged);
            this.lstViewCBRRecipes.Enter += new System.EventHandler(this.lstViewCBRRecipes_Enter);
            this.items.Width = 194;
            this.lstCBRRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRRecipesIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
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
            this.lstTabPageIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstTabPageIcon.ImageSize = new System.Drawing.Size(60, 60);
            this.lstTabPageIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(572, 414);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabCategoryEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditCBRSubCategoryList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Recipes List";
            this.tabCategoryEdit.ResumeLayout(false);
            this.tabpCategoryEdit.ResumeLayout(false);
            this.tabpCategoryEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        OleDbConnection OLEDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        private void vInitialization() {
            int nIndex           = 0;
            // The tab shows the sub category's own icon and its first name entry.
            int nIconIndex = arstCBRSubCategories[nCategoryIndex].IconIndex;

            lstTabPageIcon.Images.Add( (Image)arimgCBRIcons[nIconIndex] );
            tabpCategoryEdit.Text = arstCBRSubCategories[nCategoryIndex].Name[0];

            vLoadCBRRecipes();
            vLoadSubCategoryRecipes();

            szApplicationPath = Application.ExecutablePath;
            // The path is cut after its last backslash to give the executable's folder, which
            // holds ES\AppDatabase\ES_Language.mdb.
            nIndex = szApplicationPath.LastIndexOf( '\\' );
            szApplicationPath = szApplicationPath.Remove( nIndex + 1 );

            OLEDBConnection = new OleDbConnection();
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
                                                + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            vSetLanguage();
        }


        private void vSetLanguage() {
            string szStrTemp = null;

            try {
                // A failed open is only reported; each lookup then falls back to the control's
                // name.
                OLEDBConnection.Open();
            }
            catch (Exception OLEDBExcep) {
                MessageBox.Show( OLEDBExcep.Message );
            }

            label1.Text = szGetText( szLanguage, label1.Name );
            label2.Text = szGetText( szLanguage, label2.Name );
            btnCancel.Text = szGetText( szLanguage, btnCancel.Name );
            szStrTemp = szGetText(szLanguage, this.Name);

            if((OLEDBReader != null) && !OLEDBReader.IsClosed) {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            this.Text = szStrTemp;
        }


        private string szGetText(string szLanguage, string szTextId) {
            string szGetTextMsg = null;

            try {
                // Rows of the language table are keyed by "4:" plus the control name, and any ']'
                // in the language is doubled to keep the table name inside its brackets.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE ("
                                                + "ObjectId" + "= ?)", OLEDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "4:" + szTextId);

                OLEDBReader = OLEDBCommand.ExecuteReader();
                // If no row matches, Read returns false and GetString throws, so the caught path
                // returns szTextId unchanged.
                OLEDBReader.Read();
                szGetTextMsg = OLEDBReader.GetString( 0 );
            }
            catch {
                szGetTextMsg = szTextId;
            }
            return szGetTextMsg;
        }


        /// <summary>
        /// Rebuilds the right list from ItemsIndex, mapping each stored row position through
        /// arswRecipeOrder to a recipe for its icon and for its name in the configured language.
        /// </summary>
        private void vLoadSubCategoryRecipes() {
            int    index;
            int nNameIndex;
            string szStrTemp = null;

            lstViewSubCategoryRecipes.BeginUpdate();
            lstSubCategoryRecipesIcons.Images.Clear();
            lstViewSubCategoryRecipes.Items.Clear();

            for(index = 0; index < 32; index ++) {
                nNameIndex = arstCBRSubCategories[nCategoryIndex].ItemsIndex[index];

                // The first -1 ends the list, so only a packed prefix of ItemsIndex is shown.
                // Because of this, index is always the row number, and the icon added for that row
                // gets the same image index.
                if(nNameIndex != -1) {
                    int nIconIndex = arstCBRRecipes[arswRecipeOrder[nNameIndex]].IconIndex;

                    lstSubCategoryRecipesIcons.Images.Add( (Image)arimgCBRIcons[nIconIndex] );
                    szStrTemp = arstCBRRecipes[arswRecipeOrder[nNameIndex]].Name[stCBRConfig.CurrentLanguage];
                    lstViewSubCategoryRecipes.Items.Add( szStrTemp, index );
                }
                else {
                    break;
                }
            }

            // More than 6 rows use the narrower 194-pixel column; 6 or fewer use 211 pixels. The
            // add handler applies the same rule.
            if(lstViewSubCategoryRecipes.Items.Count > 6) {
                lstViewSubCategoryRecipes.Columns[0].Width = 194;
            }
            else {
                lstViewSubCategoryRecipes.Columns[0].Width = 211;
            }
            lstViewSubCategoryRecipes.EndUpdate();
        }


        /// <summary>
        /// Fills the left list with the recipes in display order. Its row numbers are the positions
        /// that btnAdd_Click stores into ItemsIndex.
        /// </summary>
        private void vLoadCBRRecipes() {
            int index;
            string szItem = null;

            lstViewCBRRecipes.BeginUpdate();           
            lstCBRRecipesIcons.Images.Clear();
            lstViewCBRRecipes.Items.Clear();

            // Stops at NumRecipes or at the first -1 in the order, whichever comes first. Row
            // index and image index are both the order position.
            for(index = 0; index < stCBRMenuCounts.NumRecipes && arswRecipeOrder[index] != -1; index++) {
                int nIconIndex = arstCBRRecipes[arswRecipeOrder[index]].IconIndex;
                
                lstCBRRecipesIcons.Images.Add((Image)arimgCBRIcons[nIconIndex]);
                szItem = arstCBRRecipes[arswRecipeOrder[index]].Name[stCBRConfig.CurrentLanguage];
                lstViewCBRRecipes.Items.Add(szItem, index);
            }

            // This list switches to the narrow column above 5 rows, one fewer than the sub
            // category list.
            if(lstViewCBRRecipes.Items.Count > 5) {
                lstViewCBRRecipes.Columns[0].Width = 194;
            }
            else {
                lstViewCBRRecipes.Columns[0].Width = 211;
            }
            lstViewCBRRecipes.EndUpdate();
        }


        /// <summary>
        /// Removes the selected row and its icon, then closes the gap in ItemsIndex. For example,
        /// [5, 2, 7, -1] with row 0 removed shifts to [2, 7, 7], and the last used slot is then set
        /// to -1, giving [2, 7, -1].
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {
            int index;
            int nSelIndex;
            int nItemsCnt;

            if(lstViewSubCategoryRecipes.SelectedItems.Count <= 0) {
                return;
            }
            nSelIndex = lstViewSubCategoryRecipes.SelectedItems[0].Index;
            // nItemsCnt is the count after removal, and so the slot that becomes free.
            nItemsCnt = lstViewSubCategoryRecipes.Items.Count - 1;

            lstViewSubCategoryRecipes.BeginUpdate();
            lstViewSubCategoryRecipes.Items.RemoveAt( nSelIndex );
            lstSubCategoryRecipesIcons.Images.RemoveAt( nSelIndex );

            // The icons after the removed one each moved down one place, so every later row is
            // pointed at the image with its new index.
            for(index = nSelIndex; index < nItemsCnt; index++) {
                arstCBRSubCategories[nCategoryIndex].ItemsIndex[index]
                    = arstCBRSubCategories[nCategoryIndex].ItemsIndex[index + 1];
                lstViewSubCategoryRecipes.Items[index].ImageIndex = index;
            }
            lstViewSubCategoryRecipes.EndUpdate();

            arstCBRSubCategories[nCategoryIndex].ItemsIndex[nItemsCnt] = -1;
            arstCBRSubCategories[nCategoryIndex].ItemsCounts
                = (short)lstViewSubCategoryRecipes.Items.Count;

            // No row stays selected after the removal, so every button is disabled.
            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
            btnMoveUp.Enabled = false;
            btnMoveDown.Enabled = false;
        }


        /// <summary>
        /// Appends the recipe selected on the left to the sub category, unless the list already
        /// holds 32 or already contains that recipe.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            int index;
            int nItemIndex, nItemsCnt;
            string szStrTemp = null;
            string szItem = "";

            if(lstViewCBRRecipes.SelectedItems.Count <= 0) {
                return;
            }

            if(lstViewSubCategoryRecipes.Items.Count >=32) {
                // The message text comes from Module1, with an English default when it returns
                // null.
                szStrTemp = Module1.szEsGetMessageText("MSG_CATEGORY_LIST_IS_FULL", szLanguage, szApplicationPath);
                if(szStrTemp == null) {
                    szStrTemp = "Category Repository is Full";
                }
                MessageBox.Show( szStrTemp );
                return;
            }

            nItemIndex = lstViewCBRRecipes.SelectedItems[0].Index;
            // A left-hand row number is exactly what ItemsIndex stores, so an equal entry among
            // the first ItemsCounts slots means the recipe is already listed and the click does
            // nothing.
            for(index = 0; index < arstCBRSubCategories[nCategoryIndex].ItemsCounts; index ++) {
                if(nItemIndex == arstCBRSubCategories[nCategoryIndex].ItemsIndex[index]) {
                    return;
                }
            }
            nItemsCnt = lstViewSubCategoryRecipes.Items.Count;

            lstViewSubCategoryRecipes.BeginUpdate();
            // The left list's image index equals its row, so its icon is copied in as image
            // nItemsCnt, matching the new row.
            lstSubCategoryRecipesIcons.Images.Add( lstCBRRecipesIcons.Images[nItemIndex] );
            szItem = lstViewCBRRecipes.Items[nItemIndex].Text;
            lstViewSubCategoryRecipes.Items.Add( szItem, (int)nItemsCnt );
            // Selecting the new row and then focusing this list runs the selection handlers; the
            // Enter handler also clears the left selection, which disables all buttons again.
            lstViewSubCategoryRecipes.Items[nItemsCnt].Selected = true;
            lstViewSubCategoryRecipes.Items[nItemsCnt].EnsureVisible();
            lstViewSubCategoryRecipes.Focus();
            lstViewSubCategoryRecipes.EndUpdate();

            if(lstViewSubCategoryRecipes.Items.Count > 6) {
                lstViewSubCategoryRecipes.Columns[0].Width = 194;
            }
            else {
                lstViewSubCategoryRecipes.Columns[0].Width = 211;
            }

            // The buttons are set here, after those handlers, so the state fits a selected row in
            // the sub category list.
            btnAdd.Enabled = false;
            btnRemove.Enabled = true;
            btnMoveUp.Enabled = true;
            btnMoveDown.Enabled = true;

            // Since ItemsIndex is packed, the first -1 is at slot nItemsCnt, level with the new
            // row. A full array of 32 was already refused above.
            for(index = 0; index < 32; index ++) {
                if(arstCBRSubCategories[nCategoryIndex].ItemsIndex[index] == -1) {
                    arstCBRSubCategories[nCategoryIndex].ItemsIndex[index] = (short)nItemIndex;
                    break;
                }
            }
            arstCBRSubCategories[nCategoryIndex].ItemsCounts 
                = (short)lstViewSubCategoryRecipes.Items.Count;
        }


        /// <summary>
        /// A selection on the left allows only Add; with no selection, every button is off.
        /// </summary>
        private void lstViewCBRRecipes_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstViewCBRRecipes.SelectedItems.Count > 0) {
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
        /// Entering one list clears the other's selection, so at most one list has a selected row
        /// and the buttons follow it.
        /// </summary>
        private void lstViewCBRRecipes_Enter(object sender, EventArgs e) {
            if(lstViewSubCategoryRecipes.SelectedItems.Count > 0) {
                lstViewSubCategoryRecipes.SelectedItems[0].Selected = false;
            }
        }


        /// <summary>
        /// A selection on the right allows Remove and both moves, but not Add.
        /// </summary>
        private void lstViewSubCategoryRecipes_SelectedIndexChanged(object sender, EventArgs e) {
            if(lstViewSubCategoryRecipes.SelectedItems.Count > 0) {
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


        private void lstViewSubCategoryRecipes_Enter(object sender, EventArgs e) {
            if(lstViewCBRRecipes.SelectedItems.Count > 0) {
                lstViewCBRRecipes.SelectedItems[0].Selected = false;
            }
        }


        /// <summary>
        /// Swaps the selected row with the one above it in ItemsIndex, in the row texts and in the
        /// image list; the top row is left where it is.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e) {
            int nCurrItemIndex;
            string szStrTemp = null;
            Image imgTemp = null;
            short shTempItemIndex;

            if(lstViewSubCategoryRecipes.SelectedItems.Count <= 0) {
                return;
            }
            nCurrItemIndex = lstViewSubCategoryRecipes.SelectedItems[0].Index;
            if(nCurrItemIndex <= 0) {
                return;
            }
            else {
                shTempItemIndex
                    = arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex];
                arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex]
                    = arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex - 1];
                arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex - 1] = shTempItemIndex;

                szStrTemp = lstViewSubCategoryRecipes.Items[nCurrItemIndex].Text;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex].Text = lstViewSubCategoryRecipes.Items[nCurrItemIndex - 1].Text;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex - 1].Text = szStrTemp;

                // The images themselves are swapped and each row keeps its ImageIndex, so image i
                // still belongs to row i.
                imgTemp = lstSubCategoryRecipesIcons.Images[nCurrItemIndex];
                lstSubCategoryRecipesIcons.Images[nCurrItemIndex] = lstSubCategoryRecipesIcons.Images[nCurrItemIndex - 1];
                lstSubCategoryRecipesIcons.Images[nCurrItemIndex - 1] = imgTemp;
                // MultiSelect is off, so selecting the row above moves the selection with the
                // recipe, and repeated clicks keep raising it.
                lstViewSubCategoryRecipes.Items[nCurrItemIndex - 1].Selected = true;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex - 1].EnsureVisible();
            }
        }


        /// <summary>
        /// Mirrors btnMoveUp_Click by swapping with the row below; the last row returns unchanged.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e) {
            int nCurrItemIndex;
            string szStrTemp = null;
            Image imgTemp = null;
            short shTempItemIndex;

            if(lstViewSubCategoryRecipes.SelectedItems.Count <= 0) {
                return;
            }
            nCurrItemIndex = lstViewSubCategoryRecipes.SelectedItems[0].Index;
            if(nCurrItemIndex >= (lstViewSubCategoryRecipes.Items.Count - 1)) {
                return;
            }
            else {
                shTempItemIndex = arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex];
                arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex]
                    = arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex + 1];
                arstCBRSubCategories[nCategoryIndex].ItemsIndex[nCurrItemIndex + 1] = shTempItemIndex;

                szStrTemp = lstViewSubCategoryRecipes.Items[nCurrItemIndex].Text;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex].Text = lstViewSubCategoryRecipes.Items[nCurrItemIndex + 1].Text;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex + 1].Text = szStrTemp;

                imgTemp = lstSubCategoryRecipesIcons.Images[nCurrItemIndex];
                lstSubCategoryRecipesIcons.Images[nCurrItemIndex] = lstSubCategoryRecipesIcons.Images[nCurrItemIndex + 1];
                lstSubCategoryRecipesIcons.Images[nCurrItemIndex + 1] = imgTemp;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex + 1].Selected = true;
                lstViewSubCategoryRecipes.Items[nCurrItemIndex + 1].EnsureVisible();
            }
        }

    }
}
