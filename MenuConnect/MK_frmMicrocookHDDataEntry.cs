/*
 * Edits thirty cooking programs, each with three stages of time and power, in a grid the user
 * cannot type into directly. A new file must first have its configuration dialog accepted.
 * Construction then labels the rows, loads them from the shared key buffer and rescales the layout
 * for DPI. Selecting a cell lays a hidden time picker or drop-down list over it, and leaving that
 * editor writes its value back to the cell. An open editor must pass validation before the grid
 * scrolls, saves or closes. Saving converts the grid text back into the buffer, and printing
 * renders the grid through a shared helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class MK_frmMicrocookHDDataEntry : Form
    {
        private System.ComponentModel.Container components;

        /// <summary>
        /// Set by the constructor; when true, vInitialization shows the configuration dialog before
        /// filling the grid.
        /// </summary>
        private bool bIsNewFile;
        private Button btnConfiguration;
        private Label lblStage1;
        private Label lblStage2;
        private Label lblStage3;
        private DataGridView dgvMenuKeyOne;
        private DataGridViewTextBoxColumn colProgramNo;
        private DataGridViewTextBoxColumn colTime0;
        private DataGridViewTextBoxColumn colPwr0;
        private DataGridViewTextBoxColumn colTime1;
        private DataGridViewTextBoxColumn colPwr1;
        private DataGridViewTextBoxColumn colTime2;
        private DataGridViewTextBoxColumn colPwr2;
        /// <summary>
        /// Overlay editor for power cells; its Tag holds the grid cell being edited until
        /// comEditItem_Leave writes the choice back.
        /// </summary>
        private ComboBox comEditItem;
        /// <summary>
        /// Overlay editor for time cells in mm:ss; its Tag holds the target cell, as with
        /// comEditItem.
        /// </summary>
        private DateTimePicker timeEditItem;

        private PrintDialog objPrintDialog;
        private PrintDocument objPrintDocument;

        /// <summary>
        /// This code sets it only on the new-file path: true when the configuration dialog returns
        /// OK, false when it is cancelled.
        /// </summary>
        public bool bIsInitialized;
        private PrintPreviewDialog objPrintPreviewDialog;

        /*    
	    Initialization
		*/
        public MK_frmMicrocookHDDataEntry(bool _bIsNewFile)
            : base()
        {
            // If InitializeComponent or vInitialization throws, the flag stays false and the
            // finally block disposes the half-built form before the exception propagates.
            bool bConstructorOk = false;
            try
            {
                InitializeComponent();
                bIsNewFile = _bIsNewFile;
                // Must follow InitializeComponent, because it fills and resizes controls that the
                // designer code creates.
                vInitialization();
                bConstructorOk = true;
            }
            finally
            {
                if (!bConstructorOk)
                    base.Dispose(true);
            }
        }

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool bDisposing)
        {
            try
            {
                if (bDisposing)
                {
                    if (components != null)
                    {
                        if (components != null)
                            components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(bDisposing);
            }
        }

        /* NOTE: The following procedure is required by the Windows Form Designer
         	*** It can be modified using the Windows Form Designer.  ***
         	Do not modify it using the code editor.
         */
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frmMicrocookHDDataEntry));
            this.btnConfiguration = new System.Windows.Forms.Button();
            lblStage1 = new System.Windows.Forms.Label();
            lblStage2 = new System.Windows.Forms.Label();
            lblStage3 = new System.Windows.Forms.Label();
            dgvMenuKeyOne = new System.Windows.Forms.DataGridView();
            colProgramNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTime0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPwr0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPwr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPwr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            comEditItem = new System.Windows.Forms.ComboBox();
            timeEditItem = new System.Windows.Forms.DateTimePicker();
            objPrintDialog = new System.Windows.Forms.PrintDialog();
            objPrintDocument = new System.Drawing.Printing.PrintDocument();
            objPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(dgvMenuKeyOne)).BeginInit();
            this.SuspendLayout();
            //
            // btnConfiguration
            //
            this.btnConfiguration.Location = new System.Drawing.Point(219, 480);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(86, 24);
            this.btnConfiguration.TabIndex = 0;
            this.btnConfiguration.Text = "Configuration";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            //
            // lblStage1
            //
            lblStage1.BackColor = System.Drawing.SystemColors.ControlLight;
            lblStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblStage1.Location = new System.Drawing.Point(133, 9);
            lblStage1.Name = "lblStage1";
            lblStage1.Size = new System.Drawing.Size(121, 23);
            lblStage1.TabIndex = 36;
            lblStage1.Text = "Stage 1";
            lblStage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblStage2
            //
            lblStage2.BackColor = System.Drawing.SystemColors.ControlLight;
            lblStage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblStage2.Location = new System.Drawing.Point(253, 9);
            lblStage2.Name = "lblStage2";
            lblStage2.Size = new System.Drawing.Size(121, 23);
            lblStage2.TabIndex = 35;
            lblStage2.Text = "Stage 2";
            lblStage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblStage3
            //
            lblStage3.BackColor = System.Drawing.SystemColors.ControlLight;
            lblStage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblStage3.Location = new System.Drawing.Point(373, 9);
            lblStage3.Name = "lblStage3";
            lblStage3.Size = new System.Drawing.Size(120, 23);
            lblStage3.TabIndex = 34;
            lblStage3.Text = "Stage 3";
            lblStage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // dgvMenuKeyOne
            //
            dgvMenuKeyOne.AllowUserToAddRows = false;
            dgvMenuKeyOne.AllowUserToDeleteRows = false;
            dgvMenuKeyOne.AllowUserToResizeColumns = false;
            dgvMenuKeyOne.AllowUserToResizeRows = false;
            dgvMenuKeyOne.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            DataGridViewCellStyle DataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.ControlLight;
            DataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvMenuKeyOne.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle15;
            dgvMenuKeyOne.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvMenuKeyOne.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colProgramNo, colTime0, this.colPwr0, colTime1, this.colPwr1, colTime2, this.colPwr2 });
            dgvMenuKeyOne.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dgvMenuKeyOne.EnableHeadersVisualStyles = false;
            dgvMenuKeyOne.Location = new System.Drawing.Point(12, 31);
            dgvMenuKeyOne.MultiSelect = false;
            dgvMenuKeyOne.Name = "dgvMenuKeyOne";
            dgvMenuKeyOne.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgvMenuKeyOne.RowHeadersVisible = false;
            dgvMenuKeyOne.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvMenuKeyOne.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgvMenuKeyOne.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvMenuKeyOne.ShowCellToolTips = false;
            dgvMenuKeyOne.ShowEditingIcon = false;
            dgvMenuKeyOne.ShowRowErrors = false;
            dgvMenuKeyOne.Size = new System.Drawing.Size(500, 443);
            dgvMenuKeyOne.TabIndex = 37;
            dgvMenuKeyOne.TabStop = false;
            dgvMenuKeyOne.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvMenuKeyOne_Scroll);
            dgvMenuKeyOne.SelectionChanged += new System.EventHandler(this.dgvMenuKeyOne_SelectionChanged);
            //
            // colProgramNo
            //
            colProgramNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colProgramNo.DefaultCellStyle = DataGridViewCellStyle17;
            colProgramNo.HeaderText = "Program";
            colProgramNo.Name = "colProgramNo";
            colProgramNo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colProgramNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colProgramNo.Width = 120;
            //
            // colTime0
            //
            colTime0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colTime0.DefaultCellStyle = DataGridViewCellStyle18;
            colTime0.HeaderText = "Time";
            colTime0.Name = "colTime0";
            colTime0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colTime0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colTime0.Width = 60;
            //
            // colPwr0
            //
            colPwr0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colPwr0.DefaultCellStyle = DataGridViewCellStyle19;
            colPwr0.HeaderText = "Pwr";
            colPwr0.Name = "colPwr0";
            colPwr0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colPwr0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colPwr0.Width = 60;
            //
            // colTime1
            //
            colTime1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colTime1.DefaultCellStyle = DataGridViewCellStyle20;
            colTime1.HeaderText = "Time";
            colTime1.Name = "colTime1";
            colTime1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colTime1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colTime1.Width = 60;
            //
            // colPwr1
            //
            colPwr1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colPwr1.DefaultCellStyle = DataGridViewCellStyle21;
            colPwr1.HeaderText = "Pwr";
            colPwr1.Name = "colPwr1";
            colPwr1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colPwr1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colPwr1.Width = 60;
            //
            // colTime2
            //
            colTime2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colTime2.DefaultCellStyle = DataGridViewCellStyle22;
            colTime2.HeaderText = "Time";
            colTime2.Name = "colTime2";
            colTime2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colTime2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colTime2.Width = 60;
            //
            // colPwr2
            //
            colPwr2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            DataGridViewCellStyle DataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            colPwr2.DefaultCellStyle = DataGridViewCellStyle23;
            colPwr2.HeaderText = "Pwr";
            colPwr2.Name = "colPwr2";
            colPwr2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colPwr2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colPwr2.Width = 60;
            //
            // comEditItem
            //
            comEditItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comEditItem.FormattingEnabled = true;
            comEditItem.Location = new System.Drawing.Point(77, 480);
            comEditItem.Name = "comEditItem";
            comEditItem.Size = new System.Drawing.Size(59, 21);
            comEditItem.TabIndex = 39;
            comEditItem.Visible = false;
            comEditItem.Leave += new System.EventHandler(this.comEditItem_Leave);
            //
            // timeEditItem
            //
            timeEditItem.CustomFormat = "mm:ss";
            timeEditItem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            timeEditItem.Location = new System.Drawing.Point(12, 477);
            timeEditItem.Name = "timeEditItem";
            timeEditItem.ShowUpDown = true;
            timeEditItem.Size = new System.Drawing.Size(59, 20);
            timeEditItem.TabIndex = 38;
            timeEditItem.TabStop = false;
            timeEditItem.Value = new System.DateTime(2010, 11, 1, 12, 48, 48, 0);
            timeEditItem.Visible = false;
            timeEditItem.Leave += new System.EventHandler(this.timeEditItem_Leave);
            //
            // objPrintDialog
            //
            objPrintDialog.Document = objPrintDocument;
            objPrintDialog.UseEXDialog = true;
            //
            // objPrintDocument
            //
            objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(objPrintDocument_PrintPage);
            //
            // objPrintPreviewDialog
            //
            objPrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            objPrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            objPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            objPrintPreviewDialog.Document = objPrintDocument;
            objPrintPreviewDialog.Enabled = true;
            objPrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("objPrintPreviewDialog.Icon")));
            objPrintPreviewDialog.Name = "PrintPreviewDialog";
            objPrintPreviewDialog.Visible = false;
            //
            // MK_frmMicrocookHDDataEntry
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(524, 516);
            this.Controls.Add(comEditItem);
            this.Controls.Add(timeEditItem);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(dgvMenuKeyOne);
            this.Controls.Add(lblStage1);
            this.Controls.Add(lblStage2);
            this.Controls.Add(lblStage3);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "MK_frmMicrocookHDDataEntry";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MenuKeyOne - HD";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MK_frmMicrocookHDDataEntry_FormClosed);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK_frmMicrocookHDDataEntry_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(dgvMenuKeyOne)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Returning early on a cancelled configuration leaves the grid empty and bIsInitialized
        /// false, without throwing, so the constructor still completes.
        /// </summary>
        private void vInitialization()
        {
            int i;
            MK_frmMicrocookHDConfiguration objFormConfig;

            if (bIsNewFile)
            {
                objFormConfig = new MK_frmMicrocookHDConfiguration();
                if (objFormConfig.ShowDialog() == DialogResult.OK)
                    bIsInitialized = true;
                else
                {
                    bIsInitialized = false;
                    return;
                }
            }

            // The thirty rows match the thirty program records that vLoadProgramsValues and
            // bSaveProgramsValues walk in the key buffer, one record per row.
            dgvMenuKeyOne.Rows.Add(30);
            for (i = 0; i < dgvMenuKeyOne.RowCount; ++i)
            {
                dgvMenuKeyOne.Rows[i].DefaultCellStyle.Font = new Font("Courier New", 8);
                // Rows 0–9 get the prefix A, 10–19 get B and 20–29 get C.
                if (i > 19)
                    dgvMenuKeyOne.Rows[i].Cells[0].Value = "C";
                else
                    if (i > 9)
                        dgvMenuKeyOne.Rows[i].Cells[0].Value = "B";
                    else
                        dgvMenuKeyOne.Rows[i].Cells[0].Value = "A";
                // The digit is the row within its group of ten; for example, i = 23 gives "C" then
                // "3", so "C3".
                dgvMenuKeyOne.Rows[i].Cells[0].Value += Convert.ToString(i % 10);
            }

            // Loading must come after the labels, because the grid's row count drives how many
            // buffer records are read.
            vLoadProgramsValues();
            /*    
			Resize form due to DPI changing
			*/
            vUiDpiScale();
        }
        private void vEditConfiguration()
        {
            MK_frmMicrocookHDConfiguration objFormConfig;

            objFormConfig = new MK_frmMicrocookHDConfiguration();
            objFormConfig.ShowDialog();
        }
        private void vParentEnableNewFile()
        {
            ((MK_frmMdiParent)this.MdiParent).vEnableNewFile();
        }
        /// <summary>
        /// Returning false makes the FormClosing handler cancel the close; an open editor with an
        /// invalid time blocks closing before the save prompt runs.
        /// </summary>
        private bool bFormClosing()
        {
            if (!bValidateInputValue())
                return (false);
            return (Module1.bMkSaveBeforeClosing(this));
        }
        /// <summary>
        /// Column 0 holds labels, odd columns (1, 3, 5) hold stage times and even columns (2, 4, 6)
        /// hold stage powers; the overlay is placed over the selected cell by pixel arithmetic.
        /// </summary>
        private void vEditGridViewValue()
        {
            int ix;
            unsafe
            {
                byte* pProgTime;
                byte** pPwr;
                int i;
                string sz = null;
                sz = null;

                int iRow;

                Point pos;
                pos = new Point(0, 0);

                if (dgvMenuKeyOne.SelectedCells.Count <= 0)
                    return;

                iRow = dgvMenuKeyOne.SelectedCells[0].RowIndex;
                ix = dgvMenuKeyOne.SelectedCells[0].ColumnIndex;
                // Label cells are not editable; the cell is deselected and focus goes back to the
                // form.
                if (0 == ix)
                {
                    dgvMenuKeyOne.SelectedCells[0].Selected = false;
                    Focus();
                    return;
                }

                /*
				** Location of the cell
				*/
                pos.X = dgvMenuKeyOne.Location.X + 2;
                // The X position adds the widths of all columns left of the cell; at designer
                // sizes, column 3 gives 12 + 2 + 120 + 60 + 60 = 254.
                for (i = 0; i < ix; ++i)
                    pos.X = pos.X + dgvMenuKeyOne.Rows[iRow].Cells[i].Size.Width;

                int iVisibleRowIndex;
                // Converts the scroll offset into whole rows hidden above; for example, an offset
                // of 100 with 20-pixel rows puts row 7 at visible position 2.
                iVisibleRowIndex = iRow - (dgvMenuKeyOne.VerticalScrollingOffset / dgvMenuKeyOne.Rows[0].Height);
                pos.Y = dgvMenuKeyOne.Location.Y + dgvMenuKeyOne.ColumnHeadersHeight + (iVisibleRowIndex * dgvMenuKeyOne.Rows[0].Height) + 1;

                /*
				** Start edition of the cell
				*/
                sz = Convert.ToString(dgvMenuKeyOne.SelectedCells[0].Value);
                /* Time column */
                if (ix % 2 == 1)
                {
                    // While stage 2's power is STIR, its time cell (column 3) opens no editor.
                    if (dgvMenuKeyOne.Rows[dgvMenuKeyOne.SelectedCells[0].RowIndex].Cells[4].Value.ToString() == "STIR" && ix == 3){return;}
                    try
                    {
                        // A cell holding "mm:ss" becomes "00:mm:ss" so it parses as minutes and
                        // seconds; empty or unparsable text falls back to zero.
                        timeEditItem.Value = DateTime.Parse("00:" + Convert.ToString(sz));
                    }
                    catch (Exception)
                    {
                        timeEditItem.Value = DateTime.Parse("00:00:00");
                    }
                    timeEditItem.Location = pos;
                    // The picker remembers its cell because selection may have moved by the time
                    // it loses focus.
                    timeEditItem.Tag = dgvMenuKeyOne.SelectedCells[0];
                    timeEditItem.Visible = true;
                    timeEditItem.Focus();
                }
                else /* power column */
                    if (ix % 2 == 0)
                    {
                        comEditItem.Items.Clear();
                        pPwr = Module1.pucMkAppGetMenuKeyOneHdPwr();
                        // The power table is a null-terminated array of pointers to
                        // zero-terminated byte strings; each string is copied character by
                        // character into a list item.
                        while (pPwr[0] != null)
                        {
                            pProgTime = *pPwr;
                            sz = "";
                            while (pProgTime[0] != 0)
                                sz = sz + (char)(*pProgTime++);

                            comEditItem.Items.Add(sz);
                            // Stage 1 (column 2) offers only the first three table entries and
                            // stage 3 (column 6) the first four; stage 2 (column 4) lists the
                            // whole table.
                            if (2 == ix && 3 == comEditItem.Items.Count)
                                break;
                            if (6 == ix && 4 == comEditItem.Items.Count)
                                break;
                            pPwr++;
                        }
                        // Setting Text selects the matching item; a cell value not in the
                        // shortened list leaves no selection, so the first item is chosen.
                        comEditItem.Text = Convert.ToString(dgvMenuKeyOne.SelectedCells[0].Value);
                        if (comEditItem.SelectedIndex < 0)
                            comEditItem.SelectedIndex = 0;
                        comEditItem.Location = pos;
                        comEditItem.Tag = dgvMenuKeyOne.SelectedCells[0];
                        comEditItem.Visible = true;
                        comEditItem.Focus();
                    }
            }

        }
        /// <summary>
        /// Returns false only when the time picker is open with a time that bMkValidateStageTime
        /// rejects; the picker is then refocused and reset to 10:00. An open list is closed,
        /// defaulting to index 1 if nothing is selected.
        /// </summary>
        private bool bValidateInputValue()
        {
            bool bInputOk;
            bInputOk = true;
            if (timeEditItem.Visible)
            {
                if (!Module1.bMkValidateStageTime(timeEditItem, 600))
                {
                    timeEditItem.Focus();
                    timeEditItem.Value = DateTime.Parse("00:10:00");
                    bInputOk = false;
                }
                else
                    timeEditItem.Visible = false;
            }
            else
                if (comEditItem.Visible)
                {
                    if (comEditItem.SelectedIndex < 0)
                        comEditItem.SelectedIndex = 1;
                    // Hiding the editor here does not itself copy its value to the cell; that
                    // happens in the Leave handlers.
                    comEditItem.Visible = false;
                }
            return bInputOk;
        }
        private void vUiDpiScale()
        {
            float fHorizScaling, fVertScaling;
            Size dgvSize;
            dgvSize = new Size(0, 0);

            System.Int32 i;
            Point pos;
            pos = new Point(0, 0);

            // Both factors come from the shared module; at 1.0 in both directions the designer
            // layout is kept unchanged.
            fHorizScaling = Module1.fGetHorizontalScale();
            fVertScaling = Module1.fGetVerticalScale();
            /*    
			Form scaling
			*/
            if (1.0 != (double)fHorizScaling || 1.0 != (double)fVertScaling)
            {
                /*
				Datagrid
				*/
                dgvMenuKeyOne.ColumnHeadersHeight = (System.Int32)System.Math.Round((float)dgvMenuKeyOne.ColumnHeadersHeight * (double)fVertScaling);
                for (i = 0; i < dgvMenuKeyOne.ColumnCount; i = i + 1)
                    dgvMenuKeyOne.Columns[i].Width = (System.Int32)System.Math.Round((float)dgvMenuKeyOne.Columns[i].Width * (double)fHorizScaling);

                dgvSize.Width = (System.Int32)System.Math.Round((float)dgvMenuKeyOne.Size.Width * (double)fHorizScaling);
                // The grid height is not scaled from its old value but recomputed to show the
                // header plus nineteen rows, with two pixels for borders.
                dgvSize.Height = dgvMenuKeyOne.ColumnHeadersHeight + (dgvMenuKeyOne.Rows[0].Height * 19) + 2;
                dgvMenuKeyOne.Size = dgvSize;

                pos.X = (System.Int32)System.Math.Round((float)dgvMenuKeyOne.Location.X * (double)fHorizScaling);
                pos.Y = (System.Int32)System.Math.Round((float)dgvMenuKeyOne.Location.Y * (double)fVertScaling);
                dgvMenuKeyOne.Location = pos;

                /*
				Configuration button
				*/
                dgvSize.Width = (System.Int32)System.Math.Round((float)btnConfiguration.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)btnConfiguration.Size.Height * (double)fVertScaling);
                btnConfiguration.Size = dgvSize;
                pos.X = (System.Int32)System.Math.Round((float)btnConfiguration.Location.X * (double)fHorizScaling);
                // The button sits six scaled pixels below the grid's new bottom edge; at a
                // vertical factor of 1.25 the gap truncates from 7.5 to 7.
                pos.Y = dgvMenuKeyOne.Location.Y + dgvMenuKeyOne.Size.Height + (System.Int32)(6.0 * (double)fVertScaling);
                btnConfiguration.Location = pos;

                /* 
				Form
				Form size is based on the configuration button
				*/

                dgvSize.Width = (System.Int32)System.Math.Round((float)Size.Width * (double)fHorizScaling);
                // The form height follows the button's bottom plus a scaled margin of 38, so it
                // tracks the recomputed grid height.
                dgvSize.Height = btnConfiguration.Location.Y + btnConfiguration.Size.Height + (System.Int32)(38.0 * fVertScaling);
                Size = dgvSize;

                /*
				Labels
				*/
                dgvSize.Width = (System.Int32)System.Math.Round((float)lblStage1.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)lblStage1.Size.Height * (double)fVertScaling);
                lblStage1.Size = dgvSize;
                pos.X = (System.Int32)System.Math.Round((float)lblStage1.Location.X * (double)fHorizScaling);
                pos.Y = (System.Int32)System.Math.Round((float)lblStage1.Location.Y * (double)fVertScaling);
                lblStage1.Location = pos;

                dgvSize.Width = (System.Int32)System.Math.Round((float)lblStage2.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)lblStage2.Size.Height * (double)fVertScaling);
                lblStage2.Size = dgvSize;
                pos.X = (System.Int32)System.Math.Round((float)lblStage2.Location.X * (double)fHorizScaling);
                pos.Y = (System.Int32)System.Math.Round((float)lblStage2.Location.Y * (double)fVertScaling);
                lblStage2.Location = pos;

                dgvSize.Width = (System.Int32)System.Math.Round((float)lblStage3.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)lblStage3.Size.Height * (double)fVertScaling);
                lblStage3.Size = dgvSize;
                pos.X = (System.Int32)System.Math.Round((float)lblStage3.Location.X * (double)fHorizScaling);
                pos.Y = (System.Int32)System.Math.Round((float)lblStage3.Location.Y * (double)fVertScaling);
                lblStage3.Location = pos;

                /*
				In place form editors
				*/
                dgvSize.Width = (System.Int32)System.Math.Round((float)comEditItem.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)comEditItem.Size.Height * (double)fVertScaling);
                comEditItem.Size = dgvSize;

                dgvSize.Width = (System.Int32)System.Math.Round((float)timeEditItem.Size.Width * (double)fHorizScaling);
                dgvSize.Height = (System.Int32)System.Math.Round((float)timeEditItem.Size.Height * (double)fVertScaling);
                timeEditItem.Size = dgvSize;
            }
        }

        /***********************************************************************/
        /*                                                                     */
        /*                      print functions                                */
        /*                                                                     */
        /*********************************************************************/
        /*
		    Print program report
		*/
        public void vPrintMenuKey()
        {
            PaperSize pPaperSize = null;
            Exception err = null;

            if (objPrintDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // PaperSize units are hundredths of an inch, so 827 × 1169 is A4; Print raises
                    // PrintPage, which ends in vPrintPage.
                    pPaperSize = new PaperSize("A4", 827, 1169);
                    pPaperSize.RawKind = (int)PaperKind.A4;

                    objPrintDocument.DefaultPageSettings.PaperSize = pPaperSize;

                    objPrintDocument.Print();
                }
                catch (Exception ex)
                {
                    err = ex;
                    MessageBox.Show(err.Message);

                }
            }
        }
        /// <summary>
        /// Zeroes only these six fields of one program record; its stage times and powers are left
        /// as they are.
        /// </summary>
        public unsafe void vClearProgram(_MK_MK1_PROGRAM* prog)
        {
            prog->Memory = 0;
            prog->DEBUG = 0;
            prog->ModeFFGH = 0;
            prog->T3Flag = 0;
            prog->X3Flag = 0;
            prog->SafetyFlag = 0;
        }
        /// <summary>
        /// Inverts iHD1725To1925 by search: it starts from the input times 1.1 and nudges up or
        /// down for at most eight rounds, and Count = 9 ends the loop once the forward conversion
        /// matches. Example: 90 gives 99, which maps to 89, so it goes to 100, which maps to 90 and
        /// stops at 100.
        /// </summary>
        int iHD1925To1725(int Time1925)
        {
            int Time;
            int Count;

            Time = (int)((float)Time1925 * 1.1f);
            for (Count = 0; Count <= 7; Count++)
            {
                if (Time1925 > iHD1725To1925(Time)) Time++;
                if (Time1925 < iHD1725To1925(Time)) Time--;
                if (Time1925 == iHD1725To1925(Time)) Count = 9;
            }
            return (Time);

        }
        /// <summary>
        /// Integer scaling by 9/10 with truncation; for example, 100 gives 90 and 99 gives 89.
        /// </summary>
        int iHD1725To1925(int Time1725)
        {
            int Time;

            Time = Time1725 * 9;
            Time = Time / 10;
            return (Time);
        }

        /// <summary>
        /// Programs lie from byte 0 of the key; per stage the time in seconds, kept in the 1725
        /// scale, and the index into the HD power list. A STIR stage 2 greys its time.
        /// </summary>
        private unsafe void vLoadProgramsValues()
        {
            // The key buffer is read as consecutive program records; prog++ advances one whole
            // record per grid row.
            _MK_MK1_PROGRAM* prog = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
            for (int i = 0; i < dgvMenuKeyOne.RowCount; i++, prog++)
            {
                for (int j = 0; j < 3; j++)
                {
                    dgvMenuKeyOne.Rows[i].Cells[j * 2 + 1].Value = Module1.szMkConvertSecToTimeString((short)iHD1725To1925(prog->usTime[j]));
                    dgvMenuKeyOne.Rows[i].Cells[j * 2 + 2].Value = Module1.szMkAppTableItem(Module1.pucMkAppGetMenuKeyOneHdPwr(), prog->ucPower[j]);
                }
                dgvMenuKeyOne.Rows[i].Cells[3].Style.ForeColor = (dgvMenuKeyOne.Rows[i].Cells[4].Value.ToString() == "STIR") ? Color.Gray : Color.Black;
            }
        }
        /// <summary>
        /// Validation runs first so an invalid open time editor aborts the save; each cell's text
        /// is then converted to seconds, rescaled with iHD1925To1725 and stored, and each power
        /// name is stored as its index in the HD power table.
        /// </summary>
        public unsafe bool bSaveProgramsValues()
        {
            if (!bValidateInputValue())
                return (false);
            _MK_MK1_PROGRAM* prog = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
            for (int i = 0; i < dgvMenuKeyOne.RowCount; i++, prog++)
            {
                for (int j = 0; j < 3; j++)
                {
                    prog->usTime[j] = (ushort)iHD1925To1725(Module1.swMkConvertTimeStringToSec(Convert.ToString(dgvMenuKeyOne.Rows[i].Cells[j * 2 + 1].Value)));
                    prog->ucPower[j] = Module1.ucMkAppTableIndex(Module1.pucMkAppGetMenuKeyOneHdPwr(), Convert.ToString(dgvMenuKeyOne.Rows[i].Cells[j * 2 + 2].Value));
                }
            }
            return (true);
        }
        // The 30 programs fit on one page.
        private void vPrintPage(PrintPageEventArgs e)
        {
            int iRow = 0;
            Module1.vMkAppPrintGrid(e, dgvMenuKeyOne, this.Text, ref iRow);
        }

        /*    
		Events
		*/
        private void btnConfiguration_Click(Object sender, EventArgs e)
        {
            /* Edit microware HD configuration parameter */
            vEditConfiguration();
        }
        private void MK_frmMicrocookHDDataEntry_FormClosed(Object sender, FormClosedEventArgs e)
        {
            /* Enable new file */
            vParentEnableNewFile();
        }
        private void MK_frmMicrocookHDDataEntry_FormClosing(Object sender, FormClosingEventArgs e)
        {
            /* Check current form for data and save it */
            if (!bFormClosing())
            {
                // Cancelling keeps the form open when validation or the save prompt fails; the
                // cursor is reset in case an earlier step changed it.
                e.Cancel = true;
                Cursor = Cursors.Default;
            }
        }
        private void comEditItem_Leave(Object sender, EventArgs e)
        {
            // The target cell is the one stored in Tag when the editor was opened.
            DataGridViewCell clsCell = (DataGridViewCell)comEditItem.Tag;
            if (comEditItem.SelectedIndex < 0)
                comEditItem.SelectedIndex = 1;
            clsCell.Value = comEditItem.Items[comEditItem.SelectedIndex].ToString();
            // Choosing STIR zeroes the stage-2 time (column 3) and greys it, matching the time
            // cell that vEditGridViewValue refuses to open.
            if (comEditItem.Items[comEditItem.SelectedIndex].ToString() == "STIR")
            {
                dgvMenuKeyOne.Rows[clsCell.RowIndex].Cells[3].Value = "00:00";
                Color col;
                col = Color.Gray;
                dgvMenuKeyOne.Rows[clsCell.RowIndex].Cells[3].Style.ForeColor = col;
            }
            else if (clsCell.ColumnIndex == 4 && comEditItem.Items[comEditItem.SelectedIndex].ToString() != "STIR")
            {
                Color col;
                col = Color.Black;
                dgvMenuKeyOne.Rows[clsCell.RowIndex].Cells[3].Style.ForeColor = col;
            }
            clsCell.Selected = false;
            comEditItem.Visible = false;
        }
        private void timeEditItem_Leave(Object sender, EventArgs e)
        {
            // An invalid time keeps the picker open and focused at 10:00 instead of writing to the
            // cell.
            if (!Module1.bMkValidateStageTime(timeEditItem, 600))
            {
                timeEditItem.Focus();
                timeEditItem.Value = DateTime.Parse("00:10:00");
            }
            else
            {
                ((DataGridViewCell)timeEditItem.Tag).Value = timeEditItem.Text;
                ((DataGridViewCell)timeEditItem.Tag).Selected = false;
                timeEditItem.Visible = false;
            }
        }
        private void dgvMenuKeyOne_Scroll(Object sender, ScrollEventArgs e)
        {
            if (!bValidateInputValue())
            {
                // Reverting the scroll position keeps the rows under an open, invalid editor where
                // they were, since the overlay was placed from the old scroll offset.
                e.NewValue = e.OldValue;
            }
            else
            {
                dgvMenuKeyOne.Refresh();
                dgvMenuKeyOne.Focus();
            }
        }
        private void dgvMenuKeyOne_SelectionChanged(Object sender, EventArgs e)
        {
            // Every change of selection opens an editor for the new cell, which is how the
            // programmatic-edit grid gets edited at all.
            vEditGridViewValue();
        }
        private void objPrintDocument_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // Print units are set on the page's Graphics before the grid is drawn.
            Module1.vSetPrintUnits(e.Graphics);
            vPrintPage(e);
        }
    }
}
