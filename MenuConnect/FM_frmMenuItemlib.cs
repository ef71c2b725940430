/*
 * Edits a 40-product library and assigns its products to 20 product buttons of a menu, in a modal
 * form that is given the menu, the library and a fryer configuration. vInitialize fills the
 * library grid (two columns of 20, each cell's Tag holding its library index 0-39) and builds
 * stMenuBuffer, a working copy of the menu. Picking a library cell first saves the value labels
 * into the product shown before (nPreviousSelected) and then loads the new one. Clicking a value
 * label opens an overlay editor that range-checks its value and writes it back when it loses
 * focus. Dragging a library cell onto the button grid puts the product's ProdId and name into a
 * button row. Save and Product Set Up copy the buffer into stMenu, Save also writes the library
 * out through Module1, and all label texts come from an OLE DB language table keyed by control
 * name.
 */
namespace MenuConnect
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

public class FM_frmMenuItemlib : System.Windows.Forms.Form
{
    /// <summary>
    /// Set true by dgvMenuLibrary_MouseDown; vProductLibDoDrag starts a drag only while this is
    /// true.
    /// </summary>
    bool bMouseDown = false;
    /// <summary>
    /// Library grid client coordinates of the last press; a drag starts only once the pointer has
    /// moved 10 pixels or more from here on either axis.
    /// </summary>
    Point pntMousDownPosition;
    /// <summary>
    /// Language name given by the caller. With its first '-' removed it names the column read in
    /// szGetText, and it is passed unchanged to the Module1 message and character-mapping calls.
    /// </summary>
    string szLanguage;
    /// <summary>
    /// Folder of the executable, ending in a backslash; used for the language database path and for
    /// error message lookups.
    /// </summary>
    string szApplicationPath;
    string szFormTitle;
    /// <summary>
    /// Holds the "mm:ss" text that txtEditWindow_Click splits into minutes and seconds.
    /// vSetLanguage declares a local of the same name that hides this field.
    /// </summary>
    string szTemp;
    /// <summary>
    /// Text of the minute or second box when it got focus; Escape puts it back.
    /// </summary>
    string szPrevValue;

    /// <summary>
    /// The caller's menu; in this form only vSaveMenuProducts writes to it.
    /// </summary>
    FM_PRODUCT_MENU stMenu;
    /// <summary>
    /// Working copy of the menu, with 40 products, 20 button assignments and 20 names. Drops change
    /// it, and it reaches stMenu only through vSaveMenuProducts.
    /// </summary>
    FM_PRODUCT_MENU stMenuBuffer;
    /// <summary>
    /// The product library, with 40 products and 40 names. vSaveProduct edits it in place, and
    /// vLoadDefaultLibrary replaces it with a new object.
    /// </summary>
    FM_PRODUCT_MENU stMenuLibrary;
    /// <summary>
    /// ControllerType 0 shows 20 product buttons; any other value shows 12.
    /// </summary>
    FM_FRYER_CONFIG stConfiguration;

    System.Data.OleDb.OleDbConnection LanguageDBConnection;
    System.Data.OleDb.OleDbCommand OLEDBCommand;
    /// <summary>
    /// Reassigned on every szGetText call; vSetLanguage closes whichever reader was created last.
    /// </summary>
    System.Data.OleDb.OleDbDataReader OLEDBReader;

    int nLanguageIndex = 0;

    /// <summary>
    /// Library index (0-39) of the product now shown in the value labels; its grid cell is row
    /// index % 20, column index / 20.
    /// </summary>
    int nPreviousSelected;
    /// <summary>
    /// nudEditValue's value on entry, truncated to int, restored on Escape.
    /// </summary>
    int nPrevValue;

    /// <summary>
    /// Together with bSecondFocused, records which half of the time editor last had focus; the
    /// nudMinuteSecond handlers read both flags to pick their target box.
    /// </summary>
    bool bMinuteFocused;
    bool bSecondFocused;
    bool bNonNumberEntered;
    /// <summary>
    /// False after vInitialize and true once vSaveMenuProducts has run, so the caller can tell
    /// whether stMenu was updated.
    /// </summary>
    public bool bIsMenuSaved;

    private System.Windows.Forms.Label txtCookTemp;
    private System.Windows.Forms.Label lblMenuLibrary;
    private System.Windows.Forms.DataGridView dgvMenuLibrary;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvMenuLibrary_column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgvMenuLibrary_column2;
    private System.Windows.Forms.DataGridView dgvProductButtons;
    private System.Windows.Forms.Label txtMenuName;
    private System.Windows.Forms.Label lblCookTemp;
    private System.Windows.Forms.Label lblCookTime;
    private System.Windows.Forms.Label lblShakeTime1;
    private System.Windows.Forms.Label lblSensitivity;
    private System.Windows.Forms.Label lblHoldTime;
    private System.Windows.Forms.Label lblInstantOnTime;
    private System.Windows.Forms.Label txtCookTime;
    private System.Windows.Forms.Label txtShakeTime1;
    private System.Windows.Forms.Label txtSensitivity;
    private System.Windows.Forms.Label txtHoldTime;
    private System.Windows.Forms.Label txtInstantOnTime;
    private System.Windows.Forms.NumericUpDown nudEditValue;
    private System.Windows.Forms.TextBox txtEditValue;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.Label lblMenuName;
    private System.Windows.Forms.Label lblFilterPrompt;
    private System.Windows.Forms.Label txtFilterPrompt;
    private System.Windows.Forms.LinkLabel lblSegmentedCooking;
    private System.Windows.Forms.LinkLabel lblProductSetUp;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Label lblProductButtons;
    private System.Windows.Forms.Panel pEditTime;
    private System.Windows.Forms.Label lblTimeSeparator;
    private System.Windows.Forms.TextBox txtMinute;
    private System.Windows.Forms.TextBox txtSecond;
    private System.Windows.Forms.NumericUpDown nudMinuteSecond;
    private System.Windows.Forms.TextBox txtEditValue2;
    private System.Windows.Forms.Button btnLoadDefaultLib;
    private System.ComponentModel.Container components = null;

    public FM_frmMenuItemlib(string Language, FM_PRODUCT_MENU ProductMenu, FM_PRODUCT_MENU MenuLibrary, FM_FRYER_CONFIG Configuration)
    {
        // The controls must exist before vInitialize fills the grids and vSetLanguage sets their
        // texts.
        InitializeComponent();
        szLanguage = Language;
        stMenu = ProductMenu;
        stMenuLibrary = MenuLibrary;
        stConfiguration = Configuration;

        vInitialize();
    }

    void vDisposeComponents()
    {
        if (components != null) components.Dispose();
    }

    /// <summary>
    /// Builds and lays out the controls. The value labels carry Tags "1" to "7", which
    /// txtEditWindow_Click compares to find which field was clicked. Both grids are
    /// EditProgrammatically with read-only rows, so text is changed only through the hidden overlay
    /// boxes txtEditValue and txtEditValue2. Numbers are edited in nudEditValue, whose Maximum is
    /// 999 and whose Minimum is left at 0. Times are edited in the panel pEditTime, where
    /// nudMinuteSecond sits behind the minute and second boxes. That spinner's Minimum of -1 lets
    /// the down arrow step below 0 so its ValueChanged handler can wrap. dgvProductButtons has
    /// AllowDrop set so it can receive library drags.
    /// </summary>
    public void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewColumn[] columns0 = null;
        System.Windows.Forms.DataGridViewColumn[] columns1 = null;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FM_frmMenuItemlib));
        this.txtCookTemp = new System.Windows.Forms.Label();
        this.lblMenuLibrary = new System.Windows.Forms.Label();
        this.dgvMenuLibrary = new System.Windows.Forms.DataGridView();
        this.dgvMenuLibrary_column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dgvMenuLibrary_column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dgvProductButtons = new System.Windows.Forms.DataGridView();
        this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.txtMenuName = new System.Windows.Forms.Label();
        this.lblCookTemp = new System.Windows.Forms.Label();
        this.lblCookTime = new System.Windows.Forms.Label();
        this.lblShakeTime1 = new System.Windows.Forms.Label();
        this.lblSensitivity = new System.Windows.Forms.Label();
        this.lblHoldTime = new System.Windows.Forms.Label();
        this.lblInstantOnTime = new System.Windows.Forms.Label();
        this.txtCookTime = new System.Windows.Forms.Label();
        this.txtShakeTime1 = new System.Windows.Forms.Label();
        this.txtSensitivity = new System.Windows.Forms.Label();
        this.txtHoldTime = new System.Windows.Forms.Label();
        this.txtInstantOnTime = new System.Windows.Forms.Label();
        this.nudEditValue = new System.Windows.Forms.NumericUpDown();
        this.txtEditValue = new System.Windows.Forms.TextBox();
        this.lblMenuName = new System.Windows.Forms.Label();
        this.lblFilterPrompt = new System.Windows.Forms.Label();
        this.txtFilterPrompt = new System.Windows.Forms.Label();
        this.lblSegmentedCooking = new System.Windows.Forms.LinkLabel();
        this.lblProductSetUp = new System.Windows.Forms.LinkLabel();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.lblProductButtons = new System.Windows.Forms.Label();
        this.pEditTime = new System.Windows.Forms.Panel();
        this.txtMinute = new System.Windows.Forms.TextBox();
        this.txtSecond = new System.Windows.Forms.TextBox();
        this.lblTimeSeparator = new System.Windows.Forms.Label();
        this.nudMinuteSecond = new System.Windows.Forms.NumericUpDown();
        this.txtEditValue2 = new System.Windows.Forms.TextBox();
        this.btnLoadDefaultLib = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.dgvMenuLibrary)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvProductButtons)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).BeginInit();
        this.pEditTime.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).BeginInit();
        this.SuspendLayout();
        // 
        // txtCookTemp
        // 
        this.txtCookTemp.AutoEllipsis = true;
        this.txtCookTemp.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtCookTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtCookTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtCookTemp.Location = new System.Drawing.Point(571, 35);
        this.txtCookTemp.Name = "txtCookTemp";
        this.txtCookTemp.Size = new System.Drawing.Size(80, 23);
        this.txtCookTemp.TabIndex = 6;
        this.txtCookTemp.Tag = (object)"1";
        this.txtCookTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtCookTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtCookTemp.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtCookTemp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // lblMenuLibrary
        // 
        this.lblMenuLibrary.AutoEllipsis = true;
        this.lblMenuLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblMenuLibrary.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMenuLibrary.Location = new System.Drawing.Point(12, 9);
        this.lblMenuLibrary.Name = "lblMenuLibrary";
        this.lblMenuLibrary.Size = new System.Drawing.Size(119, 23);
        this.lblMenuLibrary.TabIndex = 1;
        this.lblMenuLibrary.Text = "Menu Library";
        this.lblMenuLibrary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.lblMenuLibrary.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // dgvMenuLibrary
        // 
        this.dgvMenuLibrary.AllowUserToAddRows = false;
        this.dgvMenuLibrary.AllowUserToDeleteRows = false;
        this.dgvMenuLibrary.AllowUserToResizeColumns = false;
        this.dgvMenuLibrary.AllowUserToResizeRows = false;
        this.dgvMenuLibrary.BackgroundColor = System.Drawing.SystemColors.Window;
        this.dgvMenuLibrary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        this.dgvMenuLibrary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgvMenuLibrary.ColumnHeadersVisible = false;
        columns0 = new System.Windows.Forms.DataGridViewColumn[] { this.dgvMenuLibrary_column1, this.dgvMenuLibrary_column2 };
        this.dgvMenuLibrary.Columns.AddRange(columns0);
        this.dgvMenuLibrary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dgvMenuLibrary.EnableHeadersVisualStyles = false;
        this.dgvMenuLibrary.Location = new System.Drawing.Point(12, 51);
        this.dgvMenuLibrary.MultiSelect = false;
        this.dgvMenuLibrary.Name = "dgvMenuLibrary";
        this.dgvMenuLibrary.RowHeadersVisible = false;
        this.dgvMenuLibrary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvMenuLibrary.RowTemplate.Height = 20;
        this.dgvMenuLibrary.RowTemplate.ReadOnly = true;
        this.dgvMenuLibrary.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvMenuLibrary.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.dgvMenuLibrary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this.dgvMenuLibrary.Size = new System.Drawing.Size(243, 403);
        this.dgvMenuLibrary.StandardTab = true;
        this.dgvMenuLibrary.TabIndex = 4;
        this.dgvMenuLibrary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvMenuLibrary_MouseDown);
        this.dgvMenuLibrary.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMenuLibrary_CellLeave);
        this.dgvMenuLibrary.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvMenuLibrary_MouseMove);
        this.dgvMenuLibrary.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvMenuLibrary_MouseDoubleClick);
        this.dgvMenuLibrary.SelectionChanged += new System.EventHandler(this.dgvMenuLibrary_SelectionChanged);
        // 
        // dgvMenuLibrary_column1
        // 
        this.dgvMenuLibrary_column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.dgvMenuLibrary_column1.HeaderText = "Group (1 - 20)";
        this.dgvMenuLibrary_column1.Name = "dgvMenuLibrary_column1";
        this.dgvMenuLibrary_column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvMenuLibrary_column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.dgvMenuLibrary_column1.Width = 120;
        // 
        // dgvMenuLibrary_column2
        // 
        this.dgvMenuLibrary_column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.dgvMenuLibrary_column2.HeaderText = "Group (21 - 40)";
        this.dgvMenuLibrary_column2.Name = "dgvMenuLibrary_column2";
        this.dgvMenuLibrary_column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvMenuLibrary_column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.dgvMenuLibrary_column2.Width = 120;
        // 
        // dgvProductButtons
        // 
        this.dgvProductButtons.AllowDrop = true;
        this.dgvProductButtons.AllowUserToAddRows = false;
        this.dgvProductButtons.AllowUserToDeleteRows = false;
        this.dgvProductButtons.AllowUserToResizeColumns = false;
        this.dgvProductButtons.AllowUserToResizeRows = false;
        this.dgvProductButtons.BackgroundColor = System.Drawing.SystemColors.Window;
        this.dgvProductButtons.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
        this.dgvProductButtons.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        this.dgvProductButtons.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dgvProductButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgvProductButtons.ColumnHeadersVisible = false;
        columns1 = new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.dataGridViewTextBoxColumn1 };
        this.dgvProductButtons.Columns.AddRange(columns1);
        this.dgvProductButtons.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dgvProductButtons.EnableHeadersVisualStyles = false;
        this.dgvProductButtons.Location = new System.Drawing.Point(261, 51);
        this.dgvProductButtons.MultiSelect = false;
        this.dgvProductButtons.Name = "dgvProductButtons";
        this.dgvProductButtons.RowHeadersVisible = false;
        this.dgvProductButtons.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvProductButtons.RowTemplate.Height = 20;
        this.dgvProductButtons.RowTemplate.ReadOnly = true;
        this.dgvProductButtons.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvProductButtons.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.dgvProductButtons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvProductButtons.Size = new System.Drawing.Size(142, 403);
        this.dgvProductButtons.StandardTab = true;
        this.dgvProductButtons.TabIndex = 3;
        this.dgvProductButtons.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvProductButtons_MouseDoubleClick);
        this.dgvProductButtons.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvProductButtons_DragEnter);
        this.dgvProductButtons.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvProductButtons_DragDrop);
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
        this.dataGridViewTextBoxColumn1.Width = 110;
        // 
        // txtMenuName
        // 
        this.txtMenuName.AutoEllipsis = true;
        this.txtMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtMenuName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtMenuName.Location = new System.Drawing.Point(261, 9);
        this.txtMenuName.Name = "txtMenuName";
        this.txtMenuName.Size = new System.Drawing.Size(142, 23);
        this.txtMenuName.TabIndex = 2;
        this.txtMenuName.Text = "Menu Name";
        this.txtMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblCookTemp
        // 
        this.lblCookTemp.AutoEllipsis = true;
        this.lblCookTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblCookTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCookTemp.Location = new System.Drawing.Point(416, 35);
        this.lblCookTemp.Name = "lblCookTemp";
        this.lblCookTemp.Size = new System.Drawing.Size(149, 23);
        this.lblCookTemp.TabIndex = 5;
        this.lblCookTemp.Text = "Cook Temp";
        this.lblCookTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblCookTemp.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblCookTime
        // 
        this.lblCookTime.AutoEllipsis = true;
        this.lblCookTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblCookTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCookTime.Location = new System.Drawing.Point(416, 62);
        this.lblCookTime.Name = "lblCookTime";
        this.lblCookTime.Size = new System.Drawing.Size(149, 23);
        this.lblCookTime.TabIndex = 7;
        this.lblCookTime.Text = "Cook Time";
        this.lblCookTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblCookTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblShakeTime1
        // 
        this.lblShakeTime1.AutoEllipsis = true;
        this.lblShakeTime1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblShakeTime1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblShakeTime1.Location = new System.Drawing.Point(416, 89);
        this.lblShakeTime1.Name = "lblShakeTime1";
        this.lblShakeTime1.Size = new System.Drawing.Size(149, 23);
        this.lblShakeTime1.TabIndex = 9;
        this.lblShakeTime1.Text = "Shake Time";
        this.lblShakeTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblShakeTime1.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblSensitivity
        // 
        this.lblSensitivity.AutoEllipsis = true;
        this.lblSensitivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblSensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSensitivity.Location = new System.Drawing.Point(416, 170);
        this.lblSensitivity.Name = "lblSensitivity";
        this.lblSensitivity.Size = new System.Drawing.Size(149, 23);
        this.lblSensitivity.TabIndex = 13;
        this.lblSensitivity.Text = "Sensitivity";
        this.lblSensitivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblSensitivity.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblHoldTime
        // 
        this.lblHoldTime.AutoEllipsis = true;
        this.lblHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblHoldTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblHoldTime.Location = new System.Drawing.Point(416, 143);
        this.lblHoldTime.Name = "lblHoldTime";
        this.lblHoldTime.Size = new System.Drawing.Size(149, 23);
        this.lblHoldTime.TabIndex = 15;
        this.lblHoldTime.Text = "Hold Time";
        this.lblHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblHoldTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblInstantOnTime
        // 
        this.lblInstantOnTime.AutoEllipsis = true;
        this.lblInstantOnTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblInstantOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblInstantOnTime.Location = new System.Drawing.Point(416, 222);
        this.lblInstantOnTime.Name = "lblInstantOnTime";
        this.lblInstantOnTime.Size = new System.Drawing.Size(149, 23);
        this.lblInstantOnTime.TabIndex = 17;
        this.lblInstantOnTime.Text = "Instant On By Product";
        this.lblInstantOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblInstantOnTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // txtCookTime
        // 
        this.txtCookTime.AutoEllipsis = true;
        this.txtCookTime.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtCookTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtCookTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtCookTime.Location = new System.Drawing.Point(571, 62);
        this.txtCookTime.Name = "txtCookTime";
        this.txtCookTime.Size = new System.Drawing.Size(80, 23);
        this.txtCookTime.TabIndex = 8;
        this.txtCookTime.Tag = (object)"2";
        this.txtCookTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtCookTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtCookTime.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtCookTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // txtShakeTime1
        // 
        this.txtShakeTime1.AutoEllipsis = true;
        this.txtShakeTime1.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtShakeTime1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtShakeTime1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtShakeTime1.Location = new System.Drawing.Point(571, 89);
        this.txtShakeTime1.Name = "txtShakeTime1";
        this.txtShakeTime1.Size = new System.Drawing.Size(80, 23);
        this.txtShakeTime1.TabIndex = 10;
        this.txtShakeTime1.Tag = (object)"3";
        this.txtShakeTime1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtShakeTime1.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtShakeTime1.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtShakeTime1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // txtSensitivity
        // 
        this.txtSensitivity.AutoEllipsis = true;
        this.txtSensitivity.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtSensitivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtSensitivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtSensitivity.Location = new System.Drawing.Point(571, 170);
        this.txtSensitivity.Name = "txtSensitivity";
        this.txtSensitivity.Size = new System.Drawing.Size(80, 23);
        this.txtSensitivity.TabIndex = 14;
        this.txtSensitivity.Tag = (object)"5";
        this.txtSensitivity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtSensitivity.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtSensitivity.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtSensitivity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // txtHoldTime
        // 
        this.txtHoldTime.AutoEllipsis = true;
        this.txtHoldTime.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtHoldTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtHoldTime.Location = new System.Drawing.Point(571, 143);
        this.txtHoldTime.Name = "txtHoldTime";
        this.txtHoldTime.Size = new System.Drawing.Size(80, 23);
        this.txtHoldTime.TabIndex = 16;
        this.txtHoldTime.Tag = (object)"6";
        this.txtHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtHoldTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtHoldTime.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtHoldTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // txtInstantOnTime
        // 
        this.txtInstantOnTime.AutoEllipsis = true;
        this.txtInstantOnTime.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtInstantOnTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtInstantOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtInstantOnTime.Location = new System.Drawing.Point(571, 222);
        this.txtInstantOnTime.Name = "txtInstantOnTime";
        this.txtInstantOnTime.Size = new System.Drawing.Size(80, 23);
        this.txtInstantOnTime.TabIndex = 18;
        this.txtInstantOnTime.Tag = (object)"7";
        this.txtInstantOnTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtInstantOnTime.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtInstantOnTime.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtInstantOnTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // nudEditValue
        // 
        this.nudEditValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
        this.nudEditValue.Location = new System.Drawing.Point(274, 243);
        this.nudEditValue.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
        this.nudEditValue.Name = "nudEditValue";
        this.nudEditValue.Size = new System.Drawing.Size(80, 22);
        this.nudEditValue.TabIndex = 21;
        this.nudEditValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudEditValue.Visible = false;
        this.nudEditValue.Leave += new System.EventHandler(this.nudEditValue_Leave);
        this.nudEditValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudEditValue_KeyPress);
        this.nudEditValue.Enter += new System.EventHandler(this.nudEditValue_Enter);
        // 
        // txtEditValue
        // 
        this.txtEditValue.Location = new System.Drawing.Point(274, 297);
        this.txtEditValue.MaxLength = 16;
        this.txtEditValue.Name = "txtEditValue";
        this.txtEditValue.Size = new System.Drawing.Size(110, 20);
        this.txtEditValue.TabIndex = 23;
        this.txtEditValue.Visible = false;
        this.txtEditValue.Leave += new System.EventHandler(this.txtEditValue_Leave);
        this.txtEditValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditValue_KeyPress);
        // 
        // lblMenuName
        // 
        this.lblMenuName.AutoEllipsis = true;
        this.lblMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblMenuName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMenuName.Location = new System.Drawing.Point(156, 9);
        this.lblMenuName.Name = "lblMenuName";
        this.lblMenuName.Size = new System.Drawing.Size(99, 23);
        this.lblMenuName.TabIndex = 24;
        this.lblMenuName.Text = "Menu Name";
        this.lblMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // lblFilterPrompt
        // 
        this.lblFilterPrompt.AutoEllipsis = true;
        this.lblFilterPrompt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblFilterPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblFilterPrompt.Location = new System.Drawing.Point(416, 196);
        this.lblFilterPrompt.Name = "lblFilterPrompt";
        this.lblFilterPrompt.Size = new System.Drawing.Size(149, 23);
        this.lblFilterPrompt.TabIndex = 25;
        this.lblFilterPrompt.Text = "Filter Prompt By Product";
        this.lblFilterPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblFilterPrompt.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        // 
        // txtFilterPrompt
        // 
        this.txtFilterPrompt.AutoEllipsis = true;
        this.txtFilterPrompt.BackColor = System.Drawing.Color.LightSteelBlue;
        this.txtFilterPrompt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtFilterPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtFilterPrompt.Location = new System.Drawing.Point(571, 196);
        this.txtFilterPrompt.Name = "txtFilterPrompt";
        this.txtFilterPrompt.Size = new System.Drawing.Size(80, 23);
        this.txtFilterPrompt.TabIndex = 26;
        this.txtFilterPrompt.Tag = (object)"4";
        this.txtFilterPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.txtFilterPrompt.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.txtFilterPrompt.Click += new System.EventHandler(this.txtEditWindow_Click);
        this.txtFilterPrompt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
        // 
        // lblSegmentedCooking
        // 
        this.lblSegmentedCooking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblSegmentedCooking.Location = new System.Drawing.Point(416, 115);
        this.lblSegmentedCooking.Name = "lblSegmentedCooking";
        this.lblSegmentedCooking.Size = new System.Drawing.Size(235, 23);
        this.lblSegmentedCooking.TabIndex = 60;
        this.lblSegmentedCooking.TabStop = true;
        this.lblSegmentedCooking.Text = "Segmented Cooking";
        // Under Mono a LinkLabel's link area lies on its text only for TopLeft text.
        this.lblSegmentedCooking.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.lblSegmentedCooking.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.lblSegmentedCooking.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSegmentedCooking_LinkClicked);
        // 
        // lblProductSetUp
        // 
        this.lblProductSetUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblProductSetUp.Location = new System.Drawing.Point(416, 248);
        this.lblProductSetUp.Name = "lblProductSetUp";
        this.lblProductSetUp.Size = new System.Drawing.Size(235, 23);
        this.lblProductSetUp.TabIndex = 61;
        this.lblProductSetUp.TabStop = true;
        this.lblProductSetUp.Text = "Product Set Up";
        this.lblProductSetUp.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.lblProductSetUp.Paint += new System.Windows.Forms.PaintEventHandler(this.Label_Paint);
        this.lblProductSetUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblProductSetUp_LinkClicked);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.Location = new System.Drawing.Point(541, 431);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(110, 23);
        this.btnCancel.TabIndex = 63;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnSave
        // 
        this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnSave.Location = new System.Drawing.Point(420, 431);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(115, 23);
        this.btnSave.TabIndex = 62;
        this.btnSave.Text = "Save";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // lblProductButtons
        // 
        this.lblProductButtons.AutoSize = true;
        this.lblProductButtons.Location = new System.Drawing.Point(264, 35);
        this.lblProductButtons.Name = "lblProductButtons";
        this.lblProductButtons.Size = new System.Drawing.Size(114, 13);
        this.lblProductButtons.TabIndex = 64;
        this.lblProductButtons.Text = "Product button Names";
        // 
        // pEditTime
        // 
        this.pEditTime.Controls.Add(this.txtMinute);
        this.pEditTime.Controls.Add(this.txtSecond);
        this.pEditTime.Controls.Add(this.lblTimeSeparator);
        this.pEditTime.Controls.Add(this.nudMinuteSecond);
        this.pEditTime.Location = new System.Drawing.Point(274, 196);
        this.pEditTime.Name = "pEditTime";
        this.pEditTime.Size = new System.Drawing.Size(80, 23);
        this.pEditTime.TabIndex = 65;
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
        this.txtMinute.Size = new System.Drawing.Size(21, 15);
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
        this.txtSecond.Location = new System.Drawing.Point(37, 4);
        this.txtSecond.MaxLength = 32565;
        this.txtSecond.Name = "txtSecond";
        this.txtSecond.Size = new System.Drawing.Size(25, 15);
        this.txtSecond.TabIndex = 46;
        this.txtSecond.TabStop = false;
        this.txtSecond.TextChanged += new System.EventHandler(this.txtSecond_TextChanged);
        this.txtSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecond_KeyPress);
        this.txtSecond.Enter += new System.EventHandler(this.txtSecond_Enter);
        // 
        // lblTimeSeparator
        // 
        this.lblTimeSeparator.BackColor = System.Drawing.SystemColors.Window;
        this.lblTimeSeparator.Location = new System.Drawing.Point(25, 1);
        this.lblTimeSeparator.Name = "lblTimeSeparator";
        this.lblTimeSeparator.Size = new System.Drawing.Size(13, 20);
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
        this.nudMinuteSecond.Size = new System.Drawing.Size(80, 22);
        this.nudMinuteSecond.TabIndex = 44;
        this.nudMinuteSecond.TabStop = false;
        this.nudMinuteSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.nudMinuteSecond.ValueChanged += new System.EventHandler(this.nudMinuteSecond_ValueChanged);
        this.nudMinuteSecond.Enter += new System.EventHandler(this.nudMinuteSecond_Enter);
        // 
        // txtEditValue2
        // 
        this.txtEditValue2.Location = new System.Drawing.Point(21, 297);
        this.txtEditValue2.MaxLength = 16;
        this.txtEditValue2.Name = "txtEditValue2";
        this.txtEditValue2.Size = new System.Drawing.Size(116, 20);
        this.txtEditValue2.TabIndex = 66;
        this.txtEditValue2.Visible = false;
        this.txtEditValue2.Leave += new System.EventHandler(this.txtEditValue2_Leave);
        this.txtEditValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditValue2_KeyPress);
        // 
        // btnLoadDefaultLib
        // 
        this.btnLoadDefaultLib.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnLoadDefaultLib.Location = new System.Drawing.Point(420, 399);
        this.btnLoadDefaultLib.Name = "btnLoadDefaultLib";
        this.btnLoadDefaultLib.Size = new System.Drawing.Size(235, 26);
        this.btnLoadDefaultLib.TabIndex = 67;
        this.btnLoadDefaultLib.Text = "Load Default Library";
        this.btnLoadDefaultLib.UseVisualStyleBackColor = true;
        this.btnLoadDefaultLib.Visible = false;
        this.btnLoadDefaultLib.Click += new System.EventHandler(this.btnLoadDefaultLib_Click);
        // 
        // FM_frmMenuItemlib
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(663, 466);
        this.Controls.Add(this.btnLoadDefaultLib);
        this.Controls.Add(this.txtEditValue2);
        this.Controls.Add(this.pEditTime);
        this.Controls.Add(this.lblProductButtons);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.lblProductSetUp);
        this.Controls.Add(this.lblSegmentedCooking);
        this.Controls.Add(this.lblFilterPrompt);
        this.Controls.Add(this.lblMenuName);
        this.Controls.Add(this.txtEditValue);
        this.Controls.Add(this.nudEditValue);
        this.Controls.Add(this.txtHoldTime);
        this.Controls.Add(this.txtSensitivity);
        this.Controls.Add(this.txtShakeTime1);
        this.Controls.Add(this.txtCookTime);
        this.Controls.Add(this.lblInstantOnTime);
        this.Controls.Add(this.lblHoldTime);
        this.Controls.Add(this.lblSensitivity);
        this.Controls.Add(this.lblShakeTime1);
        this.Controls.Add(this.lblCookTime);
        this.Controls.Add(this.lblCookTemp);
        this.Controls.Add(this.txtMenuName);
        this.Controls.Add(this.dgvProductButtons);
        this.Controls.Add(this.dgvMenuLibrary);
        this.Controls.Add(this.lblMenuLibrary);
        this.Controls.Add(this.txtCookTemp);
        this.Controls.Add(this.txtInstantOnTime);
        this.Controls.Add(this.txtFilterPrompt);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FM_frmMenuItemlib";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Menu Library";
        this.Load += new System.EventHandler(this.FM_frmMenuItemlib_Load);
        ((System.ComponentModel.ISupportInitialize)(this.dgvMenuLibrary)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvProductButtons)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).EndInit();
        this.pEditTime.ResumeLayout(false);
        this.pEditTime.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    // void vInitialize(void) */
    unsafe void vInitialize()
    {
        // Sets up the database connection, both grids and the working buffer, then shows library
        // product 0.
        int nIndex;
        String szButtonName = null;

        LanguageDBConnection = new System.Data.OleDb.OleDbConnection();

        // Get the application path
        szApplicationPath = Application.ExecutablePath;

        // Strip the executable name
        nIndex = szApplicationPath.LastIndexOf('\\');
        // Keeps everything up to and including the last backslash, e.g. "C:\Prog\App.exe" becomes
        // "C:\Prog\". With no backslash, LastIndexOf gives -1 and Remove(0) leaves an empty
        // string.
        szApplicationPath = szApplicationPath.Remove(nIndex + 1);

        // Jet 4.0 OLE DB connection to FM\AppDatabase\FM_Language.mdb under the executable's
        // folder; it is opened only inside vSetLanguage.
        LanguageDBConnection.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + szApplicationPath + "FM\\AppDatabase\\FM_Language.mdb";

        bMouseDown = false;
        pntMousDownPosition.X = 0;
        pntMousDownPosition.Y = 0;

        // Load product button names
        Size s = default(Size);

        char* szNames = Module1.pszFmGetProductLibButtonNames();

        // Exactly 20 rows are always created, so every loop below can index rows 0-19 whatever the
        // controller type.
        dgvProductButtons.Rows.Add(20);

        if (stConfiguration.ControllerType == 0)
        {
            for (nIndex = 0; nIndex < 20; nIndex++)
            {
                dgvProductButtons.Rows[nIndex].Cells[0].Value = Convert.ToString(nIndex + 1) + ".-";
            }

            // Resize grid to full size.
            s = new Size(142, 403);
            // 403 pixels fits 20 rows of 20 pixels plus the border.
            dgvProductButtons.Size = (Size)s;

        }
        else
        {
            for (nIndex = 0; nIndex < 12; nIndex++)
            {
                dgvProductButtons.Rows[nIndex].Cells[0].Value = Convert.ToString(nIndex + 1) + ".-";
            }

            for (nIndex = 12; nIndex < 20; nIndex++)
            {
                // Rows 12-19 stay in the grid but are hidden, so vLoadButtonNames and
                // vSaveMenuProducts still read and write them.
                dgvProductButtons.Rows[nIndex].Visible = false;
            }

            // Resize grid to smaller size showing only 12 items.  
            s = new Size(142, 243);
            // 243 pixels fits 12 rows of 20 pixels plus the border.
            dgvProductButtons.Size = (Size)s;

        }

        /*** set the language ***/
        vSetLanguage();

        // A null menu name shows an empty label.
        if (stMenu.MenuName != null)
        {
            txtMenuName.Text = stMenu.MenuName;
        }
        else
        {
            txtMenuName.Text = "";
        }

        // Column 0 holds library indexes 0-19 and column 1 holds 20-39, the same mapping as
        // RowIndex + ColumnIndex * 20 used elsewhere. For example, row 4 of column 1 has Tag 24.
        for (nIndex = 0; nIndex < 20; nIndex++)
        {
            dgvMenuLibrary.Rows.Add();

            szButtonName = stMenuLibrary.ButtonNames[nIndex];
            dgvMenuLibrary.Rows[nIndex].Cells[0].Value = szButtonName;
            // Tag is read back by the selection and cell-leave handlers to find the product index.
            dgvMenuLibrary.Rows[nIndex].Cells[0].Tag = nIndex;

            szButtonName = stMenuLibrary.ButtonNames[nIndex + 20];
            dgvMenuLibrary.Rows[nIndex].Cells[1].Value = szButtonName;
            dgvMenuLibrary.Rows[nIndex].Cells[1].Tag = (nIndex + 20);
        }

        // The buffer gets fresh arrays, so edits to it do not touch stMenu until
        // vSaveMenuProducts. stMenu must have at least 40 products, 20 assignments and 20 names.
        stMenuBuffer = new FM_PRODUCT_MENU();

        stMenuBuffer.MenuName = stMenu.MenuName;
        stMenuBuffer.Products = new FM_PRODUCT[40];

        for (nIndex = 0; nIndex < 40; nIndex++)
        {
            stMenuBuffer.Products[nIndex] = new FM_PRODUCT();
            // Each new buffer product is filled from the matching menu product.
            Module1.vFmCopyAppProduct(stMenuBuffer.Products[nIndex], stMenu.Products[nIndex]);
        }

        stMenuBuffer.ButtonAssignments = new byte[20];

        for (nIndex = 0; nIndex < 20; nIndex++)
        {
            stMenuBuffer.ButtonAssignments[nIndex] = stMenu.ButtonAssignments[nIndex];
        }

        stMenuBuffer.ButtonNames = new String[20];

        for (nIndex = 0; nIndex < 20; nIndex++)
        {
            stMenuBuffer.ButtonNames[nIndex] = stMenu.ButtonNames[nIndex];
        }

        // Product 0 is shown first and becomes the target of the first save on a selection change.
        nPreviousSelected = 0;

        vLoadButtonNames();
        vLoadProduct(nPreviousSelected);

        txtMinute.Text = "00";
        txtSecond.Text = "00";
        // The designer MaxLength of 32565 is cut to 2 here, so each box holds at most two digits.
        // The "00" texts are set first so the Enter handlers always find a number to convert.
        txtMinute.MaxLength = 2;
        txtSecond.MaxLength = 2;

        dgvMenuLibrary.Focus();
        // Selecting row 0 can raise dgvMenuLibrary_SelectionChanged, which saves the labels into
        // product 0 and loads it again.
        dgvMenuLibrary.Rows[0].Selected = true;

        // Set last, so nothing done during setup counts as a save.
        bIsMenuSaved = false;
    }

    // void vSetLanguage(void) */
    void vSetLanguage()
    {
        string szTemp = null;

        try
        {
            // If the database cannot be opened, the error is shown and every control keeps its
            // designer text.
            LanguageDBConnection.Open();
        }
        catch (Exception E)
        {
            MessageBox.Show(E.Message);
            return;
        }

        {
            if (szLanguage.Contains("-"))
            {
                // Only the first hyphen is removed, e.g. "en-US" becomes the column name "enUS".
                szTemp = szLanguage.Remove(szLanguage.IndexOf('-'), 1);
            }
            else
            {
                szTemp = szLanguage;
            }

            // Each text is looked up by control Name; szGetText returns the Name itself when no
            // translation is found.
            szFormTitle = szGetText(szTemp,  this.Name);
            lblMenuLibrary.Text = szGetText(szTemp, lblMenuLibrary.Name);
            lblProductButtons.Text = szGetText(szTemp, lblProductButtons.Name);
            lblCookTemp.Text = szGetText(szTemp, lblCookTemp.Name);
            lblCookTime.Text = szGetText(szTemp, lblCookTime.Name);
            lblHoldTime.Text = szGetText(szTemp, lblHoldTime.Name);
            lblInstantOnTime.Text = szGetText(szTemp, lblInstantOnTime.Name);
            lblShakeTime1.Text = szGetText(szTemp, lblShakeTime1.Name);
            lblSensitivity.Text = szGetText(szTemp, lblSensitivity.Name);
            lblFilterPrompt.Text = szGetText(szTemp, lblFilterPrompt.Name);
            lblMenuName.Text = szGetText(szTemp, lblMenuName.Name);
            lblProductSetUp.Text = szGetText(szTemp, lblProductSetUp.Name);
            lblSegmentedCooking.Text = szGetText(szTemp, lblSegmentedCooking.Name);
            btnCancel.Text = szGetText(szTemp, btnCancel.Name);
            btnSave.Text = szGetText(szTemp, btnSave.Name);
            Text = szFormTitle;

            // Closes the reader left by the last lookup before the connection is closed.
            if ((OLEDBReader != null) && (OLEDBReader.IsClosed == false))
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();
        }
    }

    string szGetText(string szLanguage, string szTextId)
    {
        // Looks up one UI string for a control.
        string szText = null;

        try
        {
            // The column name is built from the language with any ']' removed so it cannot end the
            // bracketed name early; the object id goes in as a parameter.
            OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
            // Object ids in the table are prefixed "2:", e.g. "2:btnSave".
            OLEDBCommand.Parameters.AddWithValue("@ObjectId", "2:" + szTextId);

            OLEDBReader = OLEDBCommand.ExecuteReader();
            OLEDBReader.Read();

            // If Read finds no row, or the column is missing or holds DBNull, GetString or an
            // earlier step throws, and the catch returns szTextId instead.
            szText = OLEDBReader.GetString(0);
        }
        catch (Exception E)
        {
            szText = szTextId;
        }

        return (szText);
    }

    // void vSaveMenuProducts(void); */
    void vSaveMenuProducts()
    {
        // Save the current product
        vSaveProduct((int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20);

        // The unnumbered call above first stores the labels into the selected library product, so
        // a selected cell is required. Each of the 40 library products is then copied into the
        // buffer and from the buffer into stMenu, so the menu ends up holding copies of the whole
        // library.
        for (int nIndex = 0; nIndex < 40; nIndex++)
        {
            Module1.vFmCopyAppProduct(stMenuBuffer.Products[nIndex], stMenuLibrary.Products[nIndex]);
            Module1.vFmCopyAppProduct(stMenu.Products[nIndex], stMenuBuffer.Products[nIndex]);
        }

        for (int nIndex = 0; nIndex < 20; nIndex++)
        {
            stMenu.ButtonAssignments[nIndex] = stMenuBuffer.ButtonAssignments[nIndex];
        }

        // Names come from the button grid, where the overlay editor and drops put them, not from
        // stMenuBuffer.ButtonNames. A null cell leaves the menu's name unchanged.
        for (int nIndex = 0; nIndex < 20; nIndex++)
        {
            if (dgvProductButtons.Rows[nIndex].Cells[1].Value != null)
            {
                stMenu.ButtonNames[nIndex] = dgvProductButtons.Rows[nIndex].Cells[1].Value.ToString();
            }
        }

        bIsMenuSaved = true;
    }

    // void vLoadButtonNames(void); */
    void vLoadButtonNames()
    {
        // Shows the buffer's 20 names in the button grid's name column; the hidden rows 12-19 are
        // filled too.
        for (int nIndex = 0; nIndex < 20; nIndex++)
        {
            dgvProductButtons.Rows[nIndex].Cells[1].Value = stMenuBuffer.ButtonNames[nIndex];
        }
    }

    // void vSaveProduct(int nRowIndex); */
    void vSaveProduct(int nRowIndex)
    {
        // Parses the labels back into library product nRowIndex, the reverse of vLoadProduct.
        // Times go through Module1.uwFmGetTimeValue, numbers through Convert, and a Convert on
        // non-numeric text throws, which is not caught here.
        stMenuLibrary.Products[nRowIndex].Segments[0].CookTemp = Convert.ToInt16(txtCookTemp.Text);
        stMenuLibrary.Products[nRowIndex].Segments[0].CookTime = ((Int16)(Module1.uwFmGetTimeValue(txtCookTime.Text)));
        stMenuLibrary.Products[nRowIndex].Alerts[0].Time = ((Int16)(Module1.uwFmGetTimeValue(txtShakeTime1.Text)));
        stMenuLibrary.Products[nRowIndex].Segments[0].Sensitivity = Convert.ToByte(txtSensitivity.Text);
        // The hold time is cut to a byte. pEditTime_Leave caps it at 60 seconds (minutes * 60 +
        // seconds), which fits.
        stMenuLibrary.Products[nRowIndex].HoldTime = (byte)(Module1.uwFmGetTimeValue(txtHoldTime.Text));
        stMenuLibrary.Products[nRowIndex].FilterThreshold = Convert.ToByte(txtFilterPrompt.Text);
        stMenuLibrary.Products[nRowIndex].InstantOnTime = Convert.ToByte(txtInstantOnTime.Text);
    }

    /// <summary>
    /// Starts dragging the selected library product once the pointer has moved far enough with the
    /// left button held down.
    /// </summary>
    void vProductLibDoDrag(MouseEventArgs e)
    {
        FM_DRAG_PRODUCT stProduct = null;
        int nRowIndex;
        DataObject data = null;
        Point point;
        point = default(Point);

        /* Not left mouse or not mouse down */
        if (e.Button != MouseButtons.Left || !bMouseDown || dgvMenuLibrary.SelectedCells.Count == 0)
        {
            return;
        }

        if (dgvMenuLibrary.SelectedCells.Count == 0)
        {
            return;
        }

        // Verify drag within sensitivity
        point.X = e.X;
        point.Y = e.Y;

        // Both offsets must be under 10 to ignore the move. A press at (50,40) and a move to
        // (55,48) is ignored, while a move to (61,40) starts a drag.
        if ((Math.Abs(pntMousDownPosition.X - point.X) < 10) && (Math.Abs(pntMousDownPosition.Y - point.Y) < 10))
        {
            return;
        }

        /* Product selected */
        if (Convert.ToString(dgvMenuLibrary.SelectedCells[0].Value).Length > 0)
        {
            /* Save the current product */
            vSaveProduct((int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20);

            /* Get product and test execution */
            nRowIndex = (int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20;

            // The save just above means the copy carries edits that were still only in the labels.
            // The payload records the source grid's hash code, the button name and a product copy.
            stProduct = new FM_DRAG_PRODUCT();
            stProduct.HashCode = dgvMenuLibrary.GetHashCode();

            stProduct.ButtonName = stMenuLibrary.ButtonNames[nRowIndex];

            stProduct.Product = new FM_PRODUCT();
            Module1.vFmCopyAppProduct(stProduct.Product, stMenuLibrary.Products[nRowIndex]);

            data = new DataObject(DataFormats.Serializable, stProduct);
            // DoDragDrop does not return until the drag ends; the drop itself is handled by
            // vProductLibDoDrop on the button grid.
            dgvMenuLibrary.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }
    }

    void vProductLibDragEnter(DragEventArgs e)
    {
        FM_DRAG_PRODUCT stProduct = null;

        // The drop is accepted as a copy only when the data holds a non-null FM_DRAG_PRODUCT under
        // the Serializable format.
        if (e.Data.GetDataPresent(DataFormats.Serializable))
        {
            stProduct = ((FM_DRAG_PRODUCT)(e.Data.GetData(DataFormats.Serializable)));

            if (stProduct != null)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    void vProductLibDoDrop(Object sender, DragEventArgs e)
    {
        int nIndex;
        FM_DRAG_PRODUCT stProduct = null;
        int nRowIndex;
        // Drop position must be adjusted for the form position and the grid position on the form.
        Point point, pConf, pGrid;


        point = default(Point);

        pConf = this.Location;
        pGrid = dgvProductButtons.Location;
        point.X = e.X - pConf.X - pGrid.X;

        pConf = this.Location;
        pGrid = dgvProductButtons.Location;
        // The window frame above the client area differs between systems, so the screen
        // position is mapped into the grid. With a result of 70 and 20-pixel rows, the drop
        // lands on row 3.
        point = dgvProductButtons.PointToClient(new Point(e.X, e.Y));
        // The grid's column headers are hidden, so Y can be divided by the row height with no
        // header offset.
        nRowIndex = point.Y / dgvProductButtons.Rows[0].Height;


        /* Check for drag and drop in same form */
        stProduct = ((FM_DRAG_PRODUCT)(e.Data.GetData(DataFormats.Serializable)));

        // The drop is ignored when the target control's hash code matches the one stored by
        // vProductLibDoDrag, i.e. when the drop lands on the control the drag started from.
        if (sender.GetHashCode() == stProduct.HashCode)
        {
            return;
        }

        /* Assign product to button name */
        for (nIndex = 0; nIndex < 40; nIndex++)
        {
            // The buffer first takes all 40 current library products, so the assigned ProdId
            // refers to up-to-date product data.
            Module1.vFmCopyAppProduct(stMenuBuffer.Products[nIndex], stMenuLibrary.Products[nIndex]);
        }

        dgvProductButtons.Rows[nRowIndex].Cells[1].Value = stProduct.ButtonName;
        dgvProductButtons.Rows[nRowIndex].Cells[1].Selected = true;
        // The row under the drop gets the dragged name in the grid and the product's ProdId in the
        // buffer assignment.
        stMenuBuffer.ButtonAssignments[nRowIndex] = stProduct.Product.ProdId;
    }

    // void FM_frmMenuItemlib::vLoadProduct(int nIndex); */
    void vLoadProduct(int nIndex)
    {
        // Fills the value labels from library product nIndex. Times are turned into display
        // strings by Module1.szFmGetTimeString after a cast to ushort.
        txtCookTemp.Text = Convert.ToString(stMenuLibrary.Products[nIndex].Segments[0].CookTemp);
        txtCookTime.Text = Module1.szFmGetTimeString((ushort)stMenuLibrary.Products[nIndex].Segments[0].CookTime);
        txtShakeTime1.Text = Module1.szFmGetTimeString((ushort)stMenuLibrary.Products[nIndex].Alerts[0].Time);
        txtSensitivity.Text = Convert.ToString(stMenuLibrary.Products[nIndex].Segments[0].Sensitivity);
        txtHoldTime.Text = Module1.szFmGetTimeString((ushort)stMenuLibrary.Products[nIndex].HoldTime);
        txtFilterPrompt.Text = Convert.ToString(stMenuLibrary.Products[nIndex].FilterThreshold);
        txtInstantOnTime.Text = Convert.ToString(stMenuLibrary.Products[nIndex].InstantOnTime);
    }

    // void vLoadDefaultLibrary(void); */
    unsafe void vLoadDefaultLibrary()
    {
        int nIndex;
        char* szButtonName;
        _FM_COBRA_PRODUCT* pstProduct;

        // Both pointers come from Module1's built-in library: one to packed names, the other to an
        // array of native product structs.
        szButtonName = Module1.pszFmGetProductLibButtonNames();
        pstProduct = Module1.pstFmGetProductLibProducts();

        /* Load button names and assignments */
        stMenuLibrary = new FM_PRODUCT_MENU();
        stMenuLibrary.ButtonNames = new String[40];
        stMenuLibrary.ButtonAssignments = new byte[40];

        for (nIndex = 0; nIndex < 40; nIndex++)
        {
            // Names sit at a stride of 17 chars: name i starts at char i * 17 (index 2 at char
            // 34), and new string(char*) reads up to the first '\0'.
            stMenuLibrary.ButtonNames[nIndex] = new string(szButtonName + nIndex * 17);
            stMenuLibrary.ButtonAssignments[nIndex] = (byte)nIndex;
        }

        /* Load product library */
        stMenuLibrary.Products = new FM_PRODUCT[40];

        for (nIndex = 0; nIndex < 40; nIndex++)
        {
            stMenuLibrary.Products[nIndex] = new FM_PRODUCT();
            // Pointer arithmetic steps by whole structs, so pstProduct + nIndex is the nIndex-th
            // native product.
            Module1.vFmCopyToAppProduct(stMenuLibrary.Products[nIndex], pstProduct + nIndex);
            // Default assignments and ProdIds equal the library index, 0 to 39.
            stMenuLibrary.Products[nIndex].ProdId = (byte)nIndex;
        }
    }

    // void vEditSementedCooking(void); */
    void vEditSementedCooking()
    {
        // Opens the segmented cooking dialog for the library and buffer after saving the shown
        // product.
        FM_frmSegmentedCooking SegmentedCookingForm = null;

        /* Save the current product */
        vSaveProduct((int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20);

        /* Open Segmented Cooking Form */
        SegmentedCookingForm = new FM_frmSegmentedCooking(szLanguage, stMenuLibrary, stMenuBuffer, stConfiguration, false);

        if (SegmentedCookingForm.ShowDialog() == DialogResult.OK)
        {
            // Reloading first puts the dialog's changes into the labels. The save that the
            // following selection change may trigger then writes those values back, not older
            // ones.
            vLoadProduct(nPreviousSelected);
            dgvMenuLibrary.Rows[0].Cells[0].Selected = true;
        }
    }

    // void vSaveProductLibrary(void) */
    void vSaveProductLibrary()
    {
        /* Save the current product */
        vSaveProduct((int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20);

        /* Save product menu */
        vSaveMenuProducts();

        // stMenu has already been updated by vSaveMenuProducts even when this write fails and the
        // localized message is shown.
        if (Module1.bAppMenuFileWrite(stMenuLibrary) == false)
        {
            MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_SAVE_PRODUCT_LIBRARY_FAILED", szLanguage, szApplicationPath));
        }
    }

    // Draw a box around labels.
    void Label_Paint(Object sender, PaintEventArgs e)
    {
        Rectangle rec;
        System.Drawing.Color borderColor = System.Drawing.Color.Black;

        rec = ((System.Windows.Forms.Label)sender).DisplayRectangle;
        // A black solid border is drawn over the display rectangle; LinkLabel derives from Label,
        // so the two link labels use this handler too.
        ControlPaint.DrawBorder(e.Graphics, rec, borderColor, ButtonBorderStyle.Solid);
    }

    // Select the first item in the grid if present.
    private void FM_frmMenuItemlib_Load(System.Object sender, System.EventArgs e)
    {
        if (dgvMenuLibrary.SelectedCells.Count > 0)
        {
            dgvMenuLibrary.SelectedCells[0].Selected = true;
        }
    }

    private void txtEditWindow_Click(Object sender, EventArgs e)
    {
        // Opens the editor that matches the clicked label. Tag is typed object, so == compares
        // references; each label's Tag is a distinct string, so only the clicked label's branch
        // matches.
        string[] szTempArray = null;
        char[] szSplitChars = null;

        if (txtCookTemp.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            // The number editor is placed over the label, 1 pixel lower.
            nudEditValue.Location = new Point(txtCookTemp.Location.X, txtCookTemp.Location.Y + 1);

            if (txtCookTemp.Text.Length > 0)
            {
                try
                {
                    // Text that does not parse, or a value outside 0-999 (which makes the Value
                    // setter throw), falls back to Minimum, 0.
                    nudEditValue.Value = Convert.ToDecimal(txtCookTemp.Text);
                }
                catch (Exception E)
                {
                    nudEditValue.Value = nudEditValue.Minimum;
                }
            }
            else
            {
                nudEditValue.Value = nudEditValue.Minimum;
            }

            // The Tag tells nudEditValue_Leave which label gets the result.
            nudEditValue.Tag = txtCookTemp.Tag;
            nudEditValue.Visible = true;
            nudEditValue.Focus();
        }
        else if (txtCookTime.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            try
            {
                // An empty label is edited as "00:00".
                if (txtCookTime.Text != "")
                {
                    szTemp = txtCookTime.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (Exception E)
            {
                szTemp = "00:00";
            }

            // The panel takes the label's exact Location; pEditTime_Leave compares Locations to
            // find where to write, so the three time labels must keep distinct positions.
            pEditTime.Location = txtCookTime.Location;
            szSplitChars = new[] {':'};
            szTempArray = szTemp.Split(szSplitChars);

            // Setting these texts runs the TextChanged handlers, which turn an empty part into
            // "00".
            txtMinute.Text = szTempArray[0];
            txtSecond.Text = szTempArray[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            // Focus moves into the minute box, whose Enter handler sets bMinuteFocused and loads
            // the spinner.
            txtMinute.Focus();
            txtMinute.SelectAll();
        }
        else if (txtShakeTime1.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            try
            {
                if (txtShakeTime1.Text != "")
                {
                    szTemp = txtShakeTime1.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (Exception E)
            {
                szTemp = "00:00";
            }

            // Same flow as cook time; the panel is placed at the shake time label.
            pEditTime.Location = txtShakeTime1.Location;
            szSplitChars = new[] {':'};
            szTempArray = szTemp.Split(szSplitChars);

            txtMinute.Text = szTempArray[0];
            txtSecond.Text = szTempArray[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }
        else if (txtSensitivity.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            // Same flow as cook temp, for sensitivity.
            nudEditValue.Location = new Point(txtSensitivity.Location.X, txtSensitivity.Location.Y + 1);

            if (txtSensitivity.Text.Length > 0)
            {
                try
                {
                    nudEditValue.Value = Convert.ToDecimal(txtSensitivity.Text);
                }
                catch (Exception E)
                {
                    nudEditValue.Value = nudEditValue.Minimum;
                }
            }
            else
            {
                nudEditValue.Value = nudEditValue.Minimum;
            }

            nudEditValue.Tag = txtSensitivity.Tag;
            nudEditValue.Visible = true;
            nudEditValue.Focus();
        }
        else if (txtHoldTime.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            try
            {
                if (txtHoldTime.Text != "")
                {
                    szTemp = txtHoldTime.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (Exception E)
            {
                szTemp = "00:00";
            }

            // Same flow as cook time; the panel is placed at the hold time label.
            pEditTime.Location = txtHoldTime.Location;
            szSplitChars = new[] {':'};
            szTempArray = szTemp.Split(szSplitChars);

            txtMinute.Text = szTempArray[0];
            txtSecond.Text = szTempArray[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }
        else if (txtInstantOnTime.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            // Same flow as cook temp, for instant-on time.
            nudEditValue.Location = new Point(txtInstantOnTime.Location.X, txtInstantOnTime.Location.Y + 1);

            if (txtInstantOnTime.Text.Length > 0)
            {
                try
                {
                    nudEditValue.Value = Convert.ToDecimal(txtInstantOnTime.Text);
                }
                catch (Exception E)
                {
                    nudEditValue.Value = nudEditValue.Minimum;
                }
            }
            else
            {
                nudEditValue.Value = nudEditValue.Minimum;
            }

            nudEditValue.Tag = txtInstantOnTime.Tag;
            nudEditValue.Visible = true;
            nudEditValue.Focus();
        }
        else if (txtFilterPrompt.Tag == Convert.ToString(((System.Windows.Forms.Label)sender).Tag))
        {
            // Same flow as cook temp, for the filter prompt.
            nudEditValue.Location = new Point(txtFilterPrompt.Location.X, txtFilterPrompt.Location.Y + 1);

            if (txtFilterPrompt.Text.Length > 0)
            {
                try
                {
                    nudEditValue.Value = Convert.ToDecimal(txtFilterPrompt.Text);
                }
                catch (Exception E)
                {
                    nudEditValue.Value = nudEditValue.Minimum;
                }
            }
            else
            {
                nudEditValue.Value = nudEditValue.Minimum;
            }

            nudEditValue.Tag = txtFilterPrompt.Tag;
            nudEditValue.Visible = true;
            nudEditValue.Focus();
        }
    }

    private void txtEditWindow_MouseDown(Object sender, MouseEventArgs e)
    {
        // Acts only while a number or time editor is shown, and tries to move focus to the clicked
        // label.
        if ((nudEditValue.Visible || pEditTime.Visible))
        {
            ((System.Windows.Forms.Label)sender).Focus();
        }
    }

    private void nudEditValue_Leave(Object sender, EventArgs e)
    {
        // Accepted ranges: cook temp 180-400, sensitivity 0-9, instant-on 0-60, filter prompt
        // 0-99.
        int nCookTempMin = 180;
        int nCookTempMax = 400;

        int nSensitivityMin = 0;
        int nSensitivityMax = 9;
        int nInstantOnMin = 0;
        int nInstantOnMax = 60;
        int nFilterMin = 0;
        int nFilterMax = 99;

        if (nudEditValue.Tag == txtCookTemp.Tag)
        {
            if (nudEditValue.Value < (decimal)nCookTempMin)
            {
                // A cook temp below 180 is refused unless it equals Minimum (0). For example, 150
                // shows the message and is reset to 0, while 0 itself passes and is written.
                if (nudEditValue.Value != nudEditValue.Minimum)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudEditValue.Value = nudEditValue.Minimum;
                    nudEditValue.Focus();
                    return;
                }
            }

            // Too high: after the message the value is clamped to the maximum and the editor keeps
            // focus; the label changes only on a later Leave that passes.
            if (nudEditValue.Value > (decimal)nCookTempMax)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Value = (decimal)nCookTempMax;
                nudEditValue.Focus();
                return;
            }
            txtCookTemp.Text = Convert.ToString(nudEditValue.Value);
        }
        else if (nudEditValue.Tag == txtSensitivity.Tag)
        {
            if (nudEditValue.Value < (decimal)nSensitivityMin)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Focus();
                return;
            }

            if (nudEditValue.Value > (decimal)nSensitivityMax)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Value = (decimal)nSensitivityMax;
                nudEditValue.Focus();
                return;
            }
            txtSensitivity.Text = Convert.ToString(nudEditValue.Value);
        }
        else if (nudEditValue.Tag == txtInstantOnTime.Tag)
        {
            if (nudEditValue.Value < (decimal)nInstantOnMin)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Focus();
                return;
            }

            if (nudEditValue.Value > (decimal)nInstantOnMax)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Value = (decimal)nInstantOnMax;
                nudEditValue.Focus();
                return;
            }
            txtInstantOnTime.Text = Convert.ToString(nudEditValue.Value);
        }
        else if (nudEditValue.Tag == txtFilterPrompt.Tag)
        {
            if (nudEditValue.Value < (decimal)nFilterMin)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Focus();
                return;
            }

            if (nudEditValue.Value > (decimal)nFilterMax)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                nudEditValue.Value = (decimal)nFilterMax;
                nudEditValue.Focus();
                return;
            }
            txtFilterPrompt.Text = Convert.ToString(nudEditValue.Value);
        }

        // Reached only when the value passed, since every refused branch returns first.
        nudEditValue.Visible = false;
    }

    private void dgvMenuLibrary_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        bMouseDown = true;
        // Uses grid client coordinates, the same space as the MouseMove arguments in
        // vProductLibDoDrag.
        pntMousDownPosition.X = e.X;
        pntMousDownPosition.Y = e.Y;
    }

    private void dgvMenuLibrary_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
    {
        // Every move inside the library grid goes through the drag checks.
        vProductLibDoDrag(e);
    }

    private void dgvProductButtons_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
    {
        vProductLibDragEnter(e);
    }

    private void dgvProductButtons_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
    {
        vProductLibDoDrop(sender, e);
    }

    private void dgvProductButtons_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
        Point point;
        point = default(Point);

        /* No row selected */
        if (dgvProductButtons.SelectedRows.Count == 0)
        {
            return;
        }

        // Places the name editor over column 1 of the selected row: X = grid X + column 0 width
        // (30), Y = grid Y + 2 + 20 per row. Row 3 gives (291, 113).
        point.X = dgvProductButtons.Location.X + dgvProductButtons.Columns[0].Width;
        point.Y = dgvProductButtons.Location.Y + 2 + dgvProductButtons.Rows[0].Height * dgvProductButtons.SelectedCells[0].RowIndex;

        txtEditValue.Text = Convert.ToString(dgvProductButtons.SelectedRows[0].Cells[1].Value);
        txtEditValue.Location = point;
        txtEditValue.Visible = true;
        txtEditValue.Focus();
    }

    private void txtEditValue_Leave(Object sender, EventArgs e)
    {
        // Only the grid cell changes; vSaveMenuProducts later copies it into stMenu.ButtonNames.
        dgvProductButtons.SelectedRows[0].Cells[1].Value = txtEditValue.Text;
        txtEditValue.Visible = false;
    }

    private void txtEditValue_KeyPress(Object sender, KeyPressEventArgs e)
    {
        // Enter commits and returns focus to the grid; any other key is dropped when
        // Module1.bFmAppIsCharMapped rejects it for the language.
        if ('\r' == e.KeyChar)
        {
            dgvProductButtons.SelectedRows[0].Cells[1].Value = txtEditValue.Text;
            txtEditValue.Visible = false;
            dgvProductButtons.Focus();
            e.Handled = true;
        }
        else if (Module1.bFmAppIsCharMapped(szLanguage, e.KeyChar) == false)
        {
            e.Handled = true;
        }
    }

    private void dgvMenuLibrary_SelectionChanged(Object sender, EventArgs e)
    {
        bool bHasName;
        string szName = null;

        bHasName = false;

        // Selection can be empty, e.g. while a cell is being deselected.
        if (0 == dgvMenuLibrary.SelectedCells.Count)
        {
            return;
        }

        if (dgvMenuLibrary.SelectedCells[0].Value != null)
        {
            szName = dgvMenuLibrary.SelectedCells[0].Value.ToString();

            // A nameless cell has its selection removed.
            if (szName.Length > 0)
            {
                bHasName = true;
            }
        }

        if (!bHasName)
        {
            dgvMenuLibrary.SelectedCells[0].Selected = false;
            // The product shown stays picked, so Save and the links still find it.
            dgvMenuLibrary.Rows[nPreviousSelected % 20].Cells[nPreviousSelected / 20].Selected = true;
            return;
        }

        // The labels are saved into the product shown before, then the new cell's Tag picks the
        // product to load; Tag 24 means row 4, column 1.
        vSaveProduct(nPreviousSelected);
        vLoadProduct((int)dgvMenuLibrary.SelectedCells[0].Tag);
    }

    private void btnSave_Click(Object sender, EventArgs e)
    {
        // Saves without closing the form.
        vSaveProductLibrary();
    }

    private void btnCancel_Click(Object sender, EventArgs e)
    {
        // Setting DialogResult closes the modal form; stMenu keeps whatever an earlier save gave
        // it.
        DialogResult = DialogResult.Cancel;
    }

    private void nudEditValue_KeyPress(Object sender, KeyPressEventArgs e)
    {
        // Enter moves focus away so nudEditValue_Leave checks and commits the value.
        if ('\r' == e.KeyChar)
        {
            txtCookTemp.Focus();
            e.Handled = true;
        }

        // Escape restores the entry value before focus moves, so the Leave check sees the old
        // value.
        if (27 == e.KeyChar)
        {
            nudEditValue.Value = (decimal)nPrevValue;
            txtCookTemp.Focus();
        }
    }

    private void lblProductSetUp_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Copies the buffer into stMenu and closes with OK; nothing is written to file here.
        vSaveMenuProducts();
        DialogResult = DialogResult.OK;
    }

    private void lblSegmentedCooking_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
    {
        vEditSementedCooking();
    }

    private void dgvMenuLibrary_CellLeave(Object sender, DataGridViewCellEventArgs e)
    {
        bool bHasName;
        string szName = null;

        bHasName = false;

        // nPreviousSelected changes only when the cell being left has a name, so it always points
        // at a named product.
        if (0 == dgvMenuLibrary.SelectedCells.Count)
        {
            return;
        }

        if (dgvMenuLibrary.SelectedCells[0].Value != null)
        {
            szName = dgvMenuLibrary.SelectedCells[0].Value.ToString();

            if (szName.Length > 0)
            {
                bHasName = true;
            }
        }

        if (!bHasName)
        {
            dgvMenuLibrary.SelectedCells[0].Selected = false;
            return;
        }

        nPreviousSelected = (int)dgvMenuLibrary.SelectedCells[0].Tag;
    }

    private void nudMinuteSecond_Enter(object sender, EventArgs e)
    {
        int nMin = 0;

        // The spinner mirrors whichever half is focused and records its text for Escape.
        if (!bMinuteFocused && !bSecondFocused)
        {
            nudMinuteSecond.Value = (decimal)nMin;
        }
        else if (bMinuteFocused)
        {
            nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
            szPrevValue = txtMinute.Text;
        }
        else if (bSecondFocused)
        {
            nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
            szPrevValue = txtSecond.Text;
        }
    }

    private void nudMinuteSecond_ValueChanged(Object sender, EventArgs e)
    {
        int nMin = 0;
        int nMaxForMinute = 99;
        int nMaxForSecond = 59;
        String szString = null;
        int nMidDisplay = 10;
        szString = "";

        // Wraps the spinner so minutes run 0-99 and seconds 0-59. Setting Value inside the handler
        // raises it again, and the second pass writes the text.
        if (!bMinuteFocused && !bSecondFocused)
        {
            nudMinuteSecond.Value = (decimal)nMin;
        }
        else if (bMinuteFocused)
        {
            // The default Maximum of 100 lets the up arrow reach 100, which wraps to 0; the
            // Minimum of -1 lets the down arrow reach -1, which wraps to 99.
            if (nudMinuteSecond.Value > (decimal)nMaxForMinute)
            {
                nudMinuteSecond.Value = (decimal)nMin;
            }
            else if (nudMinuteSecond.Value < (decimal)nMin)
            {
                nudMinuteSecond.Value = (decimal)nMaxForMinute;
            }
            else
            {
                // Single digits are zero-padded, e.g. 7 becomes "07".
                if (nudMinuteSecond.Value < (decimal)nMidDisplay)
                {
                    szString = "0";
                }

                szString += Convert.ToString(nudMinuteSecond.Value);
                txtMinute.Text = szString;
                txtMinute.Focus();
                txtMinute.SelectAll();
            }
        }
        else if (bSecondFocused)
        {
            // Seconds wrap the same way: 60 becomes 0 and -1 becomes 59.
            if (nudMinuteSecond.Value > (decimal)nMaxForSecond)
            {
                nudMinuteSecond.Value = (decimal)nMin;
            }
            else if (nudMinuteSecond.Value < (decimal)nMin)
            {
                nudMinuteSecond.Value = (decimal)nMaxForSecond;
            }
            else
            {
                if (nudMinuteSecond.Value < (decimal)nMidDisplay)
                {
                    szString = "0";
                }

                szString += Convert.ToString(nudMinuteSecond.Value);
                txtSecond.Text = szString;
                txtSecond.Focus();
                txtSecond.SelectAll();
            }
        }
    }

    private void txtMinute_Enter(object sender, EventArgs e)
    {
        // The flags steer nudMinuteSecond to this box, and the text is always numeric because
        // TextChanged never leaves it empty.
        bMinuteFocused = true;
        bSecondFocused = false;
        nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
        szPrevValue = txtMinute.Text;
    }

    private void txtMinute_KeyPress(Object sender, KeyPressEventArgs e)
    {
        // Enter jumps to the seconds box.
        if ('\r' == e.KeyChar)
        {
            txtSecond.Focus();
            e.Handled = true;
        }

        // Escape restores the entry text and moves focus to the cook time label.
        if (27 == e.KeyChar)
        {
            txtMinute.Text = szPrevValue;
            txtCookTime.Focus();
        }

        // Only digits and backspace (0x8) pass; Escape also lands here and is marked handled.
        if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != 0x8)
        {
            e.Handled = true;
        }
    }

    private void txtMinute_TextChanged(Object sender, EventArgs e)
    {
        // Clearing the box resets it to "00" at once; setting Text re-raises this handler, which
        // accepts "00".
        if (txtMinute.Text.Length == 0 || txtMinute.Text == "" || txtMinute.Text == "  ")
        {
            txtMinute.Text = "00";
        }
        else if (Convert.ToInt32(txtMinute.Text) > 99)
        {
            txtMinute.Text = "00";
            txtMinute.SelectAll();
        }
    }

    private void txtSecond_Enter(object sender, EventArgs e)
    {
        bSecondFocused = true;
        bMinuteFocused = false;
        nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
        szPrevValue = txtSecond.Text;
    }

    private void txtSecond_KeyPress(Object sender, KeyPressEventArgs e)
    {
        if ('\r' == e.KeyChar)
        {
            txtCookTime.Focus();
            e.Handled = true;
        }

        if (27 == e.KeyChar)
        {
            txtSecond.Text = szPrevValue;
            txtCookTime.Focus();
        }

        if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != 0x8)
        {
            e.Handled = true;
        }
    }

    private void txtSecond_TextChanged(Object sender, EventArgs e)
    {
        if (txtSecond.Text.Length == 0 || txtSecond.Text == "" || txtSecond.Text == "  ")
        {
            txtSecond.Text = "00";
        }
        else if (Convert.ToInt32(txtSecond.Text) > 59)
        {
            txtSecond.Text = "00";
            txtSecond.SelectAll();
        }
    }

    private void pEditTime_Leave(Object sender, EventArgs e)
    {
        String szString1 = null;
        szString1 = "";
        // Total seconds, e.g. "12:30" gives 750.
        int nValue = Convert.ToInt32(txtMinute.Text)*60 + Convert.ToInt32(txtSecond.Text);

        // Pads each part to two digits, so "5" and "7" become "05:07".
        if (txtMinute.Text.Length < 2)
        {
            szString1 += "0";
        }

        szString1 += txtMinute.Text + ":";

        if (txtSecond.Text.Length < 2)
        {
            szString1 += "0";
        }

        szString1 += txtSecond.Text;

        // The target label is the one whose Location the panel took in txtEditWindow_Click.
        if (pEditTime.Location == txtCookTime.Location)
        {
            // Cook time allows up to 5999 seconds; on excess the panel stays open showing 99:59.
            if (5999 < nValue)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                txtMinute.Focus();
                txtMinute.Text = Convert.ToString(99);

                if (Convert.ToString(59).Length == 1)
                {
                    txtSecond.Text = "0" + Convert.ToString(59);
                }
                else
                {
                    txtSecond.Text = Convert.ToString(59);
                }
                return;
            }
            txtCookTime.Text = szString1;
        }
        else if (pEditTime.Location == txtHoldTime.Location)
        {
            // Hold time allows up to 60 seconds; on excess the panel stays open showing 1:00.
            if (60 < nValue)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                txtMinute.Focus();
                txtMinute.Text = Convert.ToString(1);

                if (Convert.ToString(0).Length == 1)
                {
                    txtSecond.Text = "0" + Convert.ToString(0);
                }
                else
                {
                    txtSecond.Text = Convert.ToString(0);
                }
                return;
            }
            txtHoldTime.Text = szString1;
        }
        else if (pEditTime.Location == txtShakeTime1.Location)
        {
            // Shake time allows up to 5940 seconds; on excess the panel stays open showing 99:00.
            if (5940 < nValue)
            {
                MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                txtMinute.Focus();
                txtMinute.Text = Convert.ToString(99);

                if (Convert.ToString(0).Length == 1)
                {
                    txtSecond.Text = "0" + Convert.ToString(0);
                }
                else
                {
                    txtSecond.Text = Convert.ToString(0);
                }
                return;
            }
            txtShakeTime1.Text = szString1;
        }
        // Hidden only after a value is accepted or when no time label matched.
        pEditTime.Visible = false;
    }

    private void nudEditValue_Enter(object sender, EventArgs e)
    {
        // Recorded for the Escape key in nudEditValue_KeyPress.
        nPrevValue = (int)nudEditValue.Value;
    }

    private void txtEditValue2_KeyPress(Object sender, KeyPressEventArgs e)
    {
        if ('\r' == e.KeyChar)
        {
            // Enter writes the grid cell and gives focus back to the grid; the resulting focus
            // change lets txtEditValue2_Leave store the name in the library.
            dgvMenuLibrary.SelectedCells[0].Value = txtEditValue2.Text;
            txtEditValue2.Visible = false;
            dgvMenuLibrary.Focus();
            e.Handled = true;
        }
        else if (Module1.bFmAppIsCharMapped(szLanguage, e.KeyChar) == false)
        {
            e.Handled = true;
        }
    }

    private void txtEditValue2_Leave(Object sender, EventArgs e)
    {
        int nIndex;
        // Maps the selected cell to its library index, e.g. row 4 of column 1 gives 24.
        nIndex = (int)dgvMenuLibrary.SelectedCells[0].RowIndex + (int)dgvMenuLibrary.SelectedCells[0].ColumnIndex * 20;
        // Only the library name changes; the buffer names and the button grid are left as they
        // are.
        stMenuLibrary.ButtonNames[nIndex] = txtEditValue2.Text;
        dgvMenuLibrary.SelectedCells[0].Value = txtEditValue2.Text;
        txtEditValue2.Visible = false;
    }

    private void dgvMenuLibrary_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
        Point point;
        point = default(Point);

        /* No row selected */
        if (dgvMenuLibrary.SelectedCells.Count == 0)
        {
            return;
        }

        // Places the editor over the selected cell: X = 12 + 3 + 120 per column, Y = 51 + 2 + 20
        // per row. Row 5 of column 1 gives (135, 153).
        point.X = dgvMenuLibrary.Location.X + 3 + dgvMenuLibrary.Columns[0].Width * dgvMenuLibrary.SelectedCells[0].ColumnIndex;
        point.Y = dgvMenuLibrary.Location.Y + 2 + dgvMenuLibrary.Rows[0].Height * dgvMenuLibrary.SelectedCells[0].RowIndex;

        txtEditValue2.Text = Convert.ToString(dgvMenuLibrary.SelectedCells[0].Value);
        txtEditValue2.Location = point;
        txtEditValue2.Visible = true;
        txtEditValue2.Focus();
    }

    private void dgvProductButtons_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        bMouseDown = true;
        pntMousDownPosition.X = e.X;
        pntMousDownPosition.Y = e.Y;
    }

    private void btnLoadDefaultLib_Click(Object sender, EventArgs e)
    {
        // Replaces the library, refills the button names from the buffer and shows product 0
        // again.
        vLoadDefaultLibrary();
        vLoadButtonNames();
        nPreviousSelected = 0;
        vLoadProduct(nPreviousSelected);
    }

    protected override void Dispose(bool Disposing)
    {
        // When disposing, the base form is disposed in finally so it runs even if disposing the
        // components throws.
        if (Disposing)
        {
            try
            {
                vDisposeComponents();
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
