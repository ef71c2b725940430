namespace MenuConnect
{
    partial class MK_frm504NGODataEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frm504NGODataEntry));
            this.nudEditItem = new System.Windows.Forms.NumericUpDown();
            this.comEditItem = new System.Windows.Forms.ComboBox();
            this.timeEditItem = new System.Windows.Forms.DateTimePicker();
            this.lblStage1 = new System.Windows.Forms.Label();
            this.lblStage2 = new System.Windows.Forms.Label();
            this.lblStage3 = new System.Windows.Forms.Label();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.dgvMenuKey2 = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreheat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.objPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.objPrintDialog = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuKey2)).BeginInit();
            this.SuspendLayout();
            // 
            // nudEditItem
            // 
            this.nudEditItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudEditItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudEditItem.Location = new System.Drawing.Point(86, 457);
            this.nudEditItem.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudEditItem.Name = "nudEditItem";
            this.nudEditItem.Size = new System.Drawing.Size(69, 21);
            this.nudEditItem.TabIndex = 34;
            this.nudEditItem.TabStop = false;
            this.nudEditItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudEditItem.Visible = false;
            this.nudEditItem.Leave += new System.EventHandler(this.nudEditItem_Leave);
            // 
            // comEditItem
            // 
            this.comEditItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comEditItem.FormattingEnabled = true;
            this.comEditItem.Location = new System.Drawing.Point(178, 457);
            this.comEditItem.Name = "comEditItem";
            this.comEditItem.Size = new System.Drawing.Size(69, 21);
            this.comEditItem.TabIndex = 36;
            this.comEditItem.Visible = false;
            this.comEditItem.Leave += new System.EventHandler(this.comEditItem_Leave);
            // 
            // timeEditItem
            // 
            this.timeEditItem.CustomFormat = "mm:ss";
            this.timeEditItem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeEditItem.Location = new System.Drawing.Point(10, 458);
            this.timeEditItem.Name = "timeEditItem";
            this.timeEditItem.ShowUpDown = true;
            this.timeEditItem.Size = new System.Drawing.Size(69, 20);
            this.timeEditItem.TabIndex = 35;
            this.timeEditItem.TabStop = false;
            this.timeEditItem.Value = new System.DateTime(2010, 11, 1, 12, 48, 48, 0);
            this.timeEditItem.Visible = false;
            this.timeEditItem.Leave += new System.EventHandler(this.timeEditItem_Leave);
            // 
            // lblStage1
            // 
            this.lblStage1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage1.Location = new System.Drawing.Point(203, 9);
            this.lblStage1.Name = "lblStage1";
            this.lblStage1.Size = new System.Drawing.Size(141, 23);
            this.lblStage1.TabIndex = 33;
            this.lblStage1.Text = "Stage 1";
            this.lblStage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStage2
            // 
            this.lblStage2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2.Location = new System.Drawing.Point(343, 9);
            this.lblStage2.Name = "lblStage2";
            this.lblStage2.Size = new System.Drawing.Size(141, 23);
            this.lblStage2.TabIndex = 32;
            this.lblStage2.Text = "Stage 2";
            this.lblStage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStage3
            // 
            this.lblStage3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage3.Location = new System.Drawing.Point(483, 9);
            this.lblStage3.Name = "lblStage3";
            this.lblStage3.Size = new System.Drawing.Size(140, 23);
            this.lblStage3.TabIndex = 31;
            this.lblStage3.Text = "Stage 3";
            this.lblStage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point(284, 458);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(86, 24);
            this.btnConfiguration.TabIndex = 30;
            this.btnConfiguration.Text = "Configuration";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // dgvMenuKey2
            // 
            this.dgvMenuKey2.AllowUserToAddRows = false;
            this.dgvMenuKey2.AllowUserToDeleteRows = false;
            this.dgvMenuKey2.AllowUserToResizeColumns = false;
            this.dgvMenuKey2.AllowUserToResizeRows = false;
            this.dgvMenuKey2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMenuKey2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMenuKey2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMenuKey2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colPreheat,
            this.colTime1,
            this.colPwr1,
            this.colTime2,
            this.colPwr2,
            this.colTime3,
            this.colPwr3});
            this.dgvMenuKey2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMenuKey2.EnableHeadersVisualStyles = false;
            this.dgvMenuKey2.Location = new System.Drawing.Point(12, 31);
            this.dgvMenuKey2.MultiSelect = false;
            this.dgvMenuKey2.Name = "dgvMenuKey2";
            this.dgvMenuKey2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMenuKey2.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMenuKey2.RowHeadersVisible = false;
            this.dgvMenuKey2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMenuKey2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMenuKey2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMenuKey2.Size = new System.Drawing.Size(631, 421);
            this.dgvMenuKey2.TabIndex = 0;
            this.dgvMenuKey2.TabStop = false;
            this.dgvMenuKey2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvMenuKey2_Scroll);
            this.dgvMenuKey2.SelectionChanged += new System.EventHandler(this.dgvMenuKey2_SelectionChanged);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colName.DefaultCellStyle = dataGridViewCellStyle3;
            this.colName.HeaderText = "Pad / Load";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 120;
            // 
            // colPreheat
            // 
            this.colPreheat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPreheat.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPreheat.HeaderText = "Preheat";
            this.colPreheat.Name = "colPreheat";
            this.colPreheat.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPreheat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPreheat.Width = 70;
            // 
            // colTime1
            // 
            this.colTime1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime1.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTime1.HeaderText = "Time";
            this.colTime1.Name = "colTime1";
            this.colTime1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime1.Width = 70;
            // 
            // colPwr1
            // 
            this.colPwr1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr1.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPwr1.HeaderText = "Pwr";
            this.colPwr1.Name = "colPwr1";
            this.colPwr1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr1.Width = 70;
            // 
            // colTime2
            // 
            this.colTime2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime2.DefaultCellStyle = dataGridViewCellStyle7;
            this.colTime2.HeaderText = "Time";
            this.colTime2.Name = "colTime2";
            this.colTime2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime2.Width = 70;
            // 
            // colPwr2
            // 
            this.colPwr2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr2.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPwr2.HeaderText = "Pwr";
            this.colPwr2.Name = "colPwr2";
            this.colPwr2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr2.Width = 70;
            // 
            // colTime3
            // 
            this.colTime3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime3.DefaultCellStyle = dataGridViewCellStyle9;
            this.colTime3.HeaderText = "Time";
            this.colTime3.Name = "colTime3";
            this.colTime3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime3.Width = 70;
            // 
            // colPwr3
            // 
            this.colPwr3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr3.DefaultCellStyle = dataGridViewCellStyle10;
            this.colPwr3.HeaderText = "Pwr";
            this.colPwr3.Name = "colPwr3";
            this.colPwr3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr3.Width = 70;
            // 
            // objPrintDocument
            // 
            this.objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.objPrintDocument_PrintPage);
            // 
            // objPrintPreviewDialog
            // 
            this.objPrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.objPrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.objPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.objPrintPreviewDialog.Document = this.objPrintDocument;
            this.objPrintPreviewDialog.Enabled = true;
            this.objPrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("objPrintPreviewDialog.Icon")));
            this.objPrintPreviewDialog.Name = "PrintPreviewDialog";
            this.objPrintPreviewDialog.Visible = false;
            // 
            // objPrintDialog
            // 
            this.objPrintDialog.Document = this.objPrintDocument;
            this.objPrintDialog.UseEXDialog = true;
            // 
            // MK_frm504NGODataEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(655, 494);
            this.Controls.Add(this.nudEditItem);
            this.Controls.Add(this.comEditItem);
            this.Controls.Add(this.timeEditItem);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.dgvMenuKey2);
            this.Controls.Add(this.lblStage1);
            this.Controls.Add(this.lblStage2);
            this.Controls.Add(this.lblStage3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MK_frm504NGODataEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MenuKey2 - 504";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MK_frm504NGODataEntry_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK_frm504NGODataEntry_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuKey2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudEditItem;
        private System.Windows.Forms.ComboBox comEditItem;
        private System.Windows.Forms.DateTimePicker timeEditItem;
        private System.Windows.Forms.Label lblStage1;
        private System.Windows.Forms.Label lblStage2;
        private System.Windows.Forms.Label lblStage3;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.DataGridView dgvMenuKey2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPreheat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPwr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPwr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPwr3;
        private System.Drawing.Printing.PrintDocument objPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog objPrintPreviewDialog;
        private System.Windows.Forms.PrintDialog objPrintDialog;
    }
}
