/*
 * Dialog that lists the names from an FM_PRODUCT_MENU array and lets one be picked. Because
 * entries are added in order without gaps, an item's index equals its array index. OK starts
 * disabled and follows the selection. Double-clicking a selected item closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace MenuConnect
{
    /// <summary>
    /// Lists the named menus of the file in slot order (item index = menu slot) so that one can
    /// be chosen for editing. OK is enabled only while a menu is selected.
    /// </summary>
    public class FM_frmBrowseMenu : Form
    {
        public System.Windows.Forms.ListView lstViewMenus;
        private System.Windows.Forms.ColumnHeader colMenuName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.Container components = null;

        public FM_frmBrowseMenu(string szLanguage, FM_PRODUCT_MENU[] arstProductMenu)
        {
            InitializeComponent();

            // Menus are added to the first free slot, so the named ones come first.
            for (int i = 0; i < arstProductMenu.Length; i = i + 1)
            {
                if (true == string.IsNullOrEmpty(arstProductMenu[i].MenuName))
                {
                    // Listing stops at the first null or empty name, so named entries after a gap
                    // are not shown. If entry 0 is unnamed, the list stays empty.
                    break;
                }
                lstViewMenus.Items.Add(arstProductMenu[i].MenuName);
            }
            // Nothing is selected yet; lstViewMenus_SelectedIndexChanged enables OK once an item
            // is chosen.
            btnOK.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstViewMenus = new System.Windows.Forms.ListView();
            this.colMenuName = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lstViewMenus
            //
            this.lstViewMenus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMenuName});
            this.lstViewMenus.FullRowSelect = true;
            this.lstViewMenus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMenus.HideSelection = false;
            this.lstViewMenus.Location = new System.Drawing.Point(12, 12);
            this.lstViewMenus.MultiSelect = false;
            this.lstViewMenus.Name = "lstViewMenus";
            this.lstViewMenus.Size = new System.Drawing.Size(228, 140);
            this.lstViewMenus.TabIndex = 0;
            this.lstViewMenus.UseCompatibleStateImageBehavior = false;
            this.lstViewMenus.View = System.Windows.Forms.View.Details;
            this.lstViewMenus.SelectedIndexChanged += new System.EventHandler(this.lstViewMenus_SelectedIndexChanged);
            this.lstViewMenus.DoubleClick += new System.EventHandler(this.lstViewMenus_DoubleClick);
            //
            // colMenuName
            //
            this.colMenuName.Width = 200;
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 162);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(132, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // FM_frmBrowseMenu
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(252, 202);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstViewMenus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FM_frmBrowseMenu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Existing Menus";
            this.ResumeLayout(false);
        }

        private void lstViewMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = (0 != lstViewMenus.SelectedItems.Count);
        }

        private void lstViewMenus_DoubleClick(object sender, EventArgs e)
        {
            if (0 != lstViewMenus.SelectedItems.Count)
            {
                // Setting DialogResult on a modal form closes it, as clicking OK would.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
