/*
 * Shows a dialog where the user picks up to four cups for a recipe from the full cup list. The
 * left list shows every cup, with its name in the configured language and its icon from the shared
 * bitmap array. The right list shows the recipe's cups, taken from the caller's byte array; 255
 * marks an empty slot, and the slots fill from the front. Add and Remove change the right list and
 * that same array together, so the caller sees each edit through its own reference. Only a Close
 * button exists, and the title and its caption are read from an Access language database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Data.OleDb;

namespace MenuConnect
{
    public class ES_frmEditCupsList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Capacity of the recipe list. vLoadRecipeCups reads this many slots and btnAdd_Click
        /// refuses to add beyond it, so arucRecipeCups must have at least four entries.
        /// </summary>
        private const int MY_RECIPE_CUPS_COUNT = 4;
        /// <summary>
        /// Slot value meaning "no cup". Loading stops at the first slot holding it.
        /// </summary>
        private const Byte COMPOSITION_EQUIPMENT_NOT_USED = 255;

        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.ImageList lstRecipeCupsIcons;
        private System.Windows.Forms.ListView lstViewCBRCups;
        private System.Windows.Forms.ColumnHeader items;
        private System.Windows.Forms.ImageList lstCBRCupsIcons;
        private System.Windows.Forms.ListView lstViewRecipeCups;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ES_CUPS[] arstCBRCups;
        /// <summary>
        /// Each used slot holds an index into arstCBRCups. That index is also the item's position
        /// in lstViewCBRCups, because vLoadCBRCups adds cups in array order.
        /// </summary>
        private Byte[] arucRecipeCups;
        private Bitmap[] arimgCBRIcons;
        private ES_MENU_COUNT stCBRMenuCounts;
        private ES_CONFIGURATION stCBRConfig;


        public String szLanguage;
        private String szApplicationPath;
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private OleDbDataReader OLEDBReader;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditCupsList));
            this.btnRemove = new System.Windows.Forms.Button();
            this.lstRecipeCupsIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstViewCBRCups = new System.Windows.Forms.ListView();
            this.items = new System.Windows.Forms.ColumnHeader();
            this.lstCBRCupsIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstViewRecipeCups = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(233, 77);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(52, 49);
            this.btnRemove.Text = "<<";
            this.btnRemove.TabIndex = 27;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lstRecipeCupsIcons
            // 
            this.lstRecipeCupsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstRecipeCupsIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstRecipeCupsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstViewCBRCups
            // 
            this.lstViewCBRCups.BackColor = System.Drawing.Color.White;
            this.lstViewCBRCups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.items});
            this.lstViewCBRCups.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstViewCBRCups.FullRowSelect = true;
            this.lstViewCBRCups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRCups.HideSelection = false;
            this.lstViewCBRCups.Location = new System.Drawing.Point(12, 12);
            this.lstViewCBRCups.MultiSelect = false;
            this.lstViewCBRCups.Name = "lstViewCBRCups";
            this.lstViewCBRCups.Size = new System.Drawing.Size(215, 268);
            this.lstViewCBRCups.SmallImageList = this.lstCBRCupsIcons;
            this.lstViewCBRCups.TabIndex = 28;
            this.lstViewCBRCups.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewCBRCups.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRCups.View = System.Windows.Forms.View.Details;
            this.lstViewCBRCups.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRCups_SelectedIndexChanged);
            this.lstViewCBRCups.Enter += new System.EventHandler(this.lstViewCBRCups_Enter);
            // 
            // items
            // 
            this.items.Width = 194;
            // 
            // lstCBRCupsIcons
            // 
            this.lstCBRCupsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRCupsIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRCupsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstViewRecipeCups
            // 
            this.lstViewRecipeCups.BackColor = System.Drawing.Color.White;
            this.lstViewRecipeCups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewRecipeCups.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstViewRecipeCups.FullRowSelect = true;
            this.lstViewRecipeCups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewRecipeCups.HideSelection = false;
            this.lstViewRecipeCups.Location = new System.Drawing.Point(291, 12);
            this.lstViewRecipeCups.MultiSelect = false;
            this.lstViewRecipeCups.Name = "lstViewRecipeCups";
            this.lstViewRecipeCups.Size = new System.Drawing.Size(215, 268);
            this.lstViewRecipeCups.SmallImageList = this.lstRecipeCupsIcons;
            this.lstViewRecipeCups.TabIndex = 30;
            this.lstViewRecipeCups.TileSize = new System.Drawing.Size(218, 50);
            this.lstViewRecipeCups.UseCompatibleStateImageBehavior = false;
            this.lstViewRecipeCups.View = System.Windows.Forms.View.Details;
            this.lstViewRecipeCups.SelectedIndexChanged += new System.EventHandler(this.lstViewRecipeCups_SelectedIndexChanged);
            this.lstViewRecipeCups.Enter += new System.EventHandler(this.lstViewRecipeCups_Enter);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 194;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(233, 165);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(52, 49);
            this.btnAdd.Text = ">>";
            this.btnAdd.TabIndex = 29;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ES_frmEditCupsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(518, 330);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lstViewCBRCups);
            this.Controls.Add(this.lstViewRecipeCups);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditCupsList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Cups List";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Keeps references to the caller's arrays, not copies, then fills both lists and sets
        /// captions. If any step throws, the finally block disposes the form and the exception
        /// still reaches the caller.
        /// </summary>
        public ES_frmEditCupsList(ES_CUPS[] _arstCBRCups, Byte[] _arucRecipeCups, Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, String szViewLanguage)
        {
            Boolean bInitIsOk = false;

            try
            {
                InitializeComponent();
                arstCBRCups = _arstCBRCups;
                arucRecipeCups = _arucRecipeCups;
                arimgCBRIcons = _arimgCBRIcons;
                stCBRMenuCounts = _stCBRMenuCounts;
                stCBRConfig = _stCBRConfig;
                szLanguage = szViewLanguage;
                vInitialization();
                bInitIsOk = true;
            }
            finally
            {
                if (bInitIsOk != true)
                {
                    Dispose();
                }
            }
        }

        private void vInitialization()
        {
            vLoadCBRCups();
            vLoadRecipeCups();

            // The database path is built next to the executable. Remove(intFoundPos + 1) keeps the
            // trailing backslash, so "C:\App\Menu.exe" becomes "C:\App\", and
            // "ES\AppDatabase\ES_Language.mdb" is appended to that.
            LanguageDBConnection = new OleDbConnection();
            szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
            int intFoundPos = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(intFoundPos + 1);
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

            vSetLanguage();
        }

        private void vSetLanguage()
        {
            String szFormTitle = null;

            // An open failure is only shown in a message box. The szGetText calls below then fail
            // and return the control names as captions.
            try
            {
                LanguageDBConnection.Open();
            }
            catch (Exception LanguageConnectionEx)
            {
                MessageBox.Show(LanguageConnectionEx.Message);
            }

            szFormTitle = szGetText(szLanguage, this.Name);
            btnCancel.Text = szGetText(szLanguage, btnCancel.Name);

            // Closes the reader left open by the last szGetText call before the connection is
            // closed.
            if (OLEDBReader != null && OLEDBReader.IsClosed == false)
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();

            this.Text = szFormTitle;
        }

        private String szGetText(String szLanguage, String szTextId)
        {
            String szResult = null;

            try
            {
                // The table is named after the language, with ']' stripped so the bracket quoting
                // cannot be closed early. The row is matched on "7:" plus the control name, for
                // example "7:btnCancel". Any failure, such as no row, a null value or a closed
                // connection, makes the method return szTextId unchanged.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "") + "] WHERE (" +
                    "ObjectId" + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "7:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szResult = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szResult = szTextId;
            }

            return szResult;
        }

        private void vLoadCBRCups()
        {
            int i;
            String szCupsName = null;

            lstViewCBRCups.BeginUpdate();

            lstCBRCupsIcons.Images.Clear();
            lstViewCBRCups.Items.Clear();

            // Adds one icon per cup in the same order as the items, so item i uses image i.
            for (i = 0; i < stCBRMenuCounts.NumCups; i++)
            {
                int iCupIconIndex = arstCBRCups[i].IconIndex;

                lstCBRCupsIcons.Images.Add(arimgCBRIcons[iCupIconIndex]);
                szCupsName = arstCBRCups[i].Name[stCBRConfig.CurrentLanguage];
                lstViewCBRCups.Items.Add(szCupsName, i);
            }

           // The column is 194 pixels wide when there are more than five items, and 211 otherwise.
           if (lstViewCBRCups.Items.Count > 5)
            {
                lstViewCBRCups.Columns[0].Width = 194;
            }
            else
            {
                lstViewCBRCups.Columns[0].Width = 211;
            }

            lstViewCBRCups.EndUpdate();
        }

        private void vLoadRecipeCups()
        {
            int i;
            Byte ucCupsIndex;
            String szCupsName = null;

            lstViewRecipeCups.BeginUpdate();
            lstRecipeCupsIcons.Images.Clear();
            lstViewRecipeCups.Items.Clear();

            // Reads slots in order and stops at the first empty one. Images are added in step with
            // items, so icon index i matches item position i.
            for (i = 0; i < MY_RECIPE_CUPS_COUNT; i++)
            {
                ucCupsIndex = arucRecipeCups[i];
                // The slot value is used directly as an index into arstCBRCups.
                if (ucCupsIndex != COMPOSITION_EQUIPMENT_NOT_USED)
                {
                    int iCupIconIndex = arstCBRCups[ucCupsIndex].IconIndex;
                    lstRecipeCupsIcons.Images.Add(arimgCBRIcons[iCupIconIndex]);
                    szCupsName = arstCBRCups[ucCupsIndex].Name[stCBRConfig.CurrentLanguage];
                    lstViewRecipeCups.Items.Add(szCupsName, i);
                }
                else
                {
                    break;
                }
            }

            if (lstViewRecipeCups.Items.Count > 5)
            {
                lstViewRecipeCups.Columns[0].Width = 194;
            }
            else
            {
                lstViewRecipeCups.Columns[0].Width = 211;
            }

            lstViewRecipeCups.EndUpdate();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int i;
            int iSelectedIndex;
            int iOldCount;

            if (lstViewRecipeCups.SelectedItems.Count <= 0)
            {
                return;
            }

            iSelectedIndex = lstViewRecipeCups.SelectedItems[0].Index;
            // Holds the index of the last item before removal. After shifting, that slot becomes
            // the one freed.
            iOldCount = lstViewRecipeCups.Items.Count - 1;
            lstViewRecipeCups.BeginUpdate();

            // Remove a Cup From the List
            lstViewRecipeCups.Items.RemoveAt(iSelectedIndex);
            lstRecipeCupsIcons.Images.RemoveAt(iSelectedIndex);

            // Shift to UP
            for (i = iSelectedIndex; i < iOldCount; i++)
            {
                arucRecipeCups[i] = arucRecipeCups[i + 1];
                lstViewRecipeCups.Items[i].ImageIndex = i;
            }
            lstViewRecipeCups.EndUpdate();

            arucRecipeCups[iOldCount] = COMPOSITION_EQUIPMENT_NOT_USED;
            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int i;
            int iSelectedIndex;
            int iRecipeCount;
            String szItem = "";

            if (lstViewCBRCups.SelectedItems.Count <= 0)
            {
                return;
            }

            // Clamp to 4 Cups.
            if (lstViewRecipeCups.Items.Count < MY_RECIPE_CUPS_COUNT)
            {
                iSelectedIndex = lstViewCBRCups.SelectedItems[0].Index;

                // The chosen left-list index is compared with each filled slot. If the cup is
                // already in the recipe, nothing is added.
                for (i = 0; i < lstViewRecipeCups.Items.Count; i++)
                {
                    if (iSelectedIndex == arucRecipeCups[i])
                    {
                        return;
                    }
                }

                iRecipeCount = lstViewRecipeCups.Items.Count;
                lstViewRecipeCups.BeginUpdate();

                // Add an Item to the list
                lstRecipeCupsIcons.Images.Add(lstCBRCupsIcons.Images[iSelectedIndex]);
                szItem = lstViewCBRCups.Items[iSelectedIndex].Text;
                lstViewRecipeCups.Items.Add(szItem, iRecipeCount);
                // Selects and focuses the new item. Focusing fires lstViewRecipeCups_Enter, which
                // clears the left-list selection.
                lstViewRecipeCups.Items[iRecipeCount].Selected = true;
                lstViewRecipeCups.Items[iRecipeCount].EnsureVisible();
                lstViewRecipeCups.Focus();

                lstViewRecipeCups.EndUpdate();

                // This width rule switches at more than six items, while the loaders switch at
                // more than five.
                if (lstViewRecipeCups.Items.Count > 6)
                {
                    lstViewRecipeCups.Columns[0].Width = 194;
                }
                else
                {
                    lstViewRecipeCups.Columns[0].Width = 211;
                }

                btnAdd.Enabled = false;
                btnRemove.Enabled = true;

                // Writes the cup into the first empty slot. When slots are filled from the front,
                // this is slot iRecipeCount, matching the list position.
                for (i = 0; i < MY_RECIPE_CUPS_COUNT; i++)
                {
                    if (arucRecipeCups[i] == COMPOSITION_EQUIPMENT_NOT_USED)
                    {
                        arucRecipeCups[i] = (Byte)iSelectedIndex;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a cup on the left allows only Add. An empty selection disables both buttons.
        /// </summary>
        private void lstViewCBRCups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstViewCBRCups.SelectedItems.Count > 0)
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Entering one list clears the selection in the other. This keeps Add and Remove from
        /// applying to stale selections.
        /// </summary>
        private void lstViewCBRCups_Enter(object sender, EventArgs e)
        {
            if (lstViewRecipeCups.SelectedItems.Count > 0)
            {
                lstViewRecipeCups.SelectedItems[0].Selected = false;
            }
        }

        /// <summary>
        /// Selecting a recipe cup allows only Remove.
        /// </summary>
        private void lstViewRecipeCups_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstViewRecipeCups.SelectedItems.Count > 0)
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = true;
            }
            else
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of lstViewCBRCups_Enter: clears the left-list selection when the recipe list gets
        /// focus.
        /// </summary>
        private void lstViewRecipeCups_Enter(object sender, EventArgs e)
        {
            if (lstViewCBRCups.SelectedItems.Count > 0)
            {
                lstViewCBRCups.SelectedItems[0].Selected = false;
            }
        }
    }
}
