/*
 * Shows a modal dialog that edits one entry of a category array: its icon index and up to four
 * per-language names. The constructor stores the caller's arrays. vInitialization then sets up the
 * language-database connection, translates captions through vSetLanguage and szGetText, and copies
 * the entry's names into arszCategoryName. The language arrows move nDispLangIndex across the
 * configured languages, and TextChanged keeps that copy in step with the text box. Save runs
 * bSaveCategory, which checks the copy and only then writes the names and icon back into the
 * caller's entry and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect {
    /* ***********************************************
     * Name: ES_frmEditSuperCategory
     * Description: New / edit a super category: its icon and its name in each menu language.
     *              ES_frmEditSubCategory does the same for a sub category.
     * ********************************************* */
    public class ES_frmEditSuperCategory : System.Windows.Forms.Form {
        private System.Windows.Forms.GroupBox gbEditCategory;
        private System.Windows.Forms.Label lblCategoryImage;
        private System.Windows.Forms.PictureBox picCategoryImage;
        private System.Windows.Forms.Button btnNewImage;
        private System.Windows.Forms.Label lblCategoryName;
        private System.Windows.Forms.TextBox txtCategoryName;
        private System.Windows.Forms.Button btnPrevLang;
        private System.Windows.Forms.TextBox txtLanguageName;
        private System.Windows.Forms.Button btnNextLang;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveCategory;
        private System.ComponentModel.IContainer components = null;

        int nCategoryIndex;
        ES_CATEGORY[] arstCBRCategories;
        Bitmap[] arimgCBRIcons;
        ES_MENU_COUNT stCBRMenuCounts;
        ES_CONFIGURATION stCBRConfig;
        string szApplicationPath;
        string szLanguage;
        /// <summary>
        /// Put before every text id looked up in the language database, e.g. "14:" + "btnCancel"
        /// gives "14:btnCancel".
        /// </summary>
        string szTextIdPrefix;

        /// <summary>
        /// -1 means no icon has been chosen; bSaveCategory will not save in that state.
        /// </summary>
        short sIconIndex;
        /// <summary>
        /// Index of the language shown in the text box; the arrow buttons keep it between 0 and
        /// LanguageCount - 1.
        /// </summary>
        int nDispLangIndex;
        string[] arszCategoryName;

        /// <summary>
        /// Opened and closed within vSetLanguage; the command and reader fields hold only the most
        /// recent lookup.
        /// </summary>
        OleDbConnection OLEDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        public ES_frmEditSuperCategory(int _nCategoryIndex, ES_CATEGORY[] _arstCBRSuperCategories, ES_CATEGORY[] _arstCBRSubCategories,
                                       Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig,
                                       string szViewLanguage)
            : this(_nCategoryIndex, _arstCBRSuperCategories, _arimgCBRIcons, _stCBRMenuCounts, _stCBRConfig, szViewLanguage,
                   "ES_frmEditSuperCategory", "14:") {
        }

        /// <summary>
        /// Shared by both public forms: szFormName and szPrefix decide which texts are looked up,
        /// e.g. the sub category form uses "13:" and the super category form uses "14:".
        /// </summary>
        protected ES_frmEditSuperCategory(int _nCategoryIndex, ES_CATEGORY[] _arstCBRCategories, Bitmap[] _arimgCBRIcons,
                                          ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, string szViewLanguage,
                                          string szFormName, string szPrefix) {
            // Stays false if InitializeComponent or vInitialization throws, so the finally block
            // disposes the half-built form before the exception propagates to the caller.
            bool bInitialized = false;
            try {
                InitializeComponent();

                // Set after InitializeComponent, which assigns the designer name; this Name is the
                // text id used for the window title in vSetLanguage.
                this.Name = szFormName;
                szTextIdPrefix = szPrefix;
                nCategoryIndex = _nCategoryIndex;
                arstCBRCategories = _arstCBRCategories;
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

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.gbEditCategory = new System.Windows.Forms.GroupBox();
            this.lblCategoryImage = new System.Windows.Forms.Label();
            this.picCategoryImage = new System.Windows.Forms.PictureBox();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.lblCategoryName = new System.Windows.Forms.Label();
            this.txtCategoryName = new System.Windows.Forms.TextBox();
            this.btnPrevLang = new System.Windows.Forms.Button();
            this.txtLanguageName = new System.Windows.Forms.TextBox();
            this.btnNextLang = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveCategory = new System.Windows.Forms.Button();
            this.gbEditCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCategoryImage)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEditCategory
            // 
            this.gbEditCategory.Controls.Add(this.lblCategoryImage);
            this.gbEditCategory.Controls.Add(this.picCategoryImage);
            this.gbEditCategory.Controls.Add(this.btnNewImage);
            this.gbEditCategory.Controls.Add(this.lblCategoryName);
            this.gbEditCategory.Controls.Add(this.txtCategoryName);
            this.gbEditCategory.Controls.Add(this.btnPrevLang);
            this.gbEditCategory.Controls.Add(this.txtLanguageName);
            this.gbEditCategory.Controls.Add(this.btnNextLang);
            this.gbEditCategory.Location = new System.Drawing.Point(14, 12);
            this.gbEditCategory.Name = "gbEditCategory";
            this.gbEditCategory.Size = new System.Drawing.Size(311, 230);
            this.gbEditCategory.TabIndex = 0;
            this.gbEditCategory.TabStop = false;
            // 
            // lblCategoryImage
            // 
            this.lblCategoryImage.ForeColor = System.Drawing.Color.Blue;
            this.lblCategoryImage.Location = new System.Drawing.Point(82, 16);
            this.lblCategoryImage.Name = "lblCategoryImage";
            this.lblCategoryImage.Size = new System.Drawing.Size(147, 13);
            this.lblCategoryImage.TabIndex = 0;
            this.lblCategoryImage.Text = "CATEGORY IMAGE";
            this.lblCategoryImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCategoryImage
            // 
            this.picCategoryImage.BackColor = System.Drawing.SystemColors.Control;
            this.picCategoryImage.Location = new System.Drawing.Point(120, 32);
            this.picCategoryImage.Name = "picCategoryImage";
            this.picCategoryImage.Size = new System.Drawing.Size(70, 70);
            this.picCategoryImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCategoryImage.TabIndex = 1;
            this.picCategoryImage.TabStop = false;
            // 
            // btnNewImage
            // 
            this.btnNewImage.Location = new System.Drawing.Point(120, 108);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(70, 25);
            this.btnNewImage.TabIndex = 2;
            this.btnNewImage.Text = "NEW";
            this.btnNewImage.UseVisualStyleBackColor = true;
            this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
            // 
            // lblCategoryName
            // 
            this.lblCategoryName.AutoSize = true;
            this.lblCategoryName.ForeColor = System.Drawing.Color.Blue;
            this.lblCategoryName.Location = new System.Drawing.Point(6, 143);
            this.lblCategoryName.Name = "lblCategoryName";
            this.lblCategoryName.Size = new System.Drawing.Size(95, 13);
            this.lblCategoryName.TabIndex = 3;
            this.lblCategoryName.Text = "CATEGORY NAME";
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategoryName.Location = new System.Drawing.Point(6, 159);
            this.txtCategoryName.MaxLength = 21;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Size = new System.Drawing.Size(299, 20);
            this.txtCategoryName.TabIndex = 4;
            this.txtCategoryName.TextChanged += new System.EventHandler(this.txtCategoryName_TextChanged);
            this.txtCategoryName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCategoryName_KeyPress);
            // 
            // btnPrevLang
            // 
            this.btnPrevLang.Location = new System.Drawing.Point(20, 191);
            this.btnPrevLang.Name = "btnPrevLang";
            this.btnPrevLang.Size = new System.Drawing.Size(32, 31);
            this.btnPrevLang.TabIndex = 5;
            this.btnPrevLang.Text = "<";
            this.btnPrevLang.UseVisualStyleBackColor = true;
            this.btnPrevLang.Click += new System.EventHandler(this.btnPrevLang_Click);
            // 
            // txtLanguageName
            // 
            this.txtLanguageName.BackColor = System.Drawing.Color.White;
            this.txtLanguageName.Location = new System.Drawing.Point(58, 197);
            this.txtLanguageName.Name = "txtLanguageName";
            this.txtLanguageName.ReadOnly = true;
            this.txtLanguageName.Size = new System.Drawing.Size(84, 20);
            this.txtLanguageName.TabIndex = 6;
            this.txtLanguageName.Text = "English";
            this.txtLanguageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnNextLang
            // 
            this.btnNextLang.Location = new System.Drawing.Point(148, 191);
            this.btnNextLang.Name = "btnNextLang";
            this.btnNextLang.Size = new System.Drawing.Size(32, 31);
            this.btnNextLang.TabIndex = 7;
            this.btnNextLang.Text = ">";
            this.btnNextLang.UseVisualStyleBackColor = true;
            this.btnNextLang.Click += new System.EventHandler(this.btnNextLang_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(82, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 41);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveCategory
            // 
            this.btnSaveCategory.Location = new System.Drawing.Point(172, 250);
            this.btnSaveCategory.Name = "btnSaveCategory";
            this.btnSaveCategory.Size = new System.Drawing.Size(87, 41);
            this.btnSaveCategory.TabIndex = 2;
            this.btnSaveCategory.Text = "Save Category";
            this.btnSaveCategory.UseVisualStyleBackColor = true;
            this.btnSaveCategory.Click += new System.EventHandler(this.btnSaveCategory_Click);
            // 
            // ES_frmEditSuperCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(338, 303);
            this.Controls.Add(this.gbEditCategory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveCategory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditSuperCategory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New / Edit Category";
            this.gbEditCategory.ResumeLayout(false);
            this.gbEditCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCategoryImage)).EndInit();
            this.ResumeLayout(false);
        }

        private void vInitialization() {
            int nIndex;

            // Keeps the folder with its trailing backslash, e.g. "dir\app.exe" becomes "dir\", so
            // "ES\AppDatabase\..." can be appended directly.
            szApplicationPath = Application.ExecutablePath;
            nIndex = szApplicationPath.LastIndexOf( '\\' );
            szApplicationPath = szApplicationPath.Remove( nIndex + 1 );

            OLEDBConnection = new OleDbConnection();
            OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
                                                + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            vSetLanguage();

            // The names are edited in a copy, so Cancel leaves the category as it was.
            arszCategoryName = new string[4];
            for(nIndex = 0; nIndex < 4; nIndex++) {
                arszCategoryName[nIndex] = arstCBRCategories[nCategoryIndex].Name[nIndex];
            }
            // Editing starts in the configured current language; nDispLangIndex indexes both Fonts
            // and the name copy.
            nDispLangIndex = stCBRConfig.CurrentLanguage;
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCategoryName.Text = arszCategoryName[nDispLangIndex];

            sIconIndex = arstCBRCategories[nCategoryIndex].IconIndex;
            // Shows an icon only when one is set; -1 leaves the picture empty.
            if(sIconIndex >= 0) {
                picCategoryImage.Image = (Image)arimgCBRIcons[sIconIndex];
            }
        }

        private void vSetLanguage() {
            string szStrTemp = null;

            // If the open fails, the message is shown and every szGetText call below fails and
            // returns null, so all captions keep their designer text.
            try {
                OLEDBConnection.Open();
            }
            catch (Exception OLEDBExcep) {
                MessageBox.Show( OLEDBExcep.Message );
            }

            // A text missing from the language database keeps the designer's English text.
            lblCategoryImage.Text = szGetText( szLanguage, lblCategoryImage.Name ) ?? lblCategoryImage.Text;
            lblCategoryName.Text = szGetText( szLanguage, lblCategoryName.Name ) ?? lblCategoryName.Text;
            btnNewImage.Text = szGetText( szLanguage, btnNewImage.Name ) ?? btnNewImage.Text;
            btnCancel.Text = szGetText( szLanguage, btnCancel.Name ) ?? btnCancel.Text;
            btnSaveCategory.Text = szGetText( szLanguage, btnSaveCategory.Name ) ?? btnSaveCategory.Text;
            // Kept in a temporary and assigned after the connection is closed; the id is the form
            // Name, e.g. "13:ES_frmEditSubCategory".
            szStrTemp = szGetText( szLanguage, this.Name ) ?? this.Text;

            // Closes the reader left open by the last szGetText call before the connection is
            // closed.
            if((OLEDBReader != null) && !OLEDBReader.IsClosed) {
                OLEDBReader.Close();
            }
            OLEDBConnection.Close();

            this.Text = szStrTemp;
        }

        private string szGetText(string szLanguage, string szTextId) {
            string szGetTextMsg = null;

            try {
                // The language name is used as the table name; any "]" is doubled so the bracketed
                // identifier cannot end early.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE ("
                                                + "ObjectId" + "= ?)", OLEDBConnection);
                // OleDb binds "?" by position, so the parameter name has no effect; the value is
                // the form prefix plus the control name.
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", szTextIdPrefix + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                // With no matching row, Read returns false and GetString throws; the catch turns
                // that into null, and callers fall back with ??.
                OLEDBReader.Read();
                szGetTextMsg = OLEDBReader.GetString( 0 );
            }
            catch {
                szGetTextMsg = null;
            }
            return szGetTextMsg;
        }

        /// <summary>
        /// An icon must be chosen and a name given in every menu language; a name may not stand
        /// twice in one language among the categories of the list.
        /// </summary>
        private bool bSaveCategory() {
            int nIndex, nLang;
            string szString = null;

            if(sIconIndex == -1) {
                szString = Module1.szEsGetMessageText("MSG_ICON_NOT_SET", szLanguage, szApplicationPath);
                if(szString == null) szString = "Icon is not selected";
                MessageBox.Show( szString );
                return false;
            }

            // Only the configured languages are checked; any unused slots up to 4 are not required
            // to hold a name.
            for(nLang = 0; nLang < stCBRConfig.LanguageCount; nLang++) {
                if((arszCategoryName[nLang] == null) || (arszCategoryName[nLang].Length <= 0)) {
                    szString = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
                    if(szString == null) szString = "Name is Empty in ";
                    MessageBox.Show( szString + stCBRConfig.Fonts[nLang].LanguageName );
                    return false;
                }
            }

            // Every other non-null category is compared language by language, so one matching name
            // in any language rejects the save, e.g. an English name equal to another category's
            // English name.
            for(nIndex = 0; nIndex < arstCBRCategories.Length; nIndex++) {
                if((arstCBRCategories[nIndex] != null) && (nIndex != nCategoryIndex)) {
                    for(nLang = 0; nLang < stCBRConfig.LanguageCount; nLang++) {
                        if(arszCategoryName[nLang] == arstCBRCategories[nIndex].Name[nLang]) {
                            szString = Module1.szEsGetMessageText("MSG_NAME_IS_DUPLICATED", szLanguage, szApplicationPath);
                            if(szString == null) szString = "Name is duplicated in ";
                            MessageBox.Show( szString + stCBRConfig.Fonts[nLang].LanguageName );
                            return false;
                        }
                    }
                }
            }

            // Only reached after all checks pass, so a failed save leaves the caller's entry
            // untouched; all four slots of the copy are written back.
            for(nLang = 0; nLang < 4; nLang++) {
                arstCBRCategories[nCategoryIndex].Name[nLang] = arszCategoryName[nLang];
            }
            arstCBRCategories[nCategoryIndex].IconIndex = sIconIndex;
            return true;
        }

        private void btnSaveCategory_Click(object sender, EventArgs e) {
            // DialogResult is set only on success, so a failed check keeps the dialog open for
            // correction.
            if(bSaveCategory()) {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnNewImage_Click(object sender, EventArgs e) {
            ES_frmGetCBRIcon frmIcon = new ES_frmGetCBRIcon(arimgCBRIcons, szLanguage);

            // The selected item's position is used as the index into arimgCBRIcons, so this code
            // expects the icon list to follow the array order.
            if((frmIcon.ShowDialog() == DialogResult.OK) && (frmIcon.lstViewIcons.SelectedItems.Count > 0)) {
                sIconIndex = (short)frmIcon.lstViewIcons.SelectedItems[0].Index;
                picCategoryImage.Image = (Image)arimgCBRIcons[sIconIndex];
            }
        }

        private void txtCategoryName_KeyPress(object sender, KeyPressEventArgs e) {
            // Backspace is always let through; any other key the mapping helper rejects for the
            // shown language's font is swallowed by setting Handled.
            if((e.KeyChar != '\b') && !Module1.bIsCharMapped(e.KeyChar, stCBRConfig.Fonts[nDispLangIndex].Language)) {
                e.Handled = true;
            }
        }

        private void txtCategoryName_TextChanged(object sender, EventArgs e) {
            // Fires on every change, including the text set by the arrow buttons and by
            // vInitialization, and writes into the slot of the language shown at that moment.
            arszCategoryName[nDispLangIndex] = txtCategoryName.Text;
        }

        private void btnNextLang_Click(object sender, EventArgs e) {
            if(nDispLangIndex >= (stCBRConfig.LanguageCount - 1)) {
                return;
            }
            // The index changes before the text box is filled, so the TextChanged it raises writes
            // the new language's own name into its own slot rather than overwriting the previous
            // language.
            nDispLangIndex++;
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCategoryName.Text = arszCategoryName[nDispLangIndex];
        }

        private void btnPrevLang_Click(object sender, EventArgs e) {
            if(nDispLangIndex <= 0) {
                return;
            }
            // Same order as btnNextLang_Click: move the index first, then load that language's
            // name.
            nDispLangIndex--;
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCategoryName.Text = arszCategoryName[nDispLangIndex];
        }
    }
}
