/*
 * Shows and edits the program table of a menu key buffer for two oven types as a grid: one row per
 * program, then Time, Pwr and Temp for each of three stages. vInitialization builds the rows, and
 * vLoadProgramsValues turns the _MK_MK1_PROGRAM records in Module1's key buffer into cell text
 * through lookup lists. Selecting a cell opens a floating time picker or combo box over it. Its
 * Leave handler writes the text back to the cell, and bSaveProgramsValues turns the cell text back
 * into seconds and list indexes in the buffer. bValidateInputValue must pass before saving,
 * scrolling or closing. Printing resets Module1.nMk401PrintProgramIndex and then draws each page
 * through vMkAppPrintGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace MenuConnect
{
	public partial class MK_frm400_500DataEntry : Form
	{
		/// <summary>
		/// Shared drop-down editor for power and temperature cells; its Tag holds the cell it will
		/// write to.
		/// </summary>
		private ComboBox comEditItem;

		/// <summary>
		/// Floating editor for time cells, shown as "mm:ss"; its Tag holds the cell it will write
		/// to.
		/// </summary>
		private DateTimePicker timeEditItem;

		/// <summary>
		/// Stage headers sit over the three-column groups. Example: grid X 12 plus the 120-px
		/// program column gives 132, so Stage 1 starts at 133 and spans 181 px, about three 60-px
		/// columns.
		/// </summary>
		private Label lblStage1;

		private Label lblStage2;

		private Label lblStage3;

		private Button btnConfiguration;

		/// <summary>
		/// Column 0 holds the program number; columns 1 to 9 repeat Time, Pwr, Temp for stages 1 to
		/// 3.
		/// </summary>
		private DataGridView dgvMenuKeyOne;

		private DataGridViewTextBoxColumn colProgram;

		private DataGridViewTextBoxColumn colTime0;

		private DataGridViewTextBoxColumn colPwr0;

		private DataGridViewTextBoxColumn colTemp0;

		private DataGridViewTextBoxColumn colTime1;

		private DataGridViewTextBoxColumn colPwr1;

		private DataGridViewTextBoxColumn colTemp1;

		private DataGridViewTextBoxColumn colTime2;

		private DataGridViewTextBoxColumn colPwr2;

		private DataGridViewTextBoxColumn colTemp2;

		/// <summary>
		/// Disposed by vDisposeComponents when not null.
		/// </summary>
		private Container components;

		/// <summary>
		/// When true, vInitialization shows the configuration dialog before building the grid.
		/// </summary>
		private bool bIsNewFile;

		/// <summary>
		/// Only 0 and 2 are handled; the value picks the title suffix and the temperature lists.
		/// </summary>
		private byte ucOvenType;

		private PrintPreviewDialog objPrintPreviewDialog;

		private PrintDocument objPrintDocument;

		private PrintDialog objPrintDialog;

		/// <summary>
		/// Set by vInitialization: true when the new-file configuration dialog returns OK, false on
		/// cancel or an unknown oven type.
		/// </summary>
		public bool bIsInitialized;

		public MK_frm400_500DataEntry([MarshalAs(UnmanagedType.U1)] bool _bIsNewFile, byte _ucOvenType)
		{
			// If building or initializing throws, the form is disposed before the exception leaves
			// the constructor.
			bool flag = false;
			try
			{
				this.InitializeComponent();
				// Both fields must be set before vInitialization, which reads them to choose the
				// dialog, the row count and the title.
				this.bIsNewFile = _bIsNewFile;
				this.ucOvenType = _ucOvenType;
				this.vInitialization();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Called from Dispose(true) before the base form is disposed.
		/// </summary>
		private void vDisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Builds the controls. The grid's EditMode is EditProgrammatically, so its own cell
		/// editors never open and all editing goes through the two hidden controls at the bottom of
		/// the form.
		/// </summary>
		[DebuggerStepThrough]
		public void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MK_frm400_500DataEntry));
			this.dgvMenuKeyOne = new DataGridView();
			this.comEditItem = new ComboBox();
			this.timeEditItem = new DateTimePicker();
			this.lblStage1 = new Label();
			this.lblStage2 = new Label();
			this.lblStage3 = new Label();
			this.btnConfiguration = new Button();
			this.colProgram = new DataGridViewTextBoxColumn();
			this.colTime0 = new DataGridViewTextBoxColumn();
			this.colPwr0 = new DataGridViewTextBoxColumn();
			this.colTemp0 = new DataGridViewTextBoxColumn();
			this.colTime1 = new DataGridViewTextBoxColumn();
			this.colPwr1 = new DataGridViewTextBoxColumn();
			this.colTemp1 = new DataGridViewTextBoxColumn();
			this.colTime2 = new DataGridViewTextBoxColumn();
			this.colPwr2 = new DataGridViewTextBoxColumn();
			this.colTemp2 = new DataGridViewTextBoxColumn();
			this.objPrintPreviewDialog = new PrintPreviewDialog();
			this.objPrintDocument = new PrintDocument();
			this.objPrintDialog = new PrintDialog();
			((ISupportInitialize)this.dgvMenuKeyOne).BeginInit();
			base.SuspendLayout();
			this.comEditItem.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comEditItem.FormattingEnabled = true;
			this.comEditItem.Location = new Point(77, 480);
			this.comEditItem.Name = "comEditItem";
			this.comEditItem.Size = new Size(59, 21);
			this.comEditItem.TabIndex = 45;
			this.comEditItem.Visible = false;
			this.comEditItem.Leave += new EventHandler(this.comEditItem_Leave);
			this.timeEditItem.CustomFormat = "mm:ss";
			this.timeEditItem.Format = DateTimePickerFormat.Custom;
			this.timeEditItem.Location = new Point(12, 480);
			this.timeEditItem.Name = "timeEditItem";
			this.timeEditItem.ShowUpDown = true;
			this.timeEditItem.Size = new Size(59, 20);
			this.timeEditItem.TabIndex = 44;
			this.timeEditItem.TabStop = false;
			this.timeEditItem.Value = new DateTime(2010, 11, 1, 12, 48, 48, 0);
			this.timeEditItem.Visible = false;
			this.timeEditItem.Leave += new EventHandler(this.timeEditItem_Leave);
			this.lblStage1.BackColor = SystemColors.ControlLight;
			this.lblStage1.BorderStyle = BorderStyle.FixedSingle;
			this.lblStage1.Location = new Point(133, 9);
			this.lblStage1.Name = "lblStage1";
			this.lblStage1.Size = new Size(181, 23);
			this.lblStage1.TabIndex = 43;
			this.lblStage1.Text = "Stage 1";
			this.lblStage1.TextAlign = ContentAlignment.MiddleCenter;
			this.lblStage2.BackColor = SystemColors.ControlLight;
			this.lblStage2.BorderStyle = BorderStyle.FixedSingle;
			this.lblStage2.Location = new Point(313, 9);
			this.lblStage2.Name = "lblStage2";
			this.lblStage2.Size = new Size(181, 23);
			this.lblStage2.TabIndex = 42;
			this.lblStage2.Text = "Stage 2";
			this.lblStage2.TextAlign = ContentAlignment.MiddleCenter;
			this.lblStage3.BackColor = SystemColors.ControlLight;
			this.lblStage3.BorderStyle = BorderStyle.FixedSingle;
			this.lblStage3.Location = new Point(493, 9);
			this.lblStage3.Name = "lblStage3";
			this.lblStage3.Size = new Size(180, 23);
			this.lblStage3.TabIndex = 41;
			this.lblStage3.Text = "Stage 3";
			this.lblStage3.TextAlign = ContentAlignment.MiddleCenter;
			this.btnConfiguration.Location = new Point(309, 480);
			this.btnConfiguration.Name = "btnConfiguration";
			this.btnConfiguration.Size = new Size(86, 24);
			this.btnConfiguration.TabIndex = 40;
			this.btnConfiguration.Text = "Configuration";
			this.btnConfiguration.UseVisualStyleBackColor = true;
			this.btnConfiguration.Click += new EventHandler(this.btnConfiguration_Click);
			this.dgvMenuKeyOne.AllowUserToAddRows = false;
			this.dgvMenuKeyOne.AllowUserToDeleteRows = false;
			this.dgvMenuKeyOne.AllowUserToResizeColumns = false;
			this.dgvMenuKeyOne.AllowUserToResizeRows = false;
			this.dgvMenuKeyOne.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
			columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			columnHeadersCellStyle.BackColor = SystemColors.Control;
			columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
			columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvMenuKeyOne.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
			this.dgvMenuKeyOne.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvMenuKeyOne.Columns.AddRange(new DataGridViewColumn[]
			{
				this.colProgram,
				this.colTime0,
				this.colPwr0,
				this.colTemp0,
				this.colTime1,
				this.colPwr1,
				this.colTemp1,
				this.colTime2,
				this.colPwr2,
				this.colTemp2
			});
			this.dgvMenuKeyOne.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dgvMenuKeyOne.EnableHeadersVisualStyles = false;
			this.dgvMenuKeyOne.Location = new Point(12, 31);
			this.dgvMenuKeyOne.MultiSelect = false;
			this.dgvMenuKeyOne.Name = "dgvMenuKeyOne";
			this.dgvMenuKeyOne.RowHeadersVisible = false;
			this.dgvMenuKeyOne.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dgvMenuKeyOne.ShowCellToolTips = false;
			this.dgvMenuKeyOne.ShowEditingIcon = false;
			this.dgvMenuKeyOne.ShowRowErrors = false;
			this.dgvMenuKeyOne.Size = new Size(680, 443);
			this.dgvMenuKeyOne.TabIndex = 46;
			this.dgvMenuKeyOne.TabStop = false;
			this.dgvMenuKeyOne.Scroll += new ScrollEventHandler(this.dgvMenuKeyOne_Scroll);
			this.dgvMenuKeyOne.SelectionChanged += new EventHandler(this.dgvMenuKeyOne_SelectionChanged);
			this.colProgram.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle programCellStyle = new DataGridViewCellStyle();
			programCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colProgram.DefaultCellStyle = programCellStyle;
			this.colProgram.HeaderText = "Program";
			this.colProgram.Name = "colProgram";
			this.colProgram.Resizable = DataGridViewTriState.False;
			this.colProgram.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colProgram.Width = 120;
			this.colTime0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle time0CellStyle = new DataGridViewCellStyle();
			time0CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTime0.DefaultCellStyle = time0CellStyle;
			this.colTime0.HeaderText = "Time";
			this.colTime0.Name = "colTime0";
			this.colTime0.Resizable = DataGridViewTriState.False;
			this.colTime0.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTime0.Width = 60;
			this.colPwr0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle pwr0CellStyle = new DataGridViewCellStyle();
			pwr0CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colPwr0.DefaultCellStyle = pwr0CellStyle;
			this.colPwr0.HeaderText = "Pwr";
			this.colPwr0.Name = "colPwr0";
			this.colPwr0.Resizable = DataGridViewTriState.False;
			this.colPwr0.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colPwr0.Width = 60;
			this.colTemp0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle temp0CellStyle = new DataGridViewCellStyle();
			temp0CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTemp0.DefaultCellStyle = temp0CellStyle;
			this.colTemp0.HeaderText = "Temp";
			this.colTemp0.Name = "colTemp0";
			this.colTemp0.Resizable = DataGridViewTriState.False;
			this.colTemp0.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTemp0.Width = 60;
			this.colTime1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle time1CellStyle = new DataGridViewCellStyle();
			time1CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTime1.DefaultCellStyle = time1CellStyle;
			this.colTime1.HeaderText = "Time";
			this.colTime1.Name = "colTime1";
			this.colTime1.Resizable = DataGridViewTriState.False;
			this.colTime1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTime1.Width = 60;
			this.colPwr1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle pwr1CellStyle = new DataGridViewCellStyle();
			pwr1CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colPwr1.DefaultCellStyle = pwr1CellStyle;
			this.colPwr1.HeaderText = "Pwr";
			this.colPwr1.Name = "colPwr1";
			this.colPwr1.Resizable = DataGridViewTriState.False;
			this.colPwr1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colPwr1.Width = 60;
			this.colTemp1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle temp1CellStyle = new DataGridViewCellStyle();
			temp1CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTemp1.DefaultCellStyle = temp1CellStyle;
			this.colTemp1.HeaderText = "Temp";
			this.colTemp1.Name = "colTemp1";
			this.colTemp1.Resizable = DataGridViewTriState.False;
			this.colTemp1.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTemp1.Width = 60;
			this.colTime2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle time2CellStyle = new DataGridViewCellStyle();
			time2CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTime2.DefaultCellStyle = time2CellStyle;
			this.colTime2.HeaderText = "Time";
			this.colTime2.Name = "colTime2";
			this.colTime2.Resizable = DataGridViewTriState.False;
			this.colTime2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTime2.Width = 60;
			this.colPwr2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle pwr2CellStyle = new DataGridViewCellStyle();
			pwr2CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colPwr2.DefaultCellStyle = pwr2CellStyle;
			this.colPwr2.HeaderText = "Pwr";
			this.colPwr2.Name = "colPwr2";
			this.colPwr2.Resizable = DataGridViewTriState.False;
			this.colPwr2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colPwr2.Width = 60;
			this.colTemp2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			DataGridViewCellStyle temp2CellStyle = new DataGridViewCellStyle();
			temp2CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.colTemp2.DefaultCellStyle = temp2CellStyle;
			this.colTemp2.HeaderText = "Temp";
			this.colTemp2.Name = "colTemp2";
			this.colTemp2.Resizable = DataGridViewTriState.False;
			this.colTemp2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colTemp2.Width = 60;
			this.objPrintPreviewDialog.AutoScrollMargin = new Size(0, 0);
			this.objPrintPreviewDialog.AutoScrollMinSize = new Size(0, 0);
			this.objPrintPreviewDialog.ClientSize = new Size(400, 300);
			this.objPrintPreviewDialog.Document = this.objPrintDocument;
			this.objPrintPreviewDialog.Enabled = true;
			this.objPrintPreviewDialog.Icon = (Icon)componentResourceManager.GetObject("objPrintPreviewDialog.Icon");
			this.objPrintPreviewDialog.Name = "PrintPreviewDialog";
			this.objPrintPreviewDialog.Visible = false;
			this.objPrintDocument.PrintPage += new PrintPageEventHandler(this.objPrintDocument_PrintPage);
			this.objPrintDialog.Document = this.objPrintDocument;
			this.objPrintDialog.UseEXDialog = true;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(704, 517);
			this.Controls.Add(this.comEditItem);
			this.Controls.Add(this.timeEditItem);
			this.Controls.Add(this.btnConfiguration);
			this.Controls.Add(this.dgvMenuKeyOne);
			this.Controls.Add(this.lblStage1);
			this.Controls.Add(this.lblStage2);
			this.Controls.Add(this.lblStage3);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MK_frm400_500DataEntry";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MenuKeyOne - ";
			this.FormClosed += new FormClosedEventHandler(this.MK_frm400_500DataEntry_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.MK_frm400_500DataEntry_FormClosing);
			((ISupportInitialize)this.dgvMenuKeyOne).EndInit();
			base.ResumeLayout(false);
		}

		private void vInitialization()
		{
			MK_frm400_500Configuration objConfiguration = null;
			// For a new file the configuration dialog must be accepted first; cancelling leaves
			// bIsInitialized false and the grid without rows.
			if (this.bIsNewFile)
			{
				objConfiguration = new MK_frm400_500Configuration(this.ucOvenType);
				if (objConfiguration.ShowDialog() == DialogResult.OK)
				{
					this.bIsInitialized = true;
				}
				else
				{
					this.bIsInitialized = false;
					return;
				}
			}
			// Both known oven types get 99 program rows; any other type leaves the grid empty and
			// bIsInitialized false.
			int num;
			switch (this.ucOvenType)
			{
			case 0:
				num = 99;
				this.Text += "400";
				break;
			case 2:
				num = 99;
				this.Text += "500";
				break;
			default:
				this.bIsInitialized = false;
				return;
			}
			// One call adds all 99 blank rows.
			this.dgvMenuKeyOne.Rows.Add(num);
			int num2 = 0;
			while (num2 < this.dgvMenuKeyOne.RowCount)
			{
				// Each row gets a fixed-width font, so digits in times line up.
				this.dgvMenuKeyOne.Rows[num2].DefaultCellStyle.Font = new Font("Courier New", 8f);
				DataGridViewCell programCell = this.dgvMenuKeyOne.Rows[num2].Cells[0];
				// Cell values start as null, so this sets the program number from 1 up.
				programCell.Value += Convert.ToString(num2 + 1);
				num2++;
			}
			// Rows must exist first: vLoadProgramsValues walks RowCount, and vUiDpiScale reads
			// Rows[0].
			this.vLoadProgramsValues();
			this.vUiDpiScale();
		}

		/// <summary>
		/// The dialog result is ignored; btnConfiguration_Click reloads the grid whatever the
		/// dialog returns.
		/// </summary>
		private void vEditConfiguration()
		{
			MK_frm400_500Configuration objConfiguration = null;
			objConfiguration = new MK_frm400_500Configuration(this.ucOvenType);
			objConfiguration.ShowDialog();
		}

		/// <summary>
		/// Expects the form to be an MDI child of an MK_frmMdiParent.
		/// </summary>
		private void vParentEnableNewFile()
		{
			((MK_frmMdiParent)base.MdiParent).vEnableNewFile();
		}

		/// <summary>
		/// Validation runs first, so an open editor with a bad value stops closing before
		/// Module1.bMkSaveBeforeClosing is reached; false cancels the close.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool bFormClosing()
		{
			bool result;
			if (!this.bValidateInputValue())
			{
				result = false;
			}
			else
			{
				result = Module1.bMkSaveBeforeClosing(this);
			}
			return result;
		}

		/// <summary>
		/// Runs on every SelectionChanged and opens the editor that fits the first selected cell;
		/// MultiSelect is off, so at most one cell is selected.
		/// </summary>
		private unsafe void vEditGridViewValue()
		{
			byte** ppucMenuKeyPwr = null;
			// The profile is read from the key buffer at a fixed offset of 2024 bytes; its
			// ucTempUnit picks the Celsius or Fahrenheit temperature list.
			_MK_MK1_PROFILE* pstMenuKeyProfile = (_MK_MK1_PROFILE*)((byte*)Module1.pucMkAppGetKeyBuff() + 2024);
			// No cell is selected after a Leave handler drops its cell's selection, so nothing
			// opens then.
			if (this.dgvMenuKeyOne.SelectedCells.Count <= 0)
			{
				return;
			}
			int rowIndex = this.dgvMenuKeyOne.SelectedCells[0].RowIndex;
			int columnIndex = this.dgvMenuKeyOne.SelectedCells[0].ColumnIndex;
			// The program-name column is never edited; dropping the selection and moving focus
			// keeps an editor from opening over it.
			if (0 == columnIndex)
			{
				this.dgvMenuKeyOne.SelectedCells[0].Selected = false;
				this.Focus();
				return;
			}
			// The editors are children of the form, not the grid, so the point is built in form
			// coordinates. Example: column 4 (stage 2 Time) gives X = 12 + 2 + 120 + 60 * 3 = 314.
			Point p = default(Point);
			p.X = this.dgvMenuKeyOne.Location.X + 2;
			// X sums the widths of all columns left of the selected one; the extra 2 pixels allow
			// for the grid border.
			for (int i = 0; i < columnIndex; i++)
			{
				p.X += this.dgvMenuKeyOne.Rows[rowIndex].Cells[i].Size.Width;
			}
			// Converts the selected row to a visible row index, assuming every row has the height
			// of row 0; the editor is placed over that row. Example: 22-px rows scrolled by 110 px
			// put row 7 in visible slot 2.
			int num = rowIndex - this.dgvMenuKeyOne.VerticalScrollingOffset / this.dgvMenuKeyOne.Rows[0].Height;
			// Y skips the header and the visible rows above, plus 1 pixel. Example: a 20-px header
			// with 22-px rows in visible slot 2 gives 31 + 20 + 44 + 1 = 96.
			p.Y = this.dgvMenuKeyOne.Location.Y + this.dgvMenuKeyOne.ColumnHeadersHeight + num * this.dgvMenuKeyOne.Rows[0].Height + 1;
			string text = Convert.ToString(this.dgvMenuKeyOne.SelectedCells[0].Value);
			// Columns repeat as Time, Pwr, Temp from column 1 onward, so column % 3 gives 1 for
			// time, 2 for power and 0 for temperature. Column 0 is the program name and is handled
			// before this point.
			if (columnIndex % 3 == 1)
			{
				try
				{
					// The cell holds "mm:ss" while the picker parses a full time, so a zero hour
					// is put in front. Text that will not parse falls back to zero.
					this.timeEditItem.Value = DateTime.Parse("00:" + Convert.ToString(text));
				}
				catch (Exception)
				{
					this.timeEditItem.Value = DateTime.Parse("00:00:00");
				}
				this.timeEditItem.Location = p;
				// The Tag keeps the target cell so Leave writes to it even after the selection
				// changes.
				this.timeEditItem.Tag = this.dgvMenuKeyOne.SelectedCells[0];
				this.timeEditItem.Visible = true;
				this.timeEditItem.Focus();
			}
			else if (columnIndex % 3 == 2)
			{
				// The list is rebuilt each time because the power and temperature columns share
				// this combo box.
				this.comEditItem.Items.Clear();
				ppucMenuKeyPwr = Module1.pucMkAppGetMenuKeyOnePwr();
				// The list is an array of pointers ended by a null pointer. Each entry is a
				// zero-terminated byte string, and every byte becomes one char.
				while (*ppucMenuKeyPwr != null)
				{
					byte* pucPwr = *ppucMenuKeyPwr;
					ppucMenuKeyPwr++;
					// text is reused as the buffer for each decoded entry, so the cell text is
					// read again from the cell below.
					text = "";
					while (*pucPwr != 0)
					{
						ushort usChar = (ushort)(*pucPwr);
						pucPwr++;
						text += (char)usChar;
					}
					this.comEditItem.Items.Add(text);
				}
				// In DropDownList style, setting Text selects a matching item; text with no match
				// leaves SelectedIndex at -1.
				this.comEditItem.Text = Convert.ToString(this.dgvMenuKeyOne.SelectedCells[0].Value);
				// When the cell text is not in the list, the first entry is chosen so that Leave
				// always finds an index.
				if (this.comEditItem.SelectedIndex < 0)
				{
					this.comEditItem.SelectedIndex = 0;
				}
				this.comEditItem.Location = p;
				this.comEditItem.Tag = this.dgvMenuKeyOne.SelectedCells[0];
				this.comEditItem.Visible = true;
				this.comEditItem.Focus();
			}
			else if (columnIndex % 3 == 0)
			{
				// For an oven type other than 0 or 2 the pointer stays null and the loop below
				// reads through it; vInitialization returns early for such types, so the grid is
				// never filled for them.
				switch (this.ucOvenType)
				{
				case 0:
					if (pstMenuKeyProfile->ucTempUnit == 1)
					{
						ppucMenuKeyPwr = Module1.pucMkAppGetMenuKeyOne400TempC();
					}
					else
					{
						ppucMenuKeyPwr = Module1.pucMkAppGetMenuKeyOne400TempF();
					}
					break;
				case 2:
					if (pstMenuKeyProfile->ucTempUnit == 1)
					{
						ppucMenuKeyPwr = Module1.pucMkAppGetMenuKeyOne500TempC();
					}
					else
					{
						ppucMenuKeyPwr = Module1.pucMkAppGetMenuKeyOne500TempF();
					}
					break;
				}
				this.comEditItem.Items.Clear();
				// Same null-ended pointer list and byte-per-char decoding as the power list.
				while (*ppucMenuKeyPwr != null)
				{
					byte* pucPwr = *ppucMenuKeyPwr;
					ppucMenuKeyPwr++;
					text = "";
					while (*pucPwr != 0)
					{
						ushort usChar = (ushort)(*pucPwr);
						pucPwr++;
						text += (char)usChar;
					}
					this.comEditItem.Items.Add(text);
				}
				this.comEditItem.Text = Convert.ToString(this.dgvMenuKeyOne.SelectedCells[0].Value);
				if (this.comEditItem.SelectedIndex < 0)
				{
					this.comEditItem.SelectedIndex = 0;
				}
				this.comEditItem.Location = p;
				this.comEditItem.Tag = this.dgvMenuKeyOne.SelectedCells[0];
				this.comEditItem.Visible = true;
				this.comEditItem.Focus();
			}
		}

		/// <summary>
		/// Checks whichever editor is visible. Only the time picker can fail; the combo box path
		/// hides the box and returns true. With no editor open, the result is true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool bValidateInputValue()
		{
			bool result = true;
			if (this.timeEditItem.Visible)
			{
				// Stage time is checked against 600; on failure the picker keeps focus and is
				// reset to 10:00, so closing or scrolling stays blocked until the value passes.
				if (!Module1.bMkValidateStageTime(this.timeEditItem, 600))
				{
					this.timeEditItem.Focus();
					this.timeEditItem.Value = DateTime.Parse("00:10:00");
					result = false;
				}
				else
				{
					this.timeEditItem.Visible = false;
				}
			}
			else
			{
				if (this.comEditItem.Visible)
				{
					if (this.comEditItem.SelectedIndex < 0)
					{
						// Falls back to the second list entry, matching comEditItem_Leave.
						this.comEditItem.SelectedIndex = 1;
					}
					this.comEditItem.Visible = false;
				}
			}
			return result;
		}

		private void vUiDpiScale()
		{
			float fGetHorizontalScale = Module1.fGetHorizontalScale();
			float fGetVerticalScale = Module1.fGetVerticalScale();
			// Scaling runs only when a factor differs from 1. Grid height is fixed at header plus
			// 19 rows plus 2 pixels, and the button and window are placed from the resized grid,
			// so the grid must be scaled first.
			if (1.0 != (double)fGetHorizontalScale || 1.0 != (double)fGetVerticalScale)
			{
				// The header is scaled first because the grid height below is built from it.
				this.dgvMenuKeyOne.ColumnHeadersHeight = (int)Math.Round(this.dgvMenuKeyOne.ColumnHeadersHeight * (double)fGetVerticalScale);
				for (int i = 0; i < this.dgvMenuKeyOne.ColumnCount; i++)
				{
					// Each width is scaled and rounded on its own. Example: at 1.25 the program
					// column goes 120 to 150 and each stage column 60 to 75.
					this.dgvMenuKeyOne.Columns[i].Width = (int)Math.Round((double)((float)this.dgvMenuKeyOne.Columns[i].Width) * (double)fGetHorizontalScale);
				}
				Size size = default(Size);
				// Width is truncated, not rounded.
				size.Width = (int)((double)((float)this.dgvMenuKeyOne.Size.Width) * (double)fGetHorizontalScale);
				// Uses Rows[0], so the grid must already hold rows; vInitialization adds them
				// before this call.
				size.Height = this.dgvMenuKeyOne.ColumnHeadersHeight + this.dgvMenuKeyOne.Rows[0].Height * 19 + 2;
				this.dgvMenuKeyOne.Size = size;
				Point location = default(Point);
				location.X = (int)Math.Round(this.dgvMenuKeyOne.Location.X * (double)fGetHorizontalScale);
				location.Y = (int)Math.Round(this.dgvMenuKeyOne.Location.Y * (double)fGetVerticalScale);
				this.dgvMenuKeyOne.Location = location;
				size.Width = (int)Math.Round(this.btnConfiguration.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.btnConfiguration.Size.Height * (double)fGetVerticalScale);
				this.btnConfiguration.Size = size;
				location.X = (int)Math.Round(this.btnConfiguration.Location.X * (double)fGetHorizontalScale);
				// The button sits 6 scaled pixels below the grid's bottom edge. Example: at
				// vertical scale 1.5 the gap is 9 pixels.
				location.Y = this.dgvMenuKeyOne.Location.Y + this.dgvMenuKeyOne.Size.Height + (int)(6.0 * (double)fGetVerticalScale);
				this.btnConfiguration.Location = location;
				// Window height is the button's bottom edge plus 38 scaled pixels of margin.
				size.Width = (int)((double)((float)this.Size.Width) * (double)fGetHorizontalScale);
				size.Height = this.btnConfiguration.Location.Y + this.btnConfiguration.Size.Height + (int)(38.0 * (double)fGetVerticalScale);
				base.Size = size;
				size.Width = (int)Math.Round(this.lblStage1.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.lblStage1.Size.Height * (double)fGetVerticalScale);
				this.lblStage1.Size = size;
				location.X = (int)Math.Round(this.lblStage1.Location.X * (double)fGetHorizontalScale);
				location.Y = (int)Math.Round(this.lblStage1.Location.Y * (double)fGetVerticalScale);
				this.lblStage1.Location = location;
				size.Width = (int)Math.Round(this.lblStage2.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.lblStage2.Size.Height * (double)fGetVerticalScale);
				this.lblStage2.Size = size;
				location.X = (int)Math.Round(this.lblStage2.Location.X * (double)fGetHorizontalScale);
				location.Y = (int)Math.Round(this.lblStage2.Location.Y * (double)fGetVerticalScale);
				this.lblStage2.Location = location;
				size.Width = (int)Math.Round(this.lblStage3.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.lblStage3.Size.Height * (double)fGetVerticalScale);
				this.lblStage3.Size = size;
				location.X = (int)Math.Round(this.lblStage3.Location.X * (double)fGetHorizontalScale);
				location.Y = (int)Math.Round(this.lblStage3.Location.Y * (double)fGetVerticalScale);
				this.lblStage3.Location = location;
				// Editors are only resized here; vEditGridViewValue sets their location each time
				// they open.
				size.Width = (int)Math.Round(this.comEditItem.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.comEditItem.Size.Height * (double)fGetVerticalScale);
				this.comEditItem.Size = size;
				size.Width = (int)Math.Round(this.timeEditItem.Size.Width * (double)fGetHorizontalScale);
				size.Height = (int)Math.Round(this.timeEditItem.Size.Height * (double)fGetVerticalScale);
				this.timeEditItem.Size = size;
			}
		}

		/// <summary>
		/// Cancelling the print dialog prints nothing. An exception from setting up or printing is
		/// shown in a message box.
		/// </summary>
		public void vPrintMenuKey()
		{
			PaperSize paperSize = null;
			Exception ex = null;
			if (this.objPrintDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// A4 in hundredths of an inch, 8.27 by 11.69 inches; RawKind 9 is the A4 paper
					// kind.
					paperSize = new PaperSize("A4", 827, 1169);
					paperSize.RawKind = 9;
					this.objPrintDocument.DefaultPageSettings.PaperSize = paperSize;
					// The page counter is reset before printing so pages start at the first
					// program.
					Module1.nMk401PrintProgramIndex = 0;
					// Print raises PrintPage once for each page.
					this.objPrintDocument.Print();
				}
				catch (Exception ex2)
				{
					ex = ex2;
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void btnConfiguration_Click(object sender, EventArgs e)
		{
			// Grid values are saved before the dialog and reloaded after it, so the dialog works
			// on current data and its changes show up in the grid.
			this.bSaveProgramsValues();
			this.vEditConfiguration();
			this.vLoadProgramsValues();
		}

		/// <summary>
		/// Runs after the close has passed bFormClosing.
		/// </summary>
		private void MK_frm400_500DataEntry_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.vParentEnableNewFile();
		}

		private void MK_frm400_500DataEntry_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is cancelled when validation fails or bMkSaveBeforeClosing returns false.
			if (!this.bFormClosing())
			{
				e.Cancel = true;
				base.Cursor = Cursors.Default;
			}
		}

		private void comEditItem_Leave(object sender, EventArgs e)
		{
			if (this.comEditItem.SelectedIndex < 0)
			{
				this.comEditItem.SelectedIndex = 1;
			}
			// The chosen text is written straight into the cell; deselecting it lets the same cell
			// be picked again to raise SelectionChanged.
			((DataGridViewCell)comEditItem.Tag).Value = this.comEditItem.Items[this.comEditItem.SelectedIndex].ToString();
			((DataGridViewCell)comEditItem.Tag).Selected = false;
			this.comEditItem.Visible = false;
		}

		/// <summary>
		/// An invalid time returns focus to the picker, resets it to 10:00 and leaves the cell and
		/// the picker unchanged.
		/// </summary>
		private void timeEditItem_Leave(object sender, EventArgs e)
		{
			if (!Module1.bMkValidateStageTime(this.timeEditItem, 600))
			{
				this.timeEditItem.Focus();
				this.timeEditItem.Value = DateTime.Parse("00:10:00");
				return;
			}
			// The picker shows "mm:ss", so the cell stores minutes and seconds only.
			((DataGridViewCell)timeEditItem.Tag).Value = this.timeEditItem.Text;
			((DataGridViewCell)timeEditItem.Tag).Selected = false;
			this.timeEditItem.Visible = false;
		}

		/// <summary>
		/// An editor keeps the form position it got when it opened, so an open editor would no
		/// longer cover its cell after a scroll. A valid one is closed first, and an invalid one
		/// blocks the scroll.
		/// </summary>
		private void dgvMenuKeyOne_Scroll(object sender, ScrollEventArgs e)
		{
			if (!this.bValidateInputValue())
			{
				// Keeping the old scroll position stops the grid from moving away from an editor
				// that holds an invalid value.
				e.NewValue = e.OldValue;
				return;
			}
			// Focus moves back to the grid once the editor is hidden.
			this.dgvMenuKeyOne.Refresh();
			this.dgvMenuKeyOne.Focus();
		}

		/// <summary>
		/// The deselects in the Leave handlers also raise this event; with nothing selected,
		/// vEditGridViewValue returns at once.
		/// </summary>
		private void dgvMenuKeyOne_SelectionChanged(object sender, EventArgs e)
		{
			this.vEditGridViewValue();
		}

		/// <summary>
		/// Print units are set on the page's Graphics before the grid is drawn.
		/// </summary>
		private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Module1.vSetPrintUnits(e.Graphics);
			this.vPrintPage(e);
		}

		// The temperature list of the oven type in the profile's unit.
		private unsafe byte** ppucGetTempTable()
		{
			_MK_MK1_PROFILE* pstMenuKeyProfile = (_MK_MK1_PROFILE*)(Module1.pucMkAppGetKeyBuff() + 2024);
			// Any type other than 0 gets the 500 lists.
			if (this.ucOvenType == 0)
			{
				return (pstMenuKeyProfile->ucTempUnit == 1) ? Module1.pucMkAppGetMenuKeyOne400TempC() : Module1.pucMkAppGetMenuKeyOne400TempF();
			}
			return (pstMenuKeyProfile->ucTempUnit == 1) ? Module1.pucMkAppGetMenuKeyOne500TempC() : Module1.pucMkAppGetMenuKeyOne500TempF();
		}

		// Programs lie from byte 0 of the key; per stage the time in seconds and the indexes into the
		// power and temperature lists, so a unit change shows the same temperatures in the new unit.
		private unsafe void vLoadProgramsValues()
		{
			_MK_MK1_PROGRAM* pstProgram = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
			// The record pointer moves on with the row, so row i reads record i, and 99 rows read
			// 99 consecutive records.
			for (int i = 0; i < this.dgvMenuKeyOne.RowCount; i++, pstProgram++)
			{
				for (int j = 0; j < 3; j++)
				{
					// Stage j uses columns j*3+1 to j*3+3. Example: stage 2 (j = 1) fills columns
					// 4, 5 and 6.
					this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 1].Value = Module1.szMkConvertSecToTimeString((short)pstProgram->usTime[j]);
					// The stored power index becomes the text of that entry in the power list.
					this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 2].Value = Module1.szMkAppTableItem(Module1.pucMkAppGetMenuKeyOnePwr(), pstProgram->ucPower[j]);
					this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 3].Value = Module1.szMkAppTableItem(this.ppucGetTempTable(), pstProgram->ucTemp[j]);
				}
			}
		}

		/// <summary>
		/// The reverse of vLoadProgramsValues. If an open editor holds an invalid value it returns
		/// false and writes nothing; otherwise it rewrites all three stages of every row.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool bSaveProgramsValues()
		{
			if (!this.bValidateInputValue())
			{
				return false;
			}
			_MK_MK1_PROGRAM* pstProgram = (_MK_MK1_PROGRAM*)Module1.pucMkAppGetKeyBuff();
			for (int i = 0; i < this.dgvMenuKeyOne.RowCount; i++, pstProgram++)
			{
				for (int j = 0; j < 3; j++)
				{
					// The "mm:ss" cell text becomes a seconds count, stored as ushort.
					pstProgram->usTime[j] = (ushort)Module1.swMkConvertTimeStringToSec(Convert.ToString(this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 1].Value));
					pstProgram->ucPower[j] = Module1.ucMkAppTableIndex(Module1.pucMkAppGetMenuKeyOnePwr(), Convert.ToString(this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 2].Value));
					// Cell text is looked up in the current unit's list and stored as that entry's
					// index.
					pstProgram->ucTemp[j] = Module1.ucMkAppTableIndex(this.ppucGetTempTable(), Convert.ToString(this.dgvMenuKeyOne.Rows[i].Cells[j * 3 + 3].Value));
				}
			}
			return true;
		}

		/// <summary>
		/// The index is passed by ref so the callee can move it forward between pages;
		/// vPrintMenuKey resets it to 0 first.
		/// </summary>
		private void vPrintPage(PrintPageEventArgs e)
		{
			Module1.vMkAppPrintGrid(e, this.dgvMenuKeyOne, this.Text, ref Module1.nMk401PrintProgramIndex);
		}

		/// <summary>
		/// Components are disposed before the base form, and the finally still disposes the base
		/// when that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.vDisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
