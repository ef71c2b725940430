/*
 * Shows and edits a menu of zone setpoints for three day parts in one window, and reads and writes
 * it as a small binary file. The constructor builds the controls, and initialize then sets
 * defaults. For a new file it shows the unit configuration dialog; otherwise it reads the file.
 * loadRecipes fills the three grids and shrinks the layout to the model's zone count. Selecting a
 * setpoint cell moves the one shared number box over it, and leaving that box runs readUserInput,
 * which checks the value and stores it in tenths of °F. While an entry is out of range,
 * inputIsInvalid blocks tab switching and closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace PHU_MenuConnect
{
	/// <summary>
	/// Summary description for frmMenuFile.
	/// </summary>
	public partial class frmMenuFile : System.Windows.Forms.Form
	{
		// Form elements
		private System.Windows.Forms.DataGridView dgvDayPart1;
		private System.Windows.Forms.TabControl tabDayParts;
		private System.Windows.Forms.TabPage tabDayPart1;
		private System.Windows.Forms.TabPage tabDayPart2;
		private System.Windows.Forms.TabPage tabDayPart3;
		/// <summary>
		/// One edit box shared by all three grids; editDayPartValue moves it over the selected
		/// setpoint cell, and readUserInput commits it when it loses focus.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudEditTemp;
		private System.Windows.Forms.DataGridView dgvDayPart2;
		private System.Windows.Forms.DataGridView dgvDayPart3;
		private System.Windows.Forms.Button btnConfiguration;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnZone;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnSetpoint;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

		// Form object's required designer variable(s)
		private System.ComponentModel.Container components = null;

		// Form variables
		private int selectedDayPart;
		/// <summary>
		/// Set while the last entry is out of range; tab changes and closing are refused until a
		/// valid value is entered.
		/// </summary>
		private bool inputIsInvalid;
		/// <summary>
		/// In-memory menu: model, unit and 3 x 10 setpoints in tenths of °F, with 0 meaning OFF.
		/// </summary>
		private PHU_Menu menuFile;

		/// <summary>
		/// Layout sizes captured once from the designer; loadRecipes subtracts from these, so
		/// repeated loads never shrink the window twice.
		/// </summary>
		private int initialTabHeight;
		private int initialGridHeight;
		private int initialFormHeight;
		private int initialConfigButtonY;

		// Public property access variables
		public string menuFileName;
		/// <summary>
		/// True only when the new-file dialog returned OK or the file read passed all checks.
		/// </summary>
		public bool menuFileInitialized;

		/// <summary>
		/// A null fileName starts a new menu; otherwise the file is read at once.
		/// </summary>
		public frmMenuFile(string fileName)
		{
			try
			{
				// Required for Designer support
				InitializeComponent();

				menuFileName = fileName;
				initialize();
			}
			catch
			{
				// If anything in setup throws, the half-built window is released before the
				// exception reaches the caller.
				Dispose();
				throw;
			}
		}
		#region Base class overrides
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				// Runs in finally, so the base form is disposed even if releasing components
				// throws.
				base.Dispose( disposing );
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvDayPart1 = new System.Windows.Forms.DataGridView();
			this.columnZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnSetpoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabDayParts = new System.Windows.Forms.TabControl();
			this.tabDayPart1 = new System.Windows.Forms.TabPage();
			this.tabDayPart2 = new System.Windows.Forms.TabPage();
			this.dgvDayPart2 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabDayPart3 = new System.Windows.Forms.TabPage();
			this.dgvDayPart3 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nudEditTemp = new System.Windows.Forms.NumericUpDown();
			this.btnConfiguration = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart1)).BeginInit();
			this.tabDayParts.SuspendLayout();
			this.tabDayPart1.SuspendLayout();
			this.tabDayPart2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart2)).BeginInit();
			this.tabDayPart3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEditTemp)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvDayPart1
			// 
			this.dgvDayPart1.AllowUserToAddRows = false;
			this.dgvDayPart1.AllowUserToDeleteRows = false;
			this.dgvDayPart1.AllowUserToResizeColumns = false;
			this.dgvDayPart1.AllowUserToResizeRows = false;
			this.dgvDayPart1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dgvDayPart1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDayPart1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvDayPart1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvDayPart1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								this.columnZone,
																								this.columnSetpoint});
			this.dgvDayPart1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvDayPart1.EnableHeadersVisualStyles = false;
			this.dgvDayPart1.Location = new System.Drawing.Point(25, 6);
			this.dgvDayPart1.MultiSelect = false;
			this.dgvDayPart1.Name = "dgvDayPart1";
			this.dgvDayPart1.ReadOnly = true;
			this.dgvDayPart1.RowHeadersVisible = false;
			this.dgvDayPart1.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvDayPart1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvDayPart1.ShowCellErrors = false;
			this.dgvDayPart1.ShowCellToolTips = false;
			this.dgvDayPart1.ShowEditingIcon = false;
			this.dgvDayPart1.ShowRowErrors = false;
			this.dgvDayPart1.Size = new System.Drawing.Size(243, 244);
			this.dgvDayPart1.TabIndex = 0;
			this.dgvDayPart1.TabStop = false;
			this.dgvDayPart1.SelectionChanged += new System.EventHandler(this.dgvDayPart1_SelectionChanged);
			// 
			// columnZone
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.columnZone.DefaultCellStyle = dataGridViewCellStyle3;
			this.columnZone.HeaderText = "Zone";
			this.columnZone.Name = "columnZone";
			this.columnZone.ReadOnly = true;
			this.columnZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.columnZone.Width = 120;
			// 
			// columnSetpoint
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.columnSetpoint.DefaultCellStyle = dataGridViewCellStyle4;
			this.columnSetpoint.HeaderText = "Setpoint";
			this.columnSetpoint.Name = "columnSetpoint";
			this.columnSetpoint.ReadOnly = true;
			this.columnSetpoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.columnSetpoint.Width = 120;
			// 
			// tabDayParts
			// 
			this.tabDayParts.Controls.Add(this.tabDayPart1);
			this.tabDayParts.Controls.Add(this.tabDayPart2);
			this.tabDayParts.Controls.Add(this.tabDayPart3);
			this.tabDayParts.Location = new System.Drawing.Point(12, 12);
			this.tabDayParts.Name = "tabDayParts";
			this.tabDayParts.SelectedIndex = 0;
			this.tabDayParts.Size = new System.Drawing.Size(300, 292);
			this.tabDayParts.TabIndex = 1;
			this.tabDayParts.SelectedIndexChanged += new System.EventHandler(this.tabDayParts_SelectedIndexChanged);
			// 
			// tabDayPart1
			// 
			this.tabDayPart1.Controls.Add(this.dgvDayPart1);
			this.tabDayPart1.Location = new System.Drawing.Point(4, 22);
			this.tabDayPart1.Name = "tabDayPart1";
			this.tabDayPart1.Padding = new System.Windows.Forms.Padding(3);
			this.tabDayPart1.Size = new System.Drawing.Size(292, 266);
			this.tabDayPart1.TabIndex = 0;
			this.tabDayPart1.Text = "Day Part 1";
			this.tabDayPart1.UseVisualStyleBackColor = true;
			// 
			// tabDayPart2
			// 
			this.tabDayPart2.Controls.Add(this.dgvDayPart2);
			this.tabDayPart2.Location = new System.Drawing.Point(4, 22);
			this.tabDayPart2.Name = "tabDayPart2";
			this.tabDayPart2.Padding = new System.Windows.Forms.Padding(3);
			this.tabDayPart2.Size = new System.Drawing.Size(292, 213);
			this.tabDayPart2.TabIndex = 1;
			this.tabDayPart2.Text = "Day Part 2";
			this.tabDayPart2.UseVisualStyleBackColor = true;
			// 
			// dgvDayPart2
			// 
			this.dgvDayPart2.AllowUserToAddRows = false;
			this.dgvDayPart2.AllowUserToDeleteRows = false;
			this.dgvDayPart2.AllowUserToResizeColumns = false;
			this.dgvDayPart2.AllowUserToResizeRows = false;
			this.dgvDayPart2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dgvDayPart2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDayPart2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvDayPart2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvDayPart2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								 this.dataGridViewTextBoxColumn1,
																								 this.dataGridViewTextBoxColumn2});
			this.dgvDayPart2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvDayPart2.EnableHeadersVisualStyles = false;
			this.dgvDayPart2.Location = new System.Drawing.Point(25, 6);
			this.dgvDayPart2.MultiSelect = false;
			this.dgvDayPart2.Name = "dgvDayPart2";
			this.dgvDayPart2.ReadOnly = true;
			this.dgvDayPart2.RowHeadersVisible = false;
			this.dgvDayPart2.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvDayPart2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvDayPart2.ShowCellErrors = false;
			this.dgvDayPart2.ShowCellToolTips = false;
			this.dgvDayPart2.ShowEditingIcon = false;
			this.dgvDayPart2.ShowRowErrors = false;
			this.dgvDayPart2.Size = new System.Drawing.Size(243, 201);
			this.dgvDayPart2.TabIndex = 1;
			this.dgvDayPart2.TabStop = false;
			this.dgvDayPart2.SelectionChanged += new System.EventHandler(this.dgvDayPart2_SelectionChanged);
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewTextBoxColumn1.HeaderText = "Zone";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 120;
			// 
			// dataGridViewTextBoxColumn2
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
			this.dataGridViewTextBoxColumn2.HeaderText = "Setpoint";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn2.Width = 120;
			// 
			// tabDayPart3
			// 
			this.tabDayPart3.Controls.Add(this.dgvDayPart3);
			this.tabDayPart3.Location = new System.Drawing.Point(4, 22);
			this.tabDayPart3.Name = "tabDayPart3";
			this.tabDayPart3.Padding = new System.Windows.Forms.Padding(3);
			this.tabDayPart3.Size = new System.Drawing.Size(292, 213);
			this.tabDayPart3.TabIndex = 2;
			this.tabDayPart3.Text = "Day Part 3";
			this.tabDayPart3.UseVisualStyleBackColor = true;
			// 
			// dgvDayPart3
			// 
			this.dgvDayPart3.AllowUserToAddRows = false;
			this.dgvDayPart3.AllowUserToDeleteRows = false;
			this.dgvDayPart3.AllowUserToResizeColumns = false;
			this.dgvDayPart3.AllowUserToResizeRows = false;
			this.dgvDayPart3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dgvDayPart3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDayPart3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dgvDayPart3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvDayPart3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
																								 this.dataGridViewTextBoxColumn3,
																								 this.dataGridViewTextBoxColumn4});
			this.dgvDayPart3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvDayPart3.EnableHeadersVisualStyles = false;
			this.dgvDayPart3.Location = new System.Drawing.Point(25, 6);
			this.dgvDayPart3.MultiSelect = false;
			this.dgvDayPart3.Name = "dgvDayPart3";
			this.dgvDayPart3.ReadOnly = true;
			this.dgvDayPart3.RowHeadersVisible = false;
			this.dgvDayPart3.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvDayPart3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvDayPart3.ShowCellErrors = false;
			this.dgvDayPart3.ShowCellToolTips = false;
			this.dgvDayPart3.ShowEditingIcon = false;
			this.dgvDayPart3.ShowRowErrors = false;
			this.dgvDayPart3.Size = new System.Drawing.Size(243, 201);
			this.dgvDayPart3.TabIndex = 1;
			this.dgvDayPart3.TabStop = false;
			this.dgvDayPart3.SelectionChanged += new System.EventHandler(this.dgvDayPart3_SelectionChanged);
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewTextBoxColumn3.HeaderText = "Zone";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn3.Width = 120;
			// 
			// dataGridViewTextBoxColumn4
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumn4.HeaderText = "Setpoint";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn4.Width = 120;
			// 
			// nudEditTemp
			// 
			this.nudEditTemp.Location = new System.Drawing.Point(0, 312);
			this.nudEditTemp.Maximum = new System.Decimal(new int[] {
																		999,
																		0,
																		0,
																		0});
			this.nudEditTemp.Name = "nudEditTemp";
			this.nudEditTemp.Size = new System.Drawing.Size(120, 20);
			this.nudEditTemp.TabIndex = 1;
			this.nudEditTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudEditTemp.Visible = false;
			this.nudEditTemp.Leave += new System.EventHandler(this.nudEditTemp_Leave);
			// 
			// btnConfiguration
			// 
			this.btnConfiguration.Location = new System.Drawing.Point(109, 310);
			this.btnConfiguration.Name = "btnConfiguration";
			this.btnConfiguration.Size = new System.Drawing.Size(107, 23);
			this.btnConfiguration.TabIndex = 2;
			this.btnConfiguration.Text = "Configuration";
			this.btnConfiguration.UseVisualStyleBackColor = true;
			this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
			// 
			// frmMenuFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(324, 345);
			this.Controls.Add(this.nudEditTemp);
			this.Controls.Add(this.btnConfiguration);
			this.Controls.Add(this.tabDayParts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmMenuFile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MHCFA44-BK - filename.cbr";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenuFile_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart1)).EndInit();
			this.tabDayParts.ResumeLayout(false);
			this.tabDayPart1.ResumeLayout(false);
			this.tabDayPart2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart2)).EndInit();
			this.tabDayPart3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDayPart3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudEditTemp)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Menu file processing methods
		// Public property 'fileName' take the following actions in the following precedence:
		//
		// 1) If a file name is passed, open the file for viewing
		//
		// 2) If no file is passed, new file requested
		private void initialize()
		{
			frmUnitConfig frmConfig = null;

			// Starts in step with the tab control; tabDayParts_SelectedIndexChanged keeps the two
			// matched afterwards.
			selectedDayPart = tabDayParts.SelectedIndex;
			inputIsInvalid = false;

			menuFileInitialized = false;

			// Must be read before loadRecipes resizes anything, since every later resize is
			// computed from these values.
			initialTabHeight = tabDayParts.Size.Height;
			initialGridHeight = dgvDayPart1.Size.Height;
			initialFormHeight = this.Size.Height;
			initialConfigButtonY = btnConfiguration.Location.Y;

			// Set up a new empty file with default values
			initializeMenuFile();

			// Open the file, load all fields
			if(null == menuFileName)
			{
				// loadRecipes below lays out whatever config holds after the dialog, whether it
				// returned OK or not.
				frmConfig = new frmUnitConfig(menuFile.config);
				if(DialogResult.OK == frmConfig.ShowDialog())
				{
					menuFileInitialized = true;
				}
			}
			else if(true == readMenuFile())
			{
					menuFileInitialized = true;
			}
			else
			{
				// readMenuFile has already reset the menu to defaults, so the grids still show a
				// usable menu and menuFileInitialized stays false.
				MessageBox.Show("File read error");
			}

			// Runs on every path, including a cancelled dialog or a failed read, so the grids are
			// never left empty.
			loadRecipes();
		}

		// Set defaults
		private void initializeMenuFile()
		{
			// Selection of MHCFA24-BK
			menuFile				= new PHU_Menu();
			menuFile.config			= new PHU_Configuration();
			menuFile.config.tempUnit		= 0;	// Fahrenheit
			menuFile.config.systemConfig	= 2;	// MHCFA24-BK

			// Allocate space for day parts
			menuFile.dayParts = new PHU_DayPart[3];
			
			// Allocate space for recipes; allocate 10 to allow for MHCFA54-BK
			for(int i = 0; i < 3; ++i)
			{
				menuFile.dayParts[i] = new PHU_DayPart();
				// Every day part gets 10 slots whatever the model; loadRecipes shows only as many
				// as the model has zones.
				menuFile.dayParts[i].recipes = new PHU_Recipe[10];

				for(int j = 0; j < 10; ++j)
				{
					menuFile.dayParts[i].recipes[j] = new PHU_Recipe();
					menuFile.dayParts[i].recipes[j].zoneTemp = 2250;	// 225°F
				}
			}
		}

		// File layout: model (byte), unit (byte), then 3 day parts x 10 zone setpoints (Int16,
		// tenths of °F). Anything else is a read error.
		private bool readMenuFile()
		{
			BinaryReader fileReader = null;
			bool readOk = false;

			try
			{
				// Opened read-only; the reader is closed in finally on every path.
				fileReader = new BinaryReader(new FileStream(menuFileName, FileMode.Open, FileAccess.Read));
				menuFile.config.systemConfig	= fileReader.ReadByte();
				menuFile.config.tempUnit		= fileReader.ReadByte();
				for(int i = 0; i < 3; ++i)
				{
					for(int j = 0; j < 10; ++j)
					{
						menuFile.dayParts[i].recipes[j].zoneTemp = fileReader.ReadInt16();
					}
				}
				// A good file is exactly 2 + 3 x 10 x 2 = 62 bytes. A shorter file throws at end
				// of stream and lands in the catch, while a longer one fails the position check.
				// Model values above 7 or unit values above 1 also fail.
				readOk = (7 >= menuFile.config.systemConfig) && (1 >= menuFile.config.tempUnit)
							&& (fileReader.BaseStream.Position == fileReader.BaseStream.Length);
			}
			catch
			{
				readOk = false;
			}
			finally
			{
				if(null != fileReader)
				{
					fileReader.Close();
				}
			}

			// A failed read may have stored some values already, so the whole menu goes back to
			// defaults.
			if(false == readOk)
			{
				// The grids then show the defaults
				initializeMenuFile();
			}
			return readOk;
		}

		// Writes the menu file in the layout readMenuFile reads; on success the window takes the
		// new name.
		public bool writeMenuFile(string fileName)
		{
			BinaryWriter fileWriter = null;

			try
			{
				// FileMode.Create replaces any existing file of that name.
				fileWriter = new BinaryWriter(new FileStream(fileName, FileMode.Create));
				fileWriter.Write(menuFile.config.systemConfig);
				fileWriter.Write(menuFile.config.tempUnit);
				for(int i = 0; i < 3; ++i)
				{
					for(int j = 0; j < 10; ++j)
					{
						fileWriter.Write(menuFile.dayParts[i].recipes[j].zoneTemp);
					}
				}
			}
			catch
			{
				// The finally still closes the writer; the stored name and title keep their old
				// values.
				return false;
			}
			finally
			{
				if(null != fileWriter)
				{
					fileWriter.Close();
				}
			}

			menuFileName = fileName;
			// Keeps the title up to and including " - " and appends the new file name, e.g. "Model
			// - a.cbr" becomes "Model - b.cbr". loadRecipes always writes the title with that
			// separator.
			this.Text = this.Text.Substring(0, this.Text.IndexOf(" - ") + 3) + Path.GetFileName(fileName);
			return true;
		}
		#endregion

		#region Form methods
		/// <summary>
		/// Rebuilds the grids only when the dialog returns OK; on cancel the grids stay as they
		/// were.
		/// </summary>
		private void editConfig()
		{
			frmUnitConfig frmConfig = null;

			frmConfig = new frmUnitConfig(menuFile.config);
			if(DialogResult.OK == frmConfig.ShowDialog())
			{
				loadRecipes();
			}
		}

		// The input range is 120°F ~ 270°F
		private void readUserInput()
		{
			const short MIN_VALUE_IMPERIAL = 120;
			const short MAX_VALUE_IMPERIAL = 270;

			DataGridView currentGrid = null;
			short inputValue;
			int row;
			string cellValue = null;

			// selectedDayPart lags the tab control until tabDayParts_SelectedIndexChanged runs;
			// while they differ, the edit is not written to any grid.
			if(tabDayParts.SelectedIndex != selectedDayPart)
			{
				return;	// No update pending
			}

			switch(selectedDayPart)
			{
				case 0:	currentGrid = dgvDayPart1;	break;
				case 1:	currentGrid = dgvDayPart2;	break;
				case 2:	currentGrid = dgvDayPart3;	break;
			}

			// With no cell selected nothing changes, and inputIsInvalid keeps its earlier value.
			if(0 < currentGrid.SelectedCells.Count)
			{
				row = currentGrid.SelectedCells[0].RowIndex;	// Only one row can be selected

				// The box allows 0 to 999; the decimal is cut to a whole short.
				inputValue = (short)nudEditTemp.Value;

				// Zero is OFF
				if(0 == inputValue)
				{
					cellValue = "OFF";
					menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp = (short)0;

					inputIsInvalid = false;
				}
				else
				{
					// Metric
					if(1 == menuFile.config.tempUnit)
					{
						cellValue = System.Convert.ToString(inputValue) + "°C";
						// Celsius entries are turned into tenths of °F before the range check,
						// e.g. 100 °C goes in as 1000.
						inputValue = Module1.UTILITY_convertToFahrenheit((short)(inputValue * 10));
					}
					else
					{
						cellValue = System.Convert.ToString(inputValue) + "°F";
						// e.g. 225 °F becomes 2250 tenths, the unit used in menuFile and in the
						// file.
						inputValue = (short)(inputValue * 10);
					}

					// Limits are 1200 and 2700 tenths of °F. On a Celsius unit the box is reset to
					// the converted limit, rounded to whole degrees by the +5 and the divide by
					// 10.
					if(2700 < inputValue)
					{
						inputIsInvalid = true;

						if(1 == menuFile.config.tempUnit)
						{
							nudEditTemp.Value = (decimal)((Module1.UTILITY_convertToCelsius(2700) + 5) / 10);
						}
						else
						{
							nudEditTemp.Value = MAX_VALUE_IMPERIAL;
						}
						MessageBox.Show("Value is high");
					}
					else if(1200 > inputValue)
					{
						inputIsInvalid = true;

						if(1 == menuFile.config.tempUnit)
						{
							nudEditTemp.Value = (decimal)((Module1.UTILITY_convertToCelsius(1200) + 5) / 10);
						}
						else
						{
							nudEditTemp.Value = MIN_VALUE_IMPERIAL;
						}
						MessageBox.Show("Value is low");
					}
					else
					{
						inputIsInvalid = false;
						// Only an in-range value reaches the menu; out-of-range values leave the
						// stored setpoint unchanged.
						menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp = inputValue;
					}
				}

				// Only save input when validated
				if(false == inputIsInvalid)
				{
					currentGrid.SelectedCells[0].Value = cellValue;
					// Clearing the selection fires SelectionChanged with no cells selected, which
					// also hides the box.
					currentGrid.SelectedCells[0].Selected = false;
					
					nudEditTemp.Visible = false;
				}
				else
				{
					// Keeping focus in the box means the next Leave checks the corrected value
					// again.
					nudEditTemp.Focus();
				}
			}
		}

		private void loadRecipes()
		{
			int row, firstZero;
			string configModel = null;
			DataGridView currentGrid = null;
			short cellSetpoint;

			// firstZero is the number of zones the model uses, which is also the number of rows
			// shown.
			switch(menuFile.config.systemConfig)
			{
				case 0:	firstZero = 2;	configModel = "MHCFA22-BK";	break;
				case 1:	firstZero = 4;	configModel = "MHCFA23-BK";	break;
				case 2:	firstZero = 4;	configModel = "MHCFA24-BK";	break;
				case 3:	firstZero = 6;	configModel = "MHCFA34-BK";	break;
				case 4:	firstZero = 8;	configModel = "MHCFA44-BK";	break;
				case 5:	firstZero = 5;	configModel = "MHCFA52-BK";	break;
				case 6:	firstZero = 10;	configModel = "MHCFA54-BK";	break;
				case 7:	firstZero = 4;	configModel = "MHCFA42-BK";	break;
				default:firstZero = 0;									break;
			}

			// Unused zones get the default setpoint
			for(row = firstZero; row < 10; ++row)
			{
				// Zones past the model's count are reset on every load, so switching to a smaller
				// model drops their setpoints.
				menuFile.dayParts[0].recipes[row].zoneTemp = 2250;
				menuFile.dayParts[1].recipes[row].zoneTemp = 2250;
				menuFile.dayParts[2].recipes[row].zoneTemp = 2250;
			}

			dgvDayPart1.Rows.Clear();
			// Rows.Add(int) adds that many empty rows.
			dgvDayPart1.Rows.Add(firstZero);
			dgvDayPart2.Rows.Clear();
			dgvDayPart2.Rows.Add(firstZero);
			dgvDayPart3.Rows.Clear();
			dgvDayPart3.Rows.Add(firstZero);

			for(row = 0; row < firstZero; ++row)
			{
				dgvDayPart1.Rows[row].Cells[0].Value = "Zone " + System.Convert.ToString(row + 1);
				dgvDayPart2.Rows[row].Cells[0].Value = "Zone " + System.Convert.ToString(row + 1);
				dgvDayPart3.Rows[row].Cells[0].Value = "Zone " + System.Convert.ToString(row + 1);
			}

			// Size up the form and data grids
			int trimSize			= (10 - firstZero) * dgvDayPart1.Rows[0].Height;
			dgvDayPart1.Size		= new Size(dgvDayPart1.Size.Width, initialGridHeight - trimSize);
			dgvDayPart2.Size		= dgvDayPart1.Size;
			dgvDayPart3.Size		= dgvDayPart1.Size;
			tabDayParts.Size		= new Size(tabDayParts.Size.Width, initialTabHeight - trimSize);
			btnConfiguration.Location = new Point(btnConfiguration.Location.X, initialConfigButtonY - trimSize);
			this.Size				= new Size(this.Size.Width, initialFormHeight - trimSize);
			this.Refresh();	// Update the display

			// This raises SelectedIndexChanged, which brings selectedDayPart back to 0 unless an
			// entry is still invalid.
			tabDayParts.SelectedIndex = 0;

			string defaultString = null;
			if(1 == menuFile.config.tempUnit)
			{
				defaultString = "°C";
			}
			else
			{
				defaultString = "°F";
			}

			// Load the contents into cells
			for(int column = 0; column < 3; ++column)
			{
				switch(column)
				{
					case 0:	currentGrid = dgvDayPart1;	break;
					case 1:	currentGrid = dgvDayPart2;	break;
					case 2:	currentGrid = dgvDayPart3;	break;
				}

				for(row = 0; row < firstZero; ++row)
				{
					if(0 == menuFile.dayParts[column].recipes[row].zoneTemp)
					{
						currentGrid.Rows[row].Cells[1].Value = "OFF";
					}
					else
					{
						if(1 == menuFile.config.tempUnit)
						{
							// The converted value is treated as tenths; the +5 before dividing by
							// 10 rounds to the nearest degree.
							cellSetpoint = (short)((Module1.UTILITY_convertToCelsius(menuFile.dayParts[column].recipes[row].zoneTemp) + 5) / 10);
						}
						else
						{
							// Integer division drops the tenths, e.g. 2255 shows as 225.
							cellSetpoint = (short)(menuFile.dayParts[column].recipes[row].zoneTemp / 10);
						}
						currentGrid.Rows[row].Cells[1].Value = System.Convert.ToString(cellSetpoint) + defaultString;
					}
				}
			}

			this.Text = configModel + " - ";
			
			if(null != menuFileName)
			{
				// Only the file name, without its folder, is shown in the title.
				this.Text += Path.GetFileName(menuFileName);
			}
		}

		private void editDayPartValue()
		{
			DataGridView currentGrid = null;
			short cellValue;
			int row;

			switch(selectedDayPart)
			{
				case 0:	currentGrid = dgvDayPart1;	break;
				case 1:	currentGrid = dgvDayPart2;	break;
				case 2:	currentGrid = dgvDayPart3;	break;
			}

			// Runs only from a SelectionChanged handler after a setpoint cell was selected, so
			// SelectedCells[0] exists.
			row = currentGrid.SelectedCells[0].RowIndex;	// Only one row can be selected
			
			if(0 == menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp)
			{
				// OFF is shown as 0 in the box, which readUserInput maps back to OFF.
				cellValue = (short)menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp;
			}
			else if(1 == menuFile.config.tempUnit)
			{
				cellValue = (short)((Module1.UTILITY_convertToCelsius(menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp) + 5) / 10);
			}
			else
			{
				cellValue = (short)(menuFile.dayParts[selectedDayPart].recipes[row].zoneTemp / 10);
			}

			// Calculate placement of edit control
			int xValue	= tabDayParts.Location.X + currentGrid.Location.X + currentGrid.Columns[0].Width + 5;
			// Row index times row height, below the tab strip and the column header, e.g. row 2
			// sits two row heights under row 0.
			int yValue	= tabDayParts.Location.Y + tabDayParts.ItemSize.Height + currentGrid.Location.Y
							+ currentGrid.ColumnHeadersHeight + currentGrid.SelectedCells[0].RowIndex * currentGrid.Rows[0].Height + 5;

			nudEditTemp.Location = new Point(xValue, yValue);

			// Update the edit control
			nudEditTemp.Value = (decimal)cellValue;
			// If the box text is empty after setting Value, the number is written into it so the
			// box does not show blank.
			if(0 == nudEditTemp.Text.Length)
			{
				nudEditTemp.Text = System.Convert.ToString(cellValue);
			}

			// Display the edit control
			nudEditTemp.Visible = true;
			// Focus is what lets the later Leave event commit the value through readUserInput.
			nudEditTemp.Focus();
		}

		private void saveBeforeExit(FormClosingEventArgs e)
		{
			string outputString = null;
			// "#" is replaced by the full path or by "Untitled".
			outputString = "Save file\"#\"?";
			if(null != menuFileName)
			{
				outputString = outputString.Replace("#", menuFileName);
			}
			else
			{
				outputString = outputString.Replace("#", "Untitled");
			}

			// Yes saves through the parent window, No closes without saving, and Cancel keeps the
			// window open.
			DialogResult dlgResult = MessageBox.Show(outputString, "Save", MessageBoxButtons.YesNoCancel);
			if(DialogResult.Yes == dlgResult)
			{
				(MdiParent as frmMainWindow).saveMenuFile();
			}
			else if(DialogResult.Cancel == dlgResult)
			{
				e.Cancel = true;
			}
		}
		#endregion

		#region Windows Forms event handlers
		/// <summary>
		/// The zone-name column cannot stay selected; selecting it, or clearing the selection,
		/// hides the edit box, while a setpoint cell opens it.
		/// </summary>
		private void dgvDayPart1_SelectionChanged(object sender, System.EventArgs e)
		{
			if(0 < dgvDayPart1.SelectedCells.Count)
			{
				if(0 == dgvDayPart1.SelectedCells[0].ColumnIndex)
				{
					dgvDayPart1.SelectedCells[0].Selected = false;
					if(true == nudEditTemp.Visible)
					{
						nudEditTemp.Visible = false;
					}
				}
				else
				{
					editDayPartValue();
				}
			}
			else
			{
				if(true == nudEditTemp.Visible)
				{
					nudEditTemp.Visible = false;
				}
			}
		}

		/// <summary>
		/// Same rules as the day part 1 handler, for the second grid.
		/// </summary>
		private void dgvDayPart2_SelectionChanged(object sender, System.EventArgs e)
		{
			if(0 < dgvDayPart2.SelectedCells.Count)
			{
				if(0 == dgvDayPart2.SelectedCells[0].ColumnIndex)
				{
					dgvDayPart2.SelectedCells[0].Selected = false;
					if(true == nudEditTemp.Visible)
					{
						nudEditTemp.Visible = false;
					}
				}
				else
				{
					editDayPartValue();
				}
			}
			else
			{
				if(true == nudEditTemp.Visible)
				{
					nudEditTemp.Visible = false;
				}
			}
		}

		/// <summary>
		/// Same rules as the day part 1 handler, for the third grid.
		/// </summary>
		private void dgvDayPart3_SelectionChanged(object sender, System.EventArgs e)
		{
			if(0 < dgvDayPart3.SelectedCells.Count)
			{
				if(0 == dgvDayPart3.SelectedCells[0].ColumnIndex)
				{
					dgvDayPart3.SelectedCells[0].Selected = false;
					if(true == nudEditTemp.Visible)
					{
						nudEditTemp.Visible = false;
					}
				}
				else
				{
					editDayPartValue();
				}
			}
			else
			{
				if(true == nudEditTemp.Visible)
				{
					nudEditTemp.Visible = false;
				}
			}
		}

		private void btnConfiguration_Click(object sender, System.EventArgs e)
		{
			editConfig();
		}

		private void nudEditTemp_Leave(object sender, System.EventArgs e)
		{
			// Moving focus out of the box is the only way an edit is committed, apart from closing
			// the window.
			readUserInput();
		}

		private void tabDayParts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A pending invalid entry pins the view to its tab and puts focus back in the edit
			// box.
			if(true == inputIsInvalid)
			{
				tabDayParts.SelectedIndex = selectedDayPart;
				nudEditTemp.Visible = true;
				nudEditTemp.Focus();
			}
			else
			{
				selectedDayPart = tabDayParts.SelectedIndex;
			}
		}

		private void frmMenuFile_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Commits an entry that was typed but never left, so it is checked before the window
			// closes.
			readUserInput();

			if(true == inputIsInvalid)
			{
				// Closing is refused and the user is sent back to the bad entry; the save prompt
				// is not shown.
				e.Cancel = true;
				tabDayParts.SelectedIndex = selectedDayPart;
				nudEditTemp.Visible = true;
				nudEditTemp.Focus();
			}
			else
			{
				saveBeforeExit(e);
			}
		}

		#endregion
	}
}
