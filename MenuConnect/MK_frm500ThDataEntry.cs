/////////////////////////////////////////////////////////////////////////////////////////////////


using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;


/////////////////////////////////////////////////////////////////////////////////////////////////


namespace MenuConnect
{
    /// <summary>
    /// Representation of form Data Entry - 500 series
    /// </summary>
    public partial class MK_frm500ThDataEntry : Form
    {
        /// <summary>
        /// Three accessory components used for cell editing
        /// </summary>
        private NumericUpDown nudEditItem;
        /// <summary>
        /// Like nudEditItem, these editors start hidden. vEditGridViewValue moves one of them over
        /// the selected cell. The combo box serves the even (power) columns and the time picker
        /// serves the odd (time) columns. Each keeps the edited cell in its Tag until its Leave
        /// handler writes the value back.
        /// </summary>
        private ComboBox comEditItem;
        private DateTimePicker timeEditItem;


        /// <summary>
        /// Stage indicators
        /// </summary>
        private Label lblStage1;
        /// <summary>
        /// Each label heads one Time/Pwr column pair of the grid; vUiDpiScale rescales all three
        /// labels in size and position.
        /// </summary>
        private Label lblStage2;  
        private Label lblStage3;


        /// <summary>
        /// Configuration button
        /// </summary>
        private Button btnConfiguration;


        /// <summary>
        /// Datagridview for program content 
        /// </summary>
        private DataGridView dgvMenuKeyOne;

        /// <summary>
        /// Released by bcu during Dispose(true), but only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;


        /// <summary>
        /// Indicator of new file request
        /// </summary>
        private Boolean bIsNewFile;


        /// <summary>
        /// Type of oven hardware, temporarily useless
        /// </summary>
        private Byte ucOvenType;


        /// <summary>
        /// Preheat information
        /// </summary>
        private String szPreheat;


        /// <summary>
        /// Columns in datagridview
        /// </summary>
        private DataGridViewTextBoxColumn colName;
        /// <summary>
        /// Column indexes are fixed: 0 is the name, and stage j (0..2) uses column j*2+1 for time
        /// and j*2+2 for power. The load, save and edit code all depend on this order.
        /// </summary>
        private DataGridViewTextBoxColumn colTime1;
        private DataGridViewTextBoxColumn colPwr1;
        private DataGridViewTextBoxColumn colTime2;
        private DataGridViewTextBoxColumn colPwr2;
        private DataGridViewTextBoxColumn colTime3;
        private DataGridViewTextBoxColumn colPwr3;


        /// <summary>
        /// PrintPreviewDialog for printing program
        /// </summary>
        private PrintPreviewDialog objPrintPreviewDialog;
        /// <summary>
        /// One document is shared by the preview and print dialogs, and its PrintPage handler draws
        /// every page.
        /// </summary>
        private PrintDocument objPrintDocument;
        /// <summary>
        /// Bound to the same document, so printer choices made here apply to the document that
        /// vPrintMenuKey prints.
        /// </summary>
        private PrintDialog objPrintDialog;


        /// <summary>
        /// Indicator of form completed initialization
        /// </summary>
        public Boolean bIsInitialized;

  
        /// <summary>
        /// Constructor, also create the oven type program form
        /// </summary>
        public MK_frm500ThDataEntry(Boolean _bIsNewFile)
        {
            // DID becomes true only when construction finishes. If InitializeComponent or
            // vInitialization throws, the finally block disposes the half-built form before the
            // exception continues.
            Boolean DID = false;
            try
            {
                //
                // Required for Designer support.
                //
                InitializeComponent();

                // This must be set before vInitialization, because it decides whether the
                // configuration dialog runs before the grid is filled.
                bIsNewFile = _bIsNewFile;
                vInitialization();
                // Reached only when neither call above threw.
                DID = true;
            }
            finally
            {
                // This calls the base Dispose directly rather than the override below, so bcu is
                // not run on this path.
                if (!DID)
                    base.Dispose(true);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void bcu()
        {
            // The container may be null, so it is only disposed when present.
            if (components != null)
            {
                components.Dispose();
            }
        }


        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = null;
            DataGridViewCellStyle dataGridViewCellStyle2 = null;
            DataGridViewCellStyle dataGridViewCellStyle3 = null;
            DataGridViewCellStyle dataGridViewCellStyle4 = null;
            DataGridViewCellStyle dataGridViewCellStyle5 = null;
            DataGridViewCellStyle dataGridViewCellStyle6 = null;
            DataGridViewCellStyle dataGridViewCellStyle7 = null;
            DataGridViewCellStyle dataGridViewCellStyle8 = null;
            DataGridViewCellStyle dataGridViewCellStyle9 = null;
            System.ComponentModel.ComponentResourceManager resources = null;

            dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle4 = new DataGridViewCellStyle();
            dataGridViewCellStyle5 = new DataGridViewCellStyle();
            dataGridViewCellStyle6 = new DataGridViewCellStyle();
            dataGridViewCellStyle7 = new DataGridViewCellStyle();
            dataGridViewCellStyle8 = new DataGridViewCellStyle();
            dataGridViewCellStyle9 = new DataGridViewCellStyle();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frm500ThDataEntry));
            this.nudEditItem = new System.Windows.Forms.NumericUpDown();
            this.comEditItem = new System.Windows.Forms.ComboBox();
            this.timeEditItem = new System.Windows.Forms.DateTimePicker();
            this.lblStage1 = new System.Windows.Forms.Label();
            this.lblStage2 = new System.Windows.Forms.Label();
            this.lblStage3 = new System.Windows.Forms.Label();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.dgvMenuKeyOne = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPwr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.objPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.objPrintDialog = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuKeyOne)).BeginInit();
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
            this.nudEditItem.TabIndex = 42;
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
            this.comEditItem.TabIndex = 44;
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
            this.timeEditItem.TabIndex = 43;
            this.timeEditItem.TabStop = false;
            this.timeEditItem.Value = new System.DateTime(2010, 11, 1, 12, 48, 48, 0);
            this.timeEditItem.Visible = false;
            this.timeEditItem.Leave += new System.EventHandler(this.timeEditItem_Leave);
            // 
            // lblStage1
            // 
            this.lblStage1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage1.Location = new System.Drawing.Point(133, 9);
            this.lblStage1.Name = "lblStage1";
            this.lblStage1.Size = new System.Drawing.Size(141, 23);
            this.lblStage1.TabIndex = 41;
            this.lblStage1.Text = "Stage 1";
            this.lblStage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStage2
            // 
            this.lblStage2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage2.Location = new System.Drawing.Point(273, 9);
            this.lblStage2.Name = "lblStage2";
            this.lblStage2.Size = new System.Drawing.Size(141, 23);
            this.lblStage2.TabIndex = 40;
            this.lblStage2.Text = "Stage 2";
            this.lblStage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStage3
            // 
            this.lblStage3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblStage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStage3.Location = new System.Drawing.Point(413, 9);
            this.lblStage3.Name = "lblStage3";
            this.lblStage3.Size = new System.Drawing.Size(141, 23);
            this.lblStage3.TabIndex = 39;
            this.lblStage3.Text = "Stage 3";
            this.lblStage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Location = new System.Drawing.Point(285, 458);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(86, 24);
            this.btnConfiguration.TabIndex = 38;
            this.btnConfiguration.Text = "Configuration";
            this.btnConfiguration.UseVisualStyleBackColor = true;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // dgvMenuKeyOne
            // 
            this.dgvMenuKeyOne.AllowUserToAddRows = false;
            this.dgvMenuKeyOne.AllowUserToDeleteRows = false;
            this.dgvMenuKeyOne.AllowUserToResizeColumns = false;
            this.dgvMenuKeyOne.AllowUserToResizeRows = false;
            this.dgvMenuKeyOne.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMenuKeyOne.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMenuKeyOne.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMenuKeyOne.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colTime1,
            this.colPwr1,
            this.colTime2,
            this.colPwr2,
            this.colTime3,
            this.colPwr3});
            this.dgvMenuKeyOne.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMenuKeyOne.EnableHeadersVisualStyles = false;
            this.dgvMenuKeyOne.Location = new System.Drawing.Point(12, 31);
            this.dgvMenuKeyOne.MultiSelect = false;
            this.dgvMenuKeyOne.Name = "dgvMenuKeyOne";
            this.dgvMenuKeyOne.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMenuKeyOne.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMenuKeyOne.RowHeadersVisible = false;
            this.dgvMenuKeyOne.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMenuKeyOne.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMenuKeyOne.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMenuKeyOne.Size = new System.Drawing.Size(560, 421);
            this.dgvMenuKeyOne.TabIndex = 37;
            this.dgvMenuKeyOne.TabStop = false;
            this.dgvMenuKeyOne.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvMenuKeyOne_Scroll);
            this.dgvMenuKeyOne.SelectionChanged += new System.EventHandler(this.dgvMenuKeyOne_SelectionChanged);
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
            // colTime1
            // 
            this.colTime1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime1.DefaultCellStyle = dataGridViewCellStyle4;
            this.colTime1.HeaderText = "Time";
            this.colTime1.Name = "colTime1";
            this.colTime1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime1.Width = 70;
            // 
            // colPwr1
            // 
            this.colPwr1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr1.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPwr1.HeaderText = "Pwr";
            this.colPwr1.Name = "colPwr1";
            this.colPwr1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr1.Width = 70;
            // 
            // colTime2
            // 
            this.colTime2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime2.DefaultCellStyle = dataGridViewCellStyle6;
            this.colTime2.HeaderText = "Time";
            this.colTime2.Name = "colTime2";
            this.colTime2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime2.Width = 70;
            // 
            // colPwr2
            // 
            this.colPwr2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr2.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPwr2.HeaderText = "Pwr";
            this.colPwr2.Name = "colPwr2";
            this.colPwr2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr2.Width = 70;
            // 
            // colTime3
            // 
            this.colTime3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colTime3.DefaultCellStyle = dataGridViewCellStyle8;
            this.colTime3.HeaderText = "Time";
            this.colTime3.Name = "colTime3";
            this.colTime3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTime3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime3.Width = 70;
            // 
            // colPwr3
            // 
            this.colPwr3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPwr3.DefaultCellStyle = dataGridViewCellStyle9;
            this.colPwr3.HeaderText = "Pwr";
            this.colPwr3.Name = "colPwr3";
            this.colPwr3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPwr3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPwr3.Width = 70;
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
            // objPrintDocument
            // 
            this.objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.objPrintDocument_PrintPage);
            // 
            // objPrintDialog
            // 
            this.objPrintDialog.Document = this.objPrintDocument;
            this.objPrintDialog.UseEXDialog = true;
            // 
            // MK_frm500ThDataEntry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 494);
            this.Controls.Add(this.nudEditItem);
            this.Controls.Add(this.comEditItem);
            this.Controls.Add(this.timeEditItem);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.dgvMenuKeyOne);
            this.Controls.Add(this.lblStage3);
            this.Controls.Add(this.lblStage2);
            this.Controls.Add(this.lblStage1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MK_frm500ThDataEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MenuKeyOne - 500 Series (Tim Ralvitix\'s)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MK_frm500ThDataEntry_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK_frm500ThDataEntry_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuKeyOne)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    

        /// <summary>
        /// Initialize the datagrid - Add column, add rows and fill cell with values
        ///                           Load program if this is not new file
        /// </summary>
        private void vInitialization()
        {
            // A new file first needs the configuration dialog accepted. If it is cancelled,
            // bIsInitialized stays false and the method returns before any rows are added, leaving
            // the grid empty.
            if (bIsNewFile)
            {
                // Called with 0 before the configuration dialog opens.
                Module1.nMkSetTh500Preheat(0);

                MK_frm500ThConfiguration objConfiguration = new MK_frm500ThConfiguration(3);

                // The dialog is modal, so the grid is built only after it closes.
                if(objConfiguration.ShowDialog() == DialogResult.OK)
                {
                    bIsInitialized = true;
                }
                else
                {
                    bIsInitialized = false;

                    // Leaving here skips row creation, program loading and DPI scaling.
                    return;
                }
            }
            //
            // fill the row header  
            dgvMenuKeyOne.Rows.Add(54);
            //
            for (int i = 0; i < dgvMenuKeyOne.RowCount; i++)
            {
                // Each of the 54 rows gets the same fixed-width font.
                dgvMenuKeyOne.Rows[i].DefaultCellStyle.Font = new Font("Courier New", 8);

                // The 54 rows form three blocks of 18, and i % 18 + 1 numbers each block 1..18.
                // Examples: i = 5 gives "6 QUARTER", i = 20 gives "3 HALF", i = 40 gives "5 FULL".
                dgvMenuKeyOne.Rows[i].Cells[0].Value = Convert.ToString((i % 18) + 1);

                // Rows 36..53 are FULL, rows 18..35 HALF and rows 0..17 QUARTER.
                if (i > 35)
                {
                    dgvMenuKeyOne.Rows[i].Cells[0].Value += " FULL";
                }
                else if (i > 17)
                {
                    dgvMenuKeyOne.Rows[i].Cells[0].Value += " HALF";
                }
                else
                {
                    dgvMenuKeyOne.Rows[i].Cells[0].Value += " QUARTER";
                }
            }
            //
            vLoadProgramsValues();
            //
            vUiDpiScale();
        }


        /// <summary>
        /// Configuration
        /// </summary>
        private unsafe void vEditConfiguration()
        {
            // Opens the configuration dialog; the grid values are not touched here.
            MK_frm500ThConfiguration objConfiguration = null;

            // The key buffer is viewed as 16-bit words.
            ushort* pucKeyBuff = (ushort*)Module1.pucMkAppGetKeyBuff();

            // The cast to Byte* makes the 2024 offset count bytes rather than ushort elements.
            _MK_MK1_PROFILE* pstProfile = (_MK_MK1_PROFILE*)((Byte*)pucKeyBuff + 2024);

            // The ShowDialog result is not examined, so the grid keeps its values whichever way
            // the dialog closes.
            objConfiguration = new MK_frm500ThConfiguration(3);

            objConfiguration.ShowDialog();
        }


        /// <summary>
        /// Enable new file in menu 
        /// </summary>
        private void vParentEnableNewFile()
        {
            (MdiParent as MK_frmMdiParent).vEnableNewFile();
        }


        /// <summary>
        /// Show the input box for the cell in program datagridview 
        /// </summary>
        private unsafe void vEditGridViewValue()
        {
            // IX is the column and IY the row of the single selected cell; MultiSelect is off, so
            // SelectedCells[0] is the only one.
            Int32 IX, IY;
            String szContent = null;
            Point stXY = new Point();
            //
            if (dgvMenuKeyOne.SelectedCells.Count <= 0)
                return;
            //
            IY = dgvMenuKeyOne.SelectedCells[0].RowIndex;
            IX = dgvMenuKeyOne.SelectedCells[0].ColumnIndex;
            //
            // The name column is not editable
            //
            if (IX == 0)
            {
                // Deselecting raises SelectionChanged again with no selection, and that call
                // returns at the count check above.
                dgvMenuKeyOne.SelectedCells[0].Selected = false;
                this.Focus();
                return ;
            }
            //
            stXY.X = dgvMenuKeyOne.Location.X + 2;
            // X starts 2 pixels inside the grid's left edge and adds the widths of all columns
            // left of IX. For IX = 3 at designer widths: 12 + 2 + 120 + 70 + 70 = 274. For Y,
            // JustToBeSafe removes the rows scrolled off the top (VerticalScrollingOffset divided
            // by row height). Row 20 with two rows scrolled away therefore sits 18 row heights
            // below the header.
            for(int i = 0; i < IX ; i ++)
            {
                stXY.X += dgvMenuKeyOne.Rows[IY].Cells[i].Size.Width;
            }
            //
            Int32 JustToBeSafe = (IY - (Int32)(dgvMenuKeyOne.VerticalScrollingOffset / dgvMenuKeyOne.Rows[0].Height));
            //
            stXY.Y = dgvMenuKeyOne.Location.Y + dgvMenuKeyOne.ColumnHeadersHeight + JustToBeSafe * dgvMenuKeyOne.Rows[0].Height + 1;
            //
            szContent = Convert.ToString(dgvMenuKeyOne.SelectedCells[0].Value);
            //
            if (1 == IX % 2)
            {
                // Odd columns hold time as "mm:ss". The "00:" prefix lets it parse as hh:mm:ss, so
                // "01:30" becomes 00:01:30.
                try
                {
                    timeEditItem.Value = DateTime.Parse("00:" + Convert.ToString(szContent));
                }
                catch (Exception)
                {
                    // Empty or unparseable cell text falls back to zero. The picker's "mm:ss"
                    // format shows only minutes and seconds, whatever date Parse supplies.
                    timeEditItem.Value = DateTime.Parse("00:00:00"); ;
                }
                //
                timeEditItem.Location = stXY;
                // The Tag holds the cell itself, so Leave writes to this cell even if the
                // selection has moved meanwhile.
                timeEditItem.Tag = dgvMenuKeyOne.SelectedCells[0];
                timeEditItem.Visible = true;
                // Focus makes the picker's Leave event fire when the user moves away; that event
                // commits the value.
                timeEditItem.Focus();
            }
            else if (0 == IX % 2)
            {
                // Even columns hold power. The item list is rebuilt from the native power table
                // every time the editor opens.
                comEditItem.Items.Clear();
                //
                Byte** ppPowers = (Byte**)Module1.pucMkAppGetMenuKeyOnePwr();
                //
                while (null != *ppPowers)
                {
                    // The table is an array of pointers ending with a null pointer. Each entry is
                    // a zero-terminated byte string, and each byte is widened to one Char.
                    Byte* pszString = *ppPowers++;
                    //
                    szContent = "";

                    while (0 != *pszString)
                    {
                        szContent += (Char)(*pszString++);
                    }
                    //
                    comEditItem.Items.Add(szContent);
                }
                //
                comEditItem.Text = Convert.ToString(dgvMenuKeyOne.SelectedCells[0].Value);
                // The Text set here comes from the cell. If it matches no item, SelectedIndex can
                // stay -1, which Leave and bValidateInputValue replace with index 1.
                comEditItem.Location = stXY;
                comEditItem.Tag = dgvMenuKeyOne.SelectedCells[0];
                comEditItem.Visible = true;
                comEditItem.Focus();
            }
        }


        /// <summary>
        /// Form closing
        /// </summary>
        private Boolean bFormClosing()
        {
            // Validation runs first, so an open editor is committed or rejected before Module1
            // decides about saving.
            Boolean bRet;
            //
            // we will be here when the form is about to close or save.  in
            // either case, we want to check for invalid data
            if (!bValidateInputValue())
            {
                // False makes the FormClosing handler cancel the close.
                bRet = false;
            }
            else
            {
                // The form itself is passed in, and the returned flag decides whether closing goes
                // ahead.
                bRet = Module1.bMkSaveBeforeClosing(this);
            }
            //
            return bRet;
        }


        /// <summary>
        /// Text format and value validation
        /// </summary>
        private Boolean bValidateInputValue()
        {            
            // Only the first visible editor, checked in the order combo, numeric, time, is
            // handled. nMinValue is what a rejected numeric value is reset to.
            Int32 nMinValue = 0;
            //
            Boolean Ret = true;
            //
            /// Check which editbox is visible now
            if (comEditItem.Visible)
            {
                /// Validate input
                if (0 > comEditItem.SelectedIndex)
                {
                    /// Select a default item if nothing was chosen
                    comEditItem.SelectedIndex = 1;
                }
                //
                comEditItem.Visible = false;
            }
            else if (nudEditItem.Visible)
            {
                /// Validate input
                if ((250 < (Int32)nudEditItem.Value)
                 || ((100 > (Int32)nudEditItem.Value) && (0 != (Int32)nudEditItem.Value)))
                {
                    /// High-Low limit value
                    Ret = false;

                    // Accepted numeric values are 0 or 100..250. For example, 260 reports "High",
                    // 90 reports "Low", and 0 passes.
                    MessageBox.Show("Value is " + ((250 < (Int32)nudEditItem.Value) ? "High" : "Low"));
                    //
                }
                //
                /// Because we want only blank edit item and a good edit item
                if (!Ret)
                {
                    // On rejection the editor keeps focus and is reset to 0, so the only values
                    // left are blank or valid.
                    nudEditItem.Focus();

                    nudEditItem.Value = (decimal)nMinValue;
                }
                else
                {
                    // Hiding the editor here does not write its value into the grid.
                    nudEditItem.Visible = false;
                }
            }
            else if (timeEditItem.Visible)
            {
                // The picker and the limit 600 are passed to Module1. On rejection the picker
                // keeps focus and shows 10:00.
                if (!Module1.bMkValidateStageTime(timeEditItem, 600))
                {
                    //
                    timeEditItem.Focus();
                    // Under the "mm:ss" format, "00:10:00" displays as 10:00.
                    timeEditItem.Value = DateTime.Parse("00:10:00");
                    Ret = false;
                }
                else
                {
                    timeEditItem.Visible = false;
                }
            }
            //
            return Ret;
        }


        /// <summary>
        /// DPI
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorizontalScale;
            float fVerticalScale;

            // Both factors come from Module1; when both are exactly 1.0, nothing is resized.
            fHorizontalScale = Module1.fGetHorizontalScale();
            fVerticalScale = Module1.fGetVerticalScale();

            //
            // return if no scaling is required 
            if ((1.0 == fHorizontalScale) && (1.0 == fVerticalScale))
            {
                return;
            }

            // calculate the required size of datagridview ( if not , it cause the buttom part not shown )
            dgvMenuKeyOne.ColumnHeadersHeight = (Int32)Math.Round(dgvMenuKeyOne.ColumnHeadersHeight * (double)fVerticalScale);

            // Each column width is scaled and rounded. With a factor of 1.25, 120 becomes 150 and
            // 70 becomes 87.5, which Math.Round takes to the even 88.
            for (int i = 0; i < dgvMenuKeyOne.ColumnCount; i++)
            {
                dgvMenuKeyOne.Columns[i].Width = (Int32)Math.Round(dgvMenuKeyOne.Columns[i].Width * (double)fHorizontalScale);
            }

            Size MenuKeygridSize = new Size();

            // The grid width is scaled from its current width, 560 at design time.
            MenuKeygridSize.Width = (Int32)Math.Round(dgvMenuKeyOne.Size.Width * (double)fHorizontalScale);

            // The height is not scaled but rebuilt as header plus 18 rows plus 2, so exactly one
            // 18-row block shows. Rows[0] must exist, which is why vInitialization calls this
            // after adding rows.
            MenuKeygridSize.Height = dgvMenuKeyOne.ColumnHeadersHeight + dgvMenuKeyOne.Rows[0].Height * 18 + 2;

            dgvMenuKeyOne.Size = MenuKeygridSize;

            
            // to modify the position of datagridview
            Point MenuKeygridPoint = new Point();

            // The grid's position is scaled separately on each axis.
            MenuKeygridPoint.X = (Int32)Math.Round(dgvMenuKeyOne.Location.X * (double)fHorizontalScale);
            MenuKeygridPoint.Y = (Int32)Math.Round(dgvMenuKeyOne.Location.Y * (double)fVerticalScale);
            dgvMenuKeyOne.Location = MenuKeygridPoint;   
              
            // to modify the size of 'configuration'
            MenuKeygridSize.Width = (Int32)Math.Round(btnConfiguration.Size.Width * (double)fHorizontalScale);
            MenuKeygridSize.Height = (Int32)Math.Round(btnConfiguration.Size.Height * (double)fVerticalScale);
            btnConfiguration.Size = MenuKeygridSize;

            // to modify the position of 'Configuration'
            MenuKeygridPoint.X = (Int32)Math.Round(btnConfiguration.Location.X * (double)fHorizontalScale);
            // The button's Y follows the grid's new bottom plus a 6-pixel scaled gap, instead of
            // scaling the old Y.
            MenuKeygridPoint.Y = dgvMenuKeyOne.Location.Y + dgvMenuKeyOne.Size.Height + (Int32)((double)6* (double)fVerticalScale);
            btnConfiguration.Location = MenuKeygridPoint;
            
            // to modify the size of the form
            MenuKeygridSize.Width = (Int32)Math.Round(Size.Width * (double)fHorizontalScale);
            // The form width is scaled. Its height is built from the button's bottom plus a scaled
            // 38, which leaves room for the title bar and border in this outer Size.
            MenuKeygridSize.Height = btnConfiguration.Location.Y + btnConfiguration.Size.Height+ (Int32)((double)38* (double)fVerticalScale);
            Size = MenuKeygridSize;

            // to modify the start position of 'lblstage1'
            MenuKeygridSize.Width= (Int32)Math.Round(lblStage1.Size.Width * (double)fHorizontalScale);
            // The three stage labels are scaled independently of the column widths they sit above.
            MenuKeygridSize.Height = (Int32)Math.Round(lblStage1.Size.Height * (double)fVerticalScale);
            lblStage1.Size = MenuKeygridSize;
            MenuKeygridPoint.X = (Int32)Math.Round(lblStage1.Location.X * (double)fHorizontalScale);
            MenuKeygridPoint.Y = (Int32)Math.Round(lblStage1.Location.Y * (double)fVerticalScale);
            lblStage1.Location = MenuKeygridPoint;

            // to modify the start position of 'lblstage2'
            MenuKeygridSize.Width = (Int32)Math.Round(lblStage2.Size.Width * (double)fHorizontalScale);
            MenuKeygridSize.Height = (Int32)Math.Round(lblStage2.Size.Height * (double)fVerticalScale);
            lblStage2.Size = MenuKeygridSize;
            MenuKeygridPoint.X = (Int32)Math.Round(lblStage2.Location.X * (double)fHorizontalScale);
            MenuKeygridPoint.Y = (Int32)Math.Round(lblStage2.Location.Y * (double)fVerticalScale);
            lblStage2.Location = MenuKeygridPoint;

            // to modify the start position of 'lblstage3'
            MenuKeygridSize.Width = (Int32)Math.Round(lblStage3.Size.Width * (double)fHorizontalScale);
            MenuKeygridSize.Height = (Int32)Math.Round(lblStage3.Size.Height * (double)fVerticalScale);
            lblStage3.Size = MenuKeygridSize;
            MenuKeygridPoint.X = (Int32)Math.Round(lblStage3.Location.X * (double)fHorizontalScale);
            MenuKeygridPoint.Y = (Int32)Math.Round(lblStage3.Location.Y * (double)fVerticalScale);
            lblStage3.Location = MenuKeygridPoint;

            // to modify the size of 'comEditItem'
            MenuKeygridSize.Width = (Int32)Math.Round(comEditItem.Size.Width * (double)fHorizontalScale);
            // Only the editors' sizes change here, since vEditGridViewValue sets their positions
            // each time one opens.
            MenuKeygridSize.Height = (Int32)Math.Round(comEditItem.Size.Height * (double)fVerticalScale);
            comEditItem.Size = MenuKeygridSize;

            // to modify the size of 'timeEditItem'
            MenuKeygridSize.Width = (Int32)Math.Round(timeEditItem.Size.Width * (double)fHorizontalScale);
            MenuKeygridSize.Height = (Int32)Math.Round(timeEditItem.Size.Height * (double)fVerticalScale);
            timeEditItem.Size = MenuKeygridSize;

            // to modify the size of 'nudEditItem'
            MenuKeygridSize.Width = (Int32)Math.Round(nudEditItem.Size.Width * (double)fHorizontalScale);
            MenuKeygridSize.Height = (Int32)Math.Round(nudEditItem.Size.Height * (double)fVerticalScale);
            nudEditItem.Size = MenuKeygridSize;
        }


        /// <summary>
        /// Printing
        /// </summary>
        public void vPrintMenuKey()
        {
            PaperSize MyPaperSize = null;
            Exception objException = null;

            // Nothing is printed unless the print dialog returns OK.
            if (DialogResult.OK == objPrintDialog.ShowDialog())
            {
                try
                {
                    // PaperSize uses hundredths of an inch, so 827 x 1169 is 8.27 x 11.69 inches,
                    // the A4 size.
                    MyPaperSize = new PaperSize("A4", 827, 1169);
                    // Setting RawKind marks the size as the standard A4 kind rather than a custom
                    // size.
                    MyPaperSize.RawKind = (int)PaperKind.A4;
                    // The default page settings apply to every page. Resetting the shared program
                    // index below makes each job start from the first row, because vPrintPage
                    // advances that counter by ref.
                    objPrintDocument.DefaultPageSettings.PaperSize = MyPaperSize;

                    //
                    // start printing with the first program
                    Module1.nMk500THPrintProgramIndex = 0;
                    //
                    objPrintDocument.Print();
                }
                catch (Exception ex)
                {
                    // Any exception from page setup or printing is shown as a message and not
                    // rethrown.
                    objException = ex;
                    MessageBox.Show(objException.Message);
                }
            }
        }


        /// <summary>
        /// Opens the configuration dialog through vEditConfiguration.
        /// </summary>
        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            //
            // edit configuration
            vEditConfiguration();
        }


        /// <summary>
        /// Form closing
        /// </summary>
        private void MK_frm500ThDataEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A rejected editor value or a declined save keeps the form open and restores the
            // default cursor.
            if (!bFormClosing())
            {
                e.Cancel = true;
                //
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Form closed
        /// </summary>
        private void MK_frm500ThDataEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            //
            // now that we have closed, 
            vParentEnableNewFile();
        }


        /// <summary>
        /// Selection changed 
        /// </summary>
        private void dgvMenuKeyOne_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change, including the deselection done by the editors, opens an
            // editor for the selected cell if there is one.
            vEditGridViewValue();
        }


        /// <summary>
        /// Scroll 
        /// </summary>
        private void dgvMenuKeyOne_Scroll(object sender, ScrollEventArgs e)
        {
            // A still-open editor is validated before the grid scrolls, because the editor's fixed
            // position would no longer match its cell. On failure, NewValue is set back to
            // OldValue.
            if (!bValidateInputValue())
            {
                e.NewValue = e.OldValue;
            }
            else
            {
                // Moving focus to the grid makes an open editor lose focus, so its Leave handler
                // commits the value.
                dgvMenuKeyOne.Refresh();
                dgvMenuKeyOne.Focus();
            }
        }


        /// <summary>
        /// Edit combobox for power level leave
        /// </summary>
        private void comEditItem_Leave(object sender, EventArgs e)
        {
            
            // Index 1 is the default, so the power table needs at least two entries.
            if (0 > comEditItem.SelectedIndex)
            {
                /// Select a default item if nothing was chosen
                comEditItem.SelectedIndex = 1;
            }        

            ((DataGridViewCell)comEditItem.Tag).Value = comEditItem.Items[comEditItem.SelectedIndex].ToString() ;
            ((DataGridViewCell)comEditItem.Tag).Selected = false;
            // The cell was deselected above, and hiding the editor ends the edit until the next
            // selection.
            comEditItem.Visible = false;
        }


        /// <summary>
        /// Edit numericupdown
        /// </summary>
        private void nudEditItem_Leave(object sender, EventArgs e)
        {
            // Unlike the other editors, this one writes to the current SelectedCells[0] rather
            // than its Tag, so a cell must still be selected.
            Decimal numVal;

            if (!bValidateInputValue())
            {
                nudEditItem.Focus();

                // 0 is the one value below 100 that validation accepts.
                nudEditItem.Value = (decimal)0;
            }
            else
            {
                numVal = nudEditItem.Value;
                //
                dgvMenuKeyOne.SelectedCells[0].Value = Convert.ToString(numVal);

                this.dgvMenuKeyOne.SelectedCells[0].Selected = false;

                nudEditItem.Visible = false;
            }
        }


        /// <summary>
        /// Edit datetime
        /// </summary>
        private void timeEditItem_Leave(object sender, EventArgs e)
        {
            /// Validate input
            if (!Module1.bMkValidateStageTime(timeEditItem, 600))
            {
                /// 10 Mins limit
                //
                timeEditItem.Focus();
                // A rejected time keeps focus and resets to 10:00; the cell is not changed.
                timeEditItem.Value = DateTime.Parse("00:10:00");
            }
            else
            {
                ((DataGridViewCell)timeEditItem.Tag).Value = timeEditItem.Text;

                ((DataGridViewCell)timeEditItem.Tag).Selected = false;

                // By now the cell holds the picker's Text in "mm:ss" form.
                timeEditItem.Visible = false;
            }
        }


        /// <summary>
        /// Print a page
        /// </summary>
        private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Print units are set on this page's Graphics before anything is drawn.
            Module1.vSetPrintUnits(e.Graphics);
            vPrintPage(e);
        }


        /// <summary>
        /// Load the programs: from byte 0 of the key, per stage the time in seconds and the index
        /// into the power list
        /// </summary>
        private unsafe void vLoadProgramsValues()
        {
            // The key buffer is read from byte 0 as consecutive _MK_MK1_PROGRAM records, one per
            // grid row. Rows 0..17 map to records 0..17, and so on through row 53.
            _MK_MK1_PROGRAM* pstProgram = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
            for (int i = 0; i < dgvMenuKeyOne.RowCount; i++, pstProgram++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Stage j's time goes to column j*2+1 and its power to column j*2+2; for j = 2
                    // that is columns 5 and 6.
                    dgvMenuKeyOne.Rows[i].Cells[j * 2 + 1].Value = Module1.szMkConvertSecToTimeString((short)pstProgram->usTime[j]);
                    // ucPower holds an index into the power table, which szMkAppTableItem turns
                    // into the text the combo box offers.
                    dgvMenuKeyOne.Rows[i].Cells[j * 2 + 2].Value = Module1.szMkAppTableItem(Module1.pucMkAppGetMenuKeyOnePwr(), pstProgram->ucPower[j]);
                }
            }
        }


        /// <summary>
        /// Save the programs back to the key
        /// </summary>
        public unsafe Boolean bSaveProgramsValues()
        {
            // If an open editor holds invalid input, the method returns false before any byte of
            // the key buffer is written.
            if (!bValidateInputValue())
            {
                return false;
            }
            // This uses the same record walk as vLoadProgramsValues, so saving writes each row
            // back to the record it was loaded from.
            _MK_MK1_PROGRAM* pstProgram = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
            for (int i = 0; i < dgvMenuKeyOne.RowCount; i++, pstProgram++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // The time text is converted to seconds and stored as ushort.
                    pstProgram->usTime[j] = (ushort)Module1.swMkConvertTimeStringToSec(Convert.ToString(dgvMenuKeyOne.Rows[i].Cells[j * 2 + 1].Value));
                    // The power text is mapped back to its index in the same table that fills the
                    // combo box.
                    pstProgram->ucPower[j] = Module1.ucMkAppTableIndex(Module1.pucMkAppGetMenuKeyOnePwr(), Convert.ToString(dgvMenuKeyOne.Rows[i].Cells[j * 2 + 2].Value));
                }
            }
            return true;
        }


        /// <summary>
        /// Print a page of programs
        /// </summary>
        private void vPrintPage(PrintPageEventArgs e)
        {
            // The index is passed by ref, so each PrintPage call continues from where the previous
            // page stopped.
            Module1.vMkAppPrintGrid(e, dgvMenuKeyOne, this.Text, ref Module1.nMk500THPrintProgramIndex);
        }


	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    [DebuggerNonUserCode()]
	    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool DID)
	    {
		    // DID true means an explicit Dispose. bcu releases the components first, and the
		    // finally block runs base.Dispose(true) even if bcu throws.
		    if (DID) 
		    {
			    try
			    {
				    bcu();
			    }
			    finally
			    {
				    base.Dispose(true);
			    }
		    }
		    else
		    {
			    // On the finalizer path only the base class cleans up.
			    base.Dispose(false);
		    }
	    }
    }
}
