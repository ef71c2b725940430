/*
 * Edits the five cooking segments (temperature, time and sensitivity) of each product listed in a
 * grid of menu buttons or library entries. The constructor copies 40 library products into a
 * working buffer, fills the grid and shows row 0. Changing rows writes the shown label text back
 * into the buffer for the row being left, then loads the new row. Clicking a value label opens
 * either the shared numeric editor or the minute/second panel on top of it, and their Leave
 * handlers validate the value and write text back to the label found by position or tag. Save
 * copies the buffer into the library menu, while Cancel only sets the dialog result, so edits stay
 * in the buffer until Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
    /// <summary>
    /// Dialog form whose edited values live as label text between edits. The save methods parse
    /// that label text into numbers, so every label value must stay in a form they can convert:
    /// plain digits for temperature and sensitivity, "MM:SS" for time.
    /// </summary>
    public class FM_frmSegmentedCooking : Form
    {
        private Label lblSegmentedCooking;
        private Label lblMenuName;
        private Label txtMenuName;
        private Label lblItemName;
        private Label lblTemp1;
        private Label lblTime1;
        private Label lblTemp2;
        private Label lblTime2;
        private Label lblTime3;
        private Label lblTemp3;
        private Label lblTime4;
        private Label lblTemp4;
        private Label lblTime5;
        private Label lblTemp5;
        private Label lblName;
        /// <summary>
        /// The ten Seg*Edit labels hold the shown values as text, temperatures as plain numbers and
        /// times as "MM:SS". They are also the click targets that open an editor on top of
        /// themselves.
        /// </summary>
        private Label lblSeg1TempEdit;
        private Label lblSeg1TimeEdit;
        private Label lblSeg2TempEdit;
        private Label lblSeg2TimeEdit;
        private Label lblSeg3TempEdit;
        private Label lblSeg3TimeEdit;
        private Label lblSeg4TempEdit;
        private Label lblSeg4TimeEdit;
        private Label lblSeg5TempEdit;
        private Label lblSeg5TimeEdit;
        private Button btnSave;
        /// <summary>
        /// One numeric editor serves all five temperatures and all five sensitivities. Its
        /// Location, and for sensitivities also its Tag, tells nudSegTempEdit_Leave which label
        /// receives the value.
        /// </summary>
        private NumericUpDown nudSegTempEdit;
        private DataGridView dgvMenuItems;
        private Button btnCancel;
        /// <summary>
        /// The txtSensitivity fields are labels, not text boxes; their text changes only through
        /// nudSegTempEdit.
        /// </summary>
        private Label txtSensitivity5;
        private Label lblSensitivity5;
        private Label txtSensitivity4;
        private Label lblSensitivity4;
        private Label txtSensitivity3;
        private Label lblSensitivity3;
        private Label txtSensitivity2;
        private Label lblSensitivity2;
        private Label txtSensitivity1;
        private Label lblSensitivity1;
        private DataGridViewTextBoxColumn dgvMenuItems_column1;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Holds the minute box, second box, separator and spinner. It is moved onto a time label
        /// while that time is edited and hidden again afterwards.
        /// </summary>
        private Panel pEditTime;
        private Label lblTimeSeparator;
        private TextBox txtMinute;
        private TextBox txtSecond;
        /// <summary>
        /// Spinner behind the two time boxes; it drives whichever box bMinuteFocused or
        /// bSecondFocused names.
        /// </summary>
        private NumericUpDown nudMinuteSecond;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Scratch text copied from a label before it is loaded into an editor.
        /// </summary>
        string szTemp;
        /// <summary>
        /// Culture name passed in. It becomes the language column name and is passed to every error
        /// message lookup.
        /// </summary>
        string szLanguage;
        string szMenuName;
        /// <summary>
        /// Folder of the running executable with a trailing backslash, used for the language
        /// database and the error text lookups.
        /// </summary>
        string szApplicationPath;
        string szFormTitle;
        string szNameOldValue;
        /// <summary>
        /// Text the minute or second box held when it gained focus, put back on Esc.
        /// </summary>
        string szPrevValue;

        /// <summary>
        /// Opened and closed within vSetLanguage only.
        /// </summary>
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        /// <summary>
        /// Replaced by each szGetText call, so only the last reader is still held when vSetLanguage
        /// finishes.
        /// </summary>
        private OleDbDataReader OLEDBReader;

        private int nLanguageIndex;
        /// <summary>
        /// Holds a grid row index, not a product index.
        /// </summary>
        private int nSelectedProduct;
        private int nSelectedButton;
        /// <summary>
        /// Index into arstProductBuffer of the product on screen, or negative when the shown row
        /// has none. The click handlers refuse to open an editor when it is -1.
        /// </summary>
        private int nProductIndex;
        /// <summary>
        /// Row whose values are on screen; the next save writes that row's product.
        /// </summary>
        private int nPreviousRow;
        /// <summary>
        /// Value the shared numeric editor held on entry, restored on Esc.
        /// </summary>
        private int nPrevValue;

        /// <summary>
        /// Library menu passed in; vAcceptChanges writes the buffer into its Products array, and
        /// library mode reads its ButtonAssignments.
        /// </summary>
        private FM_PRODUCT_MENU stMenuBuff;
        /// <summary>
        /// Button names from the menu file; row n of the grid shows entry n.
        /// </summary>
        private string[] arszProductButton;
        /// <summary>
        /// Library products, read only while the buffer is built.
        /// </summary>
        private FM_PRODUCT[] arstProduct;
        /// <summary>
        /// Working copies of all 40 products; every edit lands here first.
        /// </summary>
        private FM_PRODUCT[] arstProductBuffer;
        /// <summary>
        /// Per-row values from the menu file. dgvMenuItems_SelectionChanged indexes it by grid row
        /// in both modes, and menu mode also maps it through nFmGetProductIndex.
        /// </summary>
        byte[] arucButtonAssignments;

        /// <summary>
        /// Exactly one of these two is true once a time box has been entered. Both start false,
        /// which keeps the spinner at 0.
        /// </summary>
        private bool bMinuteFocused;
        private bool bSecondFocused;
        private bool bNonNumberEntered;
        /// <summary>
        /// True when library products are edited, giving 40 rows with assignments read from the
        /// library menu. False for menu buttons, giving 20 rows with assignments mapped through
        /// nFmGetProductIndex.
        /// </summary>
        bool bIslibProducts;
        bool bFirstTime;

        /// <summary>
        /// Button names, button assignments and the menu name come from the menu file. Products
        /// come from the library, and in library mode the assignments do too. Every field is set
        /// before vInitialize, which reads them to build the buffer and fill the grid.
        /// </summary>
        public FM_frmSegmentedCooking(string Language, FM_PRODUCT_MENU stMenuLibrary, FM_PRODUCT_MENU stMenuFile, FM_FRYER_CONFIG stConfiguration, bool IslibProducts)
        {
            bool bInitializeDone = false;

            try
            {
                // Controls must exist before vInitialize and vSetLanguage write their text.
                InitializeComponent();

                szLanguage = Language;
                stMenuBuff = stMenuLibrary;
                arszProductButton = stMenuFile.ButtonNames;
                arstProduct = stMenuLibrary.Products;
                arucButtonAssignments = stMenuFile.ButtonAssignments;
                szMenuName = stMenuFile.MenuName;
                bIslibProducts = IslibProducts;
                vInitialize(stConfiguration, stMenuBuff);

                // Reached only when no step above threw, so the finally block leaves a complete
                // form alone.
                bInitializeDone = true;

            }
            finally
            {
                // A failure during construction disposes the half-built form before the exception
                // continues to the caller.
                if (!bInitializeDone)
                {
                    base.Dispose(true);
                }
            }
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void vReleaseComponents()
        {
            // components is disposed only when it has been set.
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Builds, positions and wires every control. Each value label's Click opens its own editor
        /// and its MouseDown goes to txtEditWindow_MouseDown. The five sensitivity labels share
        /// txtEditWindow_Click, and every label paints its border through DrawLabelBorder. Both
        /// editors start hidden. nudSegTempEdit gets a Maximum of 999 and keeps the default Minimum
        /// of 0; nudMinuteSecond gets a Minimum of -1 and keeps the default Maximum of 100, which
        /// the wrap logic in nudMinuteSecond_ValueChanged relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FM_frmSegmentedCooking));
            this.lblSegmentedCooking = new System.Windows.Forms.Label();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblTemp1 = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.lblTemp2 = new System.Windows.Forms.Label();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblTime3 = new System.Windows.Forms.Label();
            this.lblTemp3 = new System.Windows.Forms.Label();
            this.lblTime4 = new System.Windows.Forms.Label();
            this.lblTemp4 = new System.Windows.Forms.Label();
            this.lblTime5 = new System.Windows.Forms.Label();
            this.lblTemp5 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSeg1TempEdit = new System.Windows.Forms.Label();
            this.lblSeg1TimeEdit = new System.Windows.Forms.Label();
            this.lblSeg2TempEdit = new System.Windows.Forms.Label();
            this.lblSeg2TimeEdit = new System.Windows.Forms.Label();
            this.lblSeg3TempEdit = new System.Windows.Forms.Label();
            this.lblSeg3TimeEdit = new System.Windows.Forms.Label();
            this.lblSeg4TempEdit = new System.Windows.Forms.Label();
            this.lblSeg4TimeEdit = new System.Windows.Forms.Label();
            this.lblSeg5TempEdit = new System.Windows.Forms.Label();
            this.lblSeg5TimeEdit = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.nudSegTempEdit = new System.Windows.Forms.NumericUpDown();
            this.dgvMenuItems = new System.Windows.Forms.DataGridView();
            this.dgvMenuItems_column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSensitivity5 = new System.Windows.Forms.Label();
            this.lblSensitivity5 = new System.Windows.Forms.Label();
            this.txtSensitivity4 = new System.Windows.Forms.Label();
            this.lblSensitivity4 = new System.Windows.Forms.Label();
            this.txtSensitivity3 = new System.Windows.Forms.Label();
            this.lblSensitivity3 = new System.Windows.Forms.Label();
            this.txtSensitivity2 = new System.Windows.Forms.Label();
            this.lblSensitivity2 = new System.Windows.Forms.Label();
            this.txtSensitivity1 = new System.Windows.Forms.Label();
            this.lblSensitivity1 = new System.Windows.Forms.Label();
            this.pEditTime = new System.Windows.Forms.Panel();
            this.txtMinute = new System.Windows.Forms.TextBox();
            this.txtSecond = new System.Windows.Forms.TextBox();
            this.lblTimeSeparator = new System.Windows.Forms.Label();
            this.nudMinuteSecond = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudSegTempEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuItems)).BeginInit();
            this.pEditTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSegmentedCooking
            // 
            this.lblSegmentedCooking.AutoEllipsis = true;
            this.lblSegmentedCooking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSegmentedCooking.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegmentedCooking.Location = new System.Drawing.Point(12, 9);
            this.lblSegmentedCooking.Name = "lblSegmentedCooking";
            this.lblSegmentedCooking.Size = new System.Drawing.Size(484, 23);
            this.lblSegmentedCooking.TabIndex = 0;
            this.lblSegmentedCooking.Text = "SEGEMNTED COOKING";
            this.lblSegmentedCooking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSegmentedCooking.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoEllipsis = true;
            this.lblMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMenuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuName.Location = new System.Drawing.Point(12, 51);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(220, 23);
            this.lblMenuName.TabIndex = 1;
            this.lblMenuName.Text = "Menu Name";
            this.lblMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // txtMenuName
            // 
            this.txtMenuName.AutoEllipsis = true;
            this.txtMenuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMenuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMenuName.Location = new System.Drawing.Point(265, 51);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(231, 23);
            this.txtMenuName.TabIndex = 2;
            this.txtMenuName.Text = "Menu Name";
            this.txtMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtMenuName.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoEllipsis = true;
            this.lblItemName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemName.Location = new System.Drawing.Point(265, 77);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(115, 23);
            this.lblItemName.TabIndex = 4;
            this.lblItemName.Text = "Item name";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemName.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTemp1
            // 
            this.lblTemp1.AutoEllipsis = true;
            this.lblTemp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp1.Location = new System.Drawing.Point(265, 103);
            this.lblTemp1.Name = "lblTemp1";
            this.lblTemp1.Size = new System.Drawing.Size(115, 23);
            this.lblTemp1.TabIndex = 5;
            this.lblTemp1.Text = "Cook Temp 1";
            this.lblTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemp1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTime1
            // 
            this.lblTime1.AutoEllipsis = true;
            this.lblTime1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime1.Location = new System.Drawing.Point(265, 129);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(115, 23);
            this.lblTime1.TabIndex = 6;
            this.lblTime1.Text = "Cook Time  1";
            this.lblTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTemp2
            // 
            this.lblTemp2.AutoEllipsis = true;
            this.lblTemp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp2.Location = new System.Drawing.Point(265, 181);
            this.lblTemp2.Name = "lblTemp2";
            this.lblTemp2.Size = new System.Drawing.Size(115, 23);
            this.lblTemp2.TabIndex = 7;
            this.lblTemp2.Text = "Cook Temp 2";
            this.lblTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemp2.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTime2
            // 
            this.lblTime2.AutoEllipsis = true;
            this.lblTime2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime2.Location = new System.Drawing.Point(265, 207);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(115, 23);
            this.lblTime2.TabIndex = 8;
            this.lblTime2.Text = "Cook Time  2";
            this.lblTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime2.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTime3
            // 
            this.lblTime3.AutoEllipsis = true;
            this.lblTime3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime3.Location = new System.Drawing.Point(265, 285);
            this.lblTime3.Name = "lblTime3";
            this.lblTime3.Size = new System.Drawing.Size(115, 23);
            this.lblTime3.TabIndex = 10;
            this.lblTime3.Text = "Cook Time  3";
            this.lblTime3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime3.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTemp3
            // 
            this.lblTemp3.AutoEllipsis = true;
            this.lblTemp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp3.Location = new System.Drawing.Point(265, 259);
            this.lblTemp3.Name = "lblTemp3";
            this.lblTemp3.Size = new System.Drawing.Size(115, 23);
            this.lblTemp3.TabIndex = 9;
            this.lblTemp3.Text = "Cook Temp 3";
            this.lblTemp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemp3.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTime4
            // 
            this.lblTime4.AutoEllipsis = true;
            this.lblTime4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime4.Location = new System.Drawing.Point(265, 363);
            this.lblTime4.Name = "lblTime4";
            this.lblTime4.Size = new System.Drawing.Size(115, 23);
            this.lblTime4.TabIndex = 12;
            this.lblTime4.Text = "Cook Time  4";
            this.lblTime4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime4.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTemp4
            // 
            this.lblTemp4.AutoEllipsis = true;
            this.lblTemp4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemp4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp4.Location = new System.Drawing.Point(265, 337);
            this.lblTemp4.Name = "lblTemp4";
            this.lblTemp4.Size = new System.Drawing.Size(115, 23);
            this.lblTemp4.TabIndex = 11;
            this.lblTemp4.Text = "Cook Temp 4";
            this.lblTemp4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemp4.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTime5
            // 
            this.lblTime5.AutoEllipsis = true;
            this.lblTime5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime5.Location = new System.Drawing.Point(265, 441);
            this.lblTime5.Name = "lblTime5";
            this.lblTime5.Size = new System.Drawing.Size(115, 23);
            this.lblTime5.TabIndex = 14;
            this.lblTime5.Text = "Cook Time  5";
            this.lblTime5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime5.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblTemp5
            // 
            this.lblTemp5.AutoEllipsis = true;
            this.lblTemp5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemp5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp5.Location = new System.Drawing.Point(265, 415);
            this.lblTemp5.Name = "lblTemp5";
            this.lblTemp5.Size = new System.Drawing.Size(115, 23);
            this.lblTemp5.TabIndex = 13;
            this.lblTemp5.Text = "Cook Temp 5";
            this.lblTemp5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTemp5.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(386, 77);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(110, 23);
            this.lblName.TabIndex = 15;
            this.lblName.Text = "NAME";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // lblSeg1TempEdit
            // 
            this.lblSeg1TempEdit.AutoEllipsis = true;
            this.lblSeg1TempEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg1TempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg1TempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg1TempEdit.Location = new System.Drawing.Point(386, 103);
            this.lblSeg1TempEdit.Name = "lblSeg1TempEdit";
            this.lblSeg1TempEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg1TempEdit.TabIndex = 16;
            this.lblSeg1TempEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg1TempEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg1TempEdit.Click += new System.EventHandler(this.lblSeg1TempEdit_Click);
            this.lblSeg1TempEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg1TimeEdit
            // 
            this.lblSeg1TimeEdit.AutoEllipsis = true;
            this.lblSeg1TimeEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg1TimeEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg1TimeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg1TimeEdit.Location = new System.Drawing.Point(386, 129);
            this.lblSeg1TimeEdit.Name = "lblSeg1TimeEdit";
            this.lblSeg1TimeEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg1TimeEdit.TabIndex = 17;
            this.lblSeg1TimeEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg1TimeEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg1TimeEdit.Click += new System.EventHandler(this.lblSeg1TimeEdit_Click);
            this.lblSeg1TimeEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg2TempEdit
            // 
            this.lblSeg2TempEdit.AutoEllipsis = true;
            this.lblSeg2TempEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg2TempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg2TempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg2TempEdit.Location = new System.Drawing.Point(386, 181);
            this.lblSeg2TempEdit.Name = "lblSeg2TempEdit";
            this.lblSeg2TempEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg2TempEdit.TabIndex = 18;
            this.lblSeg2TempEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg2TempEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg2TempEdit.Click += new System.EventHandler(this.lblSeg2TempEdit_Click);
            this.lblSeg2TempEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg2TimeEdit
            // 
            this.lblSeg2TimeEdit.AutoEllipsis = true;
            this.lblSeg2TimeEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg2TimeEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg2TimeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg2TimeEdit.Location = new System.Drawing.Point(386, 207);
            this.lblSeg2TimeEdit.Name = "lblSeg2TimeEdit";
            this.lblSeg2TimeEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg2TimeEdit.TabIndex = 19;
            this.lblSeg2TimeEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg2TimeEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg2TimeEdit.Click += new System.EventHandler(this.lblSeg2TimeEdit_Click);
            this.lblSeg2TimeEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg3TempEdit
            // 
            this.lblSeg3TempEdit.AutoEllipsis = true;
            this.lblSeg3TempEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg3TempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg3TempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg3TempEdit.Location = new System.Drawing.Point(386, 259);
            this.lblSeg3TempEdit.Name = "lblSeg3TempEdit";
            this.lblSeg3TempEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg3TempEdit.TabIndex = 20;
            this.lblSeg3TempEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg3TempEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg3TempEdit.Click += new System.EventHandler(this.lblSeg3TempEdit_Click);
            this.lblSeg3TempEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg3TimeEdit
            // 
            this.lblSeg3TimeEdit.AutoEllipsis = true;
            this.lblSeg3TimeEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg3TimeEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg3TimeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg3TimeEdit.Location = new System.Drawing.Point(386, 285);
            this.lblSeg3TimeEdit.Name = "lblSeg3TimeEdit";
            this.lblSeg3TimeEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg3TimeEdit.TabIndex = 21;
            this.lblSeg3TimeEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg3TimeEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg3TimeEdit.Click += new System.EventHandler(this.lblSeg3TimeEdit_Click);
            this.lblSeg3TimeEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg4TempEdit
            // 
            this.lblSeg4TempEdit.AutoEllipsis = true;
            this.lblSeg4TempEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg4TempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg4TempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg4TempEdit.Location = new System.Drawing.Point(386, 337);
            this.lblSeg4TempEdit.Name = "lblSeg4TempEdit";
            this.lblSeg4TempEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg4TempEdit.TabIndex = 22;
            this.lblSeg4TempEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg4TempEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg4TempEdit.Click += new System.EventHandler(this.lblSeg4TempEdit_Click);
            this.lblSeg4TempEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg4TimeEdit
            // 
            this.lblSeg4TimeEdit.AutoEllipsis = true;
            this.lblSeg4TimeEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg4TimeEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg4TimeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg4TimeEdit.Location = new System.Drawing.Point(386, 363);
            this.lblSeg4TimeEdit.Name = "lblSeg4TimeEdit";
            this.lblSeg4TimeEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg4TimeEdit.TabIndex = 23;
            this.lblSeg4TimeEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg4TimeEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg4TimeEdit.Click += new System.EventHandler(this.lblSeg4TimeEdit_Click);
            this.lblSeg4TimeEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg5TempEdit
            // 
            this.lblSeg5TempEdit.AutoEllipsis = true;
            this.lblSeg5TempEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg5TempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg5TempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg5TempEdit.Location = new System.Drawing.Point(386, 415);
            this.lblSeg5TempEdit.Name = "lblSeg5TempEdit";
            this.lblSeg5TempEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg5TempEdit.TabIndex = 24;
            this.lblSeg5TempEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg5TempEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg5TempEdit.Click += new System.EventHandler(this.lblSeg5TempEdit_Click);
            this.lblSeg5TempEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSeg5TimeEdit
            // 
            this.lblSeg5TimeEdit.AutoEllipsis = true;
            this.lblSeg5TimeEdit.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblSeg5TimeEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSeg5TimeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeg5TimeEdit.Location = new System.Drawing.Point(386, 442);
            this.lblSeg5TimeEdit.Name = "lblSeg5TimeEdit";
            this.lblSeg5TimeEdit.Size = new System.Drawing.Size(110, 23);
            this.lblSeg5TimeEdit.TabIndex = 25;
            this.lblSeg5TimeEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSeg5TimeEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.lblSeg5TimeEdit.Click += new System.EventHandler(this.lblSeg5TimeEdit_Click);
            this.lblSeg5TimeEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(265, 510);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(115, 23);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // nudSegTempEdit
            // 
            this.nudSegTempEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudSegTempEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudSegTempEdit.Location = new System.Drawing.Point(12, 311);
            this.nudSegTempEdit.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudSegTempEdit.Name = "nudSegTempEdit";
            this.nudSegTempEdit.Size = new System.Drawing.Size(110, 22);
            this.nudSegTempEdit.TabIndex = 28;
            this.nudSegTempEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSegTempEdit.Visible = false;
            this.nudSegTempEdit.Leave += new System.EventHandler(this.nudSegTempEdit_Leave);
            this.nudSegTempEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudSegTempEdit_KeyPress);
            this.nudSegTempEdit.Enter += new System.EventHandler(this.nudSegTempEdit_Enter);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMenuItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMenuItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMenuItems.ColumnHeadersVisible = false;
            this.dgvMenuItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMenuItems_column1,
            this.Column1});
            this.dgvMenuItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMenuItems.EnableHeadersVisualStyles = false;
            this.dgvMenuItems.Location = new System.Drawing.Point(12, 77);
            this.dgvMenuItems.MultiSelect = false;
            this.dgvMenuItems.Name = "dgvMenuItems";
            this.dgvMenuItems.ReadOnly = true;
            this.dgvMenuItems.RowHeadersVisible = false;
            this.dgvMenuItems.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvMenuItems.RowTemplate.Height = 27;
            this.dgvMenuItems.RowTemplate.ReadOnly = true;
            this.dgvMenuItems.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMenuItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMenuItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMenuItems.Size = new System.Drawing.Size(220, 403);
            this.dgvMenuItems.StandardTab = true;
            this.dgvMenuItems.TabIndex = 30;
            this.dgvMenuItems.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMenuItems_RowLeave);
            this.dgvMenuItems.SelectionChanged += new System.EventHandler(this.dgvMenuItems_SelectionChanged);
            // 
            // dgvMenuItems_column1
            // 
            this.dgvMenuItems_column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvMenuItems_column1.HeaderText = "Id";
            this.dgvMenuItems_column1.Name = "dgvMenuItems_column1";
            this.dgvMenuItems_column1.ReadOnly = true;
            this.dgvMenuItems_column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMenuItems_column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvMenuItems_column1.Width = 30;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.HeaderText = "Name";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 188;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(386, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSensitivity5
            // 
            this.txtSensitivity5.AutoEllipsis = true;
            this.txtSensitivity5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity5.Location = new System.Drawing.Point(386, 468);
            this.txtSensitivity5.Name = "txtSensitivity5";
            this.txtSensitivity5.Size = new System.Drawing.Size(110, 23);
            this.txtSensitivity5.TabIndex = 33;
            this.txtSensitivity5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity5.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.txtSensitivity5.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSensitivity5
            // 
            this.lblSensitivity5.AutoEllipsis = true;
            this.lblSensitivity5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity5.Location = new System.Drawing.Point(265, 467);
            this.lblSensitivity5.Name = "lblSensitivity5";
            this.lblSensitivity5.Size = new System.Drawing.Size(115, 23);
            this.lblSensitivity5.TabIndex = 32;
            this.lblSensitivity5.Text = "Sensitivity  5";
            this.lblSensitivity5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity5.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // txtSensitivity4
            // 
            this.txtSensitivity4.AutoEllipsis = true;
            this.txtSensitivity4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity4.Location = new System.Drawing.Point(386, 389);
            this.txtSensitivity4.Name = "txtSensitivity4";
            this.txtSensitivity4.Size = new System.Drawing.Size(110, 23);
            this.txtSensitivity4.TabIndex = 35;
            this.txtSensitivity4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity4.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.txtSensitivity4.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSensitivity4
            // 
            this.lblSensitivity4.AutoEllipsis = true;
            this.lblSensitivity4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity4.Location = new System.Drawing.Point(265, 389);
            this.lblSensitivity4.Name = "lblSensitivity4";
            this.lblSensitivity4.Size = new System.Drawing.Size(115, 23);
            this.lblSensitivity4.TabIndex = 34;
            this.lblSensitivity4.Text = "Sensitivity  4";
            this.lblSensitivity4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity4.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // txtSensitivity3
            // 
            this.txtSensitivity3.AutoEllipsis = true;
            this.txtSensitivity3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity3.Location = new System.Drawing.Point(386, 311);
            this.txtSensitivity3.Name = "txtSensitivity3";
            this.txtSensitivity3.Size = new System.Drawing.Size(110, 23);
            this.txtSensitivity3.TabIndex = 37;
            this.txtSensitivity3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity3.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.txtSensitivity3.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSensitivity3
            // 
            this.lblSensitivity3.AutoEllipsis = true;
            this.lblSensitivity3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity3.Location = new System.Drawing.Point(265, 311);
            this.lblSensitivity3.Name = "lblSensitivity3";
            this.lblSensitivity3.Size = new System.Drawing.Size(115, 23);
            this.lblSensitivity3.TabIndex = 36;
            this.lblSensitivity3.Text = "Sensitivity  3";
            this.lblSensitivity3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity3.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // txtSensitivity2
            // 
            this.txtSensitivity2.AutoEllipsis = true;
            this.txtSensitivity2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity2.Location = new System.Drawing.Point(386, 233);
            this.txtSensitivity2.Name = "txtSensitivity2";
            this.txtSensitivity2.Size = new System.Drawing.Size(110, 23);
            this.txtSensitivity2.TabIndex = 39;
            this.txtSensitivity2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity2.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.txtSensitivity2.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSensitivity2
            // 
            this.lblSensitivity2.AutoEllipsis = true;
            this.lblSensitivity2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity2.Location = new System.Drawing.Point(265, 233);
            this.lblSensitivity2.Name = "lblSensitivity2";
            this.lblSensitivity2.Size = new System.Drawing.Size(115, 23);
            this.lblSensitivity2.TabIndex = 38;
            this.lblSensitivity2.Text = "Sensitivity  2";
            this.lblSensitivity2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity2.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // txtSensitivity1
            // 
            this.txtSensitivity1.AutoEllipsis = true;
            this.txtSensitivity1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.txtSensitivity1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSensitivity1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSensitivity1.Location = new System.Drawing.Point(386, 155);
            this.txtSensitivity1.Name = "txtSensitivity1";
            this.txtSensitivity1.Size = new System.Drawing.Size(110, 23);
            this.txtSensitivity1.TabIndex = 41;
            this.txtSensitivity1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtSensitivity1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            this.txtSensitivity1.Click += new System.EventHandler(this.txtEditWindow_Click);
            this.txtSensitivity1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtEditWindow_MouseDown);
            // 
            // lblSensitivity1
            // 
            this.lblSensitivity1.AutoEllipsis = true;
            this.lblSensitivity1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensitivity1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensitivity1.Location = new System.Drawing.Point(265, 155);
            this.lblSensitivity1.Name = "lblSensitivity1";
            this.lblSensitivity1.Size = new System.Drawing.Size(115, 23);
            this.lblSensitivity1.TabIndex = 40;
            this.lblSensitivity1.Text = "Sensitivity  1";
            this.lblSensitivity1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSensitivity1.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLabelBorder);
            // 
            // pEditTime
            // 
            this.pEditTime.Controls.Add(this.txtMinute);
            this.pEditTime.Controls.Add(this.txtSecond);
            this.pEditTime.Controls.Add(this.lblTimeSeparator);
            this.pEditTime.Controls.Add(this.nudMinuteSecond);
            this.pEditTime.Location = new System.Drawing.Point(12, 339);
            this.pEditTime.Name = "pEditTime";
            this.pEditTime.Size = new System.Drawing.Size(111, 23);
            this.pEditTime.TabIndex = 45;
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
            this.txtSecond.Size = new System.Drawing.Size(33, 15);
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
            this.nudMinuteSecond.Size = new System.Drawing.Size(110, 22);
            this.nudMinuteSecond.TabIndex = 44;
            this.nudMinuteSecond.TabStop = false;
            this.nudMinuteSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMinuteSecond.ValueChanged += new System.EventHandler(this.nudMinuteSecond_ValueChanged);
            this.nudMinuteSecond.Enter += new System.EventHandler(this.nudMinuteSecond_Enter);
            // 
            // FM_frmSegmentedCooking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(508, 545);
            this.Controls.Add(this.pEditTime);
            this.Controls.Add(this.nudSegTempEdit);
            this.Controls.Add(this.txtSensitivity1);
            this.Controls.Add(this.lblSensitivity1);
            this.Controls.Add(this.txtSensitivity2);
            this.Controls.Add(this.lblSensitivity2);
            this.Controls.Add(this.txtSensitivity3);
            this.Controls.Add(this.lblSensitivity3);
            this.Controls.Add(this.txtSensitivity4);
            this.Controls.Add(this.lblSensitivity4);
            this.Controls.Add(this.txtSensitivity5);
            this.Controls.Add(this.lblSensitivity5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblSeg5TimeEdit);
            this.Controls.Add(this.lblSeg5TempEdit);
            this.Controls.Add(this.lblSeg4TimeEdit);
            this.Controls.Add(this.lblSeg4TempEdit);
            this.Controls.Add(this.lblSeg3TimeEdit);
            this.Controls.Add(this.lblSeg3TempEdit);
            this.Controls.Add(this.lblSeg2TimeEdit);
            this.Controls.Add(this.lblSeg2TempEdit);
            this.Controls.Add(this.lblSeg1TimeEdit);
            this.Controls.Add(this.lblSeg1TempEdit);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTime5);
            this.Controls.Add(this.lblTemp5);
            this.Controls.Add(this.lblTime4);
            this.Controls.Add(this.lblTemp4);
            this.Controls.Add(this.lblTime3);
            this.Controls.Add(this.lblTemp3);
            this.Controls.Add(this.lblTime2);
            this.Controls.Add(this.lblTemp2);
            this.Controls.Add(this.lblTime1);
            this.Controls.Add(this.lblTemp1);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.lblSegmentedCooking);
            this.Controls.Add(this.dgvMenuItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FM_frmSegmentedCooking";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Segmented Cooking";
            ((System.ComponentModel.ISupportInitialize)(this.nudSegTempEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMenuItems)).EndInit();
            this.pEditTime.ResumeLayout(false);
            this.pEditTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinuteSecond)).EndInit();
            this.ResumeLayout(false);

        }


        //----------------------------------------------------------------------------------
        /// <summary>
        /// This method initialize fryer settings
        /// </summary>
        /// <param name="stConfiguration"></param>
        /// <param name="stMenu"></param>
        private void
        vInitialize(FM_FRYER_CONFIG stConfiguration, FM_PRODUCT_MENU stMenu)
        {
            // The language database is expected at FM\AppDatabase\FM_Language.mdb under the folder
            // of the running executable. For example, C:\App\Fry.exe reads
            // C:\App\FM\AppDatabase\FM_Language.mdb.
            LanguageDBConnection = new OleDbConnection();
            // ExecutablePath includes the file name, which the next steps cut off.
            szApplicationPath = Application.ExecutablePath;

            //from this path we are removing the application name and taking directory
            int nIndex = szApplicationPath.LastIndexOf('\\');
            // Keeps the trailing backslash so the relative path can be appended directly.
            szApplicationPath = szApplicationPath.Remove(nIndex + 1);
            //npw we need only Fm directory so we are combining with Application path
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "FM\\AppDatabase\\FM_Language.mdb";

            // Runs after the connection string is set, because it opens that connection.
            vSetLanguage();

            #region Loading Products

            // Menu mode shows 20 button rows, of which controller type 0 uses all 20 and other
            // controllers use the first 12. Library mode shows 40 rows. Either way, all 40
            // products are copied into a working buffer so edits can be abandoned.
            if (!bIslibProducts)
            {
                // Reads arstProduct[0] through arstProduct[39], so the library must hold at least
                // 40 products.
                arstProductBuffer = new FM_PRODUCT[40];
                for (nIndex = 0; nIndex < 40; nIndex++)
                {
                    arstProductBuffer[nIndex] = new FM_PRODUCT();
                    Module1.vFmCopyAppProduct(arstProductBuffer[nIndex], arstProduct[nIndex]);
                }

                // Rows are created before vLoadButtonNames indexes into them.
                dgvMenuItems.Rows.Add(20);
                if (stConfiguration.ControllerType == 0)
                {
                    for (nIndex = 0; nIndex < 20; nIndex++)
                    {
                        // Numbers the visible rows, so row 0 shows "1.-" and row 19 shows "20.-".
                        dgvMenuItems.Rows[nIndex].Cells[0].Value = Convert.ToString(nIndex + 1) + ".-";
                    }
                    // Height that fits all 20 rows.
                    dgvMenuItems.Size = new Size(220, 403);
                }
                else
                {
                    for (nIndex = 0; nIndex < 12; nIndex++)
                    {
                        // Only the first 12 rows are numbered on other controller types.
                        dgvMenuItems.Rows[nIndex].Cells[0].Value = Convert.ToString(nIndex + 1) + ".-";
                    }
                    for (nIndex = 12; nIndex < 20; nIndex++)
                    {
                        // Rows 12..19 stay in the grid but are hidden, so row indexes still line
                        // up with button assignments.
                        dgvMenuItems.Rows[nIndex].Visible = false;
                    }
                    Size stPanelSize = new Size(220, 243);
                    // Shorter grid that fits 12 rows.
                    dgvMenuItems.Size = stPanelSize;
                }

                // Still fills names for all 20 rows, hidden ones included, so arszProductButton
                // needs 20 entries.
                vLoadButtonNames();
            }
            else
            {
                arstProductBuffer = new FM_PRODUCT[40];
                for (nIndex = 0; nIndex < 40; nIndex++)
                {
                    arstProductBuffer[nIndex] = new FM_PRODUCT();
                    Module1.vFmCopyAppProduct(arstProductBuffer[nIndex], arstProduct[nIndex]);
                }
                // Library rows carry no number, so the first column shrinks to 14 pixels.
                dgvMenuItems.Rows.Add(40);
                dgvMenuItems.Columns[0].Width = 14;
                // Reads 40 button names from the menu file array, so it needs at least 40 entries.
                vLoadButtonNames();
            }

            #endregion
            // Loads row 0 before the tracking fields are reset, so nProductIndex reflects the
            // first row from the start.
            vLoadProduct(0, stMenu);
            // At start row 0 is both the selected row and the row on screen.
            nSelectedProduct = 0;
            nSelectedButton = 0; //forselecting the first item as by the user first item
            nPreviousRow = 0;
            bFirstTime = false; //for the first time to selection change

            // A null menu name shows as a blank field.
            if (null != szMenuName)
            {
                txtMenuName.Text = szMenuName;
            }
            else
            {
                txtMenuName.Text = "";
            }

            // The box texts are set while the long designer MaxLength is still in effect, then
            // limited to two digits for typing.
            txtMinute.Text = "00";
            txtSecond.Text = "00";
            txtMinute.MaxLength = 2;
            txtSecond.MaxLength = 2;

        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// This method gets the text according to language.
        /// </summary>
        private void
        vSetLanguage()
        {
            // Loads every caption from the language table. Each lookup falls back to the control's
            // name when it fails, including when the database could not be opened; the open error
            // is shown once.
            string szLanguageName;
            // Holds the open error only for the message box; the lookups below run either way.
            System.Exception obException = null;
            szLanguageName = null;

            try
            {
                // For example, with the database file missing, Open throws, the message is shown,
                // and btnSave's caption becomes "btnSave".
                LanguageDBConnection.Open();
            }
            catch (System.Exception ex)
            {
                obException = ex;
                System.Windows.Forms.MessageBox.Show(obException.Message);
            }

            // Only the first hyphen is removed to form the column name, for example "en-US"
            // becomes "enUS".
            if (szLanguage.Contains("-"))
                szLanguageName = szLanguage.Remove(szLanguage.IndexOf('-'), 1);
            else
                szLanguageName = szLanguage;

            // The title is looked up under the form's own Name and applied after all controls are
            // captioned.
            szFormTitle = szGetText(szLanguageName, this.Name);
            
            #region "Control Text"
            btnCancel.Text = szGetText(szLanguageName, btnCancel.Name);
            btnSave.Text = szGetText(szLanguageName, btnSave.Name);

            lblItemName.Text = szGetText(szLanguageName, lblItemName.Name);
            lblMenuName.Text = szGetText(szLanguageName, lblMenuName.Name);
            lblName.Text = szGetText(szLanguageName, lblName.Name);
            lblSegmentedCooking.Text = szGetText(szLanguageName, lblSegmentedCooking.Name);

            lblTemp1.Text = szGetText(szLanguageName, lblTemp1.Name);
            lblTemp2.Text = szGetText(szLanguageName, lblTemp2.Name);
            lblTemp3.Text = szGetText(szLanguageName, lblTemp3.Name);
            lblTemp4.Text = szGetText(szLanguageName, lblTemp4.Name);
            lblTemp5.Text = szGetText(szLanguageName, lblTemp5.Name);

            lblTime1.Text = szGetText(szLanguageName, lblTime1.Name);
            lblTime2.Text = szGetText(szLanguageName, lblTime2.Name);
            lblTime3.Text = szGetText(szLanguageName, lblTime3.Name);
            lblTime4.Text = szGetText(szLanguageName, lblTime4.Name);
            lblTime5.Text = szGetText(szLanguageName, lblTime5.Name);

            lblSensitivity1.Text = szGetText(szLanguageName, lblSensitivity1.Name);
            lblSensitivity2.Text = szGetText(szLanguageName, lblSensitivity2.Name);
            lblSensitivity3.Text = szGetText(szLanguageName, lblSensitivity3.Name);
            lblSensitivity4.Text = szGetText(szLanguageName, lblSensitivity4.Name);
            lblSensitivity5.Text = szGetText(szLanguageName, lblSensitivity5.Name);

            #endregion
            this.Text = szFormTitle;

            // Each lookup replaces OLEDBReader, so only the most recent reader is closed here,
            // before the connection.
            if (OLEDBReader != null)
            {
                if (!OLEDBReader.IsClosed)
                    OLEDBReader.Close();
            }
            // Runs on every path, including after a failed Open.
            LanguageDBConnection.Close();
        }

        /// <summary>
        /// Reads one caption. The language is used as a column name, with "]" doubled so it stays
        /// inside the brackets. The id is matched as a parameter with the "3:" prefix, for example
        /// "3:btnSave". Any failure, including no matching row or a null cell, returns the id
        /// itself.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;
            try
            {
                // A new command is built for every caption, on the single shared connection.
                OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                // OleDb binds "?" placeholders by position, so the parameter name serves only as a
                // label.
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "3:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szText = OLEDBReader.GetString(0);
            }
            catch (System.Exception)
            {
                szText = szTextId;
            }

            return szText;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// This method saves segmented products.
        /// </summary>
        /// <param name="stMenu"></param>
        private void
        vSaveProductsSegmented(FM_PRODUCT_MENU stMenu)
        {
            // Resolves which product belongs to the row just left. Menu buttons map through
            // nFmGetProductIndex; library rows use the assignment value directly as the index. A
            // negative index means no product, so nothing is written.
            if (!bIslibProducts)
            {
                // Uses nPreviousRow, the row on screen before the selection moved, not the newly
                // selected row. For example, moving from row 2 to row 5 saves row 2's product
                // here, and vLoadProduct then makes 5 the previous row.
                nProductIndex = Module1.nFmGetProductIndex(stMenu, arucButtonAssignments[nPreviousRow]);
            }
            else
            {
                nProductIndex = stMenu.ButtonAssignments[nPreviousRow];
            }
            if (0 > nProductIndex)
            {
                // Rows without a product show blank labels, and Convert.ToInt16 on "" would throw;
                // returning first keeps those rows out of the conversions.
                return;
            }
            // Writes all five segments from the label text into the working buffer. Times are
            // converted back from "MM:SS" text, and sensitivity is stored as a byte.
            arstProductBuffer[nProductIndex].Segments[0].CookTemp = System.Convert.ToInt16(lblSeg1TempEdit.Text);
            // Time labels hold "MM:SS" text written by vLoadProduct or pEditTime_Leave, which
            // uwFmGetTimeValue turns back into the stored number.
            arstProductBuffer[nProductIndex].Segments[0].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg1TimeEdit.Text);
            // Sensitivity text is limited to 0 through 9 by the editor, which fits a byte.
            arstProductBuffer[nProductIndex].Segments[0].Sensitivity = System.Convert.ToByte(txtSensitivity1.Text);

            // Segments 2 to 5 follow the same pattern, each reading its own three labels.
            arstProductBuffer[nProductIndex].Segments[1].CookTemp = System.Convert.ToInt16(lblSeg2TempEdit.Text);
            arstProductBuffer[nProductIndex].Segments[1].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg2TimeEdit.Text);
            arstProductBuffer[nProductIndex].Segments[1].Sensitivity = System.Convert.ToByte(txtSensitivity2.Text);

            arstProductBuffer[nProductIndex].Segments[2].CookTemp = System.Convert.ToInt16(lblSeg3TempEdit.Text);
            arstProductBuffer[nProductIndex].Segments[2].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg3TimeEdit.Text);
            arstProductBuffer[nProductIndex].Segments[2].Sensitivity = System.Convert.ToByte(txtSensitivity3.Text);

            arstProductBuffer[nProductIndex].Segments[3].CookTemp = System.Convert.ToInt16(lblSeg4TempEdit.Text);
            arstProductBuffer[nProductIndex].Segments[3].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg4TimeEdit.Text);
            arstProductBuffer[nProductIndex].Segments[3].Sensitivity = System.Convert.ToByte(txtSensitivity4.Text);

            arstProductBuffer[nProductIndex].Segments[4].CookTemp = System.Convert.ToInt16(lblSeg5TempEdit.Text);
            arstProductBuffer[nProductIndex].Segments[4].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg5TimeEdit.Text);
            arstProductBuffer[nProductIndex].Segments[4].Sensitivity = System.Convert.ToByte(txtSensitivity5.Text);

            // Remembers the row now current, after the old row has been saved.
            nSelectedProduct = dgvMenuItems.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Called by Save. Flushes the currently shown row into the buffer, then copies all 40
        /// buffered products back into the menu. Edits touch only the buffer until this point, so
        /// Cancel leaves the menu unchanged.
        /// </summary>
        private void
        vAcceptChanges()
        {
            if (!bIslibProducts)
            {
                // Same row resolution as vSaveProductsSegmented, applied to the row currently on
                // screen.
                nProductIndex = Module1.nFmGetProductIndex(stMenuBuff, arucButtonAssignments[nPreviousRow]);
            }
            else
            {
                nProductIndex = stMenuBuff.ButtonAssignments[nPreviousRow];
            }
            // With no product on the current row, there is nothing on screen to flush, so the
            // buffered edits to other rows are copied into the menu and the method returns.
            if (0 > nProductIndex)
            {
                for (int nIndex = 0; nIndex < 40; nIndex++)
                    Module1.vFmCopyAppProduct(stMenuBuff.Products[nIndex], arstProductBuffer[nIndex]);
                return;
            }
            else
            {
                // Flushes the shown labels, because edits on the current row reach the buffer only
                // on a row change or here.
                arstProductBuffer[nProductIndex].Segments[0].CookTemp = System.Convert.ToInt16(lblSeg1TempEdit.Text);
                arstProductBuffer[nProductIndex].Segments[0].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg1TimeEdit.Text);
                arstProductBuffer[nProductIndex].Segments[0].Sensitivity = System.Convert.ToByte(txtSensitivity1.Text);

                arstProductBuffer[nProductIndex].Segments[1].CookTemp = System.Convert.ToInt16(lblSeg2TempEdit.Text);
                arstProductBuffer[nProductIndex].Segments[1].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg2TimeEdit.Text);
                arstProductBuffer[nProductIndex].Segments[1].Sensitivity = System.Convert.ToByte(txtSensitivity2.Text);

                arstProductBuffer[nProductIndex].Segments[2].CookTemp = System.Convert.ToInt16(lblSeg3TempEdit.Text);
                arstProductBuffer[nProductIndex].Segments[2].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg3TimeEdit.Text);
                arstProductBuffer[nProductIndex].Segments[2].Sensitivity = System.Convert.ToByte(txtSensitivity3.Text);

                arstProductBuffer[nProductIndex].Segments[3].CookTemp = System.Convert.ToInt16(lblSeg4TempEdit.Text);
                arstProductBuffer[nProductIndex].Segments[3].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg4TimeEdit.Text);
                arstProductBuffer[nProductIndex].Segments[3].Sensitivity = System.Convert.ToByte(txtSensitivity4.Text);

                arstProductBuffer[nProductIndex].Segments[4].CookTemp = System.Convert.ToInt16(lblSeg5TempEdit.Text);
                arstProductBuffer[nProductIndex].Segments[4].CookTime = (short)Module1.uwFmGetTimeValue(lblSeg5TimeEdit.Text);
                arstProductBuffer[nProductIndex].Segments[4].Sensitivity = System.Convert.ToByte(txtSensitivity5.Text);

                // Both branches copy the same 40 products.
                if (!bIslibProducts)
                {
                    // All 40 buffer entries are copied back, including rows never visited, which
                    // simply rewrite the values they were copied from.
                    for (int nIndex = 0; nIndex < 40; nIndex++)
                        Module1.vFmCopyAppProduct(stMenuBuff.Products[nIndex], arstProductBuffer[nIndex]);
                }
                else
                {
                    for (int nIndex = 0; nIndex < 40; nIndex++)
                        Module1.vFmCopyAppProduct(stMenuBuff.Products[nIndex], arstProductBuffer[nIndex]);

                }
            }
        }

        /// <summary>
        /// Writes each button name into column 1 of its row. The rows must already exist, and
        /// arszProductButton needs 20 entries in menu mode and 40 in library mode.
        /// </summary>
        private void
        vLoadButtonNames()
        {
            if (!bIslibProducts)
            {
                for (int nIndex = 0; nIndex < 20; nIndex++)
                {
                    dgvMenuItems.Rows[nIndex].Cells[1].Value = arszProductButton[nIndex];
                }
            }
            else
            {
                for (int nIndex = 0; nIndex < 40; nIndex++)
                {
                    dgvMenuItems.Rows[nIndex].Cells[1].Value = arszProductButton[nIndex];
                }
            }
        }

        /// <summary>
        /// Shows the product assigned to the given row, or blanks every field when the row has
        /// none. The blank texts matter: the click handlers treat "" as 0 or "00:00".
        /// </summary>
        private void
        vLoadProduct(int nOrder, FM_PRODUCT_MENU stMenuBuff)
        {
            // The row shown is the one Save and the next row change write back.
            nPreviousRow = nOrder;
            if (!bIslibProducts)
            {
                nProductIndex = Module1.nFmGetProductIndex(stMenuBuff, arucButtonAssignments[nOrder]);
            }
            else
            {
                nProductIndex = stMenuBuff.ButtonAssignments[nOrder];
            }

            // Sets nProductIndex, which the click handlers check for -1 to refuse editing an empty
            // row.
            if (0 > nProductIndex)
            {
                lblName.Text = "";
                lblSeg1TempEdit.Text = "";
                lblSeg1TimeEdit.Text = "";
                txtSensitivity1.Text = "";
                lblSeg2TempEdit.Text = "";
                lblSeg2TimeEdit.Text = "";
                txtSensitivity2.Text = "";
                lblSeg3TempEdit.Text = "";
                lblSeg3TimeEdit.Text = "";
                txtSensitivity3.Text = "";
                lblSeg4TempEdit.Text = "";
                lblSeg4TimeEdit.Text = "";
                txtSensitivity4.Text = "";
                lblSeg5TempEdit.Text = "";
                lblSeg5TimeEdit.Text = "";
                txtSensitivity5.Text = "";
            }
            else
            {
                // Values come from the buffer, not the library, so edits made on earlier visits to
                // this row show up again.
                lblName.Text = arstProductBuffer[nProductIndex].LongName;
                // Temperature is shown as plain digits, for example 350 becomes "350".
                lblSeg1TempEdit.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[0].CookTemp);
                // CookTime is stored as a short and reinterpreted as unsigned for formatting.
                // uwFmGetTimeValue on save is cast back to short.
                lblSeg1TimeEdit.Text = Module1.szFmGetTimeString((ushort)arstProductBuffer[nProductIndex].Segments[0].CookTime);
                txtSensitivity1.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[0].Sensitivity);

                lblSeg2TempEdit.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[1].CookTemp);
                lblSeg2TimeEdit.Text = Module1.szFmGetTimeString((ushort)arstProductBuffer[nProductIndex].Segments[1].CookTime);
                txtSensitivity2.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[1].Sensitivity);

                lblSeg3TempEdit.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[2].CookTemp);
                lblSeg3TimeEdit.Text = Module1.szFmGetTimeString((ushort)arstProductBuffer[nProductIndex].Segments[2].CookTime);
                txtSensitivity3.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[2].Sensitivity);

                lblSeg4TempEdit.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[3].CookTemp);
                lblSeg4TimeEdit.Text = Module1.szFmGetTimeString((ushort)arstProductBuffer[nProductIndex].Segments[3].CookTime);
                txtSensitivity4.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[3].Sensitivity);

                lblSeg5TempEdit.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[4].CookTemp);
                lblSeg5TimeEdit.Text = Module1.szFmGetTimeString((ushort)arstProductBuffer[nProductIndex].Segments[4].CookTime);
                txtSensitivity5.Text = System.Convert.ToString(arstProductBuffer[nProductIndex].Segments[4].Sensitivity);
            }
        }

        //----------------------------------------------------------------------------------
        private void DrawLabelBorder(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel solid black border over the label's display area.
            Rectangle stRectangle;
            Color objColor = Color.Black;

            // DisplayRectangle covers the label's client area, so the line is drawn just inside
            // the label's edge.
            stRectangle = ((Label)sender).DisplayRectangle;
            ControlPaint.DrawBorder(e.Graphics, stRectangle, objColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Opens the shared numeric editor over this temperature label. An empty label starts the
        /// editor at 0. The editor is placed exactly on the label so nudSegTempEdit_Leave can tell
        /// which label to write back.
        /// </summary>
        private void
        lblSeg1TempEdit_Click(object sender, EventArgs e)
        {
            // Blocks editing when the shown row has no product.
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                // Both operands are strings, so C# compares them by value and any non-empty text
                // is loaded as is.
                if ("" != lblSeg1TempEdit.Text)
                {
                    szTemp = lblSeg1TempEdit.Text;
                }
                else
                {
                    szTemp = "0";
                }
            }
            catch (System.Exception)
            {
                szTemp = "0";
            }
            nudSegTempEdit.Location = lblSeg1TempEdit.Location;
            // Text not within the editor's 0..999 range or not numeric makes this assignment
            // throw, because it sits outside the try.
            nudSegTempEdit.Value = System.Convert.ToDecimal(szTemp);
            nudSegTempEdit.Visible = true;
            // Focus raises nudSegTempEdit_Enter, which stores the starting value for Esc.
            nudSegTempEdit.Focus();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 2 temperature label.
        /// </summary>
        private void
        lblSeg2TempEdit_Click(object sender, EventArgs e)
        {
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg2TempEdit.Text)
                {
                    szTemp = lblSeg2TempEdit.Text;
                }
                else
                {
                    szTemp = "0";
                }
            }
            catch (System.Exception)
            {
                szTemp = "0";
            }
            nudSegTempEdit.Location = lblSeg2TempEdit.Location;
            nudSegTempEdit.Value = System.Convert.ToDecimal(szTemp);
            nudSegTempEdit.Visible = true;
            nudSegTempEdit.Focus();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 3 temperature label.
        /// </summary>
        private void
        lblSeg3TempEdit_Click(object sender, EventArgs e)
        {
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg3TempEdit.Text)
                {
                    szTemp = lblSeg3TempEdit.Text;
                }
                else
                {
                    szTemp = "0";
                }
            }
            catch (System.Exception)
            {
                szTemp = "0";
            }
            nudSegTempEdit.Location = lblSeg3TempEdit.Location;
            nudSegTempEdit.Value = System.Convert.ToDecimal(szTemp);
            nudSegTempEdit.Visible = true;
            nudSegTempEdit.Focus();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 4 temperature label.
        /// </summary>
        private void
        lblSeg4TempEdit_Click(object sender, EventArgs e)
        {
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg4TempEdit.Text)
                {
                    szTemp = lblSeg4TempEdit.Text;
                }
                else
                {
                    szTemp = "0";
                }
            }
            catch (System.Exception)
            {
                szTemp = "0";
            }
            nudSegTempEdit.Location = lblSeg4TempEdit.Location;
            nudSegTempEdit.Value = System.Convert.ToDecimal(szTemp);
            nudSegTempEdit.Visible = true;
            nudSegTempEdit.Focus();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 5 temperature label.
        /// </summary>
        private void
        lblSeg5TempEdit_Click(object sender, EventArgs e)
        {
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg5TempEdit.Text)
                {
                    szTemp = lblSeg5TempEdit.Text;
                }
                else
                {
                    szTemp = "0";
                }
            }
            catch (System.Exception)
            {
                szTemp = "0";
            }
            nudSegTempEdit.Location = lblSeg5TempEdit.Location;
            nudSegTempEdit.Value = System.Convert.ToDecimal(szTemp);
            nudSegTempEdit.Visible = true;
            nudSegTempEdit.Focus();
        }

        /// <summary>
        /// Handles both temperature and sensitivity edits from the one shared editor. A temperature
        /// must be exactly 0 or between 180 and 400; a sensitivity must be between 0 and 9. When a
        /// value is out of range, a message is shown and focus goes back to the editor. The editor
        /// stays visible and the label is not written until a valid value is entered.
        /// </summary>
        private void
        nudSegTempEdit_Leave(object sender, EventArgs e)
        {
            // nMaxTemperature holds the lowest nonzero temperature accepted (180), nMinTemperature
            // holds 0, and nHighTemperature holds the ceiling (400).
            int nMaxTemperature = 180;
            int nMinTemperature = 0;
            int nHighTemperature = 400;
            int nMaxSensitivity = 9;

            // Temperature targets are found by comparing the editor's location with each label's
            // location. The temperature click handlers place the editor exactly on the label, so
            // the match is exact.
            if (nudSegTempEdit.Location == lblSeg1TempEdit.Location)
            {
                // Any value below 180 is rejected unless it is exactly 0. This lets 0 stand for an
                // unused stage while real stages stay at or above 180. For example, 150 is
                // rejected and reset to 0; 0 and 180 pass.
                if (nudSegTempEdit.Value < (decimal)nMaxTemperature)
                {
                    if (nudSegTempEdit.Value != (decimal)nMinTemperature)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                        // Resetting to 0 and refocusing keeps the editor open; the next leave then
                        // accepts 0.
                        nudSegTempEdit.Value = (decimal)nMinTemperature;
                        nudSegTempEdit.Focus();
                        return;
                    }
                }
                // Values above 400 are pulled back to 400 rather than to 0. The user then sees the
                // highest allowed value and can accept it on the next leave.
                if (nudSegTempEdit.Value > (decimal)nHighTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Value = (decimal)nHighTemperature;
                    nudSegTempEdit.Focus();
                    return;
                }
                // Only a value that passed both checks reaches the label, for example 350 is
                // written as "350".
                lblSeg1TempEdit.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Location == lblSeg2TempEdit.Location)
            {
                // Segments 2 to 5 repeat the segment 1 checks, each against its own label
                // location.
                if (nudSegTempEdit.Value < (decimal)nMaxTemperature)
                {
                    if (nudSegTempEdit.Value != (decimal)nMinTemperature)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                        nudSegTempEdit.Value = (decimal)nMinTemperature;
                        nudSegTempEdit.Focus();
                        return;
                    }
                }
                if (nudSegTempEdit.Value > (decimal)nHighTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Value = (decimal)nHighTemperature;
                    nudSegTempEdit.Focus();
                    return;
                }
                lblSeg2TempEdit.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Location == lblSeg3TempEdit.Location)
            {
                if (nudSegTempEdit.Value < (decimal)nMaxTemperature)
                {
                    if (nudSegTempEdit.Value != (decimal)nMinTemperature)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                        nudSegTempEdit.Value = (decimal)nMinTemperature;
                        nudSegTempEdit.Focus();
                        return;
                    }
                }
                if (nudSegTempEdit.Value > (decimal)nHighTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Value = (decimal)nHighTemperature;
                    nudSegTempEdit.Focus();
                    return;
                }
                lblSeg3TempEdit.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Location == lblSeg4TempEdit.Location)
            {
                if (nudSegTempEdit.Value < (decimal)nMaxTemperature)
                {
                    if (nudSegTempEdit.Value != (decimal)nMinTemperature)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                        nudSegTempEdit.Value = (decimal)nMinTemperature;
                        nudSegTempEdit.Focus();
                        return;
                    }
                }
                if (nudSegTempEdit.Value > (decimal)nHighTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Value = (decimal)nHighTemperature;
                    nudSegTempEdit.Focus();
                    return;
                }
                lblSeg4TempEdit.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Location == lblSeg5TempEdit.Location)
            {
                if (nudSegTempEdit.Value < (decimal)nMaxTemperature)
                {
                    if (nudSegTempEdit.Value != (decimal)nMinTemperature)
                    {
                        MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                        nudSegTempEdit.Value = (decimal)nMinTemperature;
                        nudSegTempEdit.Focus();
                        return;
                    }
                }
                if (nudSegTempEdit.Value > (decimal)nHighTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Value = (decimal)nHighTemperature;
                    nudSegTempEdit.Focus();
                    return;
                }
                lblSeg5TempEdit.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Tag == (object)txtSensitivity1.Name)
            {
                // The bound is named for temperature but reused here as the sensitivity floor of
                // 0. Unlike the temperature branches, the value is not reset here, so the user has
                // to correct it.
                if (nudSegTempEdit.Value < (decimal)nMinTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                // A value above 9, such as 12, is rejected and stays in the editor until the user
                // lowers it.
                if (nudSegTempEdit.Value > (decimal)nMaxSensitivity)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                // A valid value such as 5 is written as "5".
                txtSensitivity1.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Tag == (object)txtSensitivity2.Name)
            {
                // Sensitivities 2 to 5 repeat these checks, each for its own label.
                if (nudSegTempEdit.Value < (decimal)nMinTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                if (nudSegTempEdit.Value > (decimal)nMaxSensitivity)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                txtSensitivity2.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Tag == (object)txtSensitivity3.Name)
            {
                if (nudSegTempEdit.Value < (decimal)nMinTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                if (nudSegTempEdit.Value > (decimal)nMaxSensitivity)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                txtSensitivity3.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Tag == (object)txtSensitivity4.Name)
            {
                if (nudSegTempEdit.Value < (decimal)nMinTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                if (nudSegTempEdit.Value > (decimal)nMaxSensitivity)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                txtSensitivity4.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else if (nudSegTempEdit.Tag == (object)txtSensitivity5.Name)
            {
                if (nudSegTempEdit.Value < (decimal)nMinTemperature)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                if (nudSegTempEdit.Value > (decimal)nMaxSensitivity)
                {
                    MessageBox.Show(Module1.FM_szGetErrorMessageText("MSG_VALUE_IS_HIGH", szLanguage, szApplicationPath), Module1.FM_szGetErrorMessageText("MSG_LIMIT_EXCEED", szLanguage, szApplicationPath), MessageBoxButtons.OK);
                    nudSegTempEdit.Focus();
                    return;
                }
                txtSensitivity5.Text = Convert.ToString(nudSegTempEdit.Value);
            }
            else
            {
                // A location or tag that matches no field hides the editor without writing
                // anything.
                nudSegTempEdit.Visible = false;
                return;
            }

            // Hidden only after a successful write; every rejection above returns with the editor
            // still shown.
            nudSegTempEdit.Visible = false;
        }

        /// <summary>
        /// Opens the minute/second panel over this time label and splits "MM:SS" into the two
        /// boxes. An empty label starts at "00:00". Text without a colon has no second element to
        /// read.
        /// </summary>
        private void
        lblSeg1TimeEdit_Click(object sender, EventArgs e)
        {
            string[] szTimeValue = null;

            // Rows without a product open no time editor.
            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg1TimeEdit.Text)
                {
                    szTemp = lblSeg1TimeEdit.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (System.Exception)
            {
                szTemp = "00:00";
            }
            // The panel takes the label's exact location, which pEditTime_Leave uses to find the
            // label again.
            pEditTime.Location = lblSeg1TimeEdit.Location;
            
            // For example, "03:30" splits into "03" and "30".
            szTimeValue = szTemp.Split(':');

            // Setting the box text raises txtMinute_TextChanged, which turns an empty part into
            // "00".
            txtMinute.Text = szTimeValue[0];
            txtSecond.Text = szTimeValue[1];
            pEditTime.Visible = true;
            pEditTime.Focus();
            // Focus goes to the minute box, which sets bMinuteFocused and syncs the spinner
            // through txtMinute_Enter.
            txtMinute.Focus();
            // Selecting the text lets the first typed digit replace it.
            txtMinute.SelectAll();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 2 time label.
        /// </summary>
        private void
        lblSeg2TimeEdit_Click(object sender, EventArgs e)
        {
            string[] szTimeValue = null;

            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg2TimeEdit.Text)
                {
                    szTemp = lblSeg2TimeEdit.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (System.Exception)
            {
                szTemp = "00:00";
            }
            pEditTime.Location = lblSeg2TimeEdit.Location;

            szTimeValue = szTemp.Split(':');

            txtMinute.Text = szTimeValue[0];
            txtSecond.Text = szTimeValue[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 3 time label.
        /// </summary>
        private void
        lblSeg3TimeEdit_Click(object sender, EventArgs e)
        {
            string[] szTimeValue = null;

            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg3TimeEdit.Text)
                {
                    szTemp = lblSeg3TimeEdit.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (System.Exception)
            {
                szTemp = "00:00";
            }
            pEditTime.Location = lblSeg3TimeEdit.Location;

            szTimeValue = szTemp.Split(':');

            txtMinute.Text = szTimeValue[0];
            txtSecond.Text = szTimeValue[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 4 time label.
        /// </summary>
        private void
        lblSeg4TimeEdit_Click(object sender, EventArgs e)
        {
            string[] szTimeValue = null;

            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg4TimeEdit.Text)
                {
                    szTemp = lblSeg4TimeEdit.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (System.Exception)
            {
                szTemp = "00:00";
            }
            pEditTime.Location = lblSeg4TimeEdit.Location;
            szTimeValue = szTemp.Split(':');

            txtMinute.Text = szTimeValue[0];
            txtSecond.Text = szTimeValue[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }

        /// <summary>
        /// Same steps as the segment 1 handler, for the segment 5 time label.
        /// </summary>
        private void
        lblSeg5TimeEdit_Click(object sender, EventArgs e)
        {
            string[] szTimeValue = null;

            if (-1 == nProductIndex)
            {
                return;
            }
            try
            {
                if ("" != lblSeg5TimeEdit.Text)
                {
                    szTemp = lblSeg5TimeEdit.Text;
                }
                else
                {
                    szTemp = "00:00";
                }
            }
            catch (System.Exception)
            {
                szTemp = "00:00";
            }
            pEditTime.Location = lblSeg5TimeEdit.Location;
            szTimeValue = szTemp.Split(':');

            txtMinute.Text = szTimeValue[0];
            txtSecond.Text = szTimeValue[1];

            pEditTime.Visible = true;
            pEditTime.Focus();
            txtMinute.Focus();
            txtMinute.SelectAll();
        }

        /// <summary>
        /// Clicking any value label while an editor is open gives that label focus. The editor's
        /// Leave handler then validates and commits before the label's Click opens a new edit.
        /// </summary>
        private void
        txtEditWindow_MouseDown(object sender, MouseEventArgs e)
        {
            // With no editor open, the click reaches the label's Click handler without any focus
            // change.
            if (nudSegTempEdit.Visible || pEditTime.Visible)
            {
                ((Label)sender).Focus();
            }
        }

        /// <summary>
        /// Switching rows first saves the shown segments into the buffer for the row being left,
        /// then shows the new row.
        /// </summary>
        private void dgvMenuItems_SelectionChanged(object sender, EventArgs e)
        {
            // With no selected row there is nothing to save or load.
            if (0 == dgvMenuItems.SelectedRows.Count)
            {
                return;
            }

            // An assignment of 0xFF marks a button with no product. The row being left is saved
            // into the buffer, then the new row is loaded, which blanks the fields.
            if (0xFF == arucButtonAssignments[dgvMenuItems.SelectedRows[0].Index])
            {
                // The check above reads the menu file's assignments at the selected row in both
                // modes. In this branch nSelectedButton keeps its earlier value.
                vSaveProductsSegmented(stMenuBuff);
                vLoadProduct(dgvMenuItems.SelectedRows[0].Index, stMenuBuff);
                return;
            }

            // Both trackers take the new row before the old row is saved. vSaveProductsSegmented
            // writes by nPreviousRow, so this order does not change which product is saved.
            nSelectedButton = dgvMenuItems.SelectedRows[0].Index;
            nSelectedProduct = dgvMenuItems.SelectedRows[0].Index;
            vSaveProductsSegmented(stMenuBuff);
            // Loading sets nPreviousRow to the new row, ready for the next change.
            vLoadProduct(nSelectedProduct, stMenuBuff);
        }

        private void
        btnSave_Click(object sender, EventArgs e)
        {
            // Buffer edits reach the library menu only through this call.
            vAcceptChanges();
            // When the form is shown with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void
        btnCancel_Click(object sender, EventArgs e)
        {
            // The buffer is never copied on this path, so every edit made in the dialog is
            // dropped.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the shared numeric editor for a sensitivity label. It is placed one pixel below
        /// the label so its location never equals a temperature label's, and it is tagged with the
        /// label's name for routing in nudSegTempEdit_Leave. Empty or non-numeric text starts at
        /// the editor's minimum.
        /// </summary>
        private void
        txtEditWindow_Click(object sender, EventArgs e)
        {
            // Rows without a product open no sensitivity editor.
            if (-1 == nProductIndex)
            {
                return;
            }
            // The sender's Name decides which of the five sensitivity labels opened the editor.
            if (txtSensitivity1.Name == Convert.ToString(((Label)sender).Name))
            {
                nudSegTempEdit.Location = new Point(txtSensitivity1.Location.X, txtSensitivity1.Location.Y + 1);
                if (txtSensitivity1.Text.Length > 0)
                {
                    try
                    {
                        // Conversion fails on non-numeric text, and the Value assignment throws
                        // when the number lies outside 0 through 999; both cases fall to the
                        // catch.
                        nudSegTempEdit.Value = Convert.ToDecimal(txtSensitivity1.Text);
                    }
                    catch (Exception)
                    {
                        // Minimum is the default 0, because the designer sets only Maximum.
                        nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                    }
                }
                else
                {
                    nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                }
                // The Tag routes the commit, because this location matches no temperature label.
                nudSegTempEdit.Tag = txtSensitivity1.Name;
                nudSegTempEdit.Visible = true;
                // Focus raises nudSegTempEdit_Enter, which stores the starting value for Esc.
                nudSegTempEdit.Focus();
            }
            else if (txtSensitivity2.Name == Convert.ToString(((Label)sender).Name))
            {
                // Labels 2 to 5 follow the same steps, each with its own position and name.
                nudSegTempEdit.Location = new Point(txtSensitivity2.Location.X, txtSensitivity2.Location.Y + 1);
                if (txtSensitivity2.Text.Length > 0)
                {
                    try
                    {
                        nudSegTempEdit.Value = Convert.ToDecimal(txtSensitivity2.Text);
                    }
                    catch (Exception)
                    {
                        nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                    }
                }
                else
                {
                    nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                }
                nudSegTempEdit.Tag = txtSensitivity2.Name;
                nudSegTempEdit.Visible = true;
                nudSegTempEdit.Focus();
            }
            else if (txtSensitivity3.Name == Convert.ToString(((Label)sender).Name))
            {
                nudSegTempEdit.Location = new Point(txtSensitivity3.Location.X, txtSensitivity3.Location.Y + 1);
                if (txtSensitivity3.Text.Length > 0)
                {
                    try
                    {
                        nudSegTempEdit.Value = Convert.ToDecimal(txtSensitivity3.Text);
                    }
                    catch (Exception)
                    {
                        nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                    }
                }
                else
                {
                    nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                }
                nudSegTempEdit.Tag = txtSensitivity3.Name;
                nudSegTempEdit.Visible = true;
                nudSegTempEdit.Focus();
            }
            else if (txtSensitivity4.Name == Convert.ToString(((Label)sender).Name))
            {
                nudSegTempEdit.Location = new Point(txtSensitivity4.Location.X, txtSensitivity4.Location.Y + 1);
                if (txtSensitivity4.Text.Length > 0)
                {
                    try
                    {
                        nudSegTempEdit.Value = Convert.ToDecimal(txtSensitivity4.Text);
                    }
                    catch (Exception)
                    {
                        nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                    }
                }
                else
                {
                    nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                }
                nudSegTempEdit.Tag = txtSensitivity4.Name;
                nudSegTempEdit.Visible = true;
                nudSegTempEdit.Focus();
            }
            else if (txtSensitivity5.Name == Convert.ToString(((Label)sender).Name))
            {
                nudSegTempEdit.Location = new Point(txtSensitivity5.Location.X, txtSensitivity5.Location.Y + 1);
                if (txtSensitivity5.Text.Length > 0)
                {
                    try
                    {
                        nudSegTempEdit.Value = Convert.ToDecimal(txtSensitivity5.Text);
                    }
                    catch (Exception)
                    {
                        nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                    }
                }
                else
                {
                    nudSegTempEdit.Value = nudSegTempEdit.Minimum;
                }
                nudSegTempEdit.Tag = txtSensitivity5.Name;
                nudSegTempEdit.Visible = true;
                nudSegTempEdit.Focus();
            }
        }

        /// <summary>
        /// Spinner for whichever of the minute or second box last had focus. It wraps at the ends:
        /// minutes run 0..99 and seconds 0..59. The designer sets the minimum to -1 so a down-step
        /// from 0 reaches -1 and wraps to the top, and an up-step past the top wraps to 0.
        /// Assigning Value inside this handler raises it again, and that second pass writes the
        /// zero-padded text.
        /// </summary>
        private void nudMinuteSecond_ValueChanged(object sender, EventArgs e)
        {
            // Seconds ceiling. nUpperLimit (99) is the minutes ceiling, and nValidValue (10) is
            // the point below which a leading zero is added.
            int nSecondMaxValue = 59;
            int nValidValue = 10;
            int nLowerlimit = 0;
            int nUpperLimit = 99;
            string szTimeString;

            szTimeString = "";

            // With neither box focused there is nothing to edit, so the spinner is held at 0.
            if (!bMinuteFocused && !bSecondFocused)
            {
                // Keeps the spinner at 0 while no time box is being edited.
                nudMinuteSecond.Value = (decimal)nLowerlimit;
            }
            else if (bMinuteFocused)
            {
                // For example, up-stepping from 99 gives 100, which wraps to 0. Down-stepping from
                // 0 gives -1, which wraps to 99.
                if (nudMinuteSecond.Value > (decimal)nUpperLimit)
                {
                    // The spinner keeps the default Maximum of 100, one above the minute ceiling,
                    // so an up-step from 99 can reach this branch.
                    nudMinuteSecond.Value = (decimal)nLowerlimit;
                }
                else if (nudMinuteSecond.Value < (decimal)nLowerlimit)
                {
                    nudMinuteSecond.Value = (decimal)nUpperLimit;
                }
                else
                {
                    // Pads single digits so the box always holds two characters, for example 7
                    // becomes "07".
                    if (nudMinuteSecond.Value < (decimal)nValidValue) //nValid value 10 is taken
                    {
                        szTimeString = "0";
                    }
                    // Value is a whole number, so this adds digits such as "7" after the optional
                    // leading zero.
                    szTimeString += Convert.ToString(nudMinuteSecond.Value);
                    txtMinute.Text = szTimeString;
                    // Focus returns to the box after a spinner click, so typing continues there.
                    txtMinute.Focus();
                    txtMinute.SelectAll();
                }
            }
            else if (bSecondFocused)
            {
                // For example, up-stepping from 59 gives 60, which wraps to 0. Down-stepping from
                // 0 gives -1, which wraps to 59.
                if (nudMinuteSecond.Value > (decimal)nSecondMaxValue)
                {
                    nudMinuteSecond.Value = (decimal)nLowerlimit;
                }
                else if (nudMinuteSecond.Value < (decimal)nLowerlimit)
                {
                    nudMinuteSecond.Value = (decimal)nSecondMaxValue;
                }
                else
                {
                    if (nudMinuteSecond.Value < (decimal)nValidValue)
                    {
                        szTimeString = "0";
                    }
                    szTimeString += Convert.ToString(nudMinuteSecond.Value);
                    // The written text passes through txtSecond_TextChanged, which accepts values
                    // up to 59.
                    txtSecond.Text = szTimeString;
                    txtSecond.Focus();
                    txtSecond.SelectAll();
                }
            }
        }

        /// <summary>
        /// An empty box is refilled with "00", so every later Convert.ToDecimal on the minute text
        /// has a number to read. Values above 99 also reset to "00".
        /// </summary>
        private void txtMinute_TextChanged(object sender, EventArgs e)
        {
            int nMaximumMinute = 99;

            // Setting Text here raises TextChanged again; the second pass sees "00" and stops.
            if (txtMinute.Text.Length == 0 || txtMinute.Text == "" || txtMinute.Text == "  ")
            {
                txtMinute.Text = "00";
            }
            else if (Convert.ToInt32(txtMinute.Text) > nMaximumMinute)
            {
                txtMinute.Text = "00";
                // Selecting the reset text lets the next digit replace it.
                txtMinute.SelectAll();
            }
        }

        /// <summary>
        /// Same rule as minutes, with a ceiling of 59 seconds. For example, typing "75" resets the
        /// box to "00".
        /// </summary>
        private void txtSecond_TextChanged(object sender, EventArgs e)
        {
            int nMaximumSec = 59;

            // An emptied box refills with "00", just as the minute box does.
            if (txtSecond.Text.Length == 0 || txtSecond.Text == "" || txtSecond.Text == "  ")
            {
                txtSecond.Text = "00";
            }
            else if (Convert.ToInt32(txtSecond.Text) > nMaximumSec)
            {
                txtSecond.Text = "00";
                txtSecond.SelectAll();
            }
        }

        /// <summary>
        /// Fires when focus leaves the time panel, whether from Enter, Esc or a click on a value
        /// label. Builds "MM:SS" and writes it to the time label the panel sits on. For example,
        /// "5" and "7" give "05:07". The panel was placed exactly on that label, so the location
        /// comparison finds it.
        /// </summary>
        private void pEditTime_Leave(object sender, EventArgs e)
        {
            string szTimeString;
            szTimeString = "";

            // Pads a one-digit box, for example "5" becomes "05"; TextChanged keeps each box from
            // being empty.
            if (txtMinute.Text.Length < 2)
                szTimeString += "0";
            szTimeString += txtMinute.Text + ":";

            if (txtSecond.Text.Length < 2)
                szTimeString += "0";
            szTimeString += txtSecond.Text;

            // Finds the label by location; when none matches, the panel is only hidden.
            if (pEditTime.Location == lblSeg1TimeEdit.Location)
            {
                lblSeg1TimeEdit.Text = szTimeString;
            }
            else if (pEditTime.Location == lblSeg2TimeEdit.Location)
            {
                lblSeg2TimeEdit.Text = szTimeString;
            }
            else if (pEditTime.Location == lblSeg3TimeEdit.Location)
            {
                lblSeg3TimeEdit.Text = szTimeString;
            }
            else if (pEditTime.Location == lblSeg4TimeEdit.Location)
            {
                lblSeg4TimeEdit.Text = szTimeString;
            }
            else if (pEditTime.Location == lblSeg5TimeEdit.Location)
            {
                lblSeg5TimeEdit.Text = szTimeString;
            }

            // Hidden whichever label, if any, received the text.
            pEditTime.Visible = false;
        }

        /// <summary>
        /// Enter moves to the seconds box. Esc restores the text captured when the box was entered,
        /// then moves focus off the panel so its Leave handler commits it. Only digits and
        /// backspace reach the box.
        /// </summary>
        private void txtMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is marked handled so it adds nothing to the box.
            if ('\r' == e.KeyChar)
            {
                txtSecond.Focus();
                e.Handled = true;
            }
            // 27 is the Esc character.
            if (27 == e.KeyChar)
            {
                txtMinute.Text = szPrevValue;
                // Moving focus to a label outside the panel is what closes the editor through
                // pEditTime_Leave.
                lblSeg1TempEdit.Focus();
            }
            // Esc also fails this digit test, so it is marked handled here as well.
            if (e.KeyChar > '9' || e.KeyChar < '0')
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter or Esc moves focus out of the panel, which commits the time through
        /// pEditTime_Leave. Esc first restores the value the seconds box had when it was entered.
        /// </summary>
        private void txtSecond_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                // Enter is marked handled after focus is moved, so it adds nothing to the box.
                lblSeg1TempEdit.Focus();
                e.Handled = true;
            }
            if (27 == e.KeyChar)
            {
                // szPrevValue was stored when the seconds box was entered.
                txtSecond.Text = szPrevValue;
                lblSeg1TempEdit.Focus();
            }
            // Only digits and backspace pass; Enter and Esc are marked handled here too.
            if (e.KeyChar > '9' || e.KeyChar < '0')
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// RowLeave fires before SelectionChanged and records the row being left. Under Mono it is
        /// not raised on every row change, so vLoadProduct records the row shown as well.
        /// </summary>
        private void dgvMenuItems_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Sets the same field that vSaveProductsSegmented and vAcceptChanges read to pick the
            // product to save.
            nPreviousRow = dgvMenuItems.SelectedRows[0].Index;
        }

        /// <summary>
        /// Marks the minute box as the spinner target and loads its value. The previous text is
        /// also saved for Esc.
        /// </summary>
        private void txtMinute_Enter(object sender, EventArgs e)
        {
            // The flags are set before Value changes, because assigning Value raises
            // nudMinuteSecond_ValueChanged, which writes to whichever box the flags name.
            bMinuteFocused = true;
            bSecondFocused = false;
            // The box holds digits and is kept non-empty by txtMinute_TextChanged. For example,
            // "07" loads as 7, and the ValueChanged handler writes "07" back.
            nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
            szPrevValue = txtMinute.Text;
        }

        /// <summary>
        /// Mirror of txtMinute_Enter for the seconds box; here too the flags are set before Value.
        /// </summary>
        private void txtSecond_Enter(object sender, EventArgs e)
        {
            bSecondFocused = true;
            bMinuteFocused = false;
            nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
            szPrevValue = txtSecond.Text;
        }

        /// <summary>
        /// Re-syncs the spinner with whichever box was last focused.
        /// </summary>
        private void nudMinuteSecond_Enter(object sender, EventArgs e)
        {
            int nLowerlimit = 0;

            // With no box entered yet, the spinner starts at 0.
            if (!bMinuteFocused && !bSecondFocused)
            {
                nudMinuteSecond.Value = (decimal)nLowerlimit;
            }
            //Value loaded if focussed on minute
            else if (bMinuteFocused)
            {
                // Reloading also refreshes szPrevValue, so Esc afterwards restores the text seen
                // at this point.
                nudMinuteSecond.Value = Convert.ToDecimal(txtMinute.Text);
                szPrevValue = txtMinute.Text;
            }
            //Value loaded if focussed on second
            else if (bSecondFocused)
            {
                nudMinuteSecond.Value = Convert.ToDecimal(txtSecond.Text);
                szPrevValue = txtSecond.Text;
            }
        }

        /// <summary>
        /// Keeps the value on entry so Esc can restore it.
        /// </summary>
        private void nudSegTempEdit_Enter(object sender, EventArgs e)
        {
            // Kept as an int; the Esc handler turns it back into the editor's value.
            nPrevValue = (int)nudSegTempEdit.Value;
        }

        /// <summary>
        /// Enter and Esc both move focus to a label, which runs nudSegTempEdit_Leave. On Esc the
        /// restored value is validated and written like any other.
        /// </summary>
        private void nudSegTempEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ('\r' == e.KeyChar)
            {
                // Enter is marked handled so the editor receives no keystroke from it.
                lblSeg1TempEdit.Focus();
                e.Handled = true;
            }
            if (27 == e.KeyChar)
            {
                nudSegTempEdit.Value = (decimal)nPrevValue;
                lblSeg1TempEdit.Focus();
            }
        }

        /// <summary>
        /// Disposes designer components, then always runs the base disposal even if that fails.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // disposing is true for an explicit Dispose call, and only then are components
            // released. A finalizer call goes straight to the base.
            if (disposing)
            {
                try
                {
                    vReleaseComponents();
                }
                finally
                {
                    // Call base class implementation.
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
