/*
 * Edits one product group inside a shared SOLROVO_MenuFile: it creates a new group, edits an
 * existing one, or pre-fills from another group to duplicate it. The constructor runs initialize,
 * which fills the name, then the group-member grid, then the product grid. loadProducts reads the
 * first group member to pick the reference hold temperature, pan size and lid, so it must run
 * after the member grid changes. Add and Remove move rows between the two grids, and custom
 * vertical scroll bars drive both grids. Save validates, writes the group back into the menu
 * file's products array in place and closes the dialog only on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AllaRel
{
    public class frmEditGroup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.VScrollBar scrollBarProducts;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.VScrollBar scrollBarGroupProducts;
        private System.Windows.Forms.DataGridView dgvGroupProducts;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.Label lblGroupProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnDefaultProd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Shared menu model; saveGroup writes into its products array and productsCount directly.
        /// </summary>
        private SOLROVO_MenuFile menuFile_m;
        /// <summary>
        /// Index of the edited group in menuFile_m.products, or -1 for add and duplicate until
        /// saveGroup appends the new entry at productsCount.
        /// </summary>
        private int groupIndex_m;
        /// <summary>
        /// Zero marks a group not yet in the menu file; saveGroup then allocates a fresh id.
        /// </summary>
        private int groupId_m;
        /// <summary>
        /// Reference attributes the group's members must share; loadProducts overwrites these three
        /// from the first member whenever the member grid is not empty.
        /// </summary>
        private int holdTemp_m;
        private int lid_m;
        private int panSize_m;

        /// <summary>
        /// A nonzero id edits that group; otherwise a nonzero duplicateId copies that group; both
        /// zero adds an empty group.
        /// </summary>
        public frmEditGroup(int id, int duplicateId, SOLROVO_MenuFile menuFile)
        {
            // If InitializeComponent or initialize throws, the finally block disposes the
            // half-built form and the exception still reaches the caller.
            bool succeeded = false;
            try
            {
                InitializeComponent();
                menuFile_m = menuFile;
                initialize(id, duplicateId);
                succeeded = true;
            }
            finally
            {
                if (!succeeded) 
                    Dispose();
            }
        }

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

        /// <summary>
        /// Both grids turn off their own scroll bars and edit only from code, so scrolling goes
        /// through the VScrollBars and the default checkbox is set in
        /// dgvGroupProducts_CellContentClick. Add and Remove start disabled. Save has no
        /// DialogResult, so the form stays open until btnAccept_Click sets one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditGroup));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.scrollBarProducts = new System.Windows.Forms.VScrollBar();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scrollBarGroupProducts = new System.Windows.Forms.VScrollBar();
            this.dgvGroupProducts = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDefaultProd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblProducts = new System.Windows.Forms.Label();
            this.lblGroupProducts = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(278, 12);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(143, 20);
            this.txtName.TabIndex = 13;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(161, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(111, 17);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(178, 333);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.SystemColors.Control;
            this.btnAccept.Location = new System.Drawing.Point(278, 333);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(94, 23);
            this.btnAccept.TabIndex = 15;
            this.btnAccept.Text = "Save";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // scrollBarProducts
            // 
            this.scrollBarProducts.LargeChange = 2;
            this.scrollBarProducts.Location = new System.Drawing.Point(226, 63);
            this.scrollBarProducts.Maximum = 1;
            this.scrollBarProducts.Name = "scrollBarProducts";
            this.scrollBarProducts.Size = new System.Drawing.Size(17, 246);
            this.scrollBarProducts.TabIndex = 18;
            this.scrollBarProducts.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarProducts_Scroll);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.AllowUserToResizeColumns = false;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProducts.ColumnHeadersVisible = false;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnId,
            this.columnName});
            this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.GridColor = System.Drawing.SystemColors.Window;
            this.dgvProducts.Location = new System.Drawing.Point(12, 63);
            this.dgvProducts.MultiSelect = false;
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProducts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProducts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(214, 246);
            this.dgvProducts.TabIndex = 17;
            this.dgvProducts.TabStop = false;
            this.dgvProducts.SelectionChanged += new System.EventHandler(this.dgvProducts_SelectionChanged);
            // 
            // columnId
            // 
            this.columnId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnId.HeaderText = "Id";
            this.columnId.Name = "columnId";
            this.columnId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnId.Width = 40;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnName.Width = 174;
            // 
            // scrollBarGroupProducts
            // 
            this.scrollBarGroupProducts.LargeChange = 2;
            this.scrollBarGroupProducts.Location = new System.Drawing.Point(519, 63);
            this.scrollBarGroupProducts.Maximum = 1;
            this.scrollBarGroupProducts.Name = "scrollBarGroupProducts";
            this.scrollBarGroupProducts.Size = new System.Drawing.Size(17, 246);
            this.scrollBarGroupProducts.TabIndex = 20;
            this.scrollBarGroupProducts.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarGroupProducts_Scroll);
            // 
            // dgvGroupProducts
            // 
            this.dgvGroupProducts.AllowUserToAddRows = false;
            this.dgvGroupProducts.AllowUserToDeleteRows = false;
            this.dgvGroupProducts.AllowUserToResizeColumns = false;
            this.dgvGroupProducts.AllowUserToResizeRows = false;
            this.dgvGroupProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroupProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroupProducts.ColumnHeadersVisible = false;
            this.dgvGroupProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.columnDefaultProd,
            this.dataGridViewTextBoxColumn2});
            this.dgvGroupProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvGroupProducts.EnableHeadersVisualStyles = false;
            this.dgvGroupProducts.GridColor = System.Drawing.SystemColors.Window;
            this.dgvGroupProducts.Location = new System.Drawing.Point(305, 63);
            this.dgvGroupProducts.MultiSelect = false;
            this.dgvGroupProducts.Name = "dgvGroupProducts";
            this.dgvGroupProducts.RowHeadersVisible = false;
            this.dgvGroupProducts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvGroupProducts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroupProducts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvGroupProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroupProducts.Size = new System.Drawing.Size(214, 246);
            this.dgvGroupProducts.TabIndex = 19;
            this.dgvGroupProducts.TabStop = false;
            this.dgvGroupProducts.SelectionChanged += new System.EventHandler(this.dgvGroupProducts_SelectionChanged);
            this.dgvGroupProducts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroupProducts_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // columnDefaultProd
            // 
            this.columnDefaultProd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnDefaultProd.HeaderText = "Default Product";
            this.columnDefaultProd.Name = "columnDefaultProd";
            this.columnDefaultProd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnDefaultProd.Width = 20;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 168;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(246, 129);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(53, 53);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(246, 188);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(53, 53);
            this.btnRemove.TabIndex = 22;
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(12, 47);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(63, 13);
            this.lblProducts.TabIndex = 23;
            this.lblProducts.Text = "All Products";
            // 
            // lblGroupProducts
            // 
            this.lblGroupProducts.AutoSize = true;
            this.lblGroupProducts.Location = new System.Drawing.Point(302, 47);
            this.lblGroupProducts.Name = "lblGroupProducts";
            this.lblGroupProducts.Size = new System.Drawing.Size(81, 13);
            this.lblGroupProducts.TabIndex = 24;
            this.lblGroupProducts.Text = "Group Products";
            // 
            // frmEditGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(545, 368);
            this.Controls.Add(this.lblGroupProducts);
            this.Controls.Add(this.lblProducts);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.scrollBarGroupProducts);
            this.Controls.Add(this.dgvGroupProducts);
            this.Controls.Add(this.scrollBarProducts);
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditGroup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Group";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroupProducts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void initialize(int groupId, int duplicateId)
        {
            // Stays -1 unless duplicating; it then selects which loadGroupProducts overload fills
            // the member grid.
            int duplicateIndex = -1;

            // Edit group
            if (groupId != 0)
            {
                this.groupId_m = groupId;
                // The group is looked up by id each time the dialog opens, so the index matches
                // the current array layout.
                this.groupIndex_m = Module1.MenuFile_getProductGroupIndex(this.groupId_m, this.menuFile_m);

                this.txtName.Text = this.menuFile_m.products[this.groupIndex_m].name;
            }

            // Duplicate group
            else if (duplicateId != 0)
            {
                // A duplicate is saved as a new group, so the source's index and id are not kept.
                this.groupIndex_m = -1;
                this.groupId_m = 0;
                
                duplicateIndex = Module1.MenuFile_getProductGroupIndex(duplicateId, this.menuFile_m);
                this.txtName.Text = this.menuFile_m.products[duplicateIndex].name;
                // Copies the source's attributes; loadProducts replaces them with the first
                // member's values if the copied list is not empty.
                holdTemp_m = (int)this.menuFile_m.products[duplicateIndex].holdTemp;
                panSize_m = this.menuFile_m.products[duplicateIndex].panSize;
                lid_m = this.menuFile_m.products[duplicateIndex].lid;
            }

            // Add group
            else
            {
                this.groupIndex_m = -1;
                this.groupId_m = 0;

                this.txtName.Text = "";
            }

            // The member grid must be filled first, because loadProducts uses its first row to
            // shade incompatible products.
            if (duplicateIndex >= 0)
                loadGroupProducts(duplicateIndex);
            else
                loadGroupProducts();

            loadProducts();
        }

        /// <summary>
        /// Returns false and shows a message when the name is empty, the member grid is empty, or
        /// no row is marked default; it also returns false if the user declines the day-part
        /// prompt. When it returns true, the menu file already holds the changes.
        /// </summary>
        private bool saveGroup()
        {
            // Number of day-part slots scanned per day part; a systemConfig value not listed below
            // leaves it at 0, so no slot is checked.
            int maxDayParts = 0;
            bool rVal;
            SOLROVO_DayPart dp = null;
            
            if (this.txtName.Text.Length <= 0)
            {
                MessageBox.Show("Group name is empty!");
                rVal = false;
            }
            else if (this.dgvGroupProducts.Rows.Count <= 0)
            {
                MessageBox.Show("No products added to the group!");
                rVal = false;
            }
            else if (!this.dgvGroupProducts.Rows.Cast<DataGridViewRow>().Any(row => Convert.ToBoolean(row.Cells[1].Value)))
            {
                MessageBox.Show("Default product is not selected!");
                rVal = false;
            }
            else
            {
                // Only groups already in the menu file can be referenced by day parts, so new and
                // duplicated groups skip this check.
                if (this.groupId_m > 0)
                {
                    if (this.menuFile_m.config.systemConfig == 5)
                        maxDayParts = 5;
                    else if (this.menuFile_m.config.systemConfig == 6)
                        maxDayParts = 10;
                    else if (this.menuFile_m.config.systemConfig == 7)
                        maxDayParts = 4;
                    else if (this.menuFile_m.config.systemConfig == 8)
                        maxDayParts = 2;
                    else if (this.menuFile_m.config.systemConfig == 9)
                        maxDayParts = 4;
                    else if (this.menuFile_m.config.systemConfig == 10)
                        maxDayParts = 5;
                    else if (this.menuFile_m.config.systemConfig == 12)
                        maxDayParts = 6;
                    else if (this.menuFile_m.config.systemConfig == 11)
                        maxDayParts = 3;

                    // Prompts only when the pan size differs from the stored group and the new pan
                    // size is not 2.
                    if (this.panSize_m != this.menuFile_m.products[this.groupIndex_m].panSize &&
                        this.panSize_m != 2)
                    {
                        bool confirmed = false;
                        // Scans day parts 0 and 1 and prompts at most once: a match in either
                        // column of a slot asks, and "confirmed" ends both loops. Answering No
                        // returns before anything is written. This method only asks; it changes no
                        // day-part data.
                        for (int i = 0; i < 2 && !confirmed; ++i)
                        {
                            dp = this.menuFile_m.dayParts[i];
                            for (int j = 0; j < maxDayParts; ++j)
                            {
                                if ((int)dp.productsList[j, 1] == this.groupId_m)
                                {
                                    if (MessageBox.Show("Group will be removed from day-part(s). Continue?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                                        return false;

                                    confirmed = true;
                                    break;
                                }
                                else if ((int)dp.productsList[j, 0] == this.groupId_m &&
                                    dp.productsList[j, 1] != 0)
                                {
                                    if (MessageBox.Show("Group will be removed from day-part(s). Continue?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                                        return false;

                                    confirmed = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Add new group
                if (this.groupId_m == 0)
                {
                    // The new group goes into the first unused slot, at productsCount.
                    this.groupIndex_m = this.menuFile_m.productsCount;
                    // Starts at 0x40000001 and scans the first 100 products; on a match the id is
                    // raised by one and i is set to -1, so ++i restarts the scan at 0 and the new
                    // candidate is checked against all of them. If 0x40000001 and 0x40000002 are
                    // both taken, the result is 0x40000003.
                    uint id = (uint)0x40000001;

                    for (int i = 0; i < 100; ++i)
                    {
                        if (id == this.menuFile_m.products[i].id)
                        {
                            id += 1;
                            i = -1;
                        }
                    }

                    this.menuFile_m.products[this.groupIndex_m].id = id;
                    this.menuFile_m.products[this.groupIndex_m].prodGroupFlag = 103;

                    ++this.menuFile_m.productsCount;
                }

                this.menuFile_m.products[this.groupIndex_m].name = this.txtName.Text;

                // Member ids are stored in grid order, taken from each row's Tag. defaultProd
                // becomes the index of the checked row, for example 2 when the third row is
                // checked.
                for (int i = 0; i < this.dgvGroupProducts.Rows.Count; ++i)
                {
                    this.menuFile_m.products[this.groupIndex_m].productsList[i] = Convert.ToUInt32(this.dgvGroupProducts.Rows[i].Tag);

                    if (Convert.ToBoolean(this.dgvGroupProducts.Rows[i].Cells[1].Value))
                        this.menuFile_m.products[this.groupIndex_m].defaultProd = (byte)i;
                }

                // Zeroes the unused slots up to 8, so an edited group that shrinks from five
                // members to three keeps no stale ids in slots 3 and 4.
                for (int i = this.dgvGroupProducts.Rows.Count; i < 8; ++i)
                {
                    this.menuFile_m.products[this.groupIndex_m].productsList[i] = 0;
                }

                this.menuFile_m.products[this.groupIndex_m].holdTemp = (uint)this.holdTemp_m;
                this.menuFile_m.products[this.groupIndex_m].panSize = (sbyte)this.panSize_m;
                this.menuFile_m.products[this.groupIndex_m].lid = (sbyte)this.lid_m;
                
                rVal = true;
            }

            return rVal;
        }

        /// <summary>
        /// Rebuilds the list of products that can join a group. Any product whose hold temperature,
        /// pan size or lid differs from the group's first member is shaded InactiveCaption, and
        /// that colour is what blocks adding it.
        /// </summary>
        private void loadProducts()
        {
            uint group_id;
            Color blueColor;
            Color grayColor;
            Color redColor;

            // Rows.Clear resets scrolling, so the top visible row is saved here and restored after
            // the rebuild.
            int hold_selected_row_index = this.dgvProducts.FirstDisplayedScrollingRowIndex;
            bool color_row = false;

            // With no members yet, color_row stays false, nothing is shaded and every product can
            // be added.
            if (this.dgvGroupProducts.Rows.Count > 0)
            {
                uint group_group_id = Convert.ToUInt32(this.dgvGroupProducts.Rows[0].Tag);

                group_id = (uint)Module1.MenuFile_getProductGroupIndex((int)group_group_id, this.menuFile_m);

                color_row = true;
                this.holdTemp_m = (int)this.menuFile_m.products[group_id].holdTemp;
                this.panSize_m = this.menuFile_m.products[group_id].panSize;
                this.lid_m = this.menuFile_m.products[group_id].lid;
            }

            this.dgvProducts.Rows.Clear();

            int j = 0;

            // The array is read until the first entry with id 0, and only entries whose
            // prodGroupFlag is 112 are listed. Tag holds the id as text, while column 0 shows a
            // running number, not the id.
            for (int i = 0; i < this.menuFile_m.products.Length; ++i)
            {
                if (this.menuFile_m.products[i].id <= 0) break;
                if (this.menuFile_m.products[i].prodGroupFlag != 112) continue;

                this.dgvProducts.Rows.Add();
                this.dgvProducts.Rows[j].Tag = Convert.ToString(this.menuFile_m.products[i].id);
                this.dgvProducts.Rows[j].Cells[0].Value = j + 1;
                this.dgvProducts.Rows[j].Cells[1].Value = this.menuFile_m.products[i].name;

                if (j % 2 != 0)
                {
                    grayColor = Color.FromArgb(176, 255, 255);
                    this.dgvProducts.Rows[j].DefaultCellStyle.BackColor = grayColor;
                }

                // This shading replaces the alternating tint, and insertProduct and
                // dgvProducts_SelectionChanged compare against this exact colour.
                if (color_row && ((int)this.menuFile_m.products[i].holdTemp != this.holdTemp_m || 
                    this.menuFile_m.products[i].panSize != this.panSize_m || this.menuFile_m.products[i].lid != this.lid_m))
                {
                    blueColor = SystemColors.InactiveCaption;
                    this.dgvProducts.Rows[j].DefaultCellStyle.BackColor = blueColor;
                    redColor = SystemColors.InactiveCaptionText;
                    this.dgvProducts.Rows[j].DefaultCellStyle.ForeColor = redColor;
                }

                ++j;
            }

            // Treats 11 rows as fitting in view. With 15 rows, Maximum is 5 and LargeChange is 2,
            // so the scroll bar reaches at most 5 - 2 + 1 = 4, and a top row of 4 shows rows 4 to
            // 14.
            if (this.dgvProducts.Rows.Count > 11)
                this.scrollBarProducts.Maximum = this.dgvProducts.Rows.Count - 11 + 1;
            else
                this.scrollBarProducts.Maximum = 1;

            if (this.dgvProducts.Rows.Count > 0 && hold_selected_row_index >= 0)
                this.dgvProducts.FirstDisplayedScrollingRowIndex = hold_selected_row_index;
            // Clearing the selection fires SelectionChanged, which disables Add until the user
            // picks a product again.
            if (this.dgvProducts.SelectedRows.Count > 0)
                this.dgvProducts.SelectedRows[0].Selected = false;
        }

        /// <summary>
        /// Rows shaded as incompatible are ignored, and so is a product already in the group,
        /// matched by comparing Tags as numbers. The first member added becomes the default.
        /// </summary>
        private void insertProduct()
        {
            if (this.dgvProducts.SelectedRows.Count > 0)
            {
                Color grayColor;
                Color whiteColor;

                Color blueColor = SystemColors.InactiveCaption;
                if (this.dgvProducts.SelectedRows[0].DefaultCellStyle.BackColor != blueColor)
                {
                    int i;

                    for (i = 0; i < this.dgvGroupProducts.Rows.Count; ++i)
                    {
                        if (Convert.ToUInt32(this.dgvProducts.SelectedRows[0].Tag) == 
                            Convert.ToUInt32(this.dgvGroupProducts.Rows[i].Tag))
                        {
                            break;
                        }
                    }

                    if (i >= this.dgvGroupProducts.Rows.Count)
                    {
                        int j = this.dgvGroupProducts.Rows.Count;
                        this.dgvGroupProducts.Rows.Add();
                        this.dgvGroupProducts.Rows[j].Tag = this.dgvProducts.SelectedRows[0].Tag;
                        this.dgvGroupProducts.Rows[j].Cells[0].Value = j + 1;
                        this.dgvGroupProducts.Rows[j].Cells[2].Value = this.dgvProducts.SelectedRows[0].Cells[1].Value;

                        if (this.dgvGroupProducts.Rows.Count == 1)
                            this.dgvGroupProducts.Rows[j].Cells[1].Value = true;
                        else
                            this.dgvGroupProducts.Rows[j].Cells[1].Value = false;

                        // Rebuilds the product grid because the first member sets the reference
                        // attributes, which can change which products are shaded.
                        loadProducts();

                        for (i = 0; i < this.dgvGroupProducts.Rows.Count; ++i)
                        {
                            if (i % 2 != 0)
                            {
                                grayColor = Color.FromArgb(176, 255, 255);
                                this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = grayColor;
                            }
                            else
                            {
                                whiteColor = Color.White;
                                this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = whiteColor;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the removed row was the default, the new first row takes the default, so a
        /// non-empty group always keeps one.
        /// </summary>
        private void removeProduct()
        {
            bool defaultProd = false;

            if (this.dgvGroupProducts.SelectedRows.Count > 0)
            {
                int index = this.dgvGroupProducts.SelectedRows[0].Index;
                defaultProd = Convert.ToBoolean(this.dgvGroupProducts.SelectedRows[0].Cells[1].Value);

                this.dgvGroupProducts.Rows.RemoveAt(index);
                if (defaultProd && this.dgvGroupProducts.Rows.Count > 0)
                    this.dgvGroupProducts.Rows[0].Cells[1].Value = true;
                // Removing the first member changes the reference attributes, so the product
                // shading is recomputed.
                loadProducts();

                if (this.dgvGroupProducts.SelectedRows.Count > 0)
                    this.dgvGroupProducts.SelectedRows[0].Selected = false;

                // Change background color at rows based on their index
                for (int i = 0; i < this.dgvGroupProducts.Rows.Count; ++i)
                {
                    Color grayColor;
                    Color whiteColor;

                    if (i % 2 != 0)
                    {
                        grayColor = Color.FromArgb(176, 255, 255);
                        this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = grayColor;
                    }
                    else
                    {
                        whiteColor = Color.White;
                        this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = whiteColor;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the source group's members for duplication. It reads up to 8 slots and stops at
        /// the first id of 0. Each member is looked up by id to get its name, and the box is
        /// checked on the row whose index equals defaultProd.
        /// </summary>
        private void loadGroupProducts(int duplicateIndex)
        {
            this.dgvGroupProducts.Rows.Clear();

            if (duplicateIndex >= 0)
            {
                for (int i = 0; i < 8; ++i)
                {
                    if (this.menuFile_m.products[duplicateIndex].productsList[i] <= 0) break;

                    this.dgvGroupProducts.Rows.Add();
                    int product_index = Module1.MenuFile_getProductGroupIndex(
                        (int)this.menuFile_m.products[duplicateIndex].productsList[i], this.menuFile_m);
                    this.dgvGroupProducts.Rows[i].Tag = Convert.ToString(this.menuFile_m.products[product_index].id);
                    this.dgvGroupProducts.Rows[i].Cells[0].Value = i + 1;

                    if (this.menuFile_m.products[duplicateIndex].defaultProd == i)
                        this.dgvGroupProducts.Rows[i].Cells[1].Value = true;
                    else
                        this.dgvGroupProducts.Rows[i].Cells[1].Value = false;

                    this.dgvGroupProducts.Rows[i].Cells[2].Value = this.menuFile_m.products[product_index].name;
                    if (i % 2 != 0)
                    {
                        Color grayColor = Color.FromArgb(176, 255, 255);
                        this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = grayColor;
                    }
                }
            }

            if (this.dgvGroupProducts.Rows.Count > 11)
                this.scrollBarGroupProducts.Maximum = this.dgvGroupProducts.Rows.Count - 11 + 1;
            else
                this.scrollBarGroupProducts.Maximum = 1;
        }

        /// <summary>
        /// Same as the other overload but reads from groupIndex_m, so a new group with index -1
        /// leaves the grid empty.
        /// </summary>
        private void loadGroupProducts()
        {
            this.dgvGroupProducts.Rows.Clear();

            if (this.groupIndex_m >= 0)
            {
                for (int i = 0; i < 8; ++i)
                {
                    if (this.menuFile_m.products[this.groupIndex_m].productsList[i] <= 0) break;

                    this.dgvGroupProducts.Rows.Add();
                    int product_index = Module1.MenuFile_getProductGroupIndex(
                        (int)this.menuFile_m.products[this.groupIndex_m].productsList[i], this.menuFile_m);
                    this.dgvGroupProducts.Rows[i].Tag = Convert.ToString(this.menuFile_m.products[product_index].id);
                    this.dgvGroupProducts.Rows[i].Cells[0].Value = i + 1;

                    if (this.menuFile_m.products[this.groupIndex_m].defaultProd == i)
                        this.dgvGroupProducts.Rows[i].Cells[1].Value = true;
                    else
                        this.dgvGroupProducts.Rows[i].Cells[1].Value = false;

                    this.dgvGroupProducts.Rows[i].Cells[2].Value = this.menuFile_m.products[product_index].name;
                    if (i % 2 != 0)
                    {
                        Color gray_color = Color.FromArgb(176, 255, 255);
                        this.dgvGroupProducts.Rows[i].DefaultCellStyle.BackColor = gray_color;
                    }
                }
            }

            // Uses the same 11-visible-rows formula as the product grid.
            if (this.dgvGroupProducts.Rows.Count > 11)
                this.scrollBarGroupProducts.Maximum = this.dgvGroupProducts.Rows.Count - 11 + 1;
            else
                this.scrollBarGroupProducts.Maximum = 1;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog; when saveGroup fails, the form stays open
        /// with its edits.
        /// </summary>
        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            if (saveGroup())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void dgvProducts_SelectionChanged(object sender, System.EventArgs e)
        {
            // FirstDisplayedScrollingRowIndex is -1 when the grid is empty, so that case falls
            // back to the scroll bar's minimum.
            if (this.dgvProducts.FirstDisplayedScrollingRowIndex >= this.scrollBarProducts.Minimum)
                this.scrollBarProducts.Value = this.dgvProducts.FirstDisplayedScrollingRowIndex;
            else
                this.scrollBarProducts.Value = this.scrollBarProducts.Minimum;

            // Add is enabled only when a product is selected, the group has fewer than 8 members
            // and the row is not shaded incompatible. This is the only place that enforces the
            // 8-member limit.
            if (this.dgvProducts.SelectedRows.Count > 0 &&
                    this.dgvGroupProducts.Rows.Count < 8)
            {
                Color blueColor = SystemColors.InactiveCaption;
                if (this.dgvProducts.SelectedRows[0].DefaultCellStyle.BackColor != blueColor)
                {
                    this.btnAdd.Enabled = true;
                }
                else
                    this.btnAdd.Enabled = false;
            }
            else
                this.btnAdd.Enabled = false;
        }

        private void scrollBarProducts_Scroll(object sender, ScrollEventArgs e)
        {
            // Because the grid's own scroll bars are off, this is how the user scrolls it.
            this.dgvProducts.FirstDisplayedScrollingRowIndex = this.scrollBarProducts.Value;
        }

        private void dgvGroupProducts_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.dgvGroupProducts.FirstDisplayedScrollingRowIndex >= this.scrollBarGroupProducts.Minimum)
                this.scrollBarGroupProducts.Value = this.dgvGroupProducts.FirstDisplayedScrollingRowIndex;
            else
                this.scrollBarGroupProducts.Value = this.scrollBarGroupProducts.Minimum;

            // Remove follows the member selection; loadProducts does not clear it, but
            // removeProduct does.
            if (this.dgvGroupProducts.SelectedRows.Count > 0)
                this.btnRemove.Enabled = true;
            else
                this.btnRemove.Enabled = false;
        }

        private void scrollBarGroupProducts_Scroll(object sender, ScrollEventArgs e)
        {
            this.dgvGroupProducts.FirstDisplayedScrollingRowIndex = this.scrollBarGroupProducts.Value;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            insertProduct();
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            removeProduct();
        }

        /// <summary>
        /// Makes the default column act like radio buttons: the clicked row is set true and every
        /// other row false, so clicking an already checked box leaves it checked.
        /// </summary>
        private void dgvGroupProducts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                this.dgvGroupProducts.Rows[e.RowIndex].Cells[1].Value = true;
                for (int i = 0; i < this.dgvGroupProducts.Rows.Count; ++i)
                {
                    if (i != e.RowIndex)
                        this.dgvGroupProducts.Rows[i].Cells[1].Value = false;
                }
            }
        }
    }
}
