/*
 * Edits a 500-program cooking menu held in a shared unmanaged key buffer, showing it in a grid and
 * writing it back. Each program is a 58-byte record starting at offset 0x272: a big-endian preheat
 * value, six four-byte stages and a 20-byte name. A profile block at 0x7B10 holds a unit byte (0
 * means °F) and, at offset 6, the byte compared to detect an oven-type change. vLoadProgramsValues
 * turns records into display strings, the grid cells hold those strings during editing, and
 * bSaveProgramsValues parses them back into the buffer. Saving, scrolling, reconfiguring and
 * closing all first run bValidateInputValue to commit or reject the open floating editor, and
 * printing walks the same buffer through state kept in Module1 across pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MenuConnect {
public class MK_frm402S1GDataEntry : Form {
#region Variable
private System.ComponentModel.Container components;
bool    bIsNewFile;         //true:    new file
/// <summary>
/// Only vInitialization sets this within the class: true when the configuration dialog for a new
/// file returns OK, false when it is cancelled.
/// </summary>
public  bool    bIsInitialized;
/// <summary>
/// Set before asking the parent to switch oven type; bFormClosing then skips validation and the
/// save prompt, and the FormClosed handler skips re-enabling New File.
/// </summary>
bool                bSwitchingOvenType; //true:    Program is saved, then the other oven is selected : Don't prompt to save
/// <summary>
/// The print dialog and the preview dialog both point at objPrintDocument, whose PrintPage handler
/// draws every page from Module1's print state.
/// </summary>
private PrintDialog         objPrintDialog;
private PrintDocument       objPrintDocument;
private PrintPreviewDialog  objPrintPreviewDialog;
#endregion  //  End of Variable
    /// <summary>
    /// If InitializeComponent or vInitialization throws, bSuccess stays false and the finally block
    /// disposes the half-built form before the exception leaves the constructor. A cancelled
    /// configuration dialog does not throw, so in that case the form is still returned, with
    /// bIsInitialized false and no rows.
    /// </summary>
    public MK_frm402S1GDataEntry(bool _bIsNewFile) {
        bool    bSuccess = false;
        try {
            InitializeComponent();
            bIsNewFile   = _bIsNewFile;
            vInitialization();
            bSuccess     = true;
        }
        finally {
            if(!bSuccess)
                base.Dispose(true);
        }
    }

    /// <summary>
    /// Releases the container's components, then always lets Form release its own resources through
    /// the finally block, even if that first step throws; the finalizer path passes false and
    /// touches no managed objects.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if(disposing) {
            try {
                if(components != null)
                    components.Dispose();
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            base.Dispose(false);
        }
    }

/// <summary>
/// Builds the grid with 21 fixed columns: number, name, preheat, then Time, Fan and Pwr for each of
/// six stages, so stage k (0-based) occupies columns 3k+3, 3k+4 and 3k+5, the layout every other
/// method indexes by. EditMode is EditProgrammatically, so cells are never edited in place; the
/// four hidden editors wait below the grid until vEditGridViewValue moves one over a cell. Each
/// stage label is 117 wide to span one Time+Fan+Pwr group (43+37+37), and stage 1 starts near
/// 12+30+150+52 = 244, where its columns begin.
/// </summary>
public void InitializeComponent() {
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frm402S1GDataEntry));
this.dgvMenuKey2 = new System.Windows.Forms.DataGridView();
this.btnConfiguration = new System.Windows.Forms.Button();
this.colProgNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colProgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPreheat = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colTime6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colFan6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.colPwr6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
this.lblStage3 = new System.Windows.Forms.Label();
this.lblStage4 = new System.Windows.Forms.Label();
this.lblStage5 = new System.Windows.Forms.Label();
this.lblStage2 = new System.Windows.Forms.Label();
this.lblStage1 = new System.Windows.Forms.Label();
this.lblStage6 = new System.Windows.Forms.Label();
this.nudEditItem = new System.Windows.Forms.NumericUpDown();
this.timeEditItem = new System.Windows.Forms.DateTimePicker();
this.comEditItem = new System.Windows.Forms.ComboBox();
this.txtEditItem = new System.Windows.Forms.TextBox();
this.objPrintDialog = new System.Windows.Forms.PrintDialog();
this.objPrintDocument = new System.Drawing.Printing.PrintDocument();
this.objPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
((System.ComponentModel.ISupportInitialize)(this.dgvMenuKey2)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).BeginInit();
this.SuspendLayout();
// dgvMenuKey2
dgvMenuKey2.AllowUserToAddRows = false;
dgvMenuKey2.AllowUserToDeleteRows = false;
dgvMenuKey2.AllowUserToResizeColumns = false;
dgvMenuKey2.AllowUserToResizeRows = false;
dgvMenuKey2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(0)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
dgvMenuKey2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
dgvMenuKey2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
dgvMenuKey2.Columns.AddRange(new DataGridViewColumn[] { colProgNo, colProgName, colPreheat, colTime1, colFan1, colPwr1, colTime2, colFan2, colPwr2, colTime3, 
    colFan3,colPwr3, colTime4, colFan4, colPwr4, colTime5, colFan5, colPwr5, colTime6, colFan6, colPwr6 });
dgvMenuKey2.EditMode = DataGridViewEditMode.EditProgrammatically;
dgvMenuKey2.EnableHeadersVisualStyles = false;
dgvMenuKey2.Location = new System.Drawing.Point(12, 31);
dgvMenuKey2.MultiSelect = false;
dgvMenuKey2.Name = "dgvMenuKey2";
dgvMenuKey2.RowHeadersVisible = false;
dgvMenuKey2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
dgvMenuKey2.ScrollBars = ScrollBars.Vertical;
dgvMenuKey2.SelectionMode    = DataGridViewSelectionMode.CellSelect;
dgvMenuKey2.Size = new System.Drawing.Size(954, 421);
dgvMenuKey2.TabIndex = 0;
dgvMenuKey2.TabStop = false;
dgvMenuKey2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvMenuKey2_Scroll);
dgvMenuKey2.SelectionChanged += new System.EventHandler(this.dgvMenuKey2_SelectionChanged);
// btnConfiguration
this.btnConfiguration.Location = new System.Drawing.Point(445, 458);
this.btnConfiguration.Name = "btnConfiguration";
this.btnConfiguration.Size = new System.Drawing.Size(86, 24);
this.btnConfiguration.TabIndex = 1;
this.btnConfiguration.Text = "Configuration";
this.btnConfiguration.UseVisualStyleBackColor = true;
this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
// colProgNo
this.colProgNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colProgNo.DefaultCellStyle = dataGridViewCellStyle2;
this.colProgNo.Frozen = true;
this.colProgNo.HeaderText = "No";
this.colProgNo.Name = "colProgNo";
this.colProgNo.Resizable = DataGridViewTriState.False;
this.colProgNo.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colProgNo.Width = 30;
// colProgName
this.colProgName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colProgName.DefaultCellStyle = dataGridViewCellStyle3;
this.colProgName.HeaderText = "Name";
this.colProgName.Name = "colProgName";
this.colProgName.Resizable = DataGridViewTriState.False;
this.colProgName.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colProgName.Width = 150;
// colPreheat
this.colPreheat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPreheat.DefaultCellStyle = dataGridViewCellStyle4;
this.colPreheat.HeaderText = "Preheat";
this.colPreheat.Name = "colPreheat";
this.colPreheat.Resizable = DataGridViewTriState.False;
this.colPreheat.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPreheat.Width = 52;
// colTime1
this.colTime1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime1.DefaultCellStyle = dataGridViewCellStyle5;
this.colTime1.HeaderText = "Time";
this.colTime1.Name = "colTime1";
this.colTime1.Resizable = DataGridViewTriState.False;
this.colTime1.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime1.Width = 43;
// colFan1
this.colFan1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan1.DefaultCellStyle = dataGridViewCellStyle6;
this.colFan1.HeaderText = "Fan";
this.colFan1.Name = "colFan1";
this.colFan1.Resizable = DataGridViewTriState.False;
this.colFan1.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan1.Width = 37;
// colPwr1
this.colPwr1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr1.DefaultCellStyle = dataGridViewCellStyle7;
this.colPwr1.HeaderText = "Pwr";
this.colPwr1.Name = "colPwr1";
this.colPwr1.Resizable = DataGridViewTriState.False;
this.colPwr1.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr1.Width = 37;
// colTime2
this.colTime2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime2.DefaultCellStyle = dataGridViewCellStyle8;
this.colTime2.HeaderText = "Time";
this.colTime2.Name = "colTime2";
this.colTime2.Resizable = DataGridViewTriState.False;
this.colTime2.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime2.Width = 43;
// colFan2
this.colFan2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan2.DefaultCellStyle = dataGridViewCellStyle9;
this.colFan2.HeaderText = "Fan";
this.colFan2.Name = "colFan2";
this.colFan2.Resizable = DataGridViewTriState.False;
this.colFan2.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan2.Width = 37;
// colPwr2
this.colPwr2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr2.DefaultCellStyle = dataGridViewCellStyle10;
this.colPwr2.HeaderText = "Pwr";
this.colPwr2.Name = "colPwr2";
this.colPwr2.Resizable = DataGridViewTriState.False;
this.colPwr2.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr2.Width = 37;
// colTime3
this.colTime3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime3.DefaultCellStyle = dataGridViewCellStyle11;
this.colTime3.HeaderText = "Time";
this.colTime3.Name = "colTime3";
this.colTime3.Resizable = DataGridViewTriState.False;
this.colTime3.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime3.Width = 43;
// colFan3
this.colFan3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan3.DefaultCellStyle = dataGridViewCellStyle12;
this.colFan3.HeaderText = "Fan";
this.colFan3.Name = "colFan3";
this.colFan3.Resizable = DataGridViewTriState.False;
this.colFan3.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan3.Width = 37;
// colPwr3
this.colPwr3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr3.DefaultCellStyle = dataGridViewCellStyle13;
this.colPwr3.HeaderText = "Pwr";
this.colPwr3.Name = "colPwr3";
this.colPwr3.Resizable = DataGridViewTriState.False;
this.colPwr3.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr3.Width = 37;
// colTime4
this.colTime4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime4.DefaultCellStyle = dataGridViewCellStyle14;
this.colTime4.HeaderText = "Time";
this.colTime4.Name = "colTime4";
this.colTime4.Resizable = DataGridViewTriState.False;
this.colTime4.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime4.Width = 43;
// colFan4
this.colFan4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan4.DefaultCellStyle = dataGridViewCellStyle15;
this.colFan4.HeaderText = "Fan";
this.colFan4.Name = "colFan4";
this.colFan4.Resizable = DataGridViewTriState.False;
this.colFan4.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan4.Width = 37;
// colPwr4
this.colPwr4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr4.DefaultCellStyle = dataGridViewCellStyle16;
this.colPwr4.HeaderText = "Pwr";
this.colPwr4.Name = "colPwr4";
this.colPwr4.Resizable = DataGridViewTriState.False;
this.colPwr4.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr4.Width = 37;
// colTime5
this.colTime5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime5.DefaultCellStyle = dataGridViewCellStyle17;
this.colTime5.HeaderText = "Time";
this.colTime5.Name = "colTime5";
this.colTime5.Resizable = DataGridViewTriState.False;
this.colTime5.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime5.Width = 43;
// colFan5
this.colFan5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan5.DefaultCellStyle = dataGridViewCellStyle18;
this.colFan5.HeaderText = "Fan";
this.colFan5.Name = "colFan5";
this.colFan5.Resizable = DataGridViewTriState.False;
this.colFan5.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan5.Width = 37;
// colPwr5
this.colPwr5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr5.DefaultCellStyle = dataGridViewCellStyle19;
this.colPwr5.HeaderText = "Pwr";
this.colPwr5.Name = "colPwr5";
this.colPwr5.Resizable = DataGridViewTriState.False;
this.colPwr5.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr5.Width = 37;
// colTime6
this.colTime6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colTime6.DefaultCellStyle = dataGridViewCellStyle20;
this.colTime6.HeaderText = "Time";
this.colTime6.Name = "colTime6";
this.colTime6.Resizable = DataGridViewTriState.False;
this.colTime6.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colTime6.Width = 43;
// colFan6
this.colFan6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colFan6.DefaultCellStyle = dataGridViewCellStyle21;
this.colFan6.HeaderText = "Fan";
this.colFan6.Name = "colFan6";
this.colFan6.Resizable = DataGridViewTriState.False;
this.colFan6.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colFan6.Width = 37;
// colPwr6
this.colPwr6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
this.colPwr6.DefaultCellStyle = dataGridViewCellStyle22;
this.colPwr6.HeaderText = "Pwr";
this.colPwr6.Name = "colPwr6";
this.colPwr6.Resizable = DataGridViewTriState.False;
this.colPwr6.SortMode = DataGridViewColumnSortMode.NotSortable;
this.colPwr6.Width = 37;
// lblStage3
this.lblStage3.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage3.Location = new System.Drawing.Point(479, 9);
this.lblStage3.Name = "lblStage3";
this.lblStage3.Size = new System.Drawing.Size(118, 23);
this.lblStage3.TabIndex = 2;
this.lblStage3.Text = "Stage 3";
this.lblStage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// txtEditItem
this.txtEditItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.txtEditItem.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(0)));
this.txtEditItem.Location = new System.Drawing.Point(182, 458);
this.txtEditItem.MaxLength = 20;
this.txtEditItem.Name = "txtEditItem";
this.txtEditItem.Size = new System.Drawing.Size(149, 21);
this.txtEditItem.TabIndex = 28;
this.txtEditItem.TextAlign = HorizontalAlignment.Center;
this.txtEditItem.Visible = false;
this.txtEditItem.WordWrap = false;
this.txtEditItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditItem_KeyDown);
this.txtEditItem.Leave += new System.EventHandler(this.txtEditItem_Leave);
this.txtEditItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditItem_KeyPress);
// lblStage4
this.lblStage4.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage4.Location = new System.Drawing.Point(596, 9);
this.lblStage4.Name = "lblStage4";
this.lblStage4.Size = new System.Drawing.Size(118, 23);
this.lblStage4.TabIndex = 3;
this.lblStage4.Text = "Stage 4";
this.lblStage4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// lblStage5
this.lblStage5.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage5.Location = new System.Drawing.Point(713, 9);
this.lblStage5.Name = "lblStage5";
this.lblStage5.Size = new System.Drawing.Size(118, 23);
this.lblStage5.TabIndex = 4;
this.lblStage5.Text = "Stage 5";
this.lblStage5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// lblStage2
this.lblStage2.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage2.Location = new System.Drawing.Point(362, 9);
this.lblStage2.Name = "lblStage2";
this.lblStage2.Size = new System.Drawing.Size(118, 23);
this.lblStage2.TabIndex = 5;
this.lblStage2.Text = "Stage 2";
this.lblStage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// lblStage1
this.lblStage1.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage1.Location = new System.Drawing.Point(245, 9);
this.lblStage1.Name = "lblStage1";
this.lblStage1.Size = new System.Drawing.Size(118, 23);
this.lblStage1.TabIndex = 6;
this.lblStage1.Text = "Stage 1";
this.lblStage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// lblStage6
this.lblStage6.BackColor = System.Drawing.SystemColors.ControlLight;
this.lblStage6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblStage6.Location = new System.Drawing.Point(830, 9);
this.lblStage6.Name = "lblStage6";
this.lblStage6.Size = new System.Drawing.Size(117, 23);
this.lblStage6.TabIndex = 7;
this.lblStage6.Text = "Stage 6";
this.lblStage6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// nudEditItem
this.nudEditItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.nudEditItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(0)));
this.nudEditItem.Location = new System.Drawing.Point(70, 458);
this.nudEditItem.Maximum = new decimal(new int[] {600, 0, 0, 0});
this.nudEditItem.Name = "nudEditItem";
this.nudEditItem.Size = new System.Drawing.Size(51, 21);
this.nudEditItem.TabIndex = 25;
this.nudEditItem.TabStop = false;
this.nudEditItem.TextAlign = HorizontalAlignment.Center;
this.nudEditItem.Visible = false;
this.nudEditItem.Leave += new System.EventHandler(this.nudEditItem_Leave);
// timeEditItem
this.timeEditItem.CustomFormat = "mm:ss";
this.timeEditItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
((byte)(0)));
this.timeEditItem.Format = DateTimePickerFormat.Custom;
this.timeEditItem.Location = new System.Drawing.Point(12, 458);
this.timeEditItem.Name = "timeEditItem";
this.timeEditItem.ShowUpDown = true;
this.timeEditItem.Size = new System.Drawing.Size(52, 21);
this.timeEditItem.TabIndex = 26;
this.timeEditItem.TabStop = false;
this.timeEditItem.Value = new DateTime(2010, 11, 1, 12, 48, 48, 0);
this.timeEditItem.Visible = false;
this.timeEditItem.Leave += new System.EventHandler(this.timeEditItem_Leave);
// comEditItem
this.comEditItem.DropDownStyle = ComboBoxStyle.DropDownList;
this.comEditItem.FormattingEnabled = true;
this.comEditItem.Location = new System.Drawing.Point(127, 458);
this.comEditItem.Name = "comEditItem";
this.comEditItem.Size = new System.Drawing.Size(49, 21);
this.comEditItem.TabIndex = 27;
this.comEditItem.Visible = false;
this.comEditItem.Leave += new System.EventHandler(this.comEditItem_Leave);
// objPrintDialog
this.objPrintDialog.Document = this.objPrintDocument;
this.objPrintDialog.UseEXDialog = true;
// objPrintDocument
this.objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.objPrintDocument_PrintPage);
this.objPrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
this.objPrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
this.objPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
this.objPrintPreviewDialog.Document = this.objPrintDocument;
this.objPrintPreviewDialog.Enabled = true;
this.objPrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("objPrintPreviewDialog.Icon")));
this.objPrintPreviewDialog.Name = "PrintPreviewDialog";
this.objPrintPreviewDialog.Visible = false;
// MK_frm402S1GDataEntry
this.AutoScaleMode = AutoScaleMode.None;
this.ClientSize = new System.Drawing.Size(976, 494);
this.Controls.Add(this.nudEditItem);
this.Controls.Add(this.txtEditItem);
this.Controls.Add(this.comEditItem);
this.Controls.Add(this.timeEditItem);
this.Controls.Add(this.btnConfiguration);
this.Controls.Add(this.dgvMenuKey2);
this.Controls.Add(this.lblStage6);
this.Controls.Add(this.lblStage1);
this.Controls.Add(this.lblStage2);
this.Controls.Add(this.lblStage5);
this.Controls.Add(this.lblStage4);
this.Controls.Add(this.lblStage3);
this.FormBorderStyle = FormBorderStyle.FixedSingle;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "MK_frm402S1GDataEntry";
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.StartPosition = FormStartPosition.CenterParent;
this.Text = "MenuKey2 - 402s (1st Generation)";
this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MK_frm402S1GDataEntry_FormClosed);
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MK_frm402S1GDataEntry_FormClosing);
((System.ComponentModel.ISupportInitialize)(this.dgvMenuKey2)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.nudEditItem)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();

}
private DataGridView dgvMenuKey2;
private Button btnConfiguration;
private Label lblStage3;
private Label lblStage4;
private Label lblStage5;
private Label lblStage2;
private Label lblStage1;
private Label lblStage6;
/// <summary>
/// The floating editors: a numeric box for preheat (0 to 600), an mm:ss picker for stage times, a
/// drop-down list for fan and power, and a 20-character text box for names. Each keeps the
/// DataGridViewCell it edits in its Tag.
/// </summary>
private NumericUpDown nudEditItem;
private DateTimePicker timeEditItem;
private ComboBox comEditItem;
private TextBox txtEditItem;
private DataGridViewTextBoxColumn colProgNo;
private DataGridViewTextBoxColumn colProgName;
private DataGridViewTextBoxColumn colPreheat;
private DataGridViewTextBoxColumn colTime1;
private DataGridViewTextBoxColumn colFan1;
private DataGridViewTextBoxColumn colPwr1;
private DataGridViewTextBoxColumn colTime2;
private DataGridViewTextBoxColumn colFan2;
private DataGridViewTextBoxColumn colPwr2;
private DataGridViewTextBoxColumn colTime3;
private DataGridViewTextBoxColumn colFan3;
private DataGridViewTextBoxColumn colPwr3;
private DataGridViewTextBoxColumn colTime4;
private DataGridViewTextBoxColumn colFan4;
private DataGridViewTextBoxColumn colPwr4;
private DataGridViewTextBoxColumn colTime5;
private DataGridViewTextBoxColumn colFan5;
private DataGridViewTextBoxColumn colPwr5;
private DataGridViewTextBoxColumn colTime6;
private DataGridViewTextBoxColumn colFan6;
private DataGridViewTextBoxColumn colPwr6;

/// <summary>
/// Adds 500 rows numbered 0-499 and fills them from the key buffer. For a new file it first shows
/// the configuration dialog and then stamps the stored default preheat into every record;
/// cancelling that dialog returns before any row is added.
/// </summary>
private void vInitialization() {
    unsafe {
        int     nLoop;
        byte*   pucMenuKey;

        if(bIsNewFile) {
    //### Fahrenheit or Celsius
            MK_frm402SConfiguration objConfiguration      = new MK_frm402SConfiguration();

            // The oven type can't be changed from the dialog for a new file; vEditConfiguration
            // shows the same dialog with this panel left enabled.
            objConfiguration.pnlOvenType.Enabled    = false;
            if(DialogResult.OK == objConfiguration.ShowDialog()) {    //  User selected 'OK'
                bIsInitialized               = true;
            }
            else {                                              //  User selected 'Cancel'
                bIsInitialized               = false;
                return;
            }
            pucMenuKey                           = Module1.pucMkAppGetKeyBuff();
            _MK_MK2_PROFILE*    pstMenuProfile   = (_MK_MK2_PROFILE*)(pucMenuKey + 0x7B10);
            _MK_MK2_PROGRAM*    pstMenuProgram   = (_MK_MK2_PROGRAM*)(pucMenuKey + 0x272);

            // Each of the 500 records gets the two bytes at offset 0x270 in its first short, so
            // every new program starts with that default preheat. On a little-endian host the
            // expression rebuilds the same byte order, making this a plain two-byte copy; records
            // are 58 bytes apart.
            for(nLoop = 0; nLoop < 500; nLoop += 1) {
                *(short*)pstMenuProgram = (short)((*(pucMenuKey + 0x270)) | (*(pucMenuKey + 0x271)) << 8);
                pstMenuProgram = (_MK_MK2_PROGRAM*)((byte*)pstMenuProgram + 58);
            }
        }

        //init 500 programs

        dgvMenuKey2.Rows.Add(500);
        // Column 0 holds the program number as text, and each row uses a fixed-width Courier New
        // font.
        for(nLoop = 0; nLoop < dgvMenuKey2.RowCount; nLoop += 1) {
            dgvMenuKey2.Rows[nLoop].Cells[0].Value                  = Convert.ToString(nLoop);
            dgvMenuKey2.Rows[nLoop].DefaultCellStyle.Font           = new System.Drawing.Font("Courier New", 8);
        }

        //load values
        vLoadProgramsValues();
        bSwitchingOvenType           = false;

        // Scaling runs after the rows exist because vUiDpiScale sizes the grid from
        // Rows[0].Height.
        vUiDpiScale();

    }
}

/// <summary>
/// Saves the grid into the buffer, shows the configuration dialog, then reacts to what changed by
/// comparing profile bytes read before and after it. An oven-type change hands off to the parent
/// with bSwitchingOvenType set so this form can close without prompting; a unit change rewrites
/// only the preheat column. If the save fails validation, nothing else happens.
/// </summary>
private void vEditConfiguration() {
    unsafe {
        byte    oldBits;
        byte    oldOven;
        short   sValue;
        string  szString = null;
        int     loop;
        _MK_MK2_PROFILE*    pstMenuProfile;
        byte*   pucMenuKey;
        Exception   objException = null;

        pucMenuKey          = Module1.pucMkAppGetKeyBuff();
        pstMenuProfile      = (_MK_MK2_PROFILE*)(pucMenuKey + 0x7B10);
        
        // Snapshots of the unit byte and the byte at offset 6; after ShowDialog the same buffer
        // bytes are read again to tell what the dialog changed.
        oldBits             = *(byte*)pstMenuProfile;
        oldOven             = *((byte*)pstMenuProfile + 6);
        // Saving first puts pending grid edits into the buffer, so both the oven switch and the
        // unit conversion start from current values.
        if(!bSaveProgramsValues())
            return;
        MK_frm402SConfiguration objConfiguration      = new MK_frm402SConfiguration();
        
        if(DialogResult.OK == objConfiguration.ShowDialog()) {    //  User selected 'OK'
            // The oven check comes first; when both oven and units change, only the oven switch is
            // handled here.
            if(oldOven != *((byte*)pstMenuProfile + 6)) {         //  Oven Type Changed
                bSwitchingOvenType   = true;
                ((MK_frmMdiParent)MdiParent).vSwitchMenyKey2OvenType();
            }
            else if(oldBits != *(byte*)pstMenuProfile) {            //  Temp. Units Changed  
                // Each preheat string is "<number><2-char unit>", so the last two characters are
                // removed before parsing. An unparsable value shows the exception message and
                // converts as 0, which falls outside both ranges and stays 0.
                for(loop = 0; loop < 500; loop += 1) {
                    szString   = Convert.ToString(dgvMenuKey2.Rows[loop].Cells[2].Value);
                    // An empty cell skips conversion and is written back as plain "0" with no
                    // unit, because szString is still the empty cell text.
                    if(0 < szString.Length) {
                        try {
                            szString   = szString.Remove(szString.Length - 2);  //removing °C
                            sValue     = Convert.ToInt16(szString);    // It is not °F nor °C yet....
                        }
                        catch(Exception exe) {
                            objException   = exe;
                            sValue         = 0;
                            MessageBox.Show(objException.Message);
                        }
                        // Unit byte 0 is the new unit, so the grid still holds Celsius that must
                        // become Fahrenheit. The value passes through the ADC scale both ways, and
                        // only 100-275 °C is converted; anything else becomes 0.
                        if(0 == *(byte*)pstMenuProfile) {
                            if(275 >= sValue && 100 <= sValue) {    //only if it is valid range
                                sValue         = Module1.swMkAppCelsiusToAdc(sValue);
                                sValue         = Module1.swMkAppAdcToFahrenheit(sValue);
                                // A round-trip result of 211 is raised to 212, the lowest
                                // Fahrenheit value vLoadProgramsValues accepts without
                                // substituting the default.
                                if(211 == sValue)
                                    sValue         = 212;      //following SSE-5000
                            }
                            else {
                                sValue         = 0;
                            }
                            szString   = "°F";
                        }
                        else {
                            // Fahrenheit to Celsius converts only 212-525 °F; anything else
                            // becomes 0.
                            if(525 >= sValue && 212 <= sValue) {    //only if it is valid range
                                sValue         = Module1.swMkAppFahrenheitToAdc(sValue);
                                sValue         = Module1.swMkAppAdcToCelsius(sValue);
                            }
                            else {
                                sValue         = 0;
                            }
                            szString   = "°C";
                        }
                    }
                    else {     //nothing in the string, integer conversion cannot be done
                        sValue     = 0;
                    }
                    // Every row is rewritten, including those set to 0.
                    dgvMenuKey2.Rows[loop].Cells[2].Value   = Convert.ToString(sValue) + szString;
                }
            }
        }
    }
}

private void vParentEnableNewFile(){
    ((MK_frmMdiParent)MdiParent).vEnableNewFile();
}

/// <summary>
/// Every selection change, including ones made in code, opens an editor for the newly selected
/// cell.
/// </summary>
private void dgvMenuKey2_SelectionChanged(object sender, EventArgs e) {
    vEditGridViewValue();
}

//  Editing Handler.  The control does not support editing, hence using its dislocated version.
private void vEditGridViewValue() {
    int     nRow;
    int     nCol;
    int     nVertScrollPos;
    int     nKeySound;
    Point   pointLocation = new Point();
    int     nLoop;
    unsafe {
        byte* pucKeyTemp;
        byte** ppucMenuKeyFan;
        byte** ppucMenuKeyMicPwr;
        string  szItemName = null;
        string  szItemValue = null;
        int     nVolume = 0;
    
        // Nothing is selected after a Leave handler deselects its cell; that selection change
        // arrives here and opens no editor.
        if( 0 >= dgvMenuKey2.SelectedCells.Count)
            return;
            
        nRow    = dgvMenuKey2.SelectedCells[0].RowIndex;
        nCol    = dgvMenuKey2.SelectedCells[0].ColumnIndex;
        // Column 0, the program number, is not editable: the cell is deselected and focus moves to
        // the form.
        if(0 == nCol) {
            dgvMenuKey2.SelectedCells[0].Selected  = false;
            Focus();
            return;
        }
        
        // Location specified is with respect to its parent, because it is DataGridView_Location + Cell_Location.
        pointLocation      = dgvMenuKey2.Location;
        // X is the grid's left edge plus the widths of all columns left of the selected one; for
        // column 3 (stage 1 time) that is 12 + 2 + 30 + 150 + 52 = 246. Only vertical scrolling
        // needs correcting, since the grid has no horizontal scrollbar.
        pointLocation.X   += 2;
        for(nLoop = 0; nLoop < nCol; nLoop += 1) 
            pointLocation.X   += dgvMenuKey2.Rows[nRow].Cells[nLoop].Size.Width;
        // Row index minus the rows scrolled off the top gives the visible slot. For example, row
        // 40 with VerticalScrollingOffset 550 and 22-pixel rows gives 40 - 25 = 15, so Y = 31 +
        // header height + 15*22 + 1. This assumes every row has Rows[0].Height.
        nVertScrollPos      =  nRow - dgvMenuKey2.VerticalScrollingOffset / dgvMenuKey2.Rows[0].Height;
        pointLocation.Y     = dgvMenuKey2.Location.Y + dgvMenuKey2.ColumnHeadersHeight + nVertScrollPos * dgvMenuKey2.Rows[0].Height + 1;
        szItemValue         = Convert.ToString(dgvMenuKey2.SelectedCells[0].Value);
        
        // Dispatch by column: 1 is the name and 2 the preheat; from 3 on, column mod 3 gives 0 for
        // Time, 1 for Fan and 2 for Power. Column 2 must be tested before the mod-3 cases, since 2
        // % 3 == 2 would otherwise open the power list.
        if(0x01 == nCol) {                                    //  Edit Name
            try {
                txtEditItem.Text                = szItemValue;
            }
            catch(Exception) {
                txtEditItem.Text                = "";
            }
            txtEditItem.Location                 = pointLocation;
            // Tag records the target cell so the Leave handler writes to it even after the
            // selection has moved.
            txtEditItem.Tag = dgvMenuKey2.SelectedCells[0];
            txtEditItem.Visible                  = true;
            txtEditItem.Focus();
        }
        else if(0x02 == nCol) {                                //  Preheat
            try {
                // Drops the two-character unit. An empty or non-numeric value, or one outside the
                // control's 0-600 range, throws, and the editor then starts at 0.
                szItemValue                      = szItemValue.Remove(szItemValue.Length - 2);
                nudEditItem.Value                = Convert.ToDecimal(szItemValue);
            }
            catch(Exception) {
                nudEditItem.Value                = nVolume;
            }
            nudEditItem.Location                 = pointLocation;
            nudEditItem.Tag = dgvMenuKey2.SelectedCells[0];
            nudEditItem.Visible                  = true;
            nudEditItem.Focus();
        }
        else if(0 == (nCol) % 3) {                            //  Edit Time
            try {
                // Prefixing "00:" makes the "mm:ss" text parse as hours:minutes:seconds with zero
                // hours, so "02:30" becomes 00:02:30 and the picker shows 02:30. Unparsable text
                // starts the picker at 00:00.
                timeEditItem.Value                = DateTime.Parse("00:" + Convert.ToString(szItemValue));
            }
            catch(Exception) {
                timeEditItem.Value                = DateTime.Parse("00:00:00");
            }
            timeEditItem.Location                = pointLocation;
            timeEditItem.Tag = dgvMenuKey2.SelectedCells[0];
            timeEditItem.Visible                 = true;
            timeEditItem.Focus();
        }
        else if(0x01 == nCol % 3) {                            //  Edit Fan
            // The list is rebuilt on every open because the same combo serves both the fan and
            // power options.
            comEditItem.Items.Clear();
            // The option table is a null-terminated array of pointers to zero-terminated byte
            // strings. Each byte becomes one char.
            ppucMenuKeyFan                        = Module1.pucMkAppGetMenuKey2Fan();
            while(null != *ppucMenuKeyFan) {
                pucKeyTemp                        = *ppucMenuKeyFan;
                ppucMenuKeyFan                    = ppucMenuKeyFan + 1; //we are reading a pointer
                szItemName                        = "";
                while(0 != *pucKeyTemp) {
                    nKeySound                        = *pucKeyTemp;
                    pucKeyTemp                       = pucKeyTemp + 1;  //we are reading a character. = 1 byte
                    szItemName                      += (char)nKeySound; 
                }
                comEditItem.Items.Add(szItemName);
            }
            // Setting Text on a DropDownList combo selects the item whose text matches exactly.
            // Otherwise nothing is selected, and the Leave handler or bValidateInputValue later
            // forces item 1.
            comEditItem.Text                      = Convert.ToString(szItemValue);
            comEditItem.Location                  = pointLocation;
            comEditItem.Tag = dgvMenuKey2.SelectedCells[0];
            comEditItem.Visible                   = true;
            comEditItem.Focus();
        }
        else if(0x02 == nCol % 3) {                            //  Edit Microwave Power Level
            comEditItem.Items.Clear();
            // Power options come from a second table with the same layout as the fan table above.
            ppucMenuKeyMicPwr                       = Module1.pucMkAppGetMenuKey2MicPwr();
            while(null != *ppucMenuKeyMicPwr) {
                pucKeyTemp                          = *ppucMenuKeyMicPwr;
                ppucMenuKeyMicPwr                   = ppucMenuKeyMicPwr + 1;
                szItemName                          = "";
                while(0 != *pucKeyTemp) {
                    nKeySound                       = *pucKeyTemp;
                    pucKeyTemp                      = (byte*)((byte*)pucKeyTemp + 1);
                    szItemName                     += (char)nKeySound; 
                }
                comEditItem.Items.Add(szItemName);
            }
            comEditItem.Text                        = Convert.ToString(dgvMenuKey2.SelectedCells[0].Value);
            comEditItem.Location                    = pointLocation;
            comEditItem.Tag = dgvMenuKey2.SelectedCells[0];
            comEditItem.Visible                     = true;
            comEditItem.Focus();
        }
    }
}

/// <summary>
/// Fills every row from the 500 records. Multi-byte fields are stored big-endian and pass through
/// usEndianSwap, and preheat is an ADC value shown in °F or °C according to the profile's unit
/// byte. Out-of-range values are replaced rather than shown: preheat falls back to the default at
/// 0x270, times become 0, and fan or power above 100 shows as 50%.
/// </summary>
private void vLoadProgramsValues() {
    unsafe {
        byte*       pucMenuKey;
        short       sValue;
        int         nLoop;
        int         nColumnLoop;
        _MK_MK2_PROGRAM*    pstMenuProgram;
        string      szValue = null;

        pucMenuKey    = Module1.pucMkAppGetKeyBuff();
        _MK_MK2_PROFILE*    pstMenuProfile   = (_MK_MK2_PROFILE*)(pucMenuKey + 0x7B10);
        pstMenuProgram    = (_MK_MK2_PROGRAM*)(pucMenuKey + 0x272);
        for(nLoop = 0; nLoop < 500; nLoop += 1) {
            // The name occupies 20 bytes at record offset 0x26.
            szValue                              = Module1.szMkAppMk2NameToString((byte*)pstMenuProgram + 0x26);
            dgvMenuKey2.Rows[nLoop].Cells[1].Value    = szValue;
            if(0 == *(byte*)pstMenuProfile) {
                sValue                               = (short)Module1.usEndianSwap((ushort)(*(short*)pstMenuProgram));
                sValue                               = Module1.swMkAppAdcToFahrenheit(sValue);
                // A nonzero preheat outside 212-525 °F is replaced by the default at 0x270; a
                // value that converts to 0 stays 0. The nested unbraced ifs mean both tests must
                // hold.
                if(525 < sValue || 212 > sValue)
                    if(0 != sValue) {
                        sValue                           = (short)Module1.usEndianSwap((ushort)(*(short*)(pucMenuKey + 0x270)));
                        sValue                           = Module1.swMkAppAdcToFahrenheit(sValue);
                    }
                szValue                              = "°F";
            }
            else {
                sValue                               = (short)Module1.usEndianSwap((ushort)(*(short*)pstMenuProgram));
                sValue                               = Module1.swMkAppAdcToCelsius(sValue);
                // Same rule for Celsius, with the range 100-275 °C.
                if(275 < sValue || 100 > sValue)
                    if(0 != sValue) {
                        sValue                           = (short)Module1.usEndianSwap((ushort)(*(short*)(pucMenuKey + 0x270)));
                        sValue                           = Module1.swMkAppAdcToCelsius(sValue);
                    }
                szValue                              = "°C";
            }
            dgvMenuKey2.Rows[nLoop].Cells[2].Value    = Convert.ToString(sValue) + szValue;
            for(nColumnLoop = 0; nColumnLoop < 6; nColumnLoop += 1) {
                // Stage k is four bytes at record offset 2 + 4k: a big-endian time in seconds,
                // then the power byte at +2 and the fan byte at +3. For stage 2 (k=1) the time is
                // at bytes 6-7, power at 8 and fan at 9. Times above 600 or below 0 load as 0.
                sValue                               = (short)Module1.usEndianSwap(*(ushort*)((byte*)pstMenuProgram + 2 + nColumnLoop * 4));
                if(600 < sValue || 0 > sValue)
                    sValue                           = 0;
                dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 3].Value  = Module1.szMkConvertSecToTimeString(sValue);

                if(100 < *((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 3))  //Fan
                    dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 4].Value  = Convert.ToString(50) + "%";
                else
                    dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 4].Value  = Convert.ToString(*((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 3)) + "%";

                if(100 < *((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 2))  //Microwave Power
                    dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 5].Value  = Convert.ToString(50) + "%";
                else
                    dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 5].Value  = Convert.ToString(*((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 2)) + "%";
            }
            // Records are 58 bytes apart; the same stride is used by save, initialization and
            // printing.
            pstMenuProgram                       = (_MK_MK2_PROGRAM*)((byte*)pstMenuProgram + 58);
        }
    }
}

//  Scales the controls to the display's DPI.
private void vUiDpiScale() {
    float   fHorScale;
    float   fVerScale;
    int     nLoop;
    Size    sizeNew     = new Size();
    Point   pointNew    = new Point();

    fHorScale   = Module1.fGetHorizontalScale();
    fVerScale   = Module1.fGetVerticalScale();
    // An exact 1.0 on both axes leaves the designer sizes untouched.
    if(1.0 == fHorScale && 1.0 == fVerScale)
        return;

    // Widths are rounded: at a horizontal scale of 1.25 a 37-wide Fan column becomes 46 (46.25)
    // and a 43-wide Time column becomes 54 (53.75).
    dgvMenuKey2.ColumnHeadersHeight     = (int)(dgvMenuKey2.ColumnHeadersHeight * (double)fVerScale);
    for(nLoop = 0; nLoop < dgvMenuKey2.ColumnCount; nLoop += 1)
        dgvMenuKey2.Columns[nLoop].Width    = (int)Math.Round(dgvMenuKey2.Columns[nLoop].Width * (double)fHorScale);
    sizeNew.Width       = (int)Math.Round(dgvMenuKey2.Size.Width * (double)fHorScale);
    // Height is computed, not scaled: header plus exactly 18 rows plus 2, so the visible area
    // holds 18 full rows at the scaled row height.
    sizeNew.Height      = dgvMenuKey2.ColumnHeadersHeight + dgvMenuKey2.Rows[0].Height * 18 + 2;
    dgvMenuKey2.Size    = sizeNew;
    pointNew.X          = (int)Math.Round(dgvMenuKey2.Location.X * (double)fHorScale);
    pointNew.Y          = (int)Math.Round(dgvMenuKey2.Location.Y * (double)fVerScale);
    dgvMenuKey2.Location = pointNew;

    sizeNew.Width       = (int)Math.Round(btnConfiguration.Size.Width * (double)fHorScale);
    sizeNew.Height      = (int)Math.Round(btnConfiguration.Size.Height * (double)fVerScale);
    btnConfiguration.Size = sizeNew;
    pointNew.X          = (int)Math.Round(btnConfiguration.Location.X * (double)fHorScale);
    // The button sits 6 scaled units below the grid's new bottom, and the form ends 38 scaled
    // units below the button, so both follow the computed grid height rather than their own scaled
    // positions.
    pointNew.Y          = dgvMenuKey2.Location.Y + dgvMenuKey2.Size.Height + (int)(6.0 * fVerScale);
    btnConfiguration.Location = pointNew;

    sizeNew.Width       = (int)(this.Size.Width * (double)fHorScale);
    sizeNew.Height      = btnConfiguration.Location.Y + btnConfiguration.Size.Height + (int)(38.0 * fVerScale);
    this.Size           = sizeNew;

    foreach(Label lblStage in new Label[] { lblStage1, lblStage2, lblStage3, lblStage4, lblStage5, lblStage6 }) {
        sizeNew.Width       = (int)Math.Round(lblStage.Size.Width * (double)fHorScale);
        sizeNew.Height      = (int)Math.Round(lblStage.Size.Height * (double)fVerScale);
        lblStage.Size       = sizeNew;
        pointNew.X          = (int)Math.Round(lblStage.Location.X * (double)fHorScale);
        pointNew.Y          = (int)Math.Round(lblStage.Location.Y * (double)fVerScale);
        lblStage.Location   = pointNew;
    }

    // Editors only get new sizes, because their locations are computed from the cell geometry each
    // time one opens.
    foreach(Control objEditItem in new Control[] { comEditItem, timeEditItem, nudEditItem, txtEditItem }) {
        sizeNew.Width       = (int)Math.Round(objEditItem.Size.Width * (double)fHorScale);
        sizeNew.Height      = (int)Math.Round(objEditItem.Size.Height * (double)fVerScale);
        objEditItem.Size    = sizeNew;
    }
}

//*****************************************************************************
//  FROM HERE : Form Closing
//*****************************************************************************
#region Form Closing
private bool bFormClosing() {
    unsafe {
        // When the form closes for an oven switch, vEditConfiguration has already saved the
        // programs, so validation and the save prompt are skipped.
        if(bSwitchingOvenType == true) {
            return true;
        }
        // An invalid value in an open editor stops the close, and that editor keeps focus.
        if(bValidateInputValue() == false) {
            return false;
        }
        // The close goes ahead only when Module1.bMkSaveBeforeClosing returns true.
        return Module1.bMkSaveBeforeClosing(this);
    }
}
/// <summary>
/// A false result cancels the close and restores the default cursor.
/// </summary>
private void MK_frm402S1GDataEntry_FormClosing(object sender, FormClosingEventArgs e) {
    if(bFormClosing() == false) {
        e.Cancel    = true;
        Cursor      = Cursors.Default;
    }
}

private void MK_frm402S1GDataEntry_FormClosed(object sender, FormClosedEventArgs e) {
    // During an oven switch, the parent is not asked to enable New File.
    if(bSwitchingOvenType == false) {
        vParentEnableNewFile();
    }
}
#endregion  //  End of public void FormClosing()
//*****************************************************************************
//  UNTIL HERE : Form Closing
//*****************************************************************************
//*****************************************************************************
//  FROM HERE : Save value from gridview to Menu Key.
//*****************************************************************************
#region Save Values
//  from gridview to Menu Key.
public bool bSaveProgramsValues() {
    unsafe {
        int             nLoop;
        int             nColumnLoop;
        string          szValue = null;
        byte*           pucMenuKey;
        _MK_MK2_PROGRAM*           pstMenuProgram;
        short           sValue; //  use string to convert this to get rid of char type.
        char[]          szTrimChar;
        
        // The open editor is committed first, so its value is in the grid before the grid is read.
        // A rejected value aborts the save and leaves the buffer untouched.
        if(!bValidateInputValue())
            return false;
        pucMenuKey         = Module1.pucMkAppGetKeyBuff();
        _MK_MK2_PROFILE*        pstMenuProfile        = (_MK_MK2_PROFILE*)(pucMenuKey + 0x7B10);
        pstMenuProgram          = (_MK_MK2_PROGRAM*)(pucMenuKey + 0x272);
        for(nLoop = 0; nLoop < 500; nLoop += 1) {
            // Each character is written as one byte into the 20-byte name field, so names rely on
            // txtEditItem's MaxLength of 20. Shorter names are padded with spaces to exactly 20
            // bytes; "PIZZA" fills 5 bytes followed by 15 spaces.
            szValue                              = Convert.ToString(dgvMenuKey2.Rows[nLoop].Cells[1].Value);
            for(nColumnLoop = 0; nColumnLoop < szValue.Length; nColumnLoop += 1) {
                *((sbyte*)pstMenuProgram + 0x26 + nColumnLoop) = (sbyte)(szValue[nColumnLoop]);
            }
            for(; nColumnLoop < 20; nColumnLoop += 1) { //just incase...
                *((sbyte*)pstMenuProgram + 0x26 + nColumnLoop) = (sbyte)' ';
            }
            try {
                // The last two characters are the unit. A missing or unparsable value is stored as
                // preheat 0.
                szValue                              = dgvMenuKey2.Rows[nLoop].Cells[2].Value.ToString();
                szValue                              = szValue.Remove(szValue.Length - 2);  //removed °C or °F
                sValue                               = Convert.ToInt16(szValue);
            }
            catch(Exception) {
                sValue                               = 0;
            }
            // Unit byte 0 means the grid holds °F. The ADC value is byte-swapped so the buffer
            // stays big-endian, matching the swap in vLoadProgramsValues.
            if(0 == *(byte*)pstMenuProfile)
                *(short*)pstMenuProgram = (short)Module1.usEndianSwap((ushort)Module1.swMkAppFahrenheitToAdc(sValue));
            else
                *(short*)pstMenuProgram = (short)Module1.usEndianSwap((ushort)Module1.swMkAppCelsiusToAdc(sValue));
            
            for(nColumnLoop = 0; nColumnLoop < 6; nColumnLoop += 1) {
                // Each time string is converted by Module1 to seconds and stored big-endian in the
                // stage's first two bytes.
                szValue                              = Convert.ToString(dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 3].Value);
                *(short*)((byte*)pstMenuProgram + 2 + nColumnLoop * 4)  = (short)Module1.usEndianSwap((ushort)Module1.swMkConvertTimeStringToSec(szValue));
                szValue                              = Convert.ToString(dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 4].Value);
                // '%' is trimmed from both ends, so "50%" is stored as byte 50. Fan goes to +3 and
                // power to +2, the same offsets load reads.
                szTrimChar                           = new char[1] {'%'};
                szValue                              = szValue.Trim(szTrimChar);
                *((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 3) = Convert.ToByte(szValue);
                szValue                              = Convert.ToString(dgvMenuKey2.Rows[nLoop].Cells[nColumnLoop * 3 + 5].Value);
                szTrimChar                           = new char[1] {'%'};
                szValue                              = szValue.Trim(szTrimChar);
                *((byte*)pstMenuProgram + 2 + nColumnLoop * 4 + 2) = Convert.ToByte(szValue);
            }
            pstMenuProgram                       = (_MK_MK2_PROGRAM*)((byte*)pstMenuProgram + 58);
        }
        return true;
    }
}
#endregion  //  End of Save Values
//*****************************************************************************
//  UNTIL HERE : Save value from gridview to Menu Key.
//*****************************************************************************
//*****************************************************************************
//  FROM HERE : Validate & dispose dislocated edit control.
//*****************************************************************************
#region Pre-editing Stuffs
private bool bValidateInputValue() {
    //  String value will be validated from its leave event.
    int     nResetValue = 0;
    // Only the first visible editor in this order is checked. The result is false only when a
    // preheat or time value fails, after focus returns to that editor with a reset value.
    bool    bSuccess    = true;

    if(txtEditItem.Visible == true) {
        txtEditItem.Visible      = false; //  This value will be stored into its string var. on Leave event.
    }
    else if(nudEditItem.Visible == true) {
        // A rejected preheat is reset to 0 and keeps focus; the false result also blocks
        // scrolling, saving and closing.
        if(Module1.bMkValidateMk2PreheatValue((int)nudEditItem.Value) == false) {
            nudEditItem.Focus();
            nudEditItem.Value        = nResetValue;
            bSuccess               = false;
        }
        else {
            nudEditItem.Visible      = false;
        }
    }
    else if(timeEditItem.Visible == true) {
        if(Module1.bMkValidateStageTime(timeEditItem, 600) == false) {
            timeEditItem.Focus();
            // A rejected time is reset to 00:10:00, which the mm:ss picker shows as 10:00.
            timeEditItem.Value        = DateTime.Parse("00:10:00");
            bSuccess               = false;
        }
        else {
            timeEditItem.Visible     = false;
        }
    }
    else if(comEditItem.Visible == true) {
        // With no item selected, item 1 is forced; hiding the control then lets its Leave handler
        // write that item to the cell.
        if(comEditItem.SelectedIndex < 0)
            comEditItem.SelectedIndex    = 1;
        comEditItem.Visible          = false;
    }
    return bSuccess;
}
#endregion //  End of Pre-editing Stuffs

//*****************************************************************************
//  FROM HERE : Each Editable has its own validation and storing funtion here.
//*****************************************************************************
#region Editable Controls' Callbacks
//  Each field has its own validation and storing function.

//  Combo Box
private void comEditItem_Leave(object sender, EventArgs e) {
    // These Leave handlers write to the cell their editor was opened for (its Tag): under Mono the
    // grid may have selected the clicked cell before the editor is left.
    if(comEditItem.SelectedIndex < 0)
        comEditItem.SelectedIndex   = 1;
    ((DataGridViewCell)comEditItem.Tag).Value  = comEditItem.Items[comEditItem.SelectedIndex].ToString();
    ((DataGridViewCell)comEditItem.Tag).Selected   = false;
    // The cell was deselected above so a later click on it counts as a selection change and
    // reopens the editor.
    comEditItem.Visible             = false;
}

//  Name Box
private void txtEditItem_Leave(object sender, EventArgs e) {
    ((DataGridViewCell)txtEditItem.Tag).Value  = txtEditItem.Text;
    ((DataGridViewCell)txtEditItem.Tag).Selected   = false;    //will update gridview
    // The text is stored without checks here because KeyPress and the paste handler already
    // filtered its characters.
    txtEditItem.Visible             = false;
}

//  Number Up Down
private void nudEditItem_Leave(object sender, EventArgs e) {
    int     nResetValue = 0;
    string  szDegree = null;
    decimal decValue;
    unsafe {
        byte*   pucMenuKey;
        _MK_MK2_PROFILE*    pstMenuProfile;
    
        pucMenuKey       = Module1.pucMkAppGetKeyBuff();
        pstMenuProfile   = (_MK_MK2_PROFILE*)(pucMenuKey + 0x7B10);
        // The unit suffix follows the profile's unit byte, as on load.
        if(0 == *(byte*)pstMenuProfile)
            szDegree     = "°F";
        else
            szDegree     = "°C";
        // An invalid value keeps focus with the editor reset to 0, and the cell is left unchanged.
        // A valid value is written with its unit, e.g. "350°F".
        if(Module1.bMkValidateMk2PreheatValue((int)nudEditItem.Value) == false) {
            nudEditItem.Focus();
            nudEditItem.Value        = nResetValue;
        }
        else {
            decValue                               = nudEditItem.Value;
            ((DataGridViewCell)nudEditItem.Tag).Value     = Convert.ToString(decValue) + szDegree;
            ((DataGridViewCell)nudEditItem.Tag).Selected  = false;
            nudEditItem.Visible                    = false;
        }
    }
}

//  Time Picker
private void timeEditItem_Leave (object sender, EventArgs e) {
    // An invalid time resets the picker to 10:00 and keeps focus. A valid one is written as the
    // picker's mm:ss text.
    if(Module1.bMkValidateStageTime(timeEditItem, 600) == false) {
        timeEditItem.Focus();
        timeEditItem.Value       = DateTime.Parse("00:10:00");
    }
    else {
        ((DataGridViewCell)timeEditItem.Tag).Value    = timeEditItem.Text;
        ((DataGridViewCell)timeEditItem.Tag).Selected = false;  //  Need to refresh
        timeEditItem.Visible  = false;
    }
}
#endregion //  End Of Editable Control's Callbacks

//*****************************************************************************
//  UNTIL HERE : Each Editable has its own validation and storing funtion here.
//*****************************************************************************
//*****************************************************************************
//  FROM HERE : Dislocated Edit Control - DataGridViewComboBox can't be used,
//  because of its comlicated event management - e.g. Tab - next cell,
//  up arrow - to focus to cell !!!!!
//*****************************************************************************
#region  //--> Regionized Frsts. This part can be shrinked for space.

private void dgvMenuKey2_Scroll(object sender, ScrollEventArgs e) {
//  Then input value should be validated.
    if(bValidateInputValue() == false) {
        // While an editor holds an invalid value, the scroll target is set back to the old
        // position.
        e.NewValue      = e.OldValue;
    }
    else {        //  Input value is fine without any problem.
        // After a successful commit the grid is redrawn with the stored value and takes focus back
        // from the hidden editor.
        dgvMenuKey2.Refresh();
        dgvMenuKey2.Focus();
    }
}

/// <summary>
/// Ctrl shortcuts are handled here and suppressed. Paste inserts only when every clipboard
/// character passes bMkValidate402sChar, so one bad character rejects the whole paste; an empty
/// clipboard pastes nothing.
/// </summary>
private void txtEditItem_KeyDown(object sender, KeyEventArgs e) {
    int     loop;
    string  szString     = null;
    if(e.Control && e.KeyCode == Keys.A) {       //  Ctrl + 'A' or Ctrl + 'a' */
        txtEditItem.SelectAll();
        e.SuppressKeyPress       = true;
    }
    else if(e.Control && e.KeyCode == Keys.C) { //  Ctrl + 'C' or Ctrl + 'c' */
        txtEditItem.Copy();
        e.SuppressKeyPress       = true;
    }
    else if(e.Control && e.KeyCode == Keys.X) { //  Ctrl + 'X' or Ctrl + 'x' */
        txtEditItem.Cut();
        e.SuppressKeyPress       = true;
    }
    else if(e.Control && e.KeyCode == Keys.V) { //  Ctrl + 'V' or Ctrl + 'v' */
        Boolean bValidData   = true;        // Here to take clipboard data, validate it, if it's fine, paste it.
        szString   = Clipboard.GetText();
        for(loop = 0; loop < szString.Length; loop += 1) {
            if(!Module1.bMkValidate402sChar(szString[loop])) {
                bValidData  = false;
                break;
            }
        }
        if(true == bValidData) {
            txtEditItem.Paste();
        }
        e.SuppressKeyPress   = true;
    }
    else if(e.Control && e.KeyCode == Keys.Z) { //  Ctrl + 'Z' or Ctrl + 'z' */
        txtEditItem.Undo();
        e.SuppressKeyPress       = true;
    }
}
private void txtEditItem_KeyPress(object sender, KeyPressEventArgs e) {
    // Control characters such as Backspace pass through unchecked. Printable ones must pass
    // bMkValidate402sChar, or they are dropped with a message listing the allowed set.
    if(' ' > e.KeyChar)
        return;
    if(!Module1.bMkValidate402sChar(e.KeyChar)) {
        MessageBox.Show("The following characters can be used for progaram names;\n\"A B C D E F G H I J K L M N O P Q R S T U V W X Y Z 1 2 3 4 5 6 7 8 9 0 & x - + / , :\"");
        e.Handled            = true;
    }
}
#endregion // Regionized Frsts.
//*****************************************************************************
//  UNTIL HERE : Dislocated Edit Control - DataGridViewComboBox can't be used,
//  because of its comlicated event management - e.g. Tab - next cell,
//  up arrow - to focus to cell !!!!!
//*****************************************************************************
#region  ***** Menu Handlers *****

public void vPrintMenuKey() {
    unsafe {
        PaperSize objPaperSize  = null;
        Exception objException  = null;
        // Printing starts only when the print dialog returns OK.
        if(objPrintDialog.ShowDialog() == DialogResult.OK) {
            try {
                // A4 is 827 x 1169 in hundredths of an inch, printed landscape.
                objPaperSize                           = new PaperSize("A4", 827, 1169);
                objPaperSize.RawKind                   = (int)PaperKind.A4;
                objPrintDocument.DefaultPageSettings.PaperSize  = objPaperSize;
                objPrintDocument.DefaultPageSettings.Landscape  = true;
                // Print state lives in Module1 because PrintPage runs once per page and each page
                // continues where the last one stopped. It must be reset here, or a second print
                // would resume at the old index and pointer.
                Module1.nMk402s1gPrintRecIndex         = 0;
                Module1.pucMk402s1gMenuKey             = Module1.pucMkAppGetKeyBuff();
                Module1.pstMk402s1gProfile             = (_MK_MK2_PROFILE*)(Module1.pucMk402s1gMenuKey + 0x7B10);
                Module1.pstMk402s1gProgram             = (_MK_MK2_PROGRAM*)(Module1.pucMk402s1gMenuKey + 0x272);
                objPrintDocument.Print();
            }
            catch(Exception exe) {
                // Any failure while setting up or printing is shown in a message box.
                objException       = exe;
                MessageBox.Show(objException.Message);
            }
        }
    }
}
/// <summary>
/// Draws one landscape page of the listing. Page 1 adds the settings block and column titles, then
/// each page prints rows until the next row would start at or below 722 or all 500 records are
/// done, setting HasMorePages otherwise. Coordinates subtract the hard margins so positions are
/// measured from the paper edge.
/// </summary>
private unsafe void vPrintPage(PrintPageEventArgs e) {
    int     nLoop, nLoop1, nHeight, nWidth /*Page*/;
    int     nSecH1, nSecM1; //*** Section 1 Start : Key Stroke Combination Setting ***//
    int     nStageIndex = 0;   //*** Section 3 Start : Menu Item ***/
    int     nYPos;
    short   swValue = 0;
    short   swTotal;
    int     nXAdjust;
    int     nYAdjust;
    bool    bFirstPage;
    StringFormat    objSF = null;
    Font            objFont = null;
    string          szValue = null;
    Pen             objPen   = null;

    objPen      = new Pen(Color.Black, 1.0f);
    objSF       = new StringFormat();

    nXAdjust    = (int)objPrintDocument.DefaultPageSettings.HardMarginX;
    nYAdjust    = (int)objPrintDocument.DefaultPageSettings.HardMarginY;
    // Record index 0 is the only marker of the first page.
    bFirstPage  = (0 == Module1.nMk402s1gPrintRecIndex);
    if(bFirstPage) {
//*** Section 1 Start : Key Stroke Combination Setting ***//
        objFont    = new Font("Arial", 8.0f, FontStyle.Bold);
        objSF.Alignment  = StringAlignment.Near;
        objSF.LineAlignment = StringAlignment.Near;
        // The thicker 1.5 pen is set only on page 1; later pages draw their rules at 1.0.
        objPen.Width     = 1.5f;
        nSecH1     = 250 - (int)nXAdjust;
        nSecM1     = 138 - (int)nYAdjust;
        e.Graphics.DrawRectangle(objPen, nSecH1, nSecM1, 50, 70);
        nWidth  = 132 - (int)nXAdjust;
        objSF.Alignment  = StringAlignment.Near;
        e.Graphics.DrawString("Key Code", objFont, Brushes.Black, nWidth, nSecM1, objSF);
        e.Graphics.DrawString("Oven Mode", objFont, Brushes.Black, nWidth, nSecM1 + 14, objSF);
        e.Graphics.DrawString("Program Protect", objFont, Brushes.Black, nWidth, nSecM1 + 28, objSF);
        e.Graphics.DrawString("Ready Window", objFont, Brushes.Black, nWidth, nSecM1 + 42, objSF);
        e.Graphics.DrawString("Oven Preheat", objFont, Brushes.Black, nWidth, nSecM1 + 56, objSF);
        objSF.Alignment  = StringAlignment.Far;
        nHeight = 250 - (int)nXAdjust;
        // The key code is built from the low nibbles of bytes 0x264, 0x265 and 0x266 as three hex
        // digits: bytes 0x03, 0x02 and 0x01 give 0x123, printed "123".
        nLoop   = *(Module1.pucMk402s1gMenuKey + 0x264) & 0x0F;
        nLoop  |= (*(Module1.pucMk402s1gMenuKey + 0x265) << 4) & 0xF0;
        nLoop  |= (*(Module1.pucMk402s1gMenuKey + 0x266) << 8) & 0xF00;
        e.Graphics.DrawString(Convert.ToString(nLoop, 16), objFont, Brushes.Black, nHeight + 50, nSecM1, objSF);
        e.Graphics.DrawString(Convert.ToString(*((byte*)Module1.pstMk402s1gProfile + 1)), objFont, Brushes.Black, nHeight + 50, nSecM1 + 14, objSF);
        e.Graphics.DrawString(Convert.ToString(*((byte*)Module1.pstMk402s1gProfile + 2)), objFont, Brushes.Black, nHeight + 50, nSecM1 + 28, objSF);
        e.Graphics.DrawString(Convert.ToString(*((byte*)Module1.pstMk402s1gProfile + 5)), objFont, Brushes.Black, nHeight + 50, nSecM1 + 42, objSF);
        // The default preheat at 0x270 is read high byte first, the same big-endian order
        // usEndianSwap undoes for the records.
        swValue   = (short)((*(Module1.pucMk402s1gMenuKey + 0x270)) << 8);
        swValue   = (short)(swValue | *(Module1.pucMk402s1gMenuKey + 0x271));
        if(0 != *(byte*)Module1.pstMk402s1gProfile)
            szValue = Convert.ToString(Module1.swMkAppAdcToCelsius(swValue)) + "°C";
        else
            szValue = Convert.ToString(Module1.swMkAppAdcToFahrenheit(swValue)) + "°F";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 50, nSecM1 + 56, objSF);

        objFont    = new Font("Arial", 8.0f, FontStyle.Regular);
        objSF.Alignment  = StringAlignment.Near;
        szValue    = "(0-999 Menu revision number)";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 66, nSecM1, objSF);
        szValue    = "(0=Program/Manual, 1=Program)";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 66, nSecM1 + 14, objSF);
        szValue    = "(0=on, 1=off)";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 66, nSecM1 + 28, objSF);
        szValue    = "((1-13) = 15-75°C, 30-150°F)";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 66, nSecM1 + 42, objSF);
        if(0 != *(byte*)Module1.pstMk402s1gProfile)
            szValue = "(°C, Max 275°C)";
        else
            szValue = "(°F, Max 525°F)";
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nHeight + 66, nSecM1 + 56, objSF);
//*** Section 3 Start : Menu Item Title ***//
        nWidth         = 132 - (int)nXAdjust;
        // Page 1 titles start at 138 + 84 = 222, and rows begin 42 lower at 264 (minus the top
        // margin), matching the title band drawn between 222 and 264 in section 5.
        nYPos          = nSecM1 + 84;
        objSF.Alignment    = StringAlignment.Center;
        objSF.LineAlignment = StringAlignment.Center;
        objFont        = new Font("Arial", 8.0f, FontStyle.Bold);
        e.Graphics.DrawString("Number", objFont, Brushes.Black, nWidth + 24, nYPos + 35, objSF);
        e.Graphics.DrawString("Name", objFont, Brushes.Black, nWidth + 124, nYPos + 35, objSF);
        e.Graphics.DrawString("Preheat", objFont, Brushes.Black, nWidth + 208, nYPos + 35, objSF);
        e.Graphics.DrawString("Total\nProgram\nTime", objFont, Brushes.Black, nWidth + 919, nYPos + 21, objSF);
        for(nStageIndex = 0; nStageIndex < 6; nStageIndex += 1) {
            e.Graphics.DrawString("Stage" + Convert.ToString(nStageIndex + 1), objFont, Brushes.Black, nWidth + 232 + 51 + nStageIndex * 110, nYPos + 7, objSF);
            e.Graphics.DrawString("Time", objFont, Brushes.Black, nWidth + 232 + 19.5f + nStageIndex * 110, nYPos + 21, objSF);
            e.Graphics.DrawString("M", objFont, Brushes.Black, nWidth + 232 + 11 + nStageIndex * 110, nYPos + 35, objSF);
            e.Graphics.DrawString("S", objFont, Brushes.Black, nWidth + 232 + 28 + nStageIndex * 110, nYPos + 35, objSF);
            e.Graphics.DrawString("Fan", objFont, Brushes.Black, nWidth + 232 + 56 + nStageIndex * 110, nYPos + 35, objSF);
            e.Graphics.DrawString("Power", objFont, Brushes.Black, nWidth + 232 + 90 + nStageIndex * 110, nYPos + 35, objSF);
        }
//*** Section 3 End : Menu Item Title ***//
        nYPos      += 42;
    }
    else {
        nWidth      = 132 - (int)nXAdjust;
        // Later pages have no header, so rows start at 110 minus the top margin.
        nYPos       = 110 - (int)nYAdjust;
    }
//*** Section 4 Start : Menu Items ***/
    objSF.Alignment  = StringAlignment.Center;
    objSF.LineAlignment = StringAlignment.Center;
    objFont        = new Font("Arial", 8.0f, FontStyle.Regular);
    // Rows are 14 units apart. With zero hard margins, page 1 holds 33 rows (264 to 712) and later
    // pages hold 44 (110 to 712). The do-while prints at least one row per page.
    do {
        // The shading uses the global record index, so every third record is shaded even across
        // page breaks.
        if(Module1.nMk402s1gPrintRecIndex % 3 == 0) {
            e.Graphics.FillRectangle(Brushes.LightGray, nWidth, nYPos - 1, 945, 14);
        }
        e.Graphics.DrawString(Convert.ToString(Module1.nMk402s1gPrintRecIndex), objFont, Brushes.Black, nWidth + 24, nYPos + 7, objSF);
        szValue    = Module1.szMkAppMk2NameToString((byte*)Module1.pstMk402s1gProgram + 0x026);
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 124, nYPos + 7, objSF);
        if(0 != *(byte*)Module1.pstMk402s1gProfile) {
            szValue = Convert.ToString(Module1.swMkAppAdcToCelsius((short)Module1.usEndianSwap((ushort)*(short*)Module1.pstMk402s1gProgram))) + "°C";
        }
        else {
            szValue = Convert.ToString(Module1.swMkAppAdcToFahrenheit((short)Module1.usEndianSwap((ushort)*(short*)Module1.pstMk402s1gProgram))) + "°F";
        }
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 208, nYPos + 7, objSF);
        swTotal   = 0;
        for(nLoop = 0; nLoop < 6; nLoop += 1) {
            // swTotal sums the six stage times in seconds. Each stage prints minutes and
            // zero-padded seconds: 125 s gives M "2" and S "05".
            swTotal   = (short)(swTotal + Module1.usEndianSwap((ushort)*(short*)((byte*)Module1.pstMk402s1gProgram + 2 + nLoop * 4)));
            nLoop1    = Module1.usEndianSwap((ushort)*(short*)((byte*)Module1.pstMk402s1gProgram + 2 + nLoop * 4)) / 60;
            szValue   = Convert.ToString(nLoop1);
            e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 232 + 11 + nLoop * 110, nYPos + 7, objSF);
            swValue   = (short)((int)Module1.usEndianSwap((ushort)*(short*)((byte*)Module1.pstMk402s1gProgram + 2 + nLoop * 4)) % 60);
            if(10 > swValue)
                szValue   = "0";
            else
                szValue   = "";
            szValue   = szValue + Convert.ToString(swValue);
            e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 232 + 28 + nLoop * 110, nYPos + 7, objSF);
            szValue   = Convert.ToString(*((byte*)Module1.pstMk402s1gProgram + 2 + nLoop * 4 + 3)) + "%";
            e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 232 + 56 + nLoop * 110, nYPos + 7, objSF);
            szValue   = Convert.ToString(*((byte*)Module1.pstMk402s1gProgram + 2 + nLoop * 4 + 2)) + "%";
            e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 232 + 90 + nLoop * 110, nYPos + 7, objSF);
        }
        // The total prints as minutes, a space, then two-digit seconds: 725 s gives "12 05".
        swValue    = (short)(swTotal / 60);
        szValue    = Convert.ToString(swValue) + " ";
        swValue    = (short)(swTotal % 60);
        if(10 > swValue)
            szValue    = szValue + "0";
        szValue    = szValue + Convert.ToString(swValue);
        e.Graphics.DrawString(szValue, objFont, Brushes.Black, nWidth + 919, nYPos + 7, objSF);
        nYPos        += 14;
        Module1.nMk402s1gPrintRecIndex       += 1;
        // The shared pointer advances 58 bytes so the next page resumes at the following record.
        Module1.pstMk402s1gProgram           = (_MK_MK2_PROGRAM*)((byte*)Module1.pstMk402s1gProgram + 58);

    } while(722 > nYPos && 500 > Module1.nMk402s1gPrintRecIndex);
//*** Section 4 End : Menu Items ***/
    bool    bFinished;
    if(500 > Module1.nMk402s1gPrintRecIndex) {
        bFinished      = false;
        e.HasMorePages = true;
    }
    else {
        bFinished      = true;
        // nStageIndex is reused as the bottom y of the vertical rules: the position after the last
        // row when finished, otherwise 724, just below the row limit.
        nStageIndex          = nYPos;
    }

//*** Section 5 Start : Printing Format ***//
    if(bFirstPage) {
        nWidth = 132 - (int)nXAdjust;
        nYPos  = 222 - (int)nYAdjust;
        e.Graphics.DrawLine(objPen, nWidth, nYPos, nWidth + 945, nYPos);
        e.Graphics.DrawLine(objPen, nWidth, nYPos + 42, nWidth + 945, nYPos + 42);
    }
    else {
        nWidth = 132 - (int)nXAdjust;
        nYPos  = 110 - (int)nYAdjust - 1;
    }
    if(false == bFinished) {
        nStageIndex           = 724;
    }
    else {
        // On the last page a closing horizontal line is drawn half a pen width above that bottom
        // so it meets the vertical rules.
        e.Graphics.DrawLine(objPen, nWidth, nStageIndex - objPen.Width / 2, nWidth + 945, nStageIndex - objPen.Width / 2);
    }
    // Vertical rules bound number (0-48), name (48-184), preheat (184-232) and six 110-wide stage
    // groups. Since 232 + 6*110 = 892, the total column runs from 892 to 945.
    e.Graphics.DrawLine(objPen, nWidth, nYPos, nWidth, nStageIndex);
    e.Graphics.DrawLine(objPen, nWidth + 48, nYPos, nWidth + 48, nStageIndex);
    e.Graphics.DrawLine(objPen, nWidth + 184, nYPos, nWidth + 184, nStageIndex);
    e.Graphics.DrawLine(objPen, nWidth + 232, nYPos, nWidth + 232, nStageIndex);
    e.Graphics.DrawLine(objPen, nWidth + 945, nYPos, nWidth + 945, nStageIndex);     //  Total Programme Time
    for(nLoop = 0; nLoop < 6; nLoop += 1) {
        e.Graphics.DrawLine(objPen, nWidth + 232 + (nLoop + 1) * 110, nYPos, nWidth + 232 + (nLoop + 1) * 110, nStageIndex);
    }
//*** Section 5 End : Printing Format ***//
}
#endregion  //  End of Printing Routine.

//*****************************************************************************
//  FROM HERE : Menu Event Handlers
//*****************************************************************************
#region Menu Event Handlers
private void btnConfiguration_Click(object sender, EventArgs e) {
    // Reconfiguring saves the grid first and may close this form for an oven switch.
    vEditConfiguration();
}
#endregion  //  End of Menu Event Handler
//*****************************************************************************
//  UNTIL HERE : Menu Event Handlers
//*****************************************************************************

private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e) {
     // Module1 sets the page units before drawing, and every coordinate in vPrintPage is given in
     // those units.
     Module1.vSetPrintUnits(e.Graphics);
     vPrintPage(e);
}
}   //  End of public class MK_frm402S1GDataEntry 
}   //  End of namespace MenuConnect
