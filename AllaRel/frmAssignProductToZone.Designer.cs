using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AllaRel
{
    public partial class frmAssignProductToZone : Form
    {
        private VScrollBar scrollBarProducts;
        private Panel panelProductInfo;
        private Label txtProdTemp;
        private Label lblProdTemp;
        private Label txtProdWarnTime;
        private Label txtHoldTemp;
        private Label txtProdPanSize;
        private Label txtProdBottomType;
        private Label txtProdLidType;
        private Label txtProdHoldTime;
        private Label txtProdName;
        private Label txtProdId;
        private Label lblProdPanSize;
        private Label lblProdBottomType;
        private Label lblProdLidType;
        private Label lblHoldTemp;
        private Label lblProdWarnTime;
        private Label lblProdHoldTime;
        private Label lblProdName;
        private Label lblProdId;
        private DataGridView dgvProducts;
        private DataGridViewTextBoxColumn columnId;
        private DataGridViewTextBoxColumn columnName;
        private Button btnAccept;
        private Button btnCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewColumn[] columns = new System.Windows.Forms.DataGridViewColumn[2];
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignProductToZone));
			this.scrollBarProducts = new System.Windows.Forms.VScrollBar();
			this.panelProductInfo = new System.Windows.Forms.Panel();
			this.txtProdTemp = new System.Windows.Forms.Label();
			this.lblProdTemp = new System.Windows.Forms.Label();
			this.txtProdWarnTime = new System.Windows.Forms.Label();
			this.txtHoldTemp = new System.Windows.Forms.Label();
			this.txtProdPanSize = new System.Windows.Forms.Label();
			this.txtProdBottomType = new System.Windows.Forms.Label();
			this.txtProdLidType = new System.Windows.Forms.Label();
			this.txtProdHoldTime = new System.Windows.Forms.Label();
			this.txtProdName = new System.Windows.Forms.Label();
			this.txtProdId = new System.Windows.Forms.Label();
			this.lblProdPanSize = new System.Windows.Forms.Label();
			this.lblProdBottomType = new System.Windows.Forms.Label();
			this.lblProdLidType = new System.Windows.Forms.Label();
			this.lblHoldTemp = new System.Windows.Forms.Label();
			this.lblProdWarnTime = new System.Windows.Forms.Label();
			this.lblProdHoldTime = new System.Windows.Forms.Label();
			this.lblProdName = new System.Windows.Forms.Label();
			this.lblProdId = new System.Windows.Forms.Label();
			this.dgvProducts = new System.Windows.Forms.DataGridView();
			this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelProductInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
			this.SuspendLayout();
			// 
			// scrollBarProducts
			// 
			this.scrollBarProducts.LargeChange = 2;
			this.scrollBarProducts.Location = new System.Drawing.Point(226, 12);
			this.scrollBarProducts.Maximum = 1;
			this.scrollBarProducts.Name = "scrollBarProducts";
			this.scrollBarProducts.Size = new System.Drawing.Size(17, 246);
			this.scrollBarProducts.TabIndex = 10;
			this.scrollBarProducts.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarProducts_Scroll);
			// 
			// panelProductInfo
			// 
			this.panelProductInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelProductInfo.Controls.Add(this.txtProdTemp);
			this.panelProductInfo.Controls.Add(this.lblProdTemp);
			this.panelProductInfo.Controls.Add(this.txtProdWarnTime);
			this.panelProductInfo.Controls.Add(this.txtHoldTemp);
			this.panelProductInfo.Controls.Add(this.txtProdPanSize);
			this.panelProductInfo.Controls.Add(this.txtProdBottomType);
			this.panelProductInfo.Controls.Add(this.txtProdLidType);
			this.panelProductInfo.Controls.Add(this.txtProdHoldTime);
			this.panelProductInfo.Controls.Add(this.txtProdName);
			this.panelProductInfo.Controls.Add(this.txtProdId);
			this.panelProductInfo.Controls.Add(this.lblProdPanSize);
			this.panelProductInfo.Controls.Add(this.lblProdBottomType);
			this.panelProductInfo.Controls.Add(this.lblProdLidType);
			this.panelProductInfo.Controls.Add(this.lblHoldTemp);
			this.panelProductInfo.Controls.Add(this.lblProdWarnTime);
			this.panelProductInfo.Controls.Add(this.lblProdHoldTime);
			this.panelProductInfo.Controls.Add(this.lblProdName);
			this.panelProductInfo.Controls.Add(this.lblProdId);
			this.panelProductInfo.Location = new System.Drawing.Point(246, 12);
			this.panelProductInfo.Name = "panelProductInfo";
			this.panelProductInfo.Size = new System.Drawing.Size(196, 246);
			this.panelProductInfo.TabIndex = 9;
			// 
			// txtProdTemp
			// 
			this.txtProdTemp.Location = new System.Drawing.Point(93, 99);
			this.txtProdTemp.Name = "txtProdTemp";
			this.txtProdTemp.Size = new System.Drawing.Size(102, 18);
			this.txtProdTemp.TabIndex = 18;
			this.txtProdTemp.Text = "Temp";
			this.txtProdTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProdTemp
			// 
			this.lblProdTemp.Location = new System.Drawing.Point(3, 99);
			this.lblProdTemp.Name = "lblProdTemp";
			this.lblProdTemp.Size = new System.Drawing.Size(84, 18);
			this.lblProdTemp.TabIndex = 17;
			this.lblProdTemp.Text = "Prod Temp:";
			this.lblProdTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtProdWarnTime
			// 
			this.txtProdWarnTime.Location = new System.Drawing.Point(93, 63);
			this.txtProdWarnTime.Name = "txtProdWarnTime";
			this.txtProdWarnTime.Size = new System.Drawing.Size(102, 18);
			this.txtProdWarnTime.TabIndex = 16;
			this.txtProdWarnTime.Text = "Time";
			this.txtProdWarnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtHoldTemp
			// 
			this.txtHoldTemp.Location = new System.Drawing.Point(93, 81);
			this.txtHoldTemp.Name = "txtHoldTemp";
			this.txtHoldTemp.Size = new System.Drawing.Size(102, 18);
			this.txtHoldTemp.TabIndex = 15;
			this.txtHoldTemp.Text = "Temp";
			this.txtHoldTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdPanSize
			// 
			this.txtProdPanSize.Location = new System.Drawing.Point(93, 153);
			this.txtProdPanSize.Name = "txtProdPanSize";
			this.txtProdPanSize.Size = new System.Drawing.Size(102, 18);
			this.txtProdPanSize.TabIndex = 14;
			this.txtProdPanSize.Text = "Size";
			this.txtProdPanSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdBottomType
			// 
			this.txtProdBottomType.Location = new System.Drawing.Point(93, 135);
			this.txtProdBottomType.Name = "txtProdBottomType";
			this.txtProdBottomType.Size = new System.Drawing.Size(102, 18);
			this.txtProdBottomType.TabIndex = 13;
			this.txtProdBottomType.Text = "Bottom";
			this.txtProdBottomType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdLidType
			// 
			this.txtProdLidType.Location = new System.Drawing.Point(93, 117);
			this.txtProdLidType.Name = "txtProdLidType";
			this.txtProdLidType.Size = new System.Drawing.Size(102, 18);
			this.txtProdLidType.TabIndex = 12;
			this.txtProdLidType.Text = "Lid";
			this.txtProdLidType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdHoldTime
			// 
			this.txtProdHoldTime.Location = new System.Drawing.Point(93, 45);
			this.txtProdHoldTime.Name = "txtProdHoldTime";
			this.txtProdHoldTime.Size = new System.Drawing.Size(102, 18);
			this.txtProdHoldTime.TabIndex = 11;
			this.txtProdHoldTime.Text = "Time";
			this.txtProdHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdName
			// 
			this.txtProdName.Location = new System.Drawing.Point(93, 27);
			this.txtProdName.Name = "txtProdName";
			this.txtProdName.Size = new System.Drawing.Size(102, 18);
			this.txtProdName.TabIndex = 10;
			this.txtProdName.Text = "Name";
			this.txtProdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProdId
			// 
			this.txtProdId.Location = new System.Drawing.Point(93, 9);
			this.txtProdId.Name = "txtProdId";
			this.txtProdId.Size = new System.Drawing.Size(102, 18);
			this.txtProdId.TabIndex = 9;
			this.txtProdId.Text = "Id";
			this.txtProdId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProdPanSize
			// 
			this.lblProdPanSize.Location = new System.Drawing.Point(3, 153);
			this.lblProdPanSize.Name = "lblProdPanSize";
			this.lblProdPanSize.Size = new System.Drawing.Size(84, 18);
			this.lblProdPanSize.TabIndex = 8;
			this.lblProdPanSize.Text = "Pan Size:";
			this.lblProdPanSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdBottomType
			// 
			this.lblProdBottomType.Location = new System.Drawing.Point(3, 135);
			this.lblProdBottomType.Name = "lblProdBottomType";
			this.lblProdBottomType.Size = new System.Drawing.Size(84, 18);
			this.lblProdBottomType.TabIndex = 7;
			this.lblProdBottomType.Text = "Bottom Type:";
			this.lblProdBottomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdLidType
			// 
			this.lblProdLidType.Location = new System.Drawing.Point(3, 117);
			this.lblProdLidType.Name = "lblProdLidType";
			this.lblProdLidType.Size = new System.Drawing.Size(84, 18);
			this.lblProdLidType.TabIndex = 6;
			this.lblProdLidType.Text = "Lid Type:";
			this.lblProdLidType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHoldTemp
			// 
			this.lblHoldTemp.Location = new System.Drawing.Point(3, 81);
			this.lblHoldTemp.Name = "lblHoldTemp";
			this.lblHoldTemp.Size = new System.Drawing.Size(84, 18);
			this.lblHoldTemp.TabIndex = 4;
			this.lblHoldTemp.Text = "Hold Temp:";
			this.lblHoldTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdWarnTime
			// 
			this.lblProdWarnTime.Location = new System.Drawing.Point(3, 63);
			this.lblProdWarnTime.Name = "lblProdWarnTime";
			this.lblProdWarnTime.Size = new System.Drawing.Size(84, 18);
			this.lblProdWarnTime.TabIndex = 3;
			this.lblProdWarnTime.Text = "Warning Time:";
			this.lblProdWarnTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdHoldTime
			// 
			this.lblProdHoldTime.Location = new System.Drawing.Point(3, 45);
			this.lblProdHoldTime.Name = "lblProdHoldTime";
			this.lblProdHoldTime.Size = new System.Drawing.Size(84, 18);
			this.lblProdHoldTime.TabIndex = 2;
			this.lblProdHoldTime.Text = "Hold Time:";
			this.lblProdHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdName
			// 
			this.lblProdName.Location = new System.Drawing.Point(3, 27);
			this.lblProdName.Name = "lblProdName";
			this.lblProdName.Size = new System.Drawing.Size(84, 18);
			this.lblProdName.TabIndex = 1;
			this.lblProdName.Text = "Name:";
			this.lblProdName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProdId
			// 
			this.lblProdId.Location = new System.Drawing.Point(3, 9);
			this.lblProdId.Name = "lblProdId";
			this.lblProdId.Size = new System.Drawing.Size(84, 18);
			this.lblProdId.TabIndex = 0;
			this.lblProdId.Text = "Id:";
			this.lblProdId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			columns[0] = this.columnId;
			columns[1] = this.columnName;
			this.dgvProducts.Columns.AddRange(columns);
			this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvProducts.EnableHeadersVisualStyles = false;
			this.dgvProducts.GridColor = System.Drawing.SystemColors.Window;
			this.dgvProducts.Location = new System.Drawing.Point(12, 12);
			this.dgvProducts.MultiSelect = false;
			this.dgvProducts.Name = "dgvProducts";
			this.dgvProducts.RowHeadersVisible = false;
			this.dgvProducts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvProducts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvProducts.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvProducts.Size = new System.Drawing.Size(214, 246);
			this.dgvProducts.TabIndex = 8;
			this.dgvProducts.TabStop = false;
			this.dgvProducts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProducts_CellMouseDoubleClick);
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
			// btnAccept
			// 
			this.btnAccept.BackColor = System.Drawing.SystemColors.Control;
			this.btnAccept.Enabled = false;
			this.btnAccept.Location = new System.Drawing.Point(230, 280);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 23);
			this.btnAccept.TabIndex = 11;
			this.btnAccept.Text = "Select";
			this.btnAccept.UseVisualStyleBackColor = false;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(149, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// frmAssignProductToZone
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(454, 315);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.scrollBarProducts);
			this.Controls.Add(this.panelProductInfo);
			this.Controls.Add(this.dgvProducts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAssignProductToZone";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Assign Product/Group";
			this.panelProductInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion
    }
}
