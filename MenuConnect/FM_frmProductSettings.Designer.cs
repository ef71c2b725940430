namespace MenuConnect
{
    partial class FM_frmProductSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FM_frmProductSettings));
            this.lblSettings = new System.Windows.Forms.Label();
            this.lblController = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblVatNumber = new System.Windows.Forms.Label();
            this.comSelection = new System.Windows.Forms.ComboBox();
            this.comVats = new System.Windows.Forms.ComboBox();
            this.lblProductButtons = new System.Windows.Forms.Label();
            this.dgvMenuItems = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtEditValue = new System.Windows.Forms.TextBox();
            this.lblNewItemName = new System.Windows.Forms.Label();
            this.lblSetpointTemp = new System.Windows.Forms.Label();
            this.lblCookTime = new System.Windows.Forms.Label();
            this.lblShakeTime = new System.Windows.Forms.Label();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.lblHoldTime = new System.Windows.Forms.Label();
            this.lblInstantOnTime = new System.Windows.Forms.Label();
            this.txtNewItemName = new System.Windows.Forms.Label();
            this.txtCookTemp = new System.Windows.Forms.Label();
            this.txtCookTime = new System.Windows.Forms.Label();
            this.txtShakeTime = new System.Windows.Forms.Label();
            this.txtSensitivity = new System.Windows.Forms.Label();
            this.txtHoldTime = new System.Windows.Forms.Label();
            this.txtInstantOnTime = new System.Windows.Forms.Label();
            this.txtEditValue2 = new System.Windows.Forms.TextBox();
            this.nudEditValue = new System.Windows.Forms.NumericUpDown();
            this.btnPrintMenuStrip = new System.Windows.Forms.Button();
            this.lstControllersTypesIcons = new System.Windows.Forms.ImageList(this.components);
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.msiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msiNew = new System.Windows.Forms.ToolStripMenuItem();
            this.msiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.msiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.msiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.msiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.msiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.msiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.lblSegmentedCooking = new System.Windows.Forms.LinkLabel();
            this.lblMenuItemLib = new System.Windows.Forms.LinkLabel();
            this.txtFilterPromptProduct = new System.Windows.Forms.Label();
            this.lblFilterPromptProduct = new System.Windows.Forms.Label();
            this.dlgPrintMenuStrips = new System.Windows.Forms.PrintDialog();
            this.objPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.lblExistingMenu = new System.Windows.Forms.Label();
            this.btnBrowseMenu = new System.Windows.Forms.Button();
            this.lblNewMenuName = new System.Windows.Forms.Label();
            this.txtNewMenuName = new System.Windows.Forms.Label();
            this.btnNewMenu = new System.Windows.Forms.Button();
            this.pEditTime = new System.Windows.Forms.Panel();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.lblTimeSeparator = new System.Windows.Forms.Label();
            this.nudMinuteSecond = new System.Windows.Forms.NumericUpDown();
            this.pnlProductSetup = new System.Windows.Forms.Panel();
            this.pbMenu1 = new System.Windows.Forms.PictureBox();
            this.pbMenu2 = new System.Windows.Forms.PictureBox();
            this.pbMenu3 = new System.Windows.Forms.PictureBox();
            this.pbMenu4 = new System.Windows.Forms.PictureBox();
            this.pbMenu5 = new System.Windows.Forms.PictureBox();
            this.pbMenu0 = new System.Windows.Forms.PictureBox();
            this.icbControllerType = new ImageComboBox();
            this.toolTipMenuName = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).BeginInit();
            this.msMain.SuspendLayout();
            this.pEditTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).BeginInit();
            this.pnlProductSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu0)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSettings
            // 
            this.lblSettings.AutoEllipsis = true;
            this.lblSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.Location = new System.Drawing.Point(12, 0);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(586, 23);
            this.lblSettings.TabIndex = 1;
            this.lblSettings.Text = "PRODUCT SET UP";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblController
            // 
            this.lblController.AutoEllipsis = true;
            this.lblController.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblController.Location = new System.Drawing.Point(12, 26);
            this.lblController.Name = "lblController";
            this.lblController.Size = new System.Drawing.Size(65, 23);
            this.lblController.TabIndex = 2;
            this.lblController.Text = "Controller";
            this.lblController.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblController.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoEllipsis = true;
            this.lblLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguage.Location = new System.Drawing.Point(316, 26);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(155, 23);
            this.lblLanguage.TabIndex = 3;
            this.lblLanguage.Text = "Menu Connect Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLanguage.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblVatNumber
            // 
            this.lblVatNumber.AutoEllipsis = true;
            this.lblVatNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVatNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVatNumber.Location = new System.Drawing.Point(316, 56);
            this.lblVatNumber.Name = "lblVatNumber";
            this.lblVatNumber.Size = new System.Drawing.Size(155, 23);
            this.lblVatNumber.TabIndex = 4;
            this.lblVatNumber.Text = "Vat # (left to right)";
            this.lblVatNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVatNumber.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // comSelection
            // 
            this.comSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comSelection.FormattingEnabled = true;
            this.comSelection.Location = new System.Drawing.Point(477, 26);
            this.comSelection.Name = "comSelection";
            this.comSelection.Size = new System.Drawing.Size(121, 24);
            this.comSelection.TabIndex = 21;
            this.comSelection.SelectedIndexChanged += new System.EventHandler(this.comSelection_SelectedIndexChanged);
            // 
            // comVats
            // 
            this.comVats.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comVats.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comVats.FormattingEnabled = true;
            this.comVats.Location = new System.Drawing.Point(477, 56);
            this.comVats.Name = "comVats";
            this.comVats.Size = new System.Drawing.Size(121, 24);
            this.comVats.TabIndex = 22;
            this.comVats.SelectedIndexChanged += new System.EventHandler(this.comVats_SelectedIndexChanged);
            // 
            // lblProductButtons
            // 
            this.lblProductButtons.AutoEllipsis = true;
            this.lblProductButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProductButtons.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductButtons.Location = new System.Drawing.Point(12, 192);
            this.lblProductButtons.Name = "lblProductButtons";
            this.lblProductButtons.Size = new System.Drawing.Size(275, 23);
            this.lblProductButtons.TabIndex = 23;
            this.lblProductButtons.Text = "PRODUCT BUTTON NAMES";
            this.lblProductButtons.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProductButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // dgvMenuItems
            // 
            this.dgvMenuItems.AllowUserToAddRows = false;
            this.dgvMenuItems.AllowUserToDeleteRows = false;
            this.dgvMenuItems.AllowUserToResizeColumns = false;
            this.dgvMenuItems.AllowUserToResizeRows = false;
            this.dgvMenuItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMenuItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMenuItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMenuItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvMenuItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMenuItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMenuItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMenuItems.ColumnHeadersVisible = false;
            this.dgvMenuItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewTextBoxColumn1});
            this.dgvMenuItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMenuItems.EnableHeadersVisualStyles = false;
            this.dgvMenuItems.Location = new System.Drawing.Point(12, 218);
            this.dgvMenuItems.MultiSelect = false;
            this.dgvMenuItems.Name = "dgvMenuItems";
            this.dgvMenuItems.RowHeadersVisible = false;
            this.dgvMenuItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMenuItems.RowTemplate.Height = 20;
            this.dgvMenuItems.RowTemplate.ReadOnly = true;
            this.dgvMenuItems.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMenuItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMenuItems.Size = new System.Drawing.Size(275, 403);
            this.dgvMenuItems.StandardTab = true;
            this.dgvMenuItems.TabIndex = 24;
            this.dgvMenuItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvMenuItems_MouseDoubleClick);
            this.dgvMenuItems.SelectionChanged += new System.EventHandler(this.dgvMenuItems_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 243;
            // 
            // txtEditValue
            // 
            this.txtEditValue.Location = new System.Drawing.Point(12, 457);
            this.txtEditValue.MaxLength = 16;
            this.txtEditValue.Name = "txtEditValue";
            this.txtEditValue.Size = new System.Drawing.Size(243, 20);
            this.txtEditValue.TabIndex = 25;
            this.txtEditValue.Visible = false;
            this.txtEditValue.Leave += new System.EventHandler(this.txtEditValue_Leave);
            this.txtEditValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditValue_KeyPress);
            // 
            // lblNewItemName
            // 
            this.lblNewItemName.AutoEllipsis = true;
            this.lblNewItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewItemName.Location = new System.Drawing.Point(316, 192);
            this.lblNewItemName.Name = "lblNewItemName";
            this.lblNewItemName.Size = new System.Drawing.Size(155, 23);
            this.lblNewItemName.TabIndex = 26;
            this.lblNewItemName.Text = "New Name";
            this.lblNewItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewItemName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblSetpointTemp
            // 
            this.lblSetpointTemp.AutoEllipsis = true;
            this.lblSetpointTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSetpointTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetpointTemp.Location = new System.Drawing.Point(316, 246);
            this.lblSetpointTemp.Name = "lblSetpointTemp";
            this.lblSetpointTemp.Size = new System.Drawing.Size(155, 23);
            this.lblSetpointTemp.TabIndex = 28;
            this.lblSetpointTemp.Text = "Cook Temp";
            this.lblSetpointTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSetpointTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblCookTime
            // 
            this.lblCookTime.AutoEllipsis = true;
            this.lblCookTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCookTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCookTime.Location = new System.Drawing.Point(316, 273);
            this.lblCookTime.Name = "lblCookTime";
            this.lblCookTime.Size = new System.Drawing.Size(155, 23);
            this.lblCookTime.TabIndex = 29;
            this.lblCookTime.Text = "Cook Time";
            this.lblCookTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCookTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblShakeTime
            // 
            this.lblShakeTime.AutoEllipsis = true;
            this.lblShakeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShakeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShakeTime.Location = new System.Drawing.Point(316, 300);
            this.lblShakeTime.Name = "lblShakeTime";
            this.lblShakeTime.Size = new System.Drawing.Size(155, 23);
            this.lblShakeTime.TabIndex = 30;
            this.lblShakeTime.Text = "Shake Time";
            this.lblShakeTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShakeTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblSensitivity
            // 
            this.lblSensitivity.AutoEllipsis = true;
            this.lblSensitivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity.Location = new System.Drawing.Point(316, 354);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.Size = new System.Drawing.Size(155, 23);
            this.lblSensitivity.TabIndex = 32;
            this.lblSensitivity.Text = "Sensitivity";
            this.lblSensitivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblHoldTime
            // 
            this.lblHoldTime.AutoEllipsis = true;
            this.lblHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHoldTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoldTime.Location = new System.Drawing.Point(316, 327);
            this.lblHoldTime.Name = "lblHoldTime";
            this.lblHoldTime.Size = new System.Drawing.Size(155, 23);
            this.lblHoldTime.TabIndex = 33;
            this.lblHoldTime.Text = "Hold Time";
            this.lblHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHoldTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // lblInstantOnTime
            // 
            this.lblInstantOnTime.AutoEllipsis = true;
            this.lblInstantOnTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInstantOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstantOnTime.Location = new System.Drawing.Point(316, 435);
            this.lblInstantOnTime.Name = "lblInstantOnTime";
            this.lblInstantOnTime.Size = new System.Drawing.Size(155, 23);
            this.lblInstantOnTime.TabIndex = 34;
            this.lblInstantOnTime.Text = "Instant On By Product";
            this.lblInstantOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInstantOnTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // txtNewItemName
            // 
            this.txtNewItemName.AutoEllipsis = true;
            this.txtNewItemName.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtNewItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewItemName.Location = new System.Drawing.Point(477, 192);
            this.txtNewItemName.Name = "txtNewItemName";
            this.txtNewItemName.Size = new System.Drawing.Size(121, 23);
            this.txtNewItemName.TabIndex = 35;
            this.txtNewItemName.Tag = "";
            this.txtNewItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtNewItemName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtNewItemName.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtNewItemName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtCookTemp
            // 
            this.txtCookTemp.AutoEllipsis = true;
            this.txtCookTemp.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtCookTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCookTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCookTemp.Location = new System.Drawing.Point(477, 246);
            this.txtCookTemp.Name = "txtCookTemp";
            this.txtCookTemp.Size = new System.Drawing.Size(121, 23);
            this.txtCookTemp.TabIndex = 37;
            this.txtCookTemp.Tag = "";
            this.txtCookTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtCookTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtCookTemp.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtCookTemp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtCookTime
            // 
            this.txtCookTime.AutoEllipsis = true;
            this.txtCookTime.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtCookTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCookTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCookTime.Location = new System.Drawing.Point(477, 273);
            this.txtCookTime.Name = "txtCookTime";
            this.txtCookTime.Size = new System.Drawing.Size(121, 23);
            this.txtCookTime.TabIndex = 38;
            this.txtCookTime.Tag = "";
            this.txtCookTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtCookTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtCookTime.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtCookTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtShakeTime
            // 
            this.txtShakeTime.AutoEllipsis = true;
            this.txtShakeTime.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtShakeTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShakeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShakeTime.Location = new System.Drawing.Point(477, 300);
            this.txtShakeTime.Name = "txtShakeTime";
            this.txtShakeTime.Size = new System.Drawing.Size(121, 23);
            this.txtShakeTime.TabIndex = 39;
            this.txtShakeTime.Tag = "";
            this.txtShakeTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtShakeTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtShakeTime.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtShakeTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtSensitivity
            // 
            this.txtSensitivity.AutoEllipsis = true;
            this.txtSensitivity.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity.Location = new System.Drawing.Point(477, 354);
            this.txtSensitivity.Name = "txtSensitivity";
            this.txtSensitivity.Size = new System.Drawing.Size(121, 23);
            this.txtSensitivity.TabIndex = 41;
            this.txtSensitivity.Tag = "";
            this.txtSensitivity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtSensitivity.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtHoldTime
            // 
            this.txtHoldTime.AutoEllipsis = true;
            this.txtHoldTime.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHoldTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoldTime.Location = new System.Drawing.Point(477, 327);
            this.txtHoldTime.Name = "txtHoldTime";
            this.txtHoldTime.Size = new System.Drawing.Size(121, 23);
            this.txtHoldTime.TabIndex = 42;
            this.txtHoldTime.Tag = "";
            this.txtHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtHoldTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtHoldTime.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtHoldTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtInstantOnTime
            // 
            this.txtInstantOnTime.AutoEllipsis = true;
            this.txtInstantOnTime.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtInstantOnTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInstantOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstantOnTime.Location = new System.Drawing.Point(477, 435);
            this.txtInstantOnTime.Name = "txtInstantOnTime";
            this.txtInstantOnTime.Size = new System.Drawing.Size(121, 23);
            this.txtInstantOnTime.TabIndex = 43;
            this.txtInstantOnTime.Tag = "";
            this.txtInstantOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtInstantOnTime.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtInstantOnTime.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtInstantOnTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // txtEditValue2
            // 
            this.txtEditValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEditValue2.Location = new System.Drawing.Point(11, 429);
            this.txtEditValue2.MaxLength = 16;
            this.txtEditValue2.Name = "txtEditValue2";
            this.txtEditValue2.Size = new System.Drawing.Size(121, 22);
            this.txtEditValue2.TabIndex = 46;
            this.txtEditValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEditValue2.Visible = false;
            this.txtEditValue2.Leave += new System.EventHandler(this.txtEditValue2_Leave);
            this.txtEditValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditValue2_KeyPress);
            // 
            // nudEditValue
            // 
            this.nudEditValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudEditValue.Location = new System.Drawing.Point(12, 401);
            this.nudEditValue.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudEditValue.Name = "nudEditValue";
            this.nudEditValue.Size = new System.Drawing.Size(121, 22);
            this.nudEditValue.TabIndex = 44;
            this.nudEditValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudEditValue.Visible = false;
            this.nudEditValue.Leave += new System.EventHandler(this.nudEditValue_Leave);
            this.nudEditValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudEditValue_KeyPress);
            this.nudEditValue.Enter += new System.EventHandler(this.nudEditValue_Enter);
            // 
            // btnPrintMenuStrip
            // 
            this.btnPrintMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintMenuStrip.Location = new System.Drawing.Point(316, 461);
            this.btnPrintMenuStrip.Name = "btnPrintMenuStrip";
            this.btnPrintMenuStrip.Size = new System.Drawing.Size(282, 26);
            this.btnPrintMenuStrip.TabIndex = 53;
            this.btnPrintMenuStrip.Text = "Print Menu Strip(s)";
            this.btnPrintMenuStrip.UseVisualStyleBackColor = true;
            this.btnPrintMenuStrip.Click += new System.EventHandler(this.btnPrintMenuStrip_Click);
            // 
            // lstControllersTypesIcons
            // 
            this.lstControllersTypesIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstControllersTypesIcons.ImageStream")));
            this.lstControllersTypesIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstControllersTypesIcons.Images.SetKeyName(0, "S4U531.png");
            this.lstControllersTypesIcons.Images.SetKeyName(1, "S4U417.png");
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiFile,
            this.msiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(610, 24);
            this.msMain.TabIndex = 58;
            this.msMain.Text = "menuStrip1";
            this.msMain.MenuActivate += new System.EventHandler(this.msMain_MenuActivate);
            // 
            // msiFile
            // 
            this.msiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiNew,
            this.msiOpen,
            this.msiSave,
            this.msiSaveAs,
            this.toolStripSeparator1,
            this.msiExit});
            this.msiFile.Name = "msiFile";
            this.msiFile.Size = new System.Drawing.Size(37, 20);
            this.msiFile.Text = "&File";
            // 
            // msiNew
            // 
            this.msiNew.Name = "msiNew";
            this.msiNew.Size = new System.Drawing.Size(114, 22);
            this.msiNew.Text = "&New";
            this.msiNew.Click += new System.EventHandler(this.msiNew_Click);
            // 
            // msiOpen
            // 
            this.msiOpen.Name = "msiOpen";
            this.msiOpen.Size = new System.Drawing.Size(114, 22);
            this.msiOpen.Text = "&Open";
            this.msiOpen.Click += new System.EventHandler(this.msiOpen_Click);
            // 
            // msiSave
            // 
            this.msiSave.Name = "msiSave";
            this.msiSave.Size = new System.Drawing.Size(114, 22);
            this.msiSave.Text = "&Save";
            this.msiSave.Click += new System.EventHandler(this.msiSave_Click);
            // 
            // msiSaveAs
            // 
            this.msiSaveAs.Name = "msiSaveAs";
            this.msiSaveAs.Size = new System.Drawing.Size(114, 22);
            this.msiSaveAs.Text = "Save &As";
            this.msiSaveAs.Click += new System.EventHandler(this.msiSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
            // 
            // msiExit
            // 
            this.msiExit.Name = "msiExit";
            this.msiExit.Size = new System.Drawing.Size(114, 22);
            this.msiExit.Text = "&Exit";
            this.msiExit.Click += new System.EventHandler(this.msiExit_Click);
            // 
            // msiHelp
            // 
            this.msiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiAbout});
            this.msiHelp.Name = "msiHelp";
            this.msiHelp.Size = new System.Drawing.Size(44, 20);
            this.msiHelp.Text = "&Help";
            // 
            // msiAbout
            // 
            this.msiAbout.Name = "msiAbout";
            this.msiAbout.Size = new System.Drawing.Size(107, 22);
            this.msiAbout.Text = "&About";
            this.msiAbout.Click += new System.EventHandler(this.msiAbout_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.DefaultExt = "cbr";
            this.dlgOpenFile.Filter = "CBR File|*.cbr";
            this.dlgOpenFile.RestoreDirectory = true;
            // 
            // dlgSaveFile
            // 
            this.dlgSaveFile.DefaultExt = "cbr";
            this.dlgSaveFile.Filter = "CBR File|*.cbr";
            // 
            // lblSegmentedCooking
            // 
            this.lblSegmentedCooking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSegmentedCooking.Location = new System.Drawing.Point(316, 381);
            this.lblSegmentedCooking.Name = "lblSegmentedCooking";
            this.lblSegmentedCooking.Size = new System.Drawing.Size(282, 23);
            this.lblSegmentedCooking.TabIndex = 60;
            this.lblSegmentedCooking.TabStop = true;
            this.lblSegmentedCooking.Text = "Segmented Cooking";
            // Under Mono a LinkLabel's link area lies on its text only for TopLeft text.
            this.lblSegmentedCooking.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblSegmentedCooking.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.lblSegmentedCooking.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSegmentedCooking_LinkClicked);
            // 
            // lblMenuItemLib
            // 
            this.lblMenuItemLib.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMenuItemLib.Location = new System.Drawing.Point(477, 219);
            this.lblMenuItemLib.Name = "lblMenuItemLib";
            this.lblMenuItemLib.Size = new System.Drawing.Size(121, 23);
            this.lblMenuItemLib.TabIndex = 59;
            this.lblMenuItemLib.TabStop = true;
            this.lblMenuItemLib.Text = "From Library";
            this.lblMenuItemLib.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblMenuItemLib.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.lblMenuItemLib.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblMenuItemLib_LinkClicked);
            // 
            // txtFilterPromptProduct
            // 
            this.txtFilterPromptProduct.AutoEllipsis = true;
            this.txtFilterPromptProduct.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtFilterPromptProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilterPromptProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilterPromptProduct.Location = new System.Drawing.Point(477, 408);
            this.txtFilterPromptProduct.Name = "txtFilterPromptProduct";
            this.txtFilterPromptProduct.Size = new System.Drawing.Size(121, 23);
            this.txtFilterPromptProduct.TabIndex = 64;
            this.txtFilterPromptProduct.Tag = "";
            this.txtFilterPromptProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtFilterPromptProduct.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtFilterPromptProduct.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtFilterPromptProduct.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblFilterPromptProduct
            // 
            this.lblFilterPromptProduct.AutoEllipsis = true;
            this.lblFilterPromptProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilterPromptProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterPromptProduct.Location = new System.Drawing.Point(316, 408);
            this.lblFilterPromptProduct.Name = "lblFilterPromptProduct";
            this.lblFilterPromptProduct.Size = new System.Drawing.Size(155, 23);
            this.lblFilterPromptProduct.TabIndex = 63;
            this.lblFilterPromptProduct.Text = "Filter Prompt By Product";
            this.lblFilterPromptProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFilterPromptProduct.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // dlgPrintMenuStrips
            // 
            this.dlgPrintMenuStrips.Document = this.objPrintDocument;
            this.dlgPrintMenuStrips.UseEXDialog = true;
            // 
            // objPrintDocument
            // 
            this.objPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.objPrintDocument_PrintPage);
            // 
            // lblExistingMenu
            // 
            this.lblExistingMenu.AutoEllipsis = true;
            this.lblExistingMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExistingMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExistingMenu.Location = new System.Drawing.Point(12, 119);
            this.lblExistingMenu.Name = "lblExistingMenu";
            this.lblExistingMenu.Size = new System.Drawing.Size(275, 23);
            this.lblExistingMenu.TabIndex = 65;
            this.lblExistingMenu.Text = "Existing Menu";
            this.lblExistingMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExistingMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // btnBrowseMenu
            // 
            this.btnBrowseMenu.Location = new System.Drawing.Point(316, 119);
            this.btnBrowseMenu.Name = "btnBrowseMenu";
            this.btnBrowseMenu.Size = new System.Drawing.Size(155, 23);
            this.btnBrowseMenu.TabIndex = 66;
            this.btnBrowseMenu.Text = "Browse";
            this.btnBrowseMenu.UseVisualStyleBackColor = true;
            this.btnBrowseMenu.Click += new System.EventHandler(this.btnBrowseMenu_Click);
            // 
            // lblNewMenuName
            // 
            this.lblNewMenuName.AutoEllipsis = true;
            this.lblNewMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewMenuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewMenuName.Location = new System.Drawing.Point(12, 146);
            this.lblNewMenuName.Name = "lblNewMenuName";
            this.lblNewMenuName.Size = new System.Drawing.Size(275, 23);
            this.lblNewMenuName.TabIndex = 67;
            this.lblNewMenuName.Text = "New Menu Name";
            this.lblNewMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            // 
            // txtNewMenuName
            // 
            this.txtNewMenuName.AutoEllipsis = true;
            this.txtNewMenuName.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtNewMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewMenuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewMenuName.Location = new System.Drawing.Point(316, 146);
            this.txtNewMenuName.Name = "txtNewMenuName";
            this.txtNewMenuName.Size = new System.Drawing.Size(155, 23);
            this.txtNewMenuName.TabIndex = 68;
            this.txtNewMenuName.Tag = "";
            this.txtNewMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtNewMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblSettings_Paint);
            this.txtNewMenuName.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtNewMenuName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // btnNewMenu
            // 
            this.btnNewMenu.Location = new System.Drawing.Point(477, 146);
            this.btnNewMenu.Name = "btnNewMenu";
            this.btnNewMenu.Size = new System.Drawing.Size(121, 23);
            this.btnNewMenu.TabIndex = 69;
            this.btnNewMenu.Text = "New";
            this.btnNewMenu.UseVisualStyleBackColor = true;
            this.btnNewMenu.Click += new System.EventHandler(this.btnNewMenu_Click);
            // 
            // pEditTime
            // 
            this.pEditTime.Controls.Add(this.txtMinute);
            this.pEditTime.Controls.Add(this.txtSecond);
            this.pEditTime.Controls.Add(this.lblTimeSeparator);
            this.pEditTime.Controls.Add(this.nudMinuteSecond);
            this.pEditTime.Location = new System.Drawing.Point(12, 372);
            this.pEditTime.Name = "pEditTime";
            this.pEditTime.Size = new System.Drawing.Size(121, 23);
            this.pEditTime.TabIndex = 70;
            this.pEditTime.Visible = false;
            this.pEditTime.Leave += new System.EventHandler(this.pEditTime_Leave);
            // 
            // txtMinute
            // 
            this.txtMinute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMinute.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtMinute.Location = new System.Drawing.Point(3, 4);
            this.txtMinute.MaxLength = 32565;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(44, 15);
            this.txtMinute.TabIndex = 45;
            this.txtMinute.TabStop = false;
            this.txtMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinute_KeyPress);
            this.txtMinute.Enter += new System.EventHandler(this.txtMinute_Enter);
            // 
            // txtSecond
            // 
            this.txtSecond.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSecond.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtSecond.Location = new System.Drawing.Point(60, 4);
            this.txtSecond.MaxLength = 32565;
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.Size = new System.Drawing.Size(42, 15);
            this.txtSecond.TabIndex = 46;
            this.txtSecond.TabStop = false;
            this.txtSecond.TextChanged += new System.EventHandler(this.txtSecond_TextChanged);
            this.txtSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecond_KeyPress);
            this.txtSecond.Enter += new System.EventHandler(this.txtSecond_Enter);
            // 
            // lblTimeSeparator
            // 
            this.lblTimeSeparator.BackColor = System.Drawing.SystemColors.Window;
            this.lblTimeSeparator.Location = new System.Drawing.Point(46, 1);
            this.lblTimeSeparator.Name = "lblTimeSeparator";
            this.lblTimeSeparator.Size = new System.Drawing.Size(18, 20);
            this.lblTimeSeparator.TabIndex = 44;
            this.lblTimeSeparator.Text = ":";
            this.lblTimeSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudMinuteSecond
            // 
            this.nudMinuteSecond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMinuteSecond.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudMinuteSecond.Location = new System.Drawing.Point(0, 0);
            this.nudMinuteSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudMinuteSecond.Name = "nudMinuteSecond";
            this.nudMinuteSecond.Size = new System.Drawing.Size(120, 22);
            this.nudMinuteSecond.TabIndex = 44;
            this.nudMinuteSecond.TabStop = false;
            this.nudMinuteSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMinuteSecond.ValueChanged += new System.EventHandler(this.nudMinuteSecond_ValueChanged);
            this.nudMinuteSecond.Enter += new System.EventHandler(this.nudMinuteSecond_Enter);
            // 
            // pnlProductSetup
            // 
            this.pnlProductSetup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlProductSetup.Controls.Add(this.pbMenu1);
            this.pnlProductSetup.Controls.Add(this.pbMenu2);
            this.pnlProductSetup.Controls.Add(this.pbMenu3);
            this.pnlProductSetup.Controls.Add(this.pbMenu4);
            this.pnlProductSetup.Controls.Add(this.pbMenu5);
            this.pnlProductSetup.Controls.Add(this.pbMenu0);
            this.pnlProductSetup.Controls.Add(this.pEditTime);
            this.pnlProductSetup.Controls.Add(this.lblSettings);
            this.pnlProductSetup.Controls.Add(this.btnNewMenu);
            this.pnlProductSetup.Controls.Add(this.nudEditValue);
            this.pnlProductSetup.Controls.Add(this.txtEditValue2);
            this.pnlProductSetup.Controls.Add(this.txtNewMenuName);
            this.pnlProductSetup.Controls.Add(this.lblNewMenuName);
            this.pnlProductSetup.Controls.Add(this.txtEditValue);
            this.pnlProductSetup.Controls.Add(this.txtFilterPromptProduct);
            this.pnlProductSetup.Controls.Add(this.btnBrowseMenu);
            this.pnlProductSetup.Controls.Add(this.lblController);
            this.pnlProductSetup.Controls.Add(this.lblExistingMenu);
            this.pnlProductSetup.Controls.Add(this.lblLanguage);
            this.pnlProductSetup.Controls.Add(this.lblFilterPromptProduct);
            this.pnlProductSetup.Controls.Add(this.lblVatNumber);
            this.pnlProductSetup.Controls.Add(this.lblSegmentedCooking);
            this.pnlProductSetup.Controls.Add(this.comSelection);
            this.pnlProductSetup.Controls.Add(this.lblMenuItemLib);
            this.pnlProductSetup.Controls.Add(this.comVats);
            this.pnlProductSetup.Controls.Add(this.dgvMenuItems);
            this.pnlProductSetup.Controls.Add(this.icbControllerType);
            this.pnlProductSetup.Controls.Add(this.lblProductButtons);
            this.pnlProductSetup.Controls.Add(this.lblNewItemName);
            this.pnlProductSetup.Controls.Add(this.btnPrintMenuStrip);
            this.pnlProductSetup.Controls.Add(this.lblSetpointTemp);
            this.pnlProductSetup.Controls.Add(this.lblCookTime);
            this.pnlProductSetup.Controls.Add(this.txtInstantOnTime);
            this.pnlProductSetup.Controls.Add(this.lblShakeTime);
            this.pnlProductSetup.Controls.Add(this.txtHoldTime);
            this.pnlProductSetup.Controls.Add(this.lblSensitivity);
            this.pnlProductSetup.Controls.Add(this.txtSensitivity);
            this.pnlProductSetup.Controls.Add(this.lblHoldTime);
            this.pnlProductSetup.Controls.Add(this.txtShakeTime);
            this.pnlProductSetup.Controls.Add(this.lblInstantOnTime);
            this.pnlProductSetup.Controls.Add(this.txtCookTime);
            this.pnlProductSetup.Controls.Add(this.txtNewItemName);
            this.pnlProductSetup.Controls.Add(this.txtCookTemp);
            this.pnlProductSetup.Location = new System.Drawing.Point(0, 24);
            this.pnlProductSetup.Name = "pnlProductSetup";
            this.pnlProductSetup.Size = new System.Drawing.Size(610, 640);
            this.pnlProductSetup.TabIndex = 71;
            // 
            // pbMenu1
            // 
            this.pbMenu1.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu1.Image")));
            this.pbMenu1.Location = new System.Drawing.Point(354, 86);
            this.pbMenu1.Name = "pbMenu1";
            this.pbMenu1.Size = new System.Drawing.Size(32, 32);
            this.pbMenu1.TabIndex = 76;
            this.pbMenu1.TabStop = false;
            this.pbMenu1.Tag = "1";
            this.pbMenu1.Visible = false;
            this.pbMenu1.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // pbMenu2
            // 
            this.pbMenu2.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu2.Image")));
            this.pbMenu2.Location = new System.Drawing.Point(392, 86);
            this.pbMenu2.Name = "pbMenu2";
            this.pbMenu2.Size = new System.Drawing.Size(32, 32);
            this.pbMenu2.TabIndex = 75;
            this.pbMenu2.TabStop = false;
            this.pbMenu2.Tag = "2";
            this.pbMenu2.Visible = false;
            this.pbMenu2.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // pbMenu3
            // 
            this.pbMenu3.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu3.Image")));
            this.pbMenu3.Location = new System.Drawing.Point(430, 86);
            this.pbMenu3.Name = "pbMenu3";
            this.pbMenu3.Size = new System.Drawing.Size(32, 32);
            this.pbMenu3.TabIndex = 74;
            this.pbMenu3.TabStop = false;
            this.pbMenu3.Tag = "3";
            this.pbMenu3.Visible = false;
            this.pbMenu3.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // pbMenu4
            // 
            this.pbMenu4.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu4.Image")));
            this.pbMenu4.Location = new System.Drawing.Point(468, 86);
            this.pbMenu4.Name = "pbMenu4";
            this.pbMenu4.Size = new System.Drawing.Size(32, 32);
            this.pbMenu4.TabIndex = 73;
            this.pbMenu4.TabStop = false;
            this.pbMenu4.Tag = "4";
            this.pbMenu4.Visible = false;
            this.pbMenu4.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // pbMenu5
            // 
            this.pbMenu5.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu5.Image")));
            this.pbMenu5.Location = new System.Drawing.Point(506, 86);
            this.pbMenu5.Name = "pbMenu5";
            this.pbMenu5.Size = new System.Drawing.Size(32, 32);
            this.pbMenu5.TabIndex = 72;
            this.pbMenu5.TabStop = false;
            this.pbMenu5.Tag = "5";
            this.pbMenu5.Visible = false;
            this.pbMenu5.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // pbMenu0
            // 
            this.pbMenu0.Image = ((System.Drawing.Image)(resources.GetObject("pbMenu0.Image")));
            this.pbMenu0.Location = new System.Drawing.Point(316, 86);
            this.pbMenu0.Name = "pbMenu0";
            this.pbMenu0.Size = new System.Drawing.Size(32, 32);
            this.pbMenu0.TabIndex = 71;
            this.pbMenu0.TabStop = false;
            this.pbMenu0.Tag = "0";
            this.pbMenu0.Visible = false;
            this.pbMenu0.MouseEnter += new System.EventHandler(this.pbMenuIcon_MouseEnter);
            // 
            // icbControllerType
            // 
            this.icbControllerType.ComboBoxImageList = this.lstControllersTypesIcons;
            this.icbControllerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.icbControllerType.DropDownHeight = 162;
            this.icbControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.icbControllerType.IntegralHeight = false;
            this.icbControllerType.ItemHeight = 80;
            this.icbControllerType.Location = new System.Drawing.Point(83, 26);
            this.icbControllerType.Name = "icbControllerType";
            this.icbControllerType.Size = new System.Drawing.Size(204, 86);
            this.icbControllerType.TabIndex = 57;
            this.icbControllerType.SelectedIndexChanged += new System.EventHandler(this.icbControllerType_SelectedIndexChanged);
            // 
            // toolTipMenuName
            // 
            this.toolTipMenuName.AutoPopDelay = 5000;
            this.toolTipMenuName.InitialDelay = 500;
            this.toolTipMenuName.IsBalloon = true;
            this.toolTipMenuName.ReshowDelay = 100;
            // 
            // FM_frmProductSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(610, 663);
            this.Controls.Add(this.msMain);
            this.Controls.Add(this.pnlProductSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FM_frmProductSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dalvobex MenuConnect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FM_frmProductSettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).EndInit();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.pEditTime.ResumeLayout(false);
            this.pEditTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).EndInit();
            this.pnlProductSetup.ResumeLayout(false);
            this.pnlProductSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label lblController;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Label lblVatNumber;
        private System.Windows.Forms.ComboBox comSelection;
        private System.Windows.Forms.ComboBox comVats;
        private System.Windows.Forms.Label lblProductButtons;
        private System.Windows.Forms.DataGridView dgvMenuItems;
        private System.Windows.Forms.TextBox txtEditValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label lblNewItemName;
        private System.Windows.Forms.Label lblSetpointTemp;
        private System.Windows.Forms.Label lblCookTime;
        private System.Windows.Forms.Label lblShakeTime;
        private System.Windows.Forms.Label lblSensitivity;
        private System.Windows.Forms.Label lblHoldTime;
        private System.Windows.Forms.Label lblInstantOnTime;
        private System.Windows.Forms.Label txtNewItemName;
        private System.Windows.Forms.Label txtCookTemp;
        private System.Windows.Forms.Label txtCookTime;
        private System.Windows.Forms.Label txtShakeTime;
        private System.Windows.Forms.Label txtSensitivity;
        private System.Windows.Forms.Label txtHoldTime;
        private System.Windows.Forms.Label txtInstantOnTime;
        private System.Windows.Forms.TextBox txtEditValue2;
        private System.Windows.Forms.NumericUpDown nudEditValue;
        private System.Windows.Forms.Button btnPrintMenuStrip;
        private ImageComboBox icbControllerType;
        private System.Windows.Forms.ImageList lstControllersTypesIcons;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem msiFile;
        private System.Windows.Forms.ToolStripMenuItem msiNew;
        private System.Windows.Forms.ToolStripMenuItem msiOpen;
        private System.Windows.Forms.ToolStripMenuItem msiSave;
        private System.Windows.Forms.ToolStripMenuItem msiSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem msiExit;
        private System.Windows.Forms.ToolStripMenuItem msiHelp;
        private System.Windows.Forms.ToolStripMenuItem msiAbout;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        private System.Windows.Forms.LinkLabel lblSegmentedCooking;
        private System.Windows.Forms.LinkLabel lblMenuItemLib;
        private System.Windows.Forms.Label txtFilterPromptProduct;
        private System.Windows.Forms.Label lblFilterPromptProduct;
        private System.Windows.Forms.PrintDialog dlgPrintMenuStrips;
        private System.Drawing.Printing.PrintDocument objPrintDocument;
        private System.Windows.Forms.Label lblExistingMenu;
        private System.Windows.Forms.Button btnBrowseMenu;
        private System.Windows.Forms.Label lblNewMenuName;
        private System.Windows.Forms.Label txtNewMenuName;
        private System.Windows.Forms.Button btnNewMenu;
        private System.Windows.Forms.Panel pEditTime;
        private System.Windows.Forms.Label lblTimeSeparator;
        private System.Windows.Forms.TextBox txtMinute;
        private System.Windows.Forms.TextBox txtSecond;
        private System.Windows.Forms.NumericUpDown nudMinuteSecond;
        private System.Windows.Forms.Panel pnlProductSetup;
        private System.Windows.Forms.PictureBox pbMenu0;
        private System.Windows.Forms.PictureBox pbMenu1;
        private System.Windows.Forms.PictureBox pbMenu2;
        private System.Windows.Forms.PictureBox pbMenu3;
        private System.Windows.Forms.PictureBox pbMenu4;
        private System.Windows.Forms.PictureBox pbMenu5;
        private System.Windows.Forms.ToolTip toolTipMenuName;
    }
}
