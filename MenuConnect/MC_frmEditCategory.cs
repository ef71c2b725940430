/*
 * Edits one category's per-language names and its icon, working directly on the MC_CATEGORY object
 * the caller passes in. The constructor stores the caller's objects, and vInitialization then
 * prepares the language database connection, adds one grid row per configured language, scales the
 * layout, loads localized captions through vSetLanguage and szGetText, fills the grid from the
 * category and copies the icon index and four names into clsCategoryRec. Selecting a name cell
 * opens a floating panel holding txtEditName, whose key and text handlers limit what can be typed,
 * and btnAcceptName writes the result back into both the category and the grid. Save checks the
 * icon, empty names and duplicates against the other categories before returning OK, while the
 * Cancel button restores the copy taken at load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Data.OleDb;
using System.Drawing.Imaging;

namespace MenuConnect
{
    public partial class MC_frmEditCategory : Form
    {
        /// <summary>
        /// Language column name used for every UI caption and message lookup in this dialog.
        /// </summary>
        private String szLanguage;

        private string szFormTitle;
        /// <summary>
        /// Directory of the running executable, kept with its trailing backslash so file names can
        /// be appended directly.
        /// </summary>
        private String szApplicationPath;
        /// <summary>
        /// Last text of txtEditName that passed the line-length checks; TextChanged puts it back
        /// when an edit breaks them.
        /// </summary>
        private String szNameOldValue;

        /// <summary>
        /// The connection is open only while vSetLanguage runs; OLEDBReader holds the reader from
        /// the latest szGetText call, and each call replaces it.
        /// </summary>
        OleDbConnection LanguageDBConnection;
        OleDbCommand OLEDBCommand;
        OleDbDataReader OLEDBReader;

        /// <summary>
        /// Row being edited in the panel; it picks which font's language the key handlers check
        /// characters against.
        /// </summary>
        private int nLanguageIndex;
        private int nCategoryIconIndex;

        /// <summary>
        /// Snapshot of the icon index and four names taken at load, used by btnCancel_Click to undo
        /// in-place edits.
        /// </summary>
        private MC_CATEGORY clsCategoryRec;
        /// <summary>
        /// Caller's category, changed in place by the icon picker and the name panel.
        /// </summary>
        private MC_CATEGORY clsCategory;
        private MC_OVEN_CONFIGURATION clsOven;
        private MC_MENU_COUNT clsCBRMembersCount;
        /// <summary>
        /// Other categories used only for the duplicate-name check; nCategoryIndex is this
        /// category's own slot and is skipped there.
        /// </summary>
        private MC_CATEGORY[] arclsCBRCategories;
        private Bitmap[] arimgCBRIcons;
        private Int32 nCategoryIndex;


        /// <summary>
        /// The caller's objects are stored before vInitialization because every step of it reads
        /// clsOven or clsCategory.
        /// </summary>
        public MC_frmEditCategory(String szViewLanguage, MC_CATEGORY _clsCategory, MC_OVEN_CONFIGURATION _clsOven,
            MC_MENU_COUNT _clsCBRMembersCount, MC_CATEGORY[] _arclsCBRCategories, Bitmap[] _arimgCBRIcons, int _nCategoryIndex)
        {

            // Must run first so all controls exist before they are filled and resized.
            this.InitializeComponent();

            this.clsCategory = _clsCategory;
            this.szLanguage = szViewLanguage;
            this.clsOven = _clsOven;
            this.clsCBRMembersCount = _clsCBRMembersCount;
            this.arclsCBRCategories = _arclsCBRCategories;
            this.arimgCBRIcons = _arimgCBRIcons;
            this.nCategoryIndex = _nCategoryIndex;

            this.vInitialization();
        }

        /// <summary>
        /// Order matters here: grid rows are added before vUiDpiScale so its row-height loop covers
        /// them, vUiDpiScale fills lstGroupBoxIcons before its first image is read, and rows must
        /// exist before vSetLanguage and vLoadCategory write into their cells.
        /// </summary>
        private void vInitialization()
        {
            this.LanguageDBConnection = new OleDbConnection();
            this.clsCategoryRec = new MC_CATEGORY();
            this.szApplicationPath = Application.ExecutablePath; 
            // For a path such as C:\App\MC.exe the last backslash is found and Remove(index + 1)
            // keeps C:\App\ with its separator.
            int index = szApplicationPath.LastIndexOf('\\');
            this.szApplicationPath = szApplicationPath.Remove(index + 1);
            this.LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                 "Data Source = " + szApplicationPath + @"MC\AppDatabase\MC_Language.mdb";


            this.dgvCategoryName.ColumnHeadersVisible = false;
            // Adds LanguageCount empty rows at once, one per language, in font order.
            this.dgvCategoryName.Rows.Add(this.clsOven.LanguageCount);

            this.lblNameLang3.Text = "";
            this.lblNameLang2.Text = "";
            this.lblNameLang1.Text = "";
            this.lblNameLang0.Text = "";
            // Falls through from the highest language index down, so a count of 3 fills labels 2,
            // 1 and 0 and leaves label 3 blank; a count outside 1 to 4 matches no case and all
            // labels stay blank.
            switch (this.clsOven.LanguageCount - 1)
            {
                case 3:
                    this.lblNameLang3.Text = this.clsOven.Fonts[3].LanguageName;
                    goto case 2;
                case 2:
                    this.lblNameLang2.Text = this.clsOven.Fonts[2].LanguageName;
                    goto case 1;
                case 1:
                    this.lblNameLang1.Text = this.clsOven.Fonts[1].LanguageName;
                    goto case 0;
                case 0:
                    this.lblNameLang0.Text = this.clsOven.Fonts[0].LanguageName;
                    break;
            }

            this.vUiDpiScale();

            // The designer leaves lstGroupBoxIcons empty; its images exist only after vUiDpiScale
            // has added the resized copies.
            this.gbEditCategory.imgImage = this.lstGroupBoxIcons.Images[0];
            
            this.vSetLanguage();
            this.vLoadCategory();

            // Save a copy of the whole structure
            this.clsCategoryRec.IconIndex = this.clsCategory.IconIndex;
            // Copies a fixed four entries whatever LanguageCount is, so Name must have at least
            // four slots; strings are immutable, so copying the references gives an independent
            // snapshot.
            for(index = 0; index < 4; index++)
            {
                this.clsCategoryRec.Name[index] = this.clsCategory.Name[index];
            }

            // On Windows XP they were not visual styles to change button colors.
            // To alleviate this situation we are forcing the colors
            if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported == false)
            {
                this.BackColor = System.Drawing.SystemColors.Control;
                this.gbEditCategory.BackColor = System.Drawing.SystemColors.Control;
                this.dgvCategoryName.BackgroundColor = System.Drawing.SystemColors.Control;
                this.pnlEditName.BackColor = System.Drawing.SystemColors.Control;
                this.btnAcceptName.BackColor = System.Drawing.SystemColors.Control;
                this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
                this.btnNewImage.BackColor = System.Drawing.SystemColors.Control;
                this.btnSaveCategory.BackColor = System.Drawing.SystemColors.Control;
            }

        }


        /// <summary>
        /// If Open fails, the message is shown and the method carries on; every szGetText call then
        /// throws internally and returns its ID, so captions fall back to control names.
        /// </summary>
        private void vSetLanguage()
        {
            try
            {
                this.LanguageDBConnection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Looked up under the form's Name and shown in the title together with the oven model
            // at the end of this method.
            this.szFormTitle = this.szGetText(this.szLanguage, this.Name);

            this.btnCancel.Text = this.szGetText(this.szLanguage, this.btnCancel.Name);
            this.btnSaveCategory.Text = this.szGetText(this.szLanguage, this.btnSaveCategory.Name);
            this.btnAcceptName.Text = this.szGetText(this.szLanguage, this.btnAcceptName.Name);
            this.lblCategoryImage.Text = this.szGetText(this.szLanguage, this.lblCategoryImage.Name);
            this.gbEditCategory.Text = this.szGetText(this.szLanguage, this.gbEditCategory.Name);

            // Unlike the other captions, each row's label cell is looked up in that row's own
            // language rather than in szLanguage, again falling through from the highest index.
            switch (this.clsOven.LanguageCount - 1)
            {

                case 3:
                    this.dgvCategoryName.Rows[3].Cells[0].Value = szGetText(this.clsOven.Fonts[3].Language, this.dgvCategoryName.Name);
                    goto case 2;
                case 2:
                    this.dgvCategoryName.Rows[2].Cells[0].Value = szGetText(this.clsOven.Fonts[2].Language, this.dgvCategoryName.Name);
                    goto case 1;
                case 1:
                    this.dgvCategoryName.Rows[1].Cells[0].Value = szGetText(this.clsOven.Fonts[1].Language, this.dgvCategoryName.Name);
                    goto case 0;
                case 0:
                    this.dgvCategoryName.Rows[0].Cells[0].Value = szGetText(this.clsOven.Fonts[0].Language, this.dgvCategoryName.Name);
                    break;

            }

            // szGetText leaves its last reader open, so it is closed here before the connection.
            if (this.OLEDBReader != null && !this.OLEDBReader.IsClosed)
            {
                this.OLEDBReader.Close();
            }

            this.LanguageDBConnection.Close();
            this.Text = clsOven.OvenModel + " - " + this.szFormTitle;


        }

        /// <summary>
        /// Reads one caption from the UI_Languages table: the column is named by the language with
        /// any ']' removed, and the row is chosen by the positional parameter "3:" plus the ID,
        /// e.g. "3:btnCancel". Any exception, such as a missing column, no matching row (Read
        /// returns false and GetString throws), a DBNull value or a closed connection, makes the ID
        /// itself the result.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            String szText;

            try
            {
                this.OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", this.LanguageDBConnection);
                this.OLEDBCommand.Parameters.AddWithValue("@ObjectId", "3:" + szTextId);
                this.OLEDBReader = OLEDBCommand.ExecuteReader();
                this.OLEDBReader.Read();
                szText = this.OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szText = szTextId;
            }
            return (szText);
        }



        /// <summary>
        /// Fills the name column from the category; null names leave their cell empty, and editing
        /// starts at language 0.
        /// </summary>
        private void vLoadCategory()
        {
            String szCategoryName;

            this.nLanguageIndex = 0;
            int nIconIndex = clsCategory.IconIndex;

            for (int indexLanguage = 0; indexLanguage < this.clsOven.LanguageCount; indexLanguage++)
            {
                if (clsCategory.Name[indexLanguage] != null)
                {
                    // Two-line names are shown on one grid line by turning the line feed into a
                    // space, while the tooltip keeps the original text.
                    szCategoryName = clsCategory.Name[indexLanguage].Replace('\n', ' ');
                    this.dgvCategoryName.Rows[indexLanguage].Cells[1].Value = szCategoryName;
                    this.dgvCategoryName.Rows[indexLanguage].Cells[1].ToolTipText = clsCategory.Name[indexLanguage];
                }
            }
            // A negative index leaves the picture empty, which makes Save refuse the category
            // until an icon is chosen.
            if (clsCategory.IconIndex >= 0)
            {
                this.picCategoryImage.Image = arimgCBRIcons[clsCategory.IconIndex];
            }

       }


        /// <summary>
        /// With AutoScaleMode set to None this is the only scaling the form gets: each control's
        /// size and location are multiplied by Module1's factors and truncated by the int cast,
        /// e.g. the 87-pixel Save button at 1.25 becomes 108.
        /// </summary>
        private void vUiDpiScale()
        {
            float fScaleUiHorizontal = Module1.fGetHorizontalScale();
            float fScaleUiVertical = Module1.fGetVerticalScale();
            Size size = new Size();
            Point point = new Point();

            size.Width = (int)((float)this.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.Size.Height * fScaleUiVertical);
            this.Size = size;

            size.Width = (int)((float)this.btnAcceptName.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.btnAcceptName.Size.Height * fScaleUiVertical);
            this.btnAcceptName.Size = size;

            point.X = (int)((float)this.btnAcceptName.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.btnAcceptName.Location.Y * fScaleUiVertical);
            this.btnAcceptName.Location = point;

            size.Width = (int)((float)this.btnCancel.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.btnCancel.Size.Height * fScaleUiVertical);
            this.btnCancel.Size = size;

            point.X = (int)((float)this.btnCancel.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.btnCancel.Location.Y * fScaleUiVertical);
            this.btnCancel.Location = point;

            size.Width = (int)((float)this.btnNewImage.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.btnNewImage.Size.Height * fScaleUiVertical);
            this.btnNewImage.Size = size;

            // The button's background image is centred rather than stretched, so it is resized
            // separately to keep its proportion to the button.
            size.Width = (int)((float)this.btnNewImage.BackgroundImage.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.btnNewImage.BackgroundImage.Height * fScaleUiVertical);
            this.btnNewImage.BackgroundImage = Module1.imgResizeImage(this.btnNewImage.BackgroundImage, size.Width, size.Height);

            point.X = (int)((float)this.btnNewImage.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.btnNewImage.Location.Y * fScaleUiVertical);
            this.btnNewImage.Location = point;

            size.Width = (int)((float)this.btnSaveCategory.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.btnSaveCategory.Size.Height * fScaleUiVertical);
            this.btnSaveCategory.Size = size;

            point.X = (int)((float)this.btnSaveCategory.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.btnSaveCategory.Location.Y * fScaleUiVertical);
            this.btnSaveCategory.Location = point;

            point.X = (int)((float)this.lblCategoryImage.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.lblCategoryImage.Location.Y * fScaleUiVertical);
            this.lblCategoryImage.Location = point;

            size.Width = (int)((float)this.lblNameLang0.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.lblNameLang0.Size.Height * fScaleUiVertical);
            this.lblNameLang0.Size = size;

            point.X = (int)((float)this.lblNameLang0.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.lblNameLang0.Location.Y * fScaleUiVertical);
            this.lblNameLang0.Location = point;

            size.Width = (int)((float)this.lblNameLang1.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.lblNameLang1.Size.Height * fScaleUiVertical);
            this.lblNameLang1.Size = size;

            point.X = (int)((float)this.lblNameLang1.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.lblNameLang1.Location.Y * fScaleUiVertical);
            this.lblNameLang1.Location = point;

            size.Width = (int)((float)this.lblNameLang2.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.lblNameLang2.Size.Height * fScaleUiVertical);
            this.lblNameLang2.Size = size;

            point.X = (int)((float)this.lblNameLang2.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.lblNameLang2.Location.Y * fScaleUiVertical);
            this.lblNameLang2.Location = point;

            size.Width = (int)((float)this.lblNameLang3.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.lblNameLang3.Size.Height * fScaleUiVertical);
            this.lblNameLang3.Size = size;

            point.X = (int)((float)this.lblNameLang3.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.lblNameLang3.Location.Y * fScaleUiVertical);
            this.lblNameLang3.Location = point;

            size.Width = (int)((float)this.gbEditCategory.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.gbEditCategory.Size.Height * fScaleUiVertical);
            this.gbEditCategory.Size = size;
            
            point.X = (int)((float)this.gbEditCategory.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.gbEditCategory.Location.Y * fScaleUiVertical);
            this.gbEditCategory.Location = point;

            size.Width = (int)((float)this.pnlEditName.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.pnlEditName.Size.Height * fScaleUiVertical);
            this.pnlEditName.Size = size;
            
            point.X = (int)((float)this.pnlEditName.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.pnlEditName.Location.Y * fScaleUiVertical);
            this.pnlEditName.Location = point;

            size.Width = (int)((float)this.txtEditName.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.txtEditName.Size.Height * fScaleUiVertical);
            this.txtEditName.Size = size;
            
            point.X = (int)((float)this.txtEditName.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.txtEditName.Location.Y * fScaleUiVertical);
            this.txtEditName.Location = point;

            size.Width = (int)((float)this.picCategoryImage.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.picCategoryImage.Size.Height * fScaleUiVertical);
            this.picCategoryImage.Size = size;

            point.X = (int)((float)this.picCategoryImage.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.picCategoryImage.Location.Y * fScaleUiVertical);
            this.picCategoryImage.Location = point;

            size.Width = (int)((float)this.dgvCategoryName.Size.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.dgvCategoryName.Size.Height * fScaleUiVertical);
            this.dgvCategoryName.Size = size;

            point.X = (int)((float)this.dgvCategoryName.Location.X * fScaleUiHorizontal);
            point.Y = (int)((float)this.dgvCategoryName.Location.Y * fScaleUiVertical);
            this.dgvCategoryName.Location = point;

            // Rows get a fixed 22-unit height scaled vertically, e.g. 27 pixels at 1.25; the flag
            // offsets in dgvCategoryName_Paint assume this 22-unit spacing.
            for (int index = 0; index < this.dgvCategoryName.Rows.Count; index++)
            {
                this.dgvCategoryName.Rows[index].Height = (int)(22 * fScaleUiVertical);
            }
            // Column widths of 115 and 140 become 143 and 175 at a horizontal factor of 1.25.
            for (int index = 0; index < this.dgvCategoryName.Columns.Count; index++)
            {
                this.dgvCategoryName.Columns[index].Width = (int)((float)this.dgvCategoryName.Columns[index].Width * fScaleUiHorizontal);
            }


            // The target size is set before the images are added, and each image from the resource
            // list is resized to it, e.g. 32 to 40 pixels at 1.25.
            size.Width = (int)((float)this.lstGroupBoxIcons.ImageSize.Width * fScaleUiHorizontal);
            size.Height = (int)((float)this.lstGroupBoxIcons.ImageSize.Height * fScaleUiVertical);
            this.lstGroupBoxIcons.ImageSize = size;
            for (int index = 0; index < this.lstGroupBoxIconsBuff.Images.Count; index++)
            {
                this.lstGroupBoxIcons.Images.Add(Module1.imgResizeImage(this.lstGroupBoxIconsBuff.Images[index], size.Width, size.Height));
            }

        }

        /// <summary>
        /// Opens the icon picker over the same icon array; the selected item's index is used
        /// directly as an index into arimgCBRIcons, so the picker's list order must match the
        /// array. Nothing changes unless the picker returns OK with exactly one item selected.
        /// </summary>
        private void btnNewImage_Click(object sender, EventArgs e)
        {
            MC_frmSelectCBRIcon frmSelectCBRIcon = null;

            frmSelectCBRIcon = new MC_frmSelectCBRIcon(this.szLanguage, this.arimgCBRIcons);
            if (frmSelectCBRIcon.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frmSelectCBRIcon.lstViewIcons.SelectedItems.Count == 1)
                {
                    Int16 nIconIndex = (Int16)frmSelectCBRIcon.lstViewIcons.SelectedItems[0].Index;
                    // Written to the caller's object at once; btnCancel_Click restores the loaded
                    // value.
                    clsCategory.IconIndex = nIconIndex;
                    this.picCategoryImage.Image = arimgCBRIcons[nIconIndex];
                }
            }
        }

        /// <summary>
        /// Runs three checks in order (icon chosen, names present, names unique) and returns on the
        /// first failure without closing; each message comes from Module1.szGetMessageText and
        /// falls back to English text when that returns null. Only when all pass is DialogResult
        /// set, which closes the modal dialog.
        /// </summary>
        private void btnSaveCategory_Click(object sender, EventArgs e)
        {
            String szMessage;

            if (picCategoryImage.Image == null)
            {
                szMessage = Module1.szGetMessageText("MSG_SELECT_ICON", szLanguage, this.szApplicationPath);
                if (szMessage == null) { szMessage = "Icon is not selected"; }
                MessageBox.Show(szMessage);
                return;
            }
            // A language counts only if its font has a non-empty Language; for such a language a
            // null or zero-length name fails the check.
            for (int indexLanguage = 0; indexLanguage < this.clsOven.LanguageCount; indexLanguage++)
            {
                if (this.clsOven.Fonts[indexLanguage].Language != null && this.clsOven.Fonts[indexLanguage].Language.Length > 0)
                {
                    if (clsCategory.Name[indexLanguage] != null)
                    {
                        if (clsCategory.Name[indexLanguage].Length <= 0)
                        {
                            szMessage = Module1.szGetMessageText("MSG_CAT_NAME_EMPTY", szLanguage, this.szApplicationPath);
                            if (szMessage == null) { szMessage = "Category name is empty"; }
                            MessageBox.Show(szMessage);
                            return;
                        }
                    }
                    else
                    {
                        szMessage = Module1.szGetMessageText("MSG_CAT_NAME_EMPTY", szLanguage, this.szApplicationPath);
                        if (szMessage == null) { szMessage = "Category name is empty"; }
                        MessageBox.Show(szMessage);
                        return;
                    }
                }
            } 
            // Compares each used language's name with the same language of every other non-null
            // category using string equality, so the match is exact including case and line
            // breaks; e.g. editing slot 2 while slot 0 has the same English name is rejected.
            for (int index = 0; index < this.clsCBRMembersCount.NumCategories; index++)
            {
                if (this.arclsCBRCategories[index] != null && this.nCategoryIndex != index)
                {
                    for (int indexLanguage = 0; indexLanguage < this.clsOven.LanguageCount; indexLanguage++)
                    {
                        if (this.clsOven.Fonts[indexLanguage].Language != null && this.clsOven.Fonts[indexLanguage].Language.Length > 0 &&
                            this.clsCategory.Name[indexLanguage] == this.arclsCBRCategories[index].Name[indexLanguage])
                        {
                            szMessage = Module1.szGetMessageText("MSG_DUPLICATED_NAME", szLanguage, this.szApplicationPath);
                            if (szMessage == null) { szMessage = "Name is duplicated"; }
                            MessageBox.Show(szMessage);
                            return;
                        }
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clipboard shortcuts are handled here instead of by the text box, and each suppresses the
        /// key so the text box does not act on it a second time.
        /// </summary>
        private void txtEditName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.A)
            {
                this.txtEditName.SelectAll();
                e.SuppressKeyPress = true;
            } 
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
            {
                this.txtEditName.Copy();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
            {
                this.txtEditName.Cut();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                Boolean bPaste = true;
                // Every clipboard character except backspace, CR and LF must be mapped in the
                // current row's font; a single unmapped character cancels the whole paste.
                string stringImput = Clipboard.GetText();
                for (int index = 0; index < stringImput.Length; index++)
                {
                    if (stringImput[index] == 8 || stringImput[index] == 13 || stringImput[index] == 10) continue;
                    if (Module1.bIsCharMapped(stringImput[index], this.clsOven.Fonts[this.nLanguageIndex].Language) == false)
                    {
                        bPaste = false;
                    }
                }
                if (bPaste == true)
                {
                    this.txtEditName.Paste();
                }
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Z)
            {
                this.txtEditName.Undo();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyValue == (char)13)
            {
                if (this.txtEditName.Lines.Length >= 2)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }


        /// <summary>
        /// Backspace and Enter always pass; any other character is rejected when
        /// Module1.bIsCharMapped reports it is not mapped for the current row's language.
        /// </summary>
        private void txtEditName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)8 || e.KeyChar == (char)13)
            {
                return;
            }
            if (Module1.bIsCharMapped(e.KeyChar, this.clsOven.Fonts[this.nLanguageIndex].Language) == false)
            {
                e.Handled = true;
            }
         
        }

        /// <summary>
        /// Assigning Text inside this handler raises it again, and on that pass the restored text
        /// passes the checks and is stored as szNameOldValue. For example, with "ABCDEFGHIJ" on
        /// line one, typing K gives 11 characters whose character at index 9 is 'J', not '\r', so
        /// the text reverts to "ABCDEFGHIJ".
        /// </summary>
        private void txtEditName_TextChanged(object sender, EventArgs e)
        {
            char[] arcLine;

            // We need some way of limiting the number of characters on line one when all the of the cells contain text.
            // We will enforce two lines of data 0-10 characters per line.
            if (this.txtEditName.Lines.Length > 0)
            {
                if (this.txtEditName.Lines[0] != null)
                {
                    if (txtEditName.Lines[0].Length > 11)
                    {
                        this.txtEditName.Text = szNameOldValue;
                    }
                    else if (txtEditName.Lines[0].Length == 11)
                    {
                        arcLine = txtEditName.Lines[0].ToCharArray();
                        if (arcLine[9] != '\r')
                        {
                            this.txtEditName.Text = szNameOldValue;
                        }
                    }
                }
            }
            // The second line may hold at most 10 characters; a longer one brings back the last
            // accepted text.
            if (this.txtEditName.Lines.Length > 1)
            {
                if (this.txtEditName.Lines[1] != null)
                {
                    if (this.txtEditName.Lines[1].Length > 10)
                    {
                        this.txtEditName.Text = szNameOldValue;
                    }
                }
            }
           
            // More than two lines, e.g. from a paste, are cut back to the first two joined by
            // CRLF.
            if (this.txtEditName.Lines.Length > 2)
            {
                this.txtEditName.Text = this.txtEditName.Lines[0] + "\r\n" + this.txtEditName.Lines[1];
            }
            else
            {
                szNameOldValue = this.txtEditName.Text;
            }
        }

        /// <summary>
        /// Puts the loaded icon index and four names back into the caller's object; the button's
        /// DialogResult of Cancel then closes the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.clsCategory.IconIndex = this.clsCategoryRec.IconIndex;
            for (int index = 0; index < 4; index++ )
            {
                this.clsCategory.Name[index] = this.clsCategoryRec.Name[index];
            }
        }

        /// <summary>
        /// Clearing a selection raises this event again with no selected cells, which the first
        /// check turns into a no-op.
        /// </summary>
        private void dgvCategoryName_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgvCategoryName.SelectedCells.Count <= 0)
            {
                return;
            }
            // The label column cannot be edited, so selecting it is simply undone.
            if (this.dgvCategoryName.SelectedCells[0].ColumnIndex == 0)
            {
                this.dgvCategoryName.SelectedCells[0].Selected = false;
            }
            else
            {
                // Eliminate unused language text boxes
                int nRowIndex = this.dgvCategoryName.SelectedCells[0].RowIndex;
                // Rows past the configured language count are refused.
                if(nRowIndex > (this.clsOven.LanguageCount - 1))
                {
                    this.dgvCategoryName.SelectedCells[0].Selected = false;
                    return;
                }
                this.nLanguageIndex = nRowIndex;
                // The panel shows the stored name, line break included, and szNameOldValue is
                // reset so later reverts go back to this text.
                this.txtEditName.vSetText(clsCategory.Name[nRowIndex]);
                this.szNameOldValue = this.txtEditName.Text;

                // Have the data entry control show up near each of the text cells position
                Point point = new Point(gbEditCategory.Location.X + dgvCategoryName.Location.X + dgvCategoryName.Columns[0].Width,
                    gbEditCategory.Location.Y + dgvCategoryName.Location.Y);
                // The panel sits just right of the label column at the grid's top edge, whichever
                // row was chosen; disabling the group box and Save keeps the selection fixed until
                // OK is pressed.
                this.pnlEditName.Location = point;
                this.pnlEditName.Visible = true;
                this.txtEditName.Focus();
                this.gbEditCategory.Enabled = false;
                this.btnSaveCategory.Enabled = false;
            }
        }

        /// <summary>
        /// Relies on the cell selected when the panel opened still being selected, which the
        /// disabled group box ensures; the raw text goes into the category and the grid shows it
        /// with line feeds turned into spaces.
        /// </summary>
        private void btnAcceptName_Click(object sender, EventArgs e)
        {
            clsCategory.Name[this.dgvCategoryName.SelectedCells[0].RowIndex] = txtEditName.szGetText();
            this.dgvCategoryName.SelectedCells[0].Value = txtEditName.szGetText().Replace('\n', ' ');
            this.dgvCategoryName.SelectedCells[0].ToolTipText = clsCategory.Name[this.dgvCategoryName.SelectedCells[0].RowIndex];
            // Deselecting raises SelectionChanged with no cells, so the panel is not reopened.
            this.dgvCategoryName.SelectedCells[0].Selected = false;
            this.pnlEditName.Visible = false;
            this.gbEditCategory.Enabled = true;
            this.btnSaveCategory.Enabled = true;
        }


        /// <summary>
        /// Draws the second image of lstGroupBoxIcons onto the group box, to the left of the grid,
        /// once for each language row, falling through from the highest index. Offsets of -4, 18,
        /// 40 and 62 units are 22 apart to match the row height, so at scale 1.0 with the grid at Y
        /// 60 the icons start at 56, 78, 100 and 122.
        /// </summary>
        private void dgvCategoryName_Paint(object sender, PaintEventArgs e)
        {
            Point imageLocation = new Point();
            Size imageSize = new Size();
            Graphics graph = null;

            // Drawing goes to the group box surface because the icons lie outside the grid's own
            // area.
            graph = this.gbEditCategory.CreateGraphics();
            
            // Include a flag icon to display in each cell
            imageSize = new Size((int)(Module1.fGetHorizontalScale() * 32), (int)(Module1.fGetVerticalScale() * 32));
            switch (this.clsOven.LanguageCount - 1)
            {
                case 3:
                    imageLocation = new Point((int)((float)2.0 * Module1.fGetHorizontalScale()),
                       (int)((float)this.dgvCategoryName.Location.Y + ((float)62.0 * Module1.fGetVerticalScale())));

                    Rectangle Rect3 = new Rectangle(imageLocation, imageSize);
                    graph.DrawImage((Image)this.lstGroupBoxIcons.Images[1], Rect3);
                    goto case 2;
                case 2:
                    imageLocation = new Point((int)((float)2.0 * Module1.fGetHorizontalScale()),
                        (int)((float)this.dgvCategoryName.Location.Y + ((float)40.0 * Module1.fGetVerticalScale())));

                    Rectangle Rect2 = new Rectangle(imageLocation, imageSize);
                    graph.DrawImage((Image)this.lstGroupBoxIcons.Images[1], Rect2);
                    goto case 1;
                case 1:
                    imageLocation = new Point((int)((float)2.0 * Module1.fGetHorizontalScale()),
                        (int)((float)this.dgvCategoryName.Location.Y + ((float)18.0 * Module1.fGetVerticalScale())));

                    Rectangle Rect1 = new Rectangle(imageLocation, imageSize);
                    graph.DrawImage((Image)this.lstGroupBoxIcons.Images[1], Rect1);
                    goto case 0;
                case 0:
                    imageLocation = new Point((int)((float)2.0 * Module1.fGetHorizontalScale()),
                        (int)((float)this.dgvCategoryName.Location.Y + ((float)-4.0 * Module1.fGetVerticalScale())));

                    Rectangle Rect0 = new Rectangle(imageLocation, imageSize);
                    graph.DrawImage((Image)this.lstGroupBoxIcons.Images[1], Rect0);
                    break;
            }
        }
    }
}
