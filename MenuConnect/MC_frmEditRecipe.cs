/*
 * Edits one oven recipe in a modal dialog: a name per language, an icon, and up to six stages.
 * Each stage holds temperature, time, fan, microwave, an optional radiant or alternating-power
 * value, and per-language instructions. Construction sizes the layout from the oven configuration,
 * reads screen texts from an Access language table over OleDb, fills two grids from the recipe,
 * snapshots it and scales for DPI. Selecting a grid cell opens a floating editor over it, and its
 * Leave or OK handler writes the value back. Names and instructions go straight into the recipe,
 * while stage values are copied only on Save. Cancel restores the snapshot.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for frmEditRecipe.
	/// </summary>
	public class MC_frmEditRecipe : System.Windows.Forms.Form
	{

		/// <summary>
		/// The caller passes the recipe object itself, and this form edits it in place. The caller
		/// reads the result by checking the DialogResult, then using that same object.
		/// </summary>
		public MC_frmEditRecipe(string szViewLanguage, MC_RECIPE _clsRecipe, MC_OVEN_CONFIGURATION _clsOven, Bitmap[] _arimgCBRIcons)
		{
			// bInit becomes true only after every setup step has returned. It lets the finally
			// block tell a normal exit from an exception.
			bool bInit = false;
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// These assignments must come before vInitialization, which reads clsOven,
				// clsRecipe and arimgCBRIcons while building the layout and filling the grids.
				clsRecipe = _clsRecipe;
				szLanguage = szViewLanguage;
				clsOven = _clsOven;
				arimgCBRIcons = _arimgCBRIcons;
				vInitialization();
				bInit = true;
			}
			finally
			{
				// If InitializeComponent or vInitialization threw, the half-built form is disposed
				// here. The exception still propagates, so the caller never receives an instance.
				if (!bInit)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Oven configuration supplying the language count, option flags, model string, preheat
		/// settings and value limits. Every method here reads it and none writes to it.
		/// </summary>
		private MC_OVEN_CONFIGURATION clsOven;
		/// <summary>
		/// The caller's recipe, changed in place. vLoadRecipe writes new-recipe defaults and clamps
		/// into it, the name and instruction OK buttons write text into it, and Save writes stage
		/// values into it.
		/// </summary>
		private MC_RECIPE clsRecipe;
		/// <summary>
		/// Snapshot of clsRecipe taken at the end of setup. btnCancel_Click copies it back field by
		/// field.
		/// </summary>
		private MC_RECIPE clsRecipeRec;
		private System.ComponentModel.IContainer components;
		private Button btnCancel;
		private Button btnSaveRecipe;
		private PictureBox picRecipeImage;
		private Label lblRecipeImage;
		private PictureBox picBarCode;
		private Label lblRecipeBarCode;
		private Button btnNewBarCode;
		private Button btnNewImage;
		private ImageList lstRecipeTableIcons;
		private Panel pnlEditName;
		private Button btnAcceptName;
		/// <summary>
		/// The view language, used as the column name in the language table and passed to every
		/// message lookup.
		/// </summary>
		private string szLanguage;
		/// <summary>
		/// Translated title text, combined with the oven model to form the window caption at the
		/// end of vSetLanguage.
		/// </summary>
		private string szFormTitle;
		private Panel pnlEditInstruction;
		private Button btnAcceptInstr;
		private ImageGroupBox gbRecipeInformation;
		private Label lblInstruction2;
		private Label lblInstruction3;
		private Label lblInstruction1;
		private Label lblInstruction0;
		private Label lblStage;
		private DataGridView dgvRecipeName;
		private DataGridViewTextBoxColumn NameLable;
		private DataGridViewTextBoxColumn RecipeName;
		private Label lblNameLang2;
		private Label lblNameLang3;
		private Label lblNameLang1;
		private Label lblNameLang0;
		private Label lblInstrLang1;
		private Label lblInstrLang3;
		private Label lblInstrLang2;
		private Label lblInstrLang0;
		/// <summary>
		/// Opened and closed inside vSetLanguage only. szGetText depends on it being open.
		/// </summary>
		private System.Data.OleDb.OleDbConnection LanguageDBConnection;
		private System.Data.OleDb.OleDbCommand OLEDBCommand;
		/// <summary>
		/// Holds the reader from the most recent szGetText call, so vSetLanguage can close the last
		/// one.
		/// </summary>
		private System.Data.OleDb.OleDbDataReader OLEDBReader;
		/// <summary>
		/// The executable's folder with its trailing backslash. It is also handed to
		/// Module1.szGetMessageText for every message box text.
		/// </summary>
		private string szApplicationPath;
		/// <summary>
		/// One spin box shared by the temperature, fan and microwave rows, and by the
		/// alternating-power row. Its limits are reset each time it is opened.
		/// </summary>
		private NumericUpDown nudEditWindow;
		private DataGridView dgvRecipeData;
		private ImageList lstGroupBoxIcons;
		/// <summary>
		/// Full-size icons loaded from resources. vUiDpiScale appends scaled copies of them to
		/// lstRecipeTableIcons, which the paint handler draws.
		/// </summary>
		private ImageList lstRecipeTableIconsBuff;
		private ImageList lstGroupBoxIconsBuff;
		private Label lblTemp;
		private Label lblPower;
		private Label lblFan;
		private Label lblTime;
		private CustomTextBox txtEditName;
		private CustomTextBox txtEditInstruction;
		/// <summary>
		/// Index of the language being edited in either popup. The key and paste filters use it to
		/// choose which font's character map to test.
		/// </summary>
		private int nLanguageIndex;
		private ComboBox comRadiantOptions;
		private Label lblRadiant;
		private DataGridViewTextBoxColumn Header;
		private DataGridViewTextBoxColumn Stage1;
		private DataGridViewTextBoxColumn Stage2;
		private DataGridViewTextBoxColumn Stage3;
		private DataGridViewTextBoxColumn Stage4;
		private DataGridViewTextBoxColumn Stage5;
		private DataGridViewTextBoxColumn Stage6;
		private DateTimePicker timeEditWindow;
		private int nRecipeIconIndex;
		/// <summary>
		/// First row of dgvRecipeData that holds instructions. It is 4, or 5 when a radiant or
		/// alternating-power row is present. Layout, loading, saving, editing and painting all
		/// offset by it.
		/// </summary>
		private int nInstRecordIndex;
		/// <summary>
		/// Last accepted name text. txtEditName_TextChanged restores it when an edit breaks the
		/// two-line limit.
		/// </summary>
		private string szNameOldValue;
		/// <summary>
		/// Last accepted instruction text, restored by txtEditInstruct_TextChanged when an edit
		/// breaks the four-line limit.
		/// </summary>
		private string szInstructOldValue;
		private Label lblAlternatingPower;
		/// <summary>
		/// Recipe icon images. clsRecipe.IconIndex indexes into this array, and MC_frmSelectCBRIcon
		/// lists the same array.
		/// </summary>
		private Bitmap[] arimgCBRIcons;

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the base layout for one screen scale and four name rows. vInitialization then
		/// resizes and moves controls for the real language count and option row, and scales for
		/// DPI. Changing a size or position here changes the starting point of both calculations.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditRecipe));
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlEditName = new System.Windows.Forms.Panel();
			this.txtEditName = new MenuConnect.CustomTextBox();
			this.btnAcceptName = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSaveRecipe = new System.Windows.Forms.Button();
			this.lstRecipeTableIcons = new System.Windows.Forms.ImageList(this.components);
			this.pnlEditInstruction = new System.Windows.Forms.Panel();
			this.txtEditInstruction = new MenuConnect.CustomTextBox();
			this.btnAcceptInstr = new System.Windows.Forms.Button();
			this.lstGroupBoxIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstRecipeTableIconsBuff = new System.Windows.Forms.ImageList(this.components);
			this.lstGroupBoxIconsBuff = new System.Windows.Forms.ImageList(this.components);
			this.gbRecipeInformation = new MenuConnect.ImageGroupBox();
			this.lblAlternatingPower = new System.Windows.Forms.Label();
			this.lblRadiant = new System.Windows.Forms.Label();
			this.comRadiantOptions = new System.Windows.Forms.ComboBox();
			this.lblPower = new System.Windows.Forms.Label();
			this.lblFan = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblTemp = new System.Windows.Forms.Label();
			this.lblRecipeBarCode = new System.Windows.Forms.Label();
			this.lblInstruction2 = new System.Windows.Forms.Label();
			this.lblRecipeImage = new System.Windows.Forms.Label();
			this.lblNameLang0 = new System.Windows.Forms.Label();
			this.lblInstruction3 = new System.Windows.Forms.Label();
			this.lblInstruction1 = new System.Windows.Forms.Label();
			this.nudEditWindow = new System.Windows.Forms.NumericUpDown();
			this.lblInstruction0 = new System.Windows.Forms.Label();
			this.picRecipeImage = new System.Windows.Forms.PictureBox();
			this.lblStage = new System.Windows.Forms.Label();
			this.picBarCode = new System.Windows.Forms.PictureBox();
			this.dgvRecipeName = new System.Windows.Forms.DataGridView();
			this.NameLable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RecipeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnNewImage = new System.Windows.Forms.Button();
			this.lblNameLang2 = new System.Windows.Forms.Label();
			this.btnNewBarCode = new System.Windows.Forms.Button();
			this.lblNameLang3 = new System.Windows.Forms.Label();
			this.timeEditWindow = new System.Windows.Forms.DateTimePicker();
			this.lblNameLang1 = new System.Windows.Forms.Label();
			this.lblInstrLang0 = new System.Windows.Forms.Label();
			this.lblInstrLang2 = new System.Windows.Forms.Label();
			this.lblInstrLang1 = new System.Windows.Forms.Label();
			this.lblInstrLang3 = new System.Windows.Forms.Label();
			this.dgvRecipeData = new System.Windows.Forms.DataGridView();
			this.Header = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Stage6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlEditName.SuspendLayout();
			this.pnlEditInstruction.SuspendLayout();
			this.gbRecipeInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudEditWindow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRecipeImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBarCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeData)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlEditName
			// 
			this.pnlEditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlEditName.Controls.Add(this.txtEditName);
			this.pnlEditName.Controls.Add(this.btnAcceptName);
			this.pnlEditName.Location = new System.Drawing.Point(170, 428);
			this.pnlEditName.Name = "pnlEditName";
			this.pnlEditName.Size = new System.Drawing.Size(188, 111);
			this.pnlEditName.TabIndex = 3;
			this.pnlEditName.Visible = false;
			// 
			// txtEditName
			// 
			this.txtEditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEditName.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEditName.Location = new System.Drawing.Point(3, 3);
			this.txtEditName.MaxLength = 22;
			this.txtEditName.Multiline = true;
			this.txtEditName.Name = "txtEditName";
			this.txtEditName.Size = new System.Drawing.Size(180, 68);
			this.txtEditName.TabIndex = 0;
			this.txtEditName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtEditName.WordWrap = false;
			this.txtEditName.TextChanged += new System.EventHandler(this.txtEditName_TextChanged);
			this.txtEditName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditName_KeyDown);
			this.txtEditName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditName_KeyPress);
			// 
			// btnAcceptName
			// 
			this.btnAcceptName.BackColor = System.Drawing.Color.White;
			this.btnAcceptName.Location = new System.Drawing.Point(126, 77);
			this.btnAcceptName.Name = "btnAcceptName";
			this.btnAcceptName.Size = new System.Drawing.Size(57, 29);
			this.btnAcceptName.TabIndex = 1;
			this.btnAcceptName.Text = "OK";
			this.btnAcceptName.UseVisualStyleBackColor = false;
			this.btnAcceptName.Click += new System.EventHandler(this.btnAcceptName_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 488);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 41);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSaveRecipe
			// 
			this.btnSaveRecipe.BackColor = System.Drawing.Color.White;
			this.btnSaveRecipe.Location = new System.Drawing.Point(403, 488);
			this.btnSaveRecipe.Name = "btnSaveRecipe";
			this.btnSaveRecipe.Size = new System.Drawing.Size(84, 41);
			this.btnSaveRecipe.TabIndex = 2;
			this.btnSaveRecipe.Text = "Save Recipe";
			this.btnSaveRecipe.UseVisualStyleBackColor = false;
			this.btnSaveRecipe.Click += new System.EventHandler(this.btnSaveRecipe_Click);
			// 
			// lstRecipeTableIcons
			// 
			this.lstRecipeTableIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.lstRecipeTableIcons.ImageSize = new System.Drawing.Size(40, 40);
			this.lstRecipeTableIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlEditInstruction
			// 
			this.pnlEditInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlEditInstruction.Controls.Add(this.txtEditInstruction);
			this.pnlEditInstruction.Controls.Add(this.btnAcceptInstr);
			this.pnlEditInstruction.Location = new System.Drawing.Point(503, 407);
			this.pnlEditInstruction.Name = "pnlEditInstruction";
			this.pnlEditInstruction.Size = new System.Drawing.Size(249, 132);
			this.pnlEditInstruction.TabIndex = 4;
			this.pnlEditInstruction.Visible = false;
			// 
			// txtEditInstruction
			// 
			this.txtEditInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEditInstruction.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtEditInstruction.Location = new System.Drawing.Point(3, 3);
			this.txtEditInstruction.MaxLength = 56;
			this.txtEditInstruction.Multiline = true;
			this.txtEditInstruction.Name = "txtEditInstruction";
			this.txtEditInstruction.Size = new System.Drawing.Size(241, 89);
			this.txtEditInstruction.TabIndex = 0;
			this.txtEditInstruction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtEditInstruction.WordWrap = false;
			this.txtEditInstruction.TextChanged += new System.EventHandler(this.txtEditInstruct_TextChanged);
			this.txtEditInstruction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditInstruct_KeyDown);
			this.txtEditInstruction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditInstruct_KeyPress);
			// 
			// btnAcceptInstr
			// 
			this.btnAcceptInstr.BackColor = System.Drawing.Color.White;
			this.btnAcceptInstr.Location = new System.Drawing.Point(187, 98);
			this.btnAcceptInstr.Name = "btnAcceptInstr";
			this.btnAcceptInstr.Size = new System.Drawing.Size(57, 29);
			this.btnAcceptInstr.TabIndex = 1;
			this.btnAcceptInstr.Text = "OK";
			this.btnAcceptInstr.UseVisualStyleBackColor = false;
			this.btnAcceptInstr.Click += new System.EventHandler(this.btnAcceptInstr_Click);
			// 
			// lstGroupBoxIcons
			// 
			this.lstGroupBoxIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.lstGroupBoxIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.lstGroupBoxIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstRecipeTableIconsBuff
			// 
			this.lstRecipeTableIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstRecipeTableIconsBuff.ImageStream")));
			this.lstRecipeTableIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstRecipeTableIconsBuff.Images.SetKeyName(0, "PBtnZoomSmallP.gif");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(1, "SmallTemperature.png");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(2, "time.gif");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(3, "BtnFanSpeedP.gif");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(4, "BtnMicrowaveP.gif");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(5, "Radiant.png");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(6, "DualMicro.png");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(7, "AlternateMicro.png");
			this.lstRecipeTableIconsBuff.Images.SetKeyName(8, "BtnInstructionsP.gif");
			// 
			// lstGroupBoxIconsBuff
			// 
			this.lstGroupBoxIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstGroupBoxIconsBuff.ImageStream")));
			this.lstGroupBoxIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstGroupBoxIconsBuff.Images.SetKeyName(0, "Recipes.png");
			this.lstGroupBoxIconsBuff.Images.SetKeyName(1, "SmallLanguage.png");
			// 
			// gbRecipeInformation
			// 
			this.gbRecipeInformation.Controls.Add(this.lblAlternatingPower);
			this.gbRecipeInformation.Controls.Add(this.lblRadiant);
			this.gbRecipeInformation.Controls.Add(this.comRadiantOptions);
			this.gbRecipeInformation.Controls.Add(this.lblPower);
			this.gbRecipeInformation.Controls.Add(this.lblFan);
			this.gbRecipeInformation.Controls.Add(this.lblTime);
			this.gbRecipeInformation.Controls.Add(this.lblTemp);
			this.gbRecipeInformation.Controls.Add(this.lblRecipeBarCode);
			this.gbRecipeInformation.Controls.Add(this.lblInstruction2);
			this.gbRecipeInformation.Controls.Add(this.lblRecipeImage);
			this.gbRecipeInformation.Controls.Add(this.lblNameLang0);
			this.gbRecipeInformation.Controls.Add(this.lblInstruction3);
			this.gbRecipeInformation.Controls.Add(this.lblInstruction1);
			this.gbRecipeInformation.Controls.Add(this.nudEditWindow);
			this.gbRecipeInformation.Controls.Add(this.lblInstruction0);
			this.gbRecipeInformation.Controls.Add(this.picRecipeImage);
			this.gbRecipeInformation.Controls.Add(this.lblStage);
			this.gbRecipeInformation.Controls.Add(this.picBarCode);
			this.gbRecipeInformation.Controls.Add(this.dgvRecipeName);
			this.gbRecipeInformation.Controls.Add(this.btnNewImage);
			this.gbRecipeInformation.Controls.Add(this.lblNameLang2);
			this.gbRecipeInformation.Controls.Add(this.btnNewBarCode);
			this.gbRecipeInformation.Controls.Add(this.lblNameLang3);
			this.gbRecipeInformation.Controls.Add(this.timeEditWindow);
			this.gbRecipeInformation.Controls.Add(this.lblNameLang1);
			this.gbRecipeInformation.Controls.Add(this.lblInstrLang0);
			this.gbRecipeInformation.Controls.Add(this.lblInstrLang2);
			this.gbRecipeInformation.Controls.Add(this.lblInstrLang1);
			this.gbRecipeInformation.Controls.Add(this.lblInstrLang3);
			this.gbRecipeInformation.Controls.Add(this.dgvRecipeData);
			this.gbRecipeInformation.ForeColor = System.Drawing.Color.Blue;
			this.gbRecipeInformation.Image = null;
			this.gbRecipeInformation.Location = new System.Drawing.Point(12, 2);
			this.gbRecipeInformation.Name = "gbRecipeInformation";
			this.gbRecipeInformation.Size = new System.Drawing.Size(768, 480);
			this.gbRecipeInformation.TabIndex = 0;
			this.gbRecipeInformation.TabStop = false;
			this.gbRecipeInformation.Text = "RECIPE INFORMATION";
			// 
			// lblAlternatingPower
			// 
			this.lblAlternatingPower.AutoSize = true;
			this.lblAlternatingPower.BackColor = System.Drawing.Color.White;
			this.lblAlternatingPower.ForeColor = System.Drawing.Color.Blue;
			this.lblAlternatingPower.Location = new System.Drawing.Point(142, 298);
			this.lblAlternatingPower.Name = "lblAlternatingPower";
			this.lblAlternatingPower.Size = new System.Drawing.Size(37, 13);
			this.lblAlternatingPower.TabIndex = 27;
			this.lblAlternatingPower.Text = "Power";
			this.lblAlternatingPower.Visible = false;
			// 
			// lblRadiant
			// 
			this.lblRadiant.AutoSize = true;
			this.lblRadiant.BackColor = System.Drawing.Color.White;
			this.lblRadiant.ForeColor = System.Drawing.Color.Blue;
			this.lblRadiant.Location = new System.Drawing.Point(141, 298);
			this.lblRadiant.Name = "lblRadiant";
			this.lblRadiant.Size = new System.Drawing.Size(44, 13);
			this.lblRadiant.TabIndex = 26;
			this.lblRadiant.Text = "Radiant";
			this.lblRadiant.Visible = false;
			// 
			// comRadiantOptions
			// 
			this.comRadiantOptions.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comRadiantOptions.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comRadiantOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comRadiantOptions.FormattingEnabled = true;
			this.comRadiantOptions.Items.AddRange(new object[] {
            "0",
            "40",
            "60",
            "80",
            "100"});
			this.comRadiantOptions.Location = new System.Drawing.Point(245, 263);
			this.comRadiantOptions.Name = "comRadiantOptions";
			this.comRadiantOptions.Size = new System.Drawing.Size(83, 21);
			this.comRadiantOptions.TabIndex = 25;
			this.comRadiantOptions.TabStop = false;
			this.comRadiantOptions.Visible = false;
			this.comRadiantOptions.Leave += new System.EventHandler(this.comRadiantOptions_Leave);
			// 
			// lblPower
			// 
			this.lblPower.AutoSize = true;
			this.lblPower.BackColor = System.Drawing.Color.White;
			this.lblPower.ForeColor = System.Drawing.Color.Blue;
			this.lblPower.Location = new System.Drawing.Point(142, 276);
			this.lblPower.Name = "lblPower";
			this.lblPower.Size = new System.Drawing.Size(37, 13);
			this.lblPower.TabIndex = 18;
			this.lblPower.Text = "Power";
			// 
			// lblFan
			// 
			this.lblFan.AutoSize = true;
			this.lblFan.BackColor = System.Drawing.Color.White;
			this.lblFan.ForeColor = System.Drawing.Color.Blue;
			this.lblFan.Location = new System.Drawing.Point(142, 254);
			this.lblFan.Name = "lblFan";
			this.lblFan.Size = new System.Drawing.Size(25, 13);
			this.lblFan.TabIndex = 17;
			this.lblFan.Text = "Fan";
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.BackColor = System.Drawing.Color.White;
			this.lblTime.ForeColor = System.Drawing.Color.Blue;
			this.lblTime.Location = new System.Drawing.Point(142, 232);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(29, 13);
			this.lblTime.TabIndex = 16;
			this.lblTime.Text = "Time";
			// 
			// lblTemp
			// 
			this.lblTemp.AutoSize = true;
			this.lblTemp.BackColor = System.Drawing.Color.White;
			this.lblTemp.ForeColor = System.Drawing.Color.Blue;
			this.lblTemp.Location = new System.Drawing.Point(142, 210);
			this.lblTemp.Name = "lblTemp";
			this.lblTemp.Size = new System.Drawing.Size(33, 13);
			this.lblTemp.TabIndex = 15;
			this.lblTemp.Text = "Temp";
			// 
			// lblRecipeBarCode
			// 
			this.lblRecipeBarCode.ForeColor = System.Drawing.Color.Blue;
			this.lblRecipeBarCode.Location = new System.Drawing.Point(568, 41);
			this.lblRecipeBarCode.Name = "lblRecipeBarCode";
			this.lblRecipeBarCode.Size = new System.Drawing.Size(174, 15);
			this.lblRecipeBarCode.TabIndex = 9;
			this.lblRecipeBarCode.Text = "RECIPE BAR CODE";
			this.lblRecipeBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblRecipeBarCode.Visible = false;
			// 
			// lblInstruction2
			// 
			this.lblInstruction2.AutoSize = true;
			this.lblInstruction2.BackColor = System.Drawing.Color.White;
			this.lblInstruction2.ForeColor = System.Drawing.Color.Blue;
			this.lblInstruction2.Location = new System.Drawing.Point(142, 395);
			this.lblInstruction2.Name = "lblInstruction2";
			this.lblInstruction2.Size = new System.Drawing.Size(59, 13);
			this.lblInstruction2.TabIndex = 21;
			this.lblInstruction2.Text = "Instruction";
			this.lblInstruction2.Visible = false;
			// 
			// lblRecipeImage
			// 
			this.lblRecipeImage.ForeColor = System.Drawing.Color.Blue;
			this.lblRecipeImage.Location = new System.Drawing.Point(380, 41);
			this.lblRecipeImage.Name = "lblRecipeImage";
			this.lblRecipeImage.Size = new System.Drawing.Size(171, 15);
			this.lblRecipeImage.TabIndex = 8;
			this.lblRecipeImage.Text = "RECIPE IMAGE";
			this.lblRecipeImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNameLang0
			// 
			this.lblNameLang0.BackColor = System.Drawing.Color.Transparent;
			this.lblNameLang0.ForeColor = System.Drawing.Color.Blue;
			this.lblNameLang0.Location = new System.Drawing.Point(34, 60);
			this.lblNameLang0.Name = "lblNameLang0";
			this.lblNameLang0.Size = new System.Drawing.Size(83, 21);
			this.lblNameLang0.TabIndex = 4;
			this.lblNameLang0.Text = "ENGLISH";
			this.lblNameLang0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInstruction3
			// 
			this.lblInstruction3.AutoSize = true;
			this.lblInstruction3.BackColor = System.Drawing.Color.White;
			this.lblInstruction3.ForeColor = System.Drawing.Color.Blue;
			this.lblInstruction3.Location = new System.Drawing.Point(142, 437);
			this.lblInstruction3.Name = "lblInstruction3";
			this.lblInstruction3.Size = new System.Drawing.Size(59, 13);
			this.lblInstruction3.TabIndex = 22;
			this.lblInstruction3.Text = "Instruction";
			this.lblInstruction3.Visible = false;
			// 
			// lblInstruction1
			// 
			this.lblInstruction1.AutoSize = true;
			this.lblInstruction1.BackColor = System.Drawing.Color.White;
			this.lblInstruction1.ForeColor = System.Drawing.Color.Blue;
			this.lblInstruction1.Location = new System.Drawing.Point(142, 353);
			this.lblInstruction1.Name = "lblInstruction1";
			this.lblInstruction1.Size = new System.Drawing.Size(59, 13);
			this.lblInstruction1.TabIndex = 20;
			this.lblInstruction1.Text = "Instruction";
			this.lblInstruction1.Visible = false;
			// 
			// nudEditWindow
			// 
			this.nudEditWindow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudEditWindow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nudEditWindow.Location = new System.Drawing.Point(245, 210);
			this.nudEditWindow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudEditWindow.Name = "nudEditWindow";
			this.nudEditWindow.Size = new System.Drawing.Size(83, 21);
			this.nudEditWindow.TabIndex = 23;
			this.nudEditWindow.TabStop = false;
			this.nudEditWindow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudEditWindow.Visible = false;
			this.nudEditWindow.Leave += new System.EventHandler(this.nudEditWindow_Leave);
			// 
			// lblInstruction0
			// 
			this.lblInstruction0.AutoSize = true;
			this.lblInstruction0.BackColor = System.Drawing.Color.White;
			this.lblInstruction0.ForeColor = System.Drawing.Color.Blue;
			this.lblInstruction0.Location = new System.Drawing.Point(142, 311);
			this.lblInstruction0.Name = "lblInstruction0";
			this.lblInstruction0.Size = new System.Drawing.Size(59, 13);
			this.lblInstruction0.TabIndex = 19;
			this.lblInstruction0.Text = "Instruction";
			this.lblInstruction0.Visible = false;
			// 
			// picRecipeImage
			// 
			this.picRecipeImage.BackColor = System.Drawing.SystemColors.ControlDark;
			this.picRecipeImage.Location = new System.Drawing.Point(432, 59);
			this.picRecipeImage.Name = "picRecipeImage";
			this.picRecipeImage.Size = new System.Drawing.Size(70, 70);
			this.picRecipeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picRecipeImage.TabIndex = 7;
			this.picRecipeImage.TabStop = false;
			// 
			// lblStage
			// 
			this.lblStage.AutoSize = true;
			this.lblStage.BackColor = System.Drawing.Color.White;
			this.lblStage.ForeColor = System.Drawing.Color.Blue;
			this.lblStage.Location = new System.Drawing.Point(142, 190);
			this.lblStage.Name = "lblStage";
			this.lblStage.Size = new System.Drawing.Size(35, 13);
			this.lblStage.TabIndex = 14;
			this.lblStage.Text = "Stage";
			// 
			// picBarCode
			// 
			this.picBarCode.BackColor = System.Drawing.SystemColors.ControlDark;
			this.picBarCode.Location = new System.Drawing.Point(621, 59);
			this.picBarCode.Name = "picBarCode";
			this.picBarCode.Size = new System.Drawing.Size(70, 70);
			this.picBarCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBarCode.TabIndex = 8;
			this.picBarCode.TabStop = false;
			this.picBarCode.Visible = false;
			// 
			// dgvRecipeName
			// 
			this.dgvRecipeName.AllowUserToAddRows = false;
			this.dgvRecipeName.AllowUserToDeleteRows = false;
			this.dgvRecipeName.AllowUserToResizeColumns = false;
			this.dgvRecipeName.AllowUserToResizeRows = false;
			this.dgvRecipeName.BackgroundColor = System.Drawing.Color.White;
			this.dgvRecipeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvRecipeName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvRecipeName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvRecipeName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvRecipeName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameLable,
            this.RecipeName});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvRecipeName.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvRecipeName.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvRecipeName.EnableHeadersVisualStyles = false;
			this.dgvRecipeName.GridColor = System.Drawing.Color.Gray;
			this.dgvRecipeName.Location = new System.Drawing.Point(124, 59);
			this.dgvRecipeName.MultiSelect = false;
			this.dgvRecipeName.Name = "dgvRecipeName";
			this.dgvRecipeName.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgvRecipeName.RowHeadersVisible = false;
			this.dgvRecipeName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvRecipeName.RowTemplate.Height = 26;
			this.dgvRecipeName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvRecipeName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvRecipeName.ShowCellErrors = false;
			this.dgvRecipeName.ShowEditingIcon = false;
			this.dgvRecipeName.ShowRowErrors = false;
			this.dgvRecipeName.Size = new System.Drawing.Size(251, 89);
			this.dgvRecipeName.StandardTab = true;
			this.dgvRecipeName.TabIndex = 0;
			this.dgvRecipeName.TabStop = false;
			this.dgvRecipeName.SelectionChanged += new System.EventHandler(this.dgvRecipeName_SelectionChanged);
			// 
			// NameLable
			// 
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
			this.NameLable.DefaultCellStyle = dataGridViewCellStyle3;
			this.NameLable.HeaderText = "NameLable";
			this.NameLable.Name = "NameLable";
			this.NameLable.Width = 110;
			// 
			// RecipeName
			// 
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			this.RecipeName.DefaultCellStyle = dataGridViewCellStyle4;
			this.RecipeName.HeaderText = "RecipeName";
			this.RecipeName.Name = "RecipeName";
			this.RecipeName.Width = 140;
			// 
			// btnNewImage
			// 
			this.btnNewImage.BackColor = System.Drawing.Color.White;
			this.btnNewImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewImage.BackgroundImage")));
			this.btnNewImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnNewImage.ForeColor = System.Drawing.Color.Black;
			this.btnNewImage.Location = new System.Drawing.Point(432, 135);
			this.btnNewImage.Name = "btnNewImage";
			this.btnNewImage.Size = new System.Drawing.Size(70, 44);
			this.btnNewImage.TabIndex = 1;
			this.btnNewImage.UseVisualStyleBackColor = false;
			this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
			// 
			// lblNameLang2
			// 
			this.lblNameLang2.BackColor = System.Drawing.Color.Transparent;
			this.lblNameLang2.ForeColor = System.Drawing.Color.Blue;
			this.lblNameLang2.Location = new System.Drawing.Point(34, 104);
			this.lblNameLang2.Name = "lblNameLang2";
			this.lblNameLang2.Size = new System.Drawing.Size(83, 21);
			this.lblNameLang2.TabIndex = 6;
			this.lblNameLang2.Text = "ESPAÑOL";
			this.lblNameLang2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnNewBarCode
			// 
			this.btnNewBarCode.BackColor = System.Drawing.Color.White;
			this.btnNewBarCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewBarCode.BackgroundImage")));
			this.btnNewBarCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnNewBarCode.ForeColor = System.Drawing.Color.Black;
			this.btnNewBarCode.Location = new System.Drawing.Point(621, 135);
			this.btnNewBarCode.Name = "btnNewBarCode";
			this.btnNewBarCode.Size = new System.Drawing.Size(70, 44);
			this.btnNewBarCode.TabIndex = 2;
			this.btnNewBarCode.UseVisualStyleBackColor = false;
			this.btnNewBarCode.Visible = false;
			this.btnNewBarCode.Click += new System.EventHandler(this.btnNewBarCode_Click);
			// 
			// lblNameLang3
			// 
			this.lblNameLang3.BackColor = System.Drawing.Color.Transparent;
			this.lblNameLang3.ForeColor = System.Drawing.Color.Blue;
			this.lblNameLang3.Location = new System.Drawing.Point(34, 126);
			this.lblNameLang3.Name = "lblNameLang3";
			this.lblNameLang3.Size = new System.Drawing.Size(83, 21);
			this.lblNameLang3.TabIndex = 7;
			this.lblNameLang3.Text = "ITALIANO";
			this.lblNameLang3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timeEditWindow
			// 
			this.timeEditWindow.CustomFormat = "mm:ss";
			this.timeEditWindow.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timeEditWindow.Location = new System.Drawing.Point(245, 237);
			this.timeEditWindow.Name = "timeEditWindow";
			this.timeEditWindow.ShowUpDown = true;
			this.timeEditWindow.Size = new System.Drawing.Size(83, 20);
			this.timeEditWindow.TabIndex = 24;
			this.timeEditWindow.TabStop = false;
			this.timeEditWindow.Value = new System.DateTime(2011, 1, 1, 11, 48, 45, 0);
			this.timeEditWindow.Visible = false;
			this.timeEditWindow.Leave += new System.EventHandler(this.timeEditWindow_Leave);
			// 
			// lblNameLang1
			// 
			this.lblNameLang1.BackColor = System.Drawing.Color.Transparent;
			this.lblNameLang1.ForeColor = System.Drawing.Color.Blue;
			this.lblNameLang1.Location = new System.Drawing.Point(34, 81);
			this.lblNameLang1.Name = "lblNameLang1";
			this.lblNameLang1.Size = new System.Drawing.Size(83, 21);
			this.lblNameLang1.TabIndex = 5;
			this.lblNameLang1.Text = "PORTUGUÊS";
			this.lblNameLang1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblInstrLang0
			// 
			this.lblInstrLang0.BackColor = System.Drawing.Color.Transparent;
			this.lblInstrLang0.ForeColor = System.Drawing.Color.Blue;
			this.lblInstrLang0.Location = new System.Drawing.Point(34, 296);
			this.lblInstrLang0.Name = "lblInstrLang0";
			this.lblInstrLang0.Size = new System.Drawing.Size(83, 42);
			this.lblInstrLang0.TabIndex = 10;
			this.lblInstrLang0.Text = "ENGLISH";
			this.lblInstrLang0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInstrLang0.Visible = false;
			// 
			// lblInstrLang2
			// 
			this.lblInstrLang2.BackColor = System.Drawing.Color.Transparent;
			this.lblInstrLang2.ForeColor = System.Drawing.Color.Blue;
			this.lblInstrLang2.Location = new System.Drawing.Point(34, 380);
			this.lblInstrLang2.Name = "lblInstrLang2";
			this.lblInstrLang2.Size = new System.Drawing.Size(83, 42);
			this.lblInstrLang2.TabIndex = 12;
			this.lblInstrLang2.Text = "PORTUGUÊS";
			this.lblInstrLang2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInstrLang2.Visible = false;
			// 
			// lblInstrLang1
			// 
			this.lblInstrLang1.BackColor = System.Drawing.Color.Transparent;
			this.lblInstrLang1.ForeColor = System.Drawing.Color.Blue;
			this.lblInstrLang1.Location = new System.Drawing.Point(34, 338);
			this.lblInstrLang1.Name = "lblInstrLang1";
			this.lblInstrLang1.Size = new System.Drawing.Size(83, 42);
			this.lblInstrLang1.TabIndex = 11;
			this.lblInstrLang1.Text = "ESPAÑOL";
			this.lblInstrLang1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInstrLang1.Visible = false;
			// 
			// lblInstrLang3
			// 
			this.lblInstrLang3.BackColor = System.Drawing.Color.Transparent;
			this.lblInstrLang3.ForeColor = System.Drawing.Color.Blue;
			this.lblInstrLang3.Location = new System.Drawing.Point(34, 422);
			this.lblInstrLang3.Name = "lblInstrLang3";
			this.lblInstrLang3.Size = new System.Drawing.Size(83, 42);
			this.lblInstrLang3.TabIndex = 13;
			this.lblInstrLang3.Text = "ITALIANO";
			this.lblInstrLang3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInstrLang3.Visible = false;
			// 
			// dgvRecipeData
			// 
			this.dgvRecipeData.AllowUserToAddRows = false;
			this.dgvRecipeData.AllowUserToDeleteRows = false;
			this.dgvRecipeData.AllowUserToResizeColumns = false;
			this.dgvRecipeData.AllowUserToResizeRows = false;
			this.dgvRecipeData.BackgroundColor = System.Drawing.Color.White;
			this.dgvRecipeData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvRecipeData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvRecipeData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvRecipeData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvRecipeData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Header,
            this.Stage1,
            this.Stage2,
            this.Stage3,
            this.Stage4,
            this.Stage5,
            this.Stage6});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvRecipeData.DefaultCellStyle = dataGridViewCellStyle6;
			this.dgvRecipeData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvRecipeData.EnableHeadersVisualStyles = false;
			this.dgvRecipeData.GridColor = System.Drawing.Color.Gray;
			this.dgvRecipeData.Location = new System.Drawing.Point(120, 185);
			this.dgvRecipeData.MultiSelect = false;
			this.dgvRecipeData.Name = "dgvRecipeData";
			this.dgvRecipeData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvRecipeData.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
			this.dgvRecipeData.RowHeadersVisible = false;
			this.dgvRecipeData.RowHeadersWidth = 120;
			this.dgvRecipeData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.NullValue = null;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvRecipeData.RowsDefaultCellStyle = dataGridViewCellStyle8;
			this.dgvRecipeData.RowTemplate.Height = 26;
			this.dgvRecipeData.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvRecipeData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvRecipeData.ShowCellErrors = false;
			this.dgvRecipeData.ShowEditingIcon = false;
			this.dgvRecipeData.ShowRowErrors = false;
			this.dgvRecipeData.Size = new System.Drawing.Size(635, 280);
			this.dgvRecipeData.StandardTab = true;
			this.dgvRecipeData.TabIndex = 3;
			this.dgvRecipeData.TabStop = false;
			this.dgvRecipeData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRecipeData_ColumnHeaderMouseClick);
			this.dgvRecipeData.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvRecipeData_Paint);
			this.dgvRecipeData.SelectionChanged += new System.EventHandler(this.dgvRecipeData_SelectionChanged);
			// 
			// Header
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(21, 0, 0, 0);
			this.Header.DefaultCellStyle = dataGridViewCellStyle9;
			this.Header.HeaderText = "";
			this.Header.Name = "Header";
			this.Header.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Header.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Header.Width = 124;
			// 
			// Stage1
			// 
			this.Stage1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle10.Format = "N2";
			this.Stage1.DefaultCellStyle = dataGridViewCellStyle10;
			this.Stage1.HeaderText = "1";
			this.Stage1.Name = "Stage1";
			this.Stage1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage1.Width = 85;
			// 
			// Stage2
			// 
			this.Stage2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
			this.Stage2.DefaultCellStyle = dataGridViewCellStyle11;
			this.Stage2.HeaderText = "2";
			this.Stage2.MaxInputLength = 10;
			this.Stage2.Name = "Stage2";
			this.Stage2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage2.Width = 85;
			// 
			// Stage3
			// 
			this.Stage3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
			this.Stage3.DefaultCellStyle = dataGridViewCellStyle12;
			this.Stage3.HeaderText = "3";
			this.Stage3.MaxInputLength = 10;
			this.Stage3.Name = "Stage3";
			this.Stage3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage3.Width = 85;
			// 
			// Stage4
			// 
			this.Stage4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
			this.Stage4.DefaultCellStyle = dataGridViewCellStyle13;
			this.Stage4.HeaderText = "4";
			this.Stage4.MaxInputLength = 10;
			this.Stage4.Name = "Stage4";
			this.Stage4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage4.Width = 85;
			// 
			// Stage5
			// 
			this.Stage5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
			this.Stage5.DefaultCellStyle = dataGridViewCellStyle14;
			this.Stage5.HeaderText = "5";
			this.Stage5.MaxInputLength = 10;
			this.Stage5.Name = "Stage5";
			this.Stage5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage5.Width = 85;
			// 
			// Stage6
			// 
			this.Stage6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
			this.Stage6.DefaultCellStyle = dataGridViewCellStyle15;
			this.Stage6.HeaderText = "6";
			this.Stage6.MaxInputLength = 10;
			this.Stage6.Name = "Stage6";
			this.Stage6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Stage6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Stage6.Width = 85;
			// 
			// frmEditRecipe
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(792, 541);
			this.Controls.Add(this.pnlEditInstruction);
			this.Controls.Add(this.btnSaveRecipe);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlEditName);
			this.Controls.Add(this.gbRecipeInformation);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditRecipe";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "5";
			this.Text = "New / Edit Recipe";
			this.Load += new System.EventHandler(this.frmEditRecipe_Load);
			this.pnlEditName.ResumeLayout(false);
			this.pnlEditName.PerformLayout();
			this.pnlEditInstruction.ResumeLayout(false);
			this.pnlEditInstruction.PerformLayout();
			this.gbRecipeInformation.ResumeLayout(false);
			this.gbRecipeInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudEditWindow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRecipeImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBarCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the layout for the oven's language count and radiant option, fills the grid from
		/// the recipe, and snapshots the recipe for Cancel. It then scales everything for DPI.
		/// Scaling must run last because it multiplies the sizes and positions computed above.
		/// </summary>
		private void vInitialization()
		{
			// nOffset holds the extra height, in pixels, added by the optional fifth parameter
			// row.
			int i;
			int nOffset = 0;

			// Only the connection string is set here. The connection is opened later, in
			// vSetLanguage.
			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
			// Cuts the executable path after its last backslash. For example "dir\app.exe" becomes
			// "dir\".
			i = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(i + 1);
			// The language database is expected in MC\AppDatabase beside the executable.
			// szApplicationPath keeps its trailing backslash so the relative path can be appended
			// directly.
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
				+ "Data Source = " + szApplicationPath
				+ "MC\\AppDatabase\\MC_Language.mdb";

			// Rows 0-3 are temperature, time, fan and microwave. An installed radiant (2) or
			// alternating-power (3) option adds row 4. Instruction rows follow from this index.
			nInstRecordIndex = 4;
			// udwRadiantInstalled 2 shows the Radiant row label and 3 shows the alternating-power
			// label. Both labels share the same spot beside row 4.
			if (2U == clsOven.udwRadiantInstalled)
			{
				nInstRecordIndex++;
				lblRadiant.Visible = true;
			}
            else if (3U == clsOven.udwRadiantInstalled)
            {
                nInstRecordIndex++;
                lblAlternatingPower.Visible = true;
            }

			// One grid row per parameter plus one row per language. Language rows are taller (42)
			// to hold multi-line instructions.
			dgvRecipeData.Rows.Add(nInstRecordIndex + clsOven.LanguageCount);
			// The language rows get a taller height and a 6-point font so multi-line instructions
			// fit. The parameter rows keep the template height until vUiDpiScale sets every row
			// height.
			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				dgvRecipeData.Rows[i + nInstRecordIndex].Height = 42;
				dgvRecipeData.Rows[i + nInstRecordIndex].DefaultCellStyle.Font = 
					new Font("Tahoma", 6F, FontStyle.Regular);
			}

			// The extra parameter row is 22 pixels high. All size and position arithmetic below
			// adds that amount when the row exists.
			if (2U == clsOven.udwRadiantInstalled)
			{
				nOffset += 22;
			}
			else if (3U == clsOven.udwRadiantInstalled)
			{
				nOffset += 22;
			}

			// Window height grows by 42 per language. For example, 2 languages with radiant
			// installed give 2*42 + 399 + 22 = 505.
			Size = new Size(798, clsOven.LanguageCount * 42 + 399 + nOffset);

			// The group box grows by the same 42 per language and nOffset as the window. For
			// example, two languages and no option row give 2*42 + 312 = 396.
			gbRecipeInformation.Size = new Size(768, clsOven.LanguageCount * 42 + 312 + nOffset);

			// The data grid is sized to show every row without scrolling, since its scroll bars
			// are off. Two languages and no option row give 2*42 + 111 = 195.
			dgvRecipeData.Size = new Size(dgvRecipeData.Size.Width,
				clsOven.LanguageCount * 42 + 111 + nOffset);
			// Both buttons sit below the group box and move with it. For two languages and no
			// option row they land at y = 404.
			btnCancel.Location = new Point(313, clsOven.LanguageCount * 42 + 320 + nOffset);
			btnSaveRecipe.Location = new Point(403, clsOven.LanguageCount * 42 + 320 + nOffset);

			// With headers hidden, row i starts at the grid's top plus i row heights.
			// dgvRecipeName_SelectionChanged uses this to place the name popup.
			dgvRecipeName.ColumnHeadersVisible = false;
			// One name row per language. vSetLanguage and vLoadRecipe write into these rows, so
			// they must exist before either runs.
			dgvRecipeName.Rows.Add(clsOven.LanguageCount);

			// All four language slots are blanked first. When LanguageCount is outside 1..4, no
			// case below matches and they stay blank.
			lblNameLang3.Text = "";
			lblInstrLang3.Text = "";
			lblInstruction3.Text = "";

			lblNameLang2.Text = "";
			lblInstrLang2.Text = "";
			lblInstruction2.Text = "";

			lblNameLang1.Text = "";
			lblInstrLang1.Text = "";
			lblInstruction1.Text = "";

			lblNameLang0.Text = "";
			lblInstrLang0.Text = "";
			lblInstruction0.Text = "";

			// Fall-through from the highest language index down fills labels for every configured
			// language (at most 4). All labels were blanked above so unused ones stay empty.
			switch(clsOven.LanguageCount - 1)
			{
				case 3:
					lblNameLang3.Text = clsOven.Fonts[3].LanguageName;
					lblInstrLang3.Text = clsOven.Fonts[3].LanguageName;
					lblInstrLang3.Location = new Point(lblInstrLang3.Location.X,
						lblInstrLang3.Location.Y + nOffset);
					lblInstruction3.Location = new Point(lblInstruction3.Location.X,
						lblInstruction3.Location.Y + nOffset);
					lblInstrLang3.Visible = true;
					lblInstruction3.Visible = true;
					goto case 2;
				case 2:
					lblNameLang2.Text = clsOven.Fonts[2].LanguageName;
					lblInstrLang2.Text = clsOven.Fonts[2].LanguageName;
					lblInstrLang2.Location = new Point(lblInstrLang2.Location.X,
						lblInstrLang2.Location.Y + nOffset);
					lblInstruction2.Location = new Point(lblInstruction2.Location.X,
						lblInstruction2.Location.Y + nOffset);
					lblInstrLang2.Visible = true;
					lblInstruction2.Visible = true;
					goto case 1;
				case 1:
					lblNameLang1.Text = clsOven.Fonts[1].LanguageName;
					lblInstrLang1.Text = clsOven.Fonts[1].LanguageName;
					lblInstrLang1.Location = new Point(lblInstrLang1.Location.X,
						lblInstrLang1.Location.Y + nOffset);
					lblInstruction1.Location = new Point(lblInstruction1.Location.X,
						lblInstruction1.Location.Y + nOffset);
					lblInstrLang1.Visible = true;
					lblInstruction1.Visible = true;
					goto case 0;
				case 0:
					lblNameLang0.Text = clsOven.Fonts[0].LanguageName;
					lblInstrLang0.Text = clsOven.Fonts[0].LanguageName;
					lblInstrLang0.Location = new Point(lblInstrLang0.Location.X,
						lblInstrLang0.Location.Y + nOffset);
					lblInstruction0.Location = new Point(lblInstruction0.Location.X,
						lblInstruction0.Location.Y + nOffset);
					lblInstrLang0.Visible = true;
					lblInstruction0.Visible = true;
					break;
			}

			// vSetLanguage writes into name grid cells and column headers, and vLoadRecipe fills
			// the data rows. Both therefore need the rows added above. vLoadRecipe also needs
			// nInstRecordIndex.
			vSetLanguage();
			vLoadRecipe();

			// Backup recipe for restore on cancel click
			clsRecipeRec = new MC_RECIPE();
			// The snapshot is taken after vLoadRecipe, so new-recipe defaults and clamped
			// microwave and fan values are part of it and survive Cancel.
			clsRecipeRec.IconIndex = clsRecipe.IconIndex;
			clsRecipeRec.StageCount = clsRecipe.StageCount;
			// The fixed bounds of 4 names and 6 stages match the four language labels and the six
			// stage columns.
			for(i = 0; i < 4; ++i)
				clsRecipeRec.Name[i] = clsRecipe.Name[i];
			// Every one of the six stages is copied, not just StageCount of them. Cancel can
			// therefore restore stages that Save would drop.
			for(i = 0; i < 6; ++i)
			{
				clsRecipeRec.Stage[i].FanSpeed = clsRecipe.Stage[i].FanSpeed;
				clsRecipeRec.Stage[i].Temp = clsRecipe.Stage[i].Temp;
				clsRecipeRec.Stage[i].Microwave = clsRecipe.Stage[i].Microwave;
				clsRecipeRec.Stage[i].Time = clsRecipe.Stage[i].Time;
				clsRecipeRec.Stage[i].Radiant = clsRecipe.Stage[i].Radiant;
				clsRecipeRec.Stage[i].Elevator = clsRecipe.Stage[i].Elevator;
				clsRecipeRec.Stage[i].Fan2Speed = clsRecipe.Stage[i].Fan2Speed;
				for(int j = 0; j < 4; ++j)
					clsRecipeRec.Stage[i].Instruct[j] = clsRecipe.Stage[i].Instruct[j];
			}

			// Without visual styles, the white designer backgrounds are replaced with the system
			// control colour.
			if (!VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				btnAcceptInstr.BackColor = SystemColors.Control;
				btnAcceptName.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
				btnNewBarCode.BackColor = SystemColors.Control;
				btnNewImage.BackColor = SystemColors.Control;
				btnSaveRecipe.BackColor = SystemColors.Control;
				gbRecipeInformation.BackColor = SystemColors.Control;
				dgvRecipeData.BackgroundColor = SystemColors.Control;
				dgvRecipeName.BackgroundColor = SystemColors.Control;
				pnlEditInstruction.BackColor = SystemColors.Control;
				pnlEditName.BackColor = SystemColors.Control;
			}

			vUiDpiScale();
			// Group box icons exist only after vUiDpiScale has filled lstGroupBoxIcons from the
			// buffer list, so this line must stay after that call.
			gbRecipeInformation.imgImage = lstGroupBoxIcons.Images[0];
		}

		/// <summary>
		/// Loads all screen text. Most labels use the view language, but per-language rows use each
		/// font's own language. The connection is opened once here and closed at the end, so
		/// szGetText is only valid between those two points.
		/// </summary>
		private void vSetLanguage()
		{
			// Holds the open failure only so its message can be shown. Loading then continues.
			Exception exErrorHandler = null;

			try
			{
				// If the open fails, the message is shown and loading continues. Each szGetText
				// call then fails and falls back to its text id.
				LanguageDBConnection.Open();
			}
			catch(Exception ex)
			{
				exErrorHandler = ex;
				MessageBox.Show(exErrorHandler.Message);
			}

			// The lookup key for the title is the form's class name rather than a control name.
			szFormTitle = szGetText(szLanguage, "MC_frmEditRecipe");
			// Button and label texts are looked up by the control's Name property. Renaming a
			// control in the designer changes its key, and the lookup then falls back to showing
			// the name.
			btnCancel.Text = szGetText(szLanguage, btnCancel.Name);
			btnSaveRecipe.Text = szGetText(szLanguage, btnSaveRecipe.Name);
			btnAcceptName.Text = szGetText(szLanguage, btnAcceptName.Name);
			btnAcceptInstr.Text = szGetText(szLanguage, btnAcceptInstr.Name);
			lblRecipeBarCode.Text = szGetText(szLanguage, lblRecipeBarCode.Name);
			lblRecipeImage.Text = szGetText(szLanguage, lblRecipeImage.Name);
			lblStage.Text = szGetText(szLanguage, lblStage.Name);
			gbRecipeInformation.Text = szGetText(szLanguage, gbRecipeInformation.Name);

			// Each name and instruction row is labelled in its own language, not the view
			// language.
			switch(clsOven.LanguageCount - 1)
			{
				// Both the instruction label and the name row caption come from the same language
				// column as that font, so each row reads in its own language.
				case 3:
					lblInstruction3.Text = szGetText(clsOven.Fonts[3].Language,
						dgvRecipeData.Name + "H4");
					dgvRecipeName.Rows[3].Cells[0].Value =
						szGetText(clsOven.Fonts[3].Language, dgvRecipeName.Name);
					goto case 2;
				case 2:
					lblInstruction2.Text = szGetText(clsOven.Fonts[2].Language,
						dgvRecipeData.Name + "H4");
					dgvRecipeName.Rows[2].Cells[0].Value =
						szGetText(clsOven.Fonts[2].Language, dgvRecipeName.Name);
					goto case 1;
				case 1:
					lblInstruction1.Text = szGetText(clsOven.Fonts[1].Language,
						dgvRecipeData.Name + "H4");
					dgvRecipeName.Rows[1].Cells[0].Value =
						szGetText(clsOven.Fonts[1].Language, dgvRecipeName.Name);
					goto case 0;
				case 0:
					lblInstruction0.Text = szGetText(clsOven.Fonts[0].Language,
						dgvRecipeData.Name + "H4");
					dgvRecipeName.Rows[0].Cells[0].Value =
						szGetText(clsOven.Fonts[0].Language, dgvRecipeName.Name);
					break;
			}

			// Row captions use ids H0 to H3 and stage headers use C0 to C5 on the data grid's
			// name. Stage columns 1 to 6 therefore map to C0 to C5.
			lblTemp.Text = szGetText(szLanguage, dgvRecipeData.Name + "H0");
			lblTime.Text = szGetText(szLanguage, dgvRecipeData.Name + "H1");
			// The suffix is added after the lookup. A missing text therefore shows as the id
			// followed by " (%)".
			lblFan.Text = szGetText(szLanguage, dgvRecipeData.Name + "H2") + " (%)";
			lblPower.Text = szGetText(szLanguage, dgvRecipeData.Name + "H3") + " (%)";
			lblRadiant.Text = szGetText(szLanguage, lblRadiant.Name) + " (%)";
			lblAlternatingPower.Text = szGetText(szLanguage, lblAlternatingPower.Name) + " (%)";
			dgvRecipeData.Columns[1].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C0");
			dgvRecipeData.Columns[2].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C1");
			dgvRecipeData.Columns[3].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C2");
			dgvRecipeData.Columns[4].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C3");
			dgvRecipeData.Columns[5].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C4");
			dgvRecipeData.Columns[6].HeaderCell.Value =
				szGetText(szLanguage, dgvRecipeData.Name + "C5");

			// TempUnit false means Celsius. The matching unit text is appended to the temperature
			// caption.
			if (!clsOven.TempUnit)
				lblTemp.Text += szGetText(szLanguage, "TempUnitsC");
			else
				lblTemp.Text += szGetText(szLanguage, "TempUnitsF");
			lblTime.Text += szGetText(szLanguage, "TimeUnits");

			// szGetText leaves its last reader open. It is closed here before the connection is
			// closed.
			if ((OLEDBReader != null) && !OLEDBReader.IsClosed)
				OLEDBReader.Close();

			LanguageDBConnection.Close();
			// The caption is the oven model, a dash, then the translated title. If the title
			// lookup failed, the title part is the id "MC_frmEditRecipe".
			Text = clsOven.OvenModel + " - " + szFormTitle;
		}
		/// <summary>
		/// Reads one text from the language table column named by szLanguage, keyed by "5:" plus
		/// the id. Any failure, such as a missing row, column or connection, returns the id itself.
		/// Each call replaces OLEDBReader and does not close the previous one.
		/// </summary>
		private string szGetText(string szLanguage, string szTextId)
		{
			// szLine receives either the looked-up text or, on any exception, the id passed in.
			string szLine;
			try
			{
				// The column name cannot be passed as a parameter, so it is built into the SQL
				// text. Removing ']' stops the value from closing the bracketed identifier.
				OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "")
					+ "] FROM UI_Languages WHERE (ObjectId= ?)", LanguageDBConnection);
				// OleDb binds "?" placeholders by position, so the parameter name is not what
				// matches it. The key is the fixed prefix "5:" followed by the id.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "5:" + szTextId);
				OLEDBReader =  OLEDBCommand.ExecuteReader();
				// The result of Read is not checked. With no matching row, GetString throws and
				// the catch returns the id. A database null also makes GetString throw, giving the
				// same fallback.
				OLEDBReader.Read();
				szLine = OLEDBReader.GetString(0);
			}
			catch (Exception)
			{
				szLine = szTextId;
			}
			return szLine;
		}
		/// <summary>
		/// Fills both grids from clsRecipe and clamps microwave and fan values in the recipe
		/// itself, so clamped values persist even if the user cancels nothing else.
		/// </summary>
		private void vLoadRecipe()
		{
			int i;
			string szValue = null;

			// A StageCount of 0 marks a recipe with no stages yet.
			if (0 == clsRecipe.StageCount)
			{	// New recipe
				// New recipe: stage 1 is seeded with the first preheat setting, zero time, full
				// microwave and fan, and StageCount becomes 1. The grid therefore always shows at
				// least one stage.
				clsRecipe.Stage[0].Temp = clsOven.OvenPreheat.Settings[0];
				clsRecipe.Stage[0].Time = 0;
				clsRecipe.Stage[0].Microwave = (sbyte)100;
				clsRecipe.Stage[0].FanSpeed = 100;
				clsRecipe.StageCount = 1;
                clsRecipe.Stage[0].Radiant = (sbyte)0;
                clsRecipe.Stage[0].Elevator = (sbyte)0;
                clsRecipe.Stage[0].Fan2Speed = 100;
            }

			// Stage i is shown in grid column i+1, because column 0 holds the row icons and
			// captions.
			for(i = 0; i < clsRecipe.StageCount; ++i)
			{
				// Temperature is clamped in a local copy only, so the stored Temp stays as it was
				// until Save parses the grid. Microwave and fan, below, are clamped in the recipe
				// itself.
				int nTemp = clsRecipe.Stage[i].Temp;
				// A temperature of 0 is left unclamped. Any other value is forced into
				// MinTemp..MaxTemp before display.
				if ((nTemp < clsOven.MinTemp) && (0 != nTemp))
					nTemp = clsOven.MinTemp;
				else if ((nTemp > clsOven.MaxTemp) && (0 != nTemp))
					nTemp = clsOven.MaxTemp;
				// Stored temperatures are Fahrenheit. On ovens that show Celsius (TempUnit false)
				// the value is converted for display, and 0 is kept as 0.
				if (!clsOven.TempUnit && 0 != nTemp)
				{
					// The conversion runs only for display. btnSaveRecipe_Click converts back to
					// Fahrenheit, so a round trip can differ by the rounding of the two
					// conversions.
					szValue = System.Convert.ToString(Module1.nLibUtilConvertToCelsius(nTemp));
					dgvRecipeData.Rows[0].Cells[i+1].Value = szValue;
				}
				else
				{
					szValue = System.Convert.ToString(nTemp);
					dgvRecipeData.Rows[0].Cells[i+1].Value = szValue;
				}
				// Time is kept in seconds and shown as two-digit "mm:ss". For example 125 s
				// becomes "02:05". The save path parses this exact layout, so the padding must
				// stay.
				if (clsRecipe.Stage[i].Time / 60 < 10)
					szValue = "0";
				else
					szValue = "";
				// Integer division gives whole minutes and the modulo gives the leftover seconds.
				// For example, 59 s gives "00:59".
				szValue += System.Convert.ToString(clsRecipe.Stage[i].Time / 60) + ":";
				if (clsRecipe.Stage[i].Time % 60 < 10)
					szValue += "0";
				szValue += System.Convert.ToString(clsRecipe.Stage[i].Time % 60);
				dgvRecipeData.Rows[1].Cells[i+1].Value = szValue;
				// Out-of-range microwave values are written back into the recipe, not just shown.
				if (clsRecipe.Stage[i].Microwave < clsOven.MinMicrowave)
					clsRecipe.Stage[i].Microwave = (sbyte)clsOven.MinMicrowave;
				else if (clsRecipe.Stage[i].Microwave > clsOven.MaxMicrowave)
					clsRecipe.Stage[i].Microwave = (sbyte)clsOven.MaxMicrowave;
				szValue = System.Convert.ToString((int)clsRecipe.Stage[i].Microwave);

				// On an eikon e6 with udwRadiantInstalled 3, the microwave value goes into row 3
				// or row 4 depending on DualAlternateMags. The other row is blanked, so only one
				// of the two ever holds a value.
				if("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
                {
                    if (0 == clsRecipe.Stage[i].DualAlternateMags)
                    {
                        dgvRecipeData.Rows[3].Cells[i + 1].Value = szValue;
                        dgvRecipeData.Rows[4].Cells[i + 1].Value = "";
                    }
                    else
                    {
                        dgvRecipeData.Rows[3].Cells[i + 1].Value = "";
                        dgvRecipeData.Rows[4].Cells[i + 1].Value = szValue;
                    }
                }
				else
					dgvRecipeData.Rows[3].Cells[i+1].Value = szValue;

				// eikon e5 and e3 show the fixed text "HIGH" for fan instead of a number. On save,
				// FanSpeed for these models is written as MinFan.
				if ("eikon e5" == clsOven.OvenModel || "eikon e3" == clsOven.OvenModel)
					szValue = "HIGH";
				else
				{
					if (clsRecipe.Stage[i].FanSpeed < clsOven.MinFan)
						clsRecipe.Stage[i].FanSpeed = (sbyte)clsOven.MinFan;
					else if (clsRecipe.Stage[i].FanSpeed > clsOven.MaxFan)
						clsRecipe.Stage[i].FanSpeed = (sbyte)clsOven.MaxFan;
					szValue = System.Convert.ToString((int)clsRecipe.Stage[i].FanSpeed);
				}
				// Row 2 receives either the fixed "HIGH" text or the clamped fan value.
				dgvRecipeData.Rows[2].Cells[i+1].Value = szValue;
				// Radiant values are loaded into row 4 only for these two models with
				// udwRadiantInstalled 2.
				if ("eikon e2" == clsOven.OvenModel || "eikon e6" == clsOven.OvenModel)
				{
					if (2U == clsOven.udwRadiantInstalled)
						dgvRecipeData.Rows[4].Cells[i + 1].Value = System.Convert.ToString((int)clsRecipe.Stage[i].Radiant);
				}
				// Instruction rows begin at nInstRecordIndex, so they shift down one row when a
				// radiant or alternating-power row is present.
				for(int j = 0; j < clsOven.LanguageCount; ++j)
				{
					// A null instruction leaves the cell blank and without a tooltip.
					if(null != clsRecipe.Stage[i].Instruct[j])
					{
						dgvRecipeData.Rows[nInstRecordIndex + j].Cells[i + 1].Value =
							clsRecipe.Stage[i].Instruct[j];
						dgvRecipeData.Rows[nInstRecordIndex + j].Cells[i + 1].ToolTipText =
							clsRecipe.Stage[i].Instruct[j];
					}
				}
			}

			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				// A null name leaves that language's cell blank. Save later rejects it if the font
				// has a language code.
				if(null != clsRecipe.Name[i])
				{
					// Names may hold a newline for the two-line editor. The grid cell shows it
					// flattened to a space, while the tooltip keeps the original text.
					szValue = clsRecipe.Name[i].Replace('\n', ' ');
					dgvRecipeName.Rows[i].Cells[1].Value = szValue;
					dgvRecipeName.Rows[i].Cells[1].ToolTipText = clsRecipe.Name[i];
				}
			}

			// A negative IconIndex means no icon, which leaves the picture empty. Save then
			// refuses the recipe.
			if (clsRecipe.IconIndex >= 0)
				picRecipeImage.Image = arimgCBRIcons[clsRecipe.IconIndex];
		}

		/// <summary>
		/// The stage count is the number of leading columns that are fully filled. The first column
		/// with a blank required cell, or a time of "00:00", ends the recipe, and any later columns
		/// are ignored.
		/// </summary>
		private void vDetrmineStagesCount()
		{
			// After the loop, i equals the number of complete leading stages.
			int i;
			// Each check only breaks out of the loop. It never skips a column, so one gap ends the
			// recipe even if later columns are filled.
			for(i = 0; i < 6; ++i)
			{
				// Check structure
				if (dgvRecipeData.Rows[0].Cells[i+1] != null)
					if (System.Convert.ToString(dgvRecipeData.Rows[0].Cells[i+1].Value).Length <= 0)
						break;
				// "00:00" is the exact text both vLoadRecipe and the time editor produce for zero.
				// For example, stages 1 and 3 filled with stage 2 at "00:00" give a StageCount of
				// 1.
				if (dgvRecipeData.Rows[1].Cells[i+1] != null)
					if ((System.Convert.ToString(dgvRecipeData.Rows[1].Cells[i+1].Value).Length <= 0)
						|| (System.Convert.ToString(dgvRecipeData.Rows[1].Cells[i+1].Value) == "00:00"))
						break;
				if (dgvRecipeData.Rows[2].Cells[i+1] != null)
					if (System.Convert.ToString(dgvRecipeData.Rows[2].Cells[i+1].Value).Length <= 0)
						break;
				// For alternating power, either row 3 or row 4 may hold the microwave value. A
				// stage is incomplete only when both are blank.
				if (dgvRecipeData.Rows[3].Cells[i+1] != null)
				{
                    if ("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
                    {
                        if ((System.Convert.ToString(dgvRecipeData.Rows[3].Cells[i + 1].Value).Length <= 0) &&
                            (System.Convert.ToString(dgvRecipeData.Rows[4].Cells[i + 1].Value).Length <= 0))
                            break;
                    }
					else if (System.Convert.ToString(dgvRecipeData.Rows[3].Cells[i+1].Value).Length <= 0)
						break;
				}
				// The radiant row is required only on e2 and e6 with radiant installed. On other
				// models row 4 is not checked. Instruction rows are never checked.
				if((("eikon e2" == clsOven.OvenModel && 2U == clsOven.udwRadiantInstalled) ||
					("eikon e6" == clsOven.OvenModel && 2U == clsOven.udwRadiantInstalled)) &&
					(System.Convert.ToString(dgvRecipeData.Rows[4].Cells[i+1].Value).Length <= 0))
					break;
			}
			// If loop completes, i is 6, the maximum stage count.
			clsRecipe.StageCount = (sbyte)i;
		}

		/// <summary>
		/// Multiplies designer and computed sizes and positions by the screen scale factors. It is
		/// applied once; calling it again would scale twice. The casts truncate, so for example 84
		/// * 1.25 = 105 and 41 * 1.25 = 51.
		/// </summary>
		private void vUiDpiScale()
		{
			// sz holds the target pixel size for each resized image.
			Size sz;
			float fHorizontalScale, fVerticalScale;

			// Both factors come from Module1 and are applied to widths and heights separately.
			fHorizontalScale = Module1.fGetHorizontalScale();
			fVerticalScale = Module1.fGetVerticalScale();

			// The window size scaled here already includes the language and option-row growth set
			// in vInitialization.
			Size = new Size((int) ((float)Size.Width * fHorizontalScale),
				(int) ((float)Size.Height * fVerticalScale));

			btnAcceptInstr.Size = new Size((int) ((float)btnAcceptInstr.Size.Width * fHorizontalScale),
				(int) ((float)btnAcceptInstr.Size.Height * fVerticalScale));
			btnAcceptInstr.Location = new Point((int) ((float)btnAcceptInstr.Location.X * fHorizontalScale),
				(int) ((float)btnAcceptInstr.Location.Y * fVerticalScale));

			btnAcceptName.Size = new Size((int) ((float)btnAcceptName.Size.Width * fHorizontalScale),
				(int) ((float)btnAcceptName.Size.Height * fVerticalScale));
			btnAcceptName.Location = new Point((int) ((float)btnAcceptName.Location.X * fHorizontalScale),
				(int) ((float)btnAcceptName.Location.Y * fVerticalScale));

			btnCancel.Size = new Size((int) ((float)btnCancel.Size.Width * fHorizontalScale),
				(int) ((float)btnCancel.Size.Height * fVerticalScale));
			btnCancel.Location = new Point((int) ((float)btnCancel.Location.X * fHorizontalScale),
				(int) ((float)btnCancel.Location.Y * fVerticalScale));

			btnNewBarCode.Size = new Size((int) ((float)btnNewBarCode.Size.Width * fHorizontalScale),
				(int) ((float)btnNewBarCode.Size.Height * fVerticalScale));
            // The button images are resized to match the scaled buttons. The original images are
            // replaced, so calling this again would shrink or grow them a second time.
            sz = new Size((int)((float)btnNewBarCode.BackgroundImage.Width * fHorizontalScale),
				(int) ((float)btnNewBarCode.BackgroundImage.Height * fVerticalScale));
            btnNewBarCode.BackgroundImage = Module1.imgResizeImage(btnNewBarCode.BackgroundImage, sz.Width, sz.Height);
			btnNewBarCode.Location = new Point((int) ((float)btnNewBarCode.Location.X * fHorizontalScale),
				(int) ((float)btnNewBarCode.Location.Y * fVerticalScale));

			btnNewImage.Size = new Size((int) ((float)btnNewImage.Size.Width * fHorizontalScale),
				(int) ((float)btnNewImage.Size.Height * fVerticalScale));
            sz = new Size((int)((float)btnNewImage.BackgroundImage.Width * fHorizontalScale),
				(int) ((float)btnNewImage.BackgroundImage.Height * fVerticalScale));
            btnNewImage.BackgroundImage = Module1.imgResizeImage(btnNewImage.BackgroundImage, sz.Width, sz.Height);
			btnNewImage.Location = new Point((int) ((float)btnNewImage.Location.X * fHorizontalScale),
				(int) ((float)btnNewImage.Location.Y * fVerticalScale));

			btnSaveRecipe.Size = new Size((int) ((float)btnSaveRecipe.Size.Width * fHorizontalScale),
				(int) ((float)btnSaveRecipe.Size.Height * fVerticalScale));
			btnSaveRecipe.Location = new Point((int) ((float)btnSaveRecipe.Location.X * fHorizontalScale),
				(int) ((float)btnSaveRecipe.Location.Y * fVerticalScale));

			gbRecipeInformation.Size = new Size((int) ((float)gbRecipeInformation.Size.Width * fHorizontalScale),
				(int) ((float)gbRecipeInformation.Size.Height * fVerticalScale));
			gbRecipeInformation.Location = new Point((int) ((float)gbRecipeInformation.Location.X * fHorizontalScale),
				(int) ((float)gbRecipeInformation.Location.Y * fVerticalScale));

			txtEditInstruction.Size = new Size((int) ((float)txtEditInstruction.Size.Width * fHorizontalScale),
				(int) ((float)txtEditInstruction.Size.Height * fVerticalScale));
			txtEditInstruction.Location = new Point((int) ((float)txtEditInstruction.Location.X * fHorizontalScale),
				(int) ((float)txtEditInstruction.Location.Y * fVerticalScale));

			txtEditName.Size = new Size((int) ((float)txtEditName.Size.Width * fHorizontalScale),
				(int) ((float)txtEditName.Size.Height * fVerticalScale));
			txtEditName.Location = new Point((int) ((float)txtEditName.Location.X * fHorizontalScale),
				(int) ((float)txtEditName.Location.Y * fVerticalScale));

			picBarCode.Size = new Size((int) ((float)picBarCode.Size.Width * fHorizontalScale),
				(int) ((float)picBarCode.Size.Height * fVerticalScale));
			picBarCode.Location = new Point((int) ((float)picBarCode.Location.X * fHorizontalScale),
				(int) ((float)picBarCode.Location.Y * fVerticalScale));

			picRecipeImage.Size = new Size((int) ((float)picRecipeImage.Size.Width * fHorizontalScale),
				(int) ((float)picRecipeImage.Size.Height * fVerticalScale));
			picRecipeImage.Location = new Point((int) ((float)picRecipeImage.Location.X * fHorizontalScale),
				(int) ((float)picRecipeImage.Location.Y * fVerticalScale));

			pnlEditInstruction.Size = new Size((int) ((float)pnlEditInstruction.Size.Width * fHorizontalScale),
				(int) ((float)pnlEditInstruction.Size.Height * fVerticalScale));
			pnlEditInstruction.Location = new Point((int) ((float)pnlEditInstruction.Location.X * fHorizontalScale),
				(int) ((float)pnlEditInstruction.Location.Y * fVerticalScale));
			pnlEditName.Size = new Size((int) ((float)pnlEditName.Size.Width * fHorizontalScale),
				(int) ((float)pnlEditName.Size.Height * fVerticalScale));
			pnlEditName.Location = new Point((int) ((float)pnlEditName.Location.X * fHorizontalScale),
				(int) ((float)pnlEditName.Location.Y * fVerticalScale));

			lblFan.Size = new Size((int) ((float)lblFan.Size.Width * fHorizontalScale),
				(int) ((float)lblFan.Size.Height * fVerticalScale));
			lblFan.Location = new Point((int) ((float)lblFan.Location.X * fHorizontalScale),
				(int) ((float)lblFan.Location.Y * fVerticalScale));
			lblPower.Size = new Size((int) ((float)lblPower.Size.Width * fHorizontalScale),
				(int) ((float)lblPower.Size.Height * fVerticalScale));
			lblPower.Location = new Point((int) ((float)lblPower.Location.X * fHorizontalScale),
				(int) ((float)lblPower.Location.Y * fVerticalScale));
			lblTemp.Size = new Size((int) ((float)lblTemp.Size.Width * fHorizontalScale),
				(int) ((float)lblTemp.Size.Height * fVerticalScale));
			lblTemp.Location = new Point((int) ((float)lblTemp.Location.X * fHorizontalScale),
				(int) ((float)lblTemp.Location.Y * fVerticalScale));
			lblTime.Size = new Size((int) ((float)lblTime.Size.Width * fHorizontalScale),
				(int) ((float)lblTime.Size.Height * fVerticalScale));
			lblTime.Location = new Point((int) ((float)lblTime.Location.X * fHorizontalScale),
				(int) ((float)lblTime.Location.Y * fVerticalScale));
			lblRadiant.Size = new Size((int)((float)lblRadiant.Size.Width * fHorizontalScale),
				(int)((float)lblRadiant.Size.Height * fVerticalScale));
			lblRadiant.Location = new Point((int)((float)lblRadiant.Location.X * fHorizontalScale),
				(int)((float)lblRadiant.Location.Y * fVerticalScale));

			lblInstrLang0.Size = new Size((int) ((float)lblInstrLang0.Size.Width * fHorizontalScale),
				(int) ((float)lblInstrLang0.Size.Height * fVerticalScale));
			lblInstrLang0.Location = new Point((int) ((float)lblInstrLang0.Location.X * fHorizontalScale),
				(int) ((float)lblInstrLang0.Location.Y * fVerticalScale));
			lblInstrLang1.Size = new Size((int) ((float)lblInstrLang1.Size.Width * fHorizontalScale),
				(int) ((float)lblInstrLang1.Size.Height * fVerticalScale));
			lblInstrLang1.Location = new Point((int) ((float)lblInstrLang1.Location.X * fHorizontalScale),
				(int) ((float)lblInstrLang1.Location.Y * fVerticalScale));
			lblInstrLang2.Size = new Size((int) ((float)lblInstrLang2.Size.Width * fHorizontalScale),
				(int) ((float)lblInstrLang2.Size.Height * fVerticalScale));
			lblInstrLang2.Location = new Point((int) ((float)lblInstrLang2.Location.X * fHorizontalScale),
				(int) ((float)lblInstrLang2.Location.Y * fVerticalScale));
			lblInstrLang3.Size = new Size((int) ((float)lblInstrLang3.Size.Width * fHorizontalScale),
				(int)((float)lblInstrLang3.Size.Height * fVerticalScale));
			lblInstrLang3.Location = new Point((int) ((float)lblInstrLang3.Location.X * fHorizontalScale),
				(int) ((float)lblInstrLang3.Location.Y * fVerticalScale));
			// The instruction labels are AutoSize, so only their positions are scaled. Their sizes
			// follow their text.
			lblInstruction0.Location = new Point((int) ((float)lblInstruction0.Location.X * fHorizontalScale),
				(int) ((float)lblInstruction0.Location.Y * fVerticalScale));
			lblInstruction1.Location = new Point((int) ((float)lblInstruction1.Location.X * fHorizontalScale),
				(int) ((float)lblInstruction1.Location.Y * fVerticalScale));
			lblInstruction2.Location = new Point((int) ((float)lblInstruction2.Location.X * fHorizontalScale),
				(int) ((float)lblInstruction2.Location.Y * fVerticalScale));
			lblInstruction3.Location = new Point((int) ((float)lblInstruction3.Location.X * fHorizontalScale),
				(int) ((float)lblInstruction3.Location.Y * fVerticalScale));

			lblNameLang0.Size = new Size((int) ((float)lblNameLang0.Size.Width * fHorizontalScale),
				(int) ((float)lblNameLang0.Size.Height * fVerticalScale));
			lblNameLang0.Location = new Point((int) ((float)lblNameLang0.Location.X * fHorizontalScale),
				(int) ((float)lblNameLang0.Location.Y * fVerticalScale));
			lblNameLang1.Size = new Size((int) ((float)lblNameLang1.Size.Width * fHorizontalScale),
				(int) ((float)lblNameLang1.Size.Height * fVerticalScale));
			lblNameLang1.Location = new Point((int) ((float)lblNameLang1.Location.X * fHorizontalScale),
				(int) ((float)lblNameLang1.Location.Y * fVerticalScale));
			lblNameLang2.Size = new Size((int) ((float)lblNameLang2.Size.Width * fHorizontalScale),
				(int) ((float)lblNameLang2.Size.Height * fVerticalScale));
			lblNameLang2.Location = new Point((int) ((float)lblNameLang2.Location.X * fHorizontalScale),
				(int) ((float)lblNameLang2.Location.Y * fVerticalScale));
			lblNameLang3.Size = new Size((int) ((float)lblNameLang3.Size.Width * fHorizontalScale),
				(int) ((float)lblNameLang3.Size.Height * fVerticalScale));
			lblNameLang3.Location = new Point((int) ((float)lblNameLang3.Location.X * fHorizontalScale),
				(int) ((float)lblNameLang3.Location.Y * fVerticalScale));
			lblRecipeBarCode.Size = new Size((int) ((float)lblRecipeBarCode.Size.Width * fHorizontalScale),
				(int) ((float)lblRecipeBarCode.Size.Height * fVerticalScale));
			lblRecipeBarCode.Location = new Point((int) ((float)lblRecipeBarCode.Location.X * fHorizontalScale),
				(int) ((float)lblRecipeBarCode.Location.Y * fVerticalScale));
			lblRecipeImage.Size = new Size((int) ((float)lblRecipeImage.Size.Width * fHorizontalScale),
				(int) ((float)lblRecipeImage.Size.Height * fVerticalScale));
			lblRecipeImage.Location = new Point((int) ((float)lblRecipeImage.Location.X * fHorizontalScale),
				(int) ((float)lblRecipeImage.Location.Y * fVerticalScale));
			lblStage.Location = new Point((int) ((float)lblStage.Location.X * fHorizontalScale),
				(int) ((float)lblStage.Location.Y * fVerticalScale));

			// The floating editors get scaled sizes only. Their positions are set from the
			// selected cell each time they open.
			nudEditWindow.Size = new Size((int) ((float)nudEditWindow.Size.Width * fHorizontalScale),
				(int) ((float)nudEditWindow.Size.Height * fVerticalScale));
			comRadiantOptions.Size = new Size((int)((float)comRadiantOptions.Size.Width * fHorizontalScale),
				(int)((float)comRadiantOptions.Size.Height * fVerticalScale));
			timeEditWindow.Size = new Size((int) ((float)timeEditWindow.Size.Width * fHorizontalScale),
				(int) ((float)timeEditWindow.Size.Height * fVerticalScale));

			// The buffer lists hold the original images. Scaled copies are appended to the live
			// lists, and their indices must stay aligned with the buffer's SetKeyName order used
			// by dgvRecipeData_Paint.
			lstGroupBoxIcons.ImageSize = new Size((int) ((float)lstGroupBoxIcons.ImageSize.Width * fHorizontalScale),
				(int) ((float)lstGroupBoxIcons.ImageSize.Height * fVerticalScale));
			// Each scaled copy is added in buffer order, so index 0 is the recipe group box icon
			// and index 1 is the language icon.
			sz = lstGroupBoxIcons.ImageSize;
			for(int i = 0; i < lstGroupBoxIconsBuff.Images.Count; ++i)
			{
				lstGroupBoxIcons.Images.Add(Module1.imgResizeImage(lstGroupBoxIconsBuff.Images[i], sz.Width, sz.Height));
			}

			lstRecipeTableIcons.ImageSize = new Size((int) ((float)lstRecipeTableIcons.ImageSize.Width * fHorizontalScale),
				(int) ((float)lstRecipeTableIcons.ImageSize.Height * fVerticalScale));
			// Images 0 to 8 of the live table list keep the buffer's key order. The paint handler
			// uses these fixed indices.
			sz = lstRecipeTableIcons.ImageSize;
			for(int i = 0; i < lstRecipeTableIconsBuff.Images.Count; ++i)
			{
				lstRecipeTableIcons.Images.Add(Module1.imgResizeImage(lstRecipeTableIconsBuff.Images[i], sz.Width, sz.Height));
			}

			dgvRecipeData.Size = new Size((int) ((float)dgvRecipeData.Size.Width * fHorizontalScale),
				(int) ((float)dgvRecipeData.Size.Height * fVerticalScale));
			dgvRecipeData.Location = new Point((int) ((float)dgvRecipeData.Location.X * fHorizontalScale),
				(int) ((float)dgvRecipeData.Location.Y * fVerticalScale));

			// Header height and column widths are scaled from their current values, so they
			// compound if this method runs twice.
			dgvRecipeData.ColumnHeadersHeight = (int) ((float)dgvRecipeData.ColumnHeadersHeight * fVerticalScale);
			for(int i = 0; i < dgvRecipeData.Columns.Count; ++i)
				dgvRecipeData.Columns[i].Width = (int) ((float)dgvRecipeData.Columns[i].Width * fHorizontalScale);
			// Row heights are reset from the base values of 22 and 42 rather than the current
			// heights, so this does not compound.
			for(int i = 0; i < dgvRecipeData.Rows.Count; ++i)
			{
				// Rows from nInstRecordIndex on are language rows. For example, at a vertical
				// scale of 1.25 they become 52 pixels and parameter rows become 27.
				if (i >= nInstRecordIndex)
					dgvRecipeData.Rows[i].Height = (int)((double)42 * fVerticalScale);
				else
					dgvRecipeData.Rows[i].Height = (int)((double)22 * fVerticalScale);
			}

			dgvRecipeName.Size = new Size((int) ((float)dgvRecipeName.Size.Width * fHorizontalScale),
				(int) ((float)dgvRecipeName.Size.Height * fVerticalScale));
			dgvRecipeName.Location = new Point((int) ((float)dgvRecipeName.Location.X * fHorizontalScale),
				(int) ((float)dgvRecipeName.Location.Y * fVerticalScale));

			// Name rows are set to 22 times the scale, replacing the designer template height of
			// 26.
			for(int i = 0; i < dgvRecipeName.Rows.Count; ++i)
				dgvRecipeName.Rows[i].Height = (int)((double)22 * fVerticalScale);
			// Name columns keep their 110 and 140 proportions after scaling. The popup position
			// uses the scaled first-column width.
			for(int i = 0; i < dgvRecipeName.Columns.Count; ++i)
				dgvRecipeName.Columns[i].Width = (int) ((float)dgvRecipeName.Columns[i].Width * fHorizontalScale);

		}

		/// <summary>
		/// Clears the cell auto-selected when the grid is shown, so no editor opens before the user
		/// picks a cell.
		/// </summary>
		private void frmEditRecipe_Load(object sender, EventArgs e)
		{
			// Needed to do here because of map mode during intialization.
			if (dgvRecipeData.SelectedCells.Count > 0)
				dgvRecipeData.SelectedCells[0].Selected = false;
			// The same clearing is done for the name grid, so neither popup opens on its own.
			if (dgvRecipeName.SelectedCells.Count > 0)
				dgvRecipeName.SelectedCells[0].Selected = false;
			// Deselecting raises SelectionChanged with no cells, which returns early, so these
			// editors are hidden explicitly.
			nudEditWindow.Visible = false;
			timeEditWindow.Visible = false;
		}

		/// <summary>
		/// Opens the icon picker over the same arimgCBRIcons array. Only a single selected item
		/// changes the icon.
		/// </summary>
		private void btnNewImage_Click(object sender, EventArgs e)
		{
			MC_frmSelectCBRIcon dlg = null;

			dlg = new MC_frmSelectCBRIcon(szLanguage, arimgCBRIcons);
			// Cancel, or anything but exactly one selection, leaves IconIndex and the picture
			// unchanged.
			if (DialogResult.OK == dlg.ShowDialog())
			{
				if(1 == dlg.lstViewIcons.SelectedItems.Count)
				{
					// The selected list position is used directly as the index into arimgCBRIcons,
					// so the dialog's list order must match that array.
					short nOffset = (short)(dlg.lstViewIcons.SelectedItems[0].Index);
					clsRecipe.IconIndex = nOffset;
					picRecipeImage.Image = arimgCBRIcons[nOffset];
				}
			}
		}

		/// <summary>
		/// Validates the recipe, then copies grid values back into clsRecipe. Returning without
		/// setting DialogResult keeps the dialog open, so the user can correct the input.
		/// </summary>
		private void btnSaveRecipe_Click(object sender, EventArgs e)
		{
			int i;
			string szMsg = null;
			string szValue = null;

			// The icon check comes first. A missing icon stops the save before names or stages are
			// examined.
			if (null == picRecipeImage.Image)
			{
				// Each message is looked up by id in the view language, with an English fallback
				// when the lookup returns null.
				szMsg = Module1.szGetMessageText("MSG_SELECT_ICON", szLanguage, szApplicationPath);
				if (null == szMsg)
					szMsg = "Icon is not selected";
				MessageBox.Show(szMsg);
				return;
			}

			// Names are validated from clsRecipe, not the grid, because the name popup writes
			// straight into the recipe.
			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				// A name is required only for languages that have a non-empty Language code.
				if(null != clsOven.Fonts[i].Language && clsOven.Fonts[i].Language.Length > 0)
				{
					if(null == clsRecipe.Name[i])
					{
						szMsg = Module1.szGetMessageText("MSG_RECIPE_NAME_EMPTY", szLanguage, szApplicationPath);
						if (null == szMsg)
							szMsg = "Recipe name is empty";
						MessageBox.Show(szMsg);
						return;
					}
					if(clsRecipe.Name[i].Length <= 0)
					{
						szMsg = Module1.szGetMessageText("MSG_RECIPE_NAME_EMPTY", szLanguage, szApplicationPath);
						if (null == szMsg)
							szMsg = "Recipe name is empty";
						MessageBox.Show(szMsg);
						return;
					}
				}
			}

			// StageCount is recomputed from the grid, and only that many leading columns are
			// parsed below.
			vDetrmineStagesCount();
			// With no complete stage, the save is abandoned silently.
			if (clsRecipe.StageCount <= 0)
					return;

			// Only rows below nInstRecordIndex are parsed. Instruction rows are skipped because
			// their text was already stored by btnAcceptInstr_Click.
			for(i = 0; i < clsRecipe.StageCount; ++i)
			{
				for(int j = 0; j < nInstRecordIndex; ++j)
				{
					szValue = System.Convert.ToString(dgvRecipeData.Rows[j].Cells[i+1].Value);
					// A cell's RowIndex equals j, so the switch picks the parser for the row being
					// read.
					switch(dgvRecipeData.Rows[j].Cells[i+1].RowIndex)
					{
						case 0:
							szValue = dgvRecipeData.Rows[0].Cells[i+1].Value.ToString();
							// The grid holds whole numbers in the display unit. In Celsius mode
							// the value is converted back to Fahrenheit, and 0 stays 0.
							short nTemp = System.Convert.ToInt16(szValue);
							if (!clsOven.TempUnit && 0 != nTemp)
								clsRecipe.Stage[i].Temp =
								(short)Module1.nLibUtilConvertToFahrenheit(nTemp);
							else
								clsRecipe.Stage[i].Temp = nTemp;
							break;
						case 1:
							// Parses the "mm:ss" text written by the editor. For example "02:05"
							// gives 2*60 + 5 = 125 seconds.
							clsRecipe.Stage[i].Time =
								(short)(System.Convert.ToInt16(szValue.Remove(2))
								* 60 + System.Convert.ToInt16(szValue.Substring(3)));
							break;
						case 2:
							// The fan cell holds "HIGH" on these models, so it is not parsed.
							// MinFan is stored instead.
							if ("eikon e5" == clsOven.OvenModel || "eikon e3" == clsOven.OvenModel)
								clsRecipe.Stage[i].FanSpeed = (sbyte)clsOven.MinFan;
							else
								clsRecipe.Stage[i].FanSpeed = (sbyte)System.Convert.ToByte(szValue);
							break;
						case 3:
                            // With alternating power, a blank row 3 means the value lives in row
                            // 4. Case 4 then stores it with DualAlternateMags set to 1.
                            if ("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
                            {
                                if (szValue.Length > 0)
                                {
                                    clsRecipe.Stage[i].Microwave = (sbyte)System.Convert.ToByte(szValue);
                                    clsRecipe.Stage[i].DualAlternateMags = 0;
                                }
                            }
							else
								clsRecipe.Stage[i].Microwave = (sbyte)System.Convert.ToByte(szValue);
							break;
						// Row 4 is the radiant value, or the second alternating-power cell. On
						// other models it is an instruction row and is skipped.
						case 4:
							if ("eikon e2" == clsOven.OvenModel || "eikon e6" == clsOven.OvenModel)
							{
								if (2U == clsOven.udwRadiantInstalled)
									clsRecipe.Stage[i].Radiant = (sbyte)System.Convert.ToByte(szValue);
								else if (3U == clsOven.udwRadiantInstalled)
								{
									if (szValue.Length > 0)
									{
										clsRecipe.Stage[i].Microwave = (sbyte)System.Convert.ToByte(szValue);
										clsRecipe.Stage[i].DualAlternateMags = 1;
									}
								}
							}
							break;
					}
				}
			}

			// Setting DialogResult on a modal form closes it. The caller then sees OK and reads
			// the updated recipe.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Opens the matching editor over the clicked cell. Header column cells, e5/e3 fan cells,
		/// and any cell to the right of an incomplete earlier stage are deselected instead. This
		/// forces stages to be filled left to right.
		/// </summary>
		private void dgvRecipeData_SelectionChanged(object sender, EventArgs e)
		{
			int nTemp = 0;
			string szValue = null;
			int i, nColumnIndex;
			Point pStartPoint = new Point();

			// Clearing a selection in code also raises this event. The early return on zero cells
			// keeps those calls from reopening an editor.
			if (dgvRecipeData.SelectedCells.Count <= 0)
				return;

			// Do not select Header cells
			if (0 == dgvRecipeData.SelectedCells[0].ColumnIndex)
			{
				// Focus moves to the group box so no grid cell stays current.
				dgvRecipeData.SelectedCells[0].Selected = false;
				gbRecipeInformation.Focus();
				return;
			}
			else if ("eikon e5" == clsOven.OvenModel || "eikon e3" == clsOven.OvenModel)
			{
				if (dgvRecipeData.SelectedCells[0].RowIndex == 2)
				{
					dgvRecipeData.SelectedCells[0].Selected = false;
					gbRecipeInformation.Focus();
					return;
				}
			}

			// Don't allow beyond empty columns to be edited
			nColumnIndex = dgvRecipeData.SelectedCells[0].ColumnIndex - 1;
			for(i = 0; i < nColumnIndex; ++i)
			{
				for(int j = 0; j < nInstRecordIndex; ++j)
				{
					if(null != dgvRecipeData.Rows[j].Cells[i+1])
					{
						// For alternating power, rows 3 and 4 together count as filled if either
						// one holds a value.
						if (3 == j || 4 == j)
						{
							if ("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
							{
								if ((System.Convert.ToString(dgvRecipeData.Rows[3].Cells[i+1].Value).Length <= 0) &&
									(System.Convert.ToString(dgvRecipeData.Rows[4].Cells[i + 1].Value).Length <= 0))
								{
									dgvRecipeData.SelectedCells[0].Selected = false;
									gbRecipeInformation.Focus();
									return;
								}
								// Rows 3 and 4 are judged together by the check above, so the
								// single-row test below is skipped for them.
								continue;
							}
						}
						if (System.Convert.ToString(dgvRecipeData.Rows[j].Cells[i+1].Value).Length <= 0)
						{
							dgvRecipeData.SelectedCells[0].Selected = false;
							gbRecipeInformation.Focus();
							return;
						}
					}
				}
				// A zero time in an earlier stage also blocks editing further right, matching the
				// stage count rule.
				if (System.Convert.ToString(dgvRecipeData.Rows[1].Cells[i + 1].Value) == "00:00")
				{
					dgvRecipeData.SelectedCells[0].Selected = false;
					gbRecipeInformation.Focus();
					return;
				}
			}

			// The fixed "HIGH" text fills the fan cell of the edited stage on these models, so the
			// completeness checks see it as filled.
			if ((clsOven.OvenModel == "eikon e3") || (clsOven.OvenModel == "eikon e5"))
				dgvRecipeData.Rows[2].Cells[nColumnIndex + 1].Value = "HIGH";

			// The editor is placed at the cell's top-left by summing the column widths and row
			// heights before it. It is positioned relative to the group box.
			pStartPoint = dgvRecipeData.Location;
			pStartPoint.X += 1;
			pStartPoint.Y += dgvRecipeData.ColumnHeadersHeight;
			for(i = 0; i < dgvRecipeData.SelectedCells[0].ColumnIndex; ++i)
				pStartPoint.X += dgvRecipeData.Columns[i].Width; 
			for(i = 0; i < dgvRecipeData.SelectedCells[0].RowIndex; ++i)
				pStartPoint.Y += dgvRecipeData.Rows[i].Height;
			switch(dgvRecipeData.SelectedCells[0].RowIndex)
			{
				// nTemp is still 0 here, so Minimum is 0 and a zero temperature can be entered.
				// The Maximum is converted when the oven shows Celsius.
				case 0:
					if (!clsOven.TempUnit)
					{
						szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
						nudEditWindow.Location = pStartPoint;
						nudEditWindow.Maximum = Module1.nLibUtilConvertToCelsius(clsOven.MaxTemp);
						nudEditWindow.Minimum = (decimal)nTemp;
					}
					else
					{
						szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
						nudEditWindow.Location = pStartPoint;
						nudEditWindow.Maximum = (decimal)clsOven.MaxTemp;
						nudEditWindow.Minimum = (decimal)nTemp;
					}

					// An empty temperature cell starts from the first preheat setting in stage 1,
					// otherwise from the previous stage's temperature.
					if(szValue.Length > 0)
						nudEditWindow.Text = szValue;
					else if(0 == nColumnIndex)
						nudEditWindow.Text = System.Convert.ToString(clsOven.OvenPreheat.Settings[0]);
					else
						nudEditWindow.Text = System.Convert.ToString(dgvRecipeData.Rows[0].Cells[nColumnIndex].Value);
					nudEditWindow.Visible = true;
					nudEditWindow.Focus();
					break;
				// The time editor shows mm:ss with up/down buttons and is loaded from the cell
				// text.
				case 1:
					timeEditWindow.Location = pStartPoint;
					try
					{
						// The grid holds "mm:ss". The "00:" prefix makes it parse as a time of
						// day, and anything unparsable resets to zero.
						timeEditWindow.Value = DateTime.Parse("00:" + System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value));
					}
					catch (Exception)
					{
						timeEditWindow.Value = DateTime.Parse("00:00:00");
					}
					timeEditWindow.Visible = true;
					timeEditWindow.Focus();
					break;
				// Fan limits come from the oven, and a blank fan cell starts at the maximum.
				case 2:
					szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
					nudEditWindow.Location = pStartPoint;
					nudEditWindow.Maximum = (decimal)clsOven.MaxFan;
					nudEditWindow.Minimum = (decimal)clsOven.MinFan;
					if(szValue.Length > 0)
						nudEditWindow.Text = szValue;
					else
						nudEditWindow.Text = System.Convert.ToString(nudEditWindow.Maximum);
					nudEditWindow.Visible = true;
					nudEditWindow.Focus();
					break;
				// Microwave limits come from the oven, and a blank cell starts at the maximum.
				case 3:
                    if ("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
                    {
                        // A value in row 4 of the same column takes priority and is pulled into
                        // the row 3 editor.
                        szValue = System.Convert.ToString(dgvRecipeData.Rows[4].Cells[dgvRecipeData.SelectedCells[0].ColumnIndex].Value);
                        if (szValue.Length <= 0)
                            szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
                        // Opening either alternating-power row moves the value into the edited row
                        // and blanks the other, keeping only one of the pair set.
                        dgvRecipeData.Rows[4].Cells[dgvRecipeData.SelectedCells[0].ColumnIndex].Value = "";
                    }
                    else
						szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
					nudEditWindow.Location = pStartPoint;
					nudEditWindow.Maximum = (decimal)clsOven.MaxMicrowave;
					nudEditWindow.Minimum = (decimal)clsOven.MinMicrowave;
					if(szValue.Length > 0)
						nudEditWindow.Text = szValue;
					else
						nudEditWindow.Text = System.Convert.ToString(nudEditWindow.Maximum);
					nudEditWindow.Visible = true;
					nudEditWindow.Focus();
					break;
				// Radiant uses the combo box with its fixed items from 0 to 100. A blank cell
				// starts at "0".
				case 4:
					if (2U == clsOven.udwRadiantInstalled)
					{
						szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
						if (szValue.Length > 0)
							comRadiantOptions.Text = szValue;
						else
							szValue = "0";
						comRadiantOptions.Text = szValue;
						comRadiantOptions.Location = pStartPoint;
						comRadiantOptions.Visible = true;
						comRadiantOptions.Focus();
					}
					else if ("eikon e6" == clsOven.OvenModel && 3U == clsOven.udwRadiantInstalled)
					{
						szValue = System.Convert.ToString(dgvRecipeData.Rows[3].Cells[dgvRecipeData.SelectedCells[0].ColumnIndex].Value);
						if (szValue.Length <= 0)
							szValue = System.Convert.ToString(dgvRecipeData.SelectedCells[0].Value);
						dgvRecipeData.Rows[3].Cells[dgvRecipeData.SelectedCells[0].ColumnIndex].Value = "";
						nudEditWindow.Location = pStartPoint;
						nudEditWindow.Maximum = clsOven.MaxMicrowave;
						nudEditWindow.Minimum = clsOven.MinMicrowave;
						if (szValue.Length > 0)
							nudEditWindow.Text = szValue;
						else
							nudEditWindow.Text = System.Convert.ToString(nudEditWindow.Maximum);
						nudEditWindow.Visible = true;
						nudEditWindow.Focus();
					}
					else
						goto default;
					break;
				// Instruction rows open the text panel, seeded from the recipe rather than from
				// the cell.
				default:
					if (dgvRecipeData.SelectedCells[0].RowIndex - nInstRecordIndex
						>= clsOven.LanguageCount)
					{
						dgvRecipeData.SelectedCells[0].Selected = false;
						gbRecipeInformation.Focus();
						return;
					}

					// Instruction editors on the last two language rows, or the last two columns,
					// are moved up or left so the panel stays inside the form.
					if (dgvRecipeData.SelectedCells[0].RowIndex == (clsOven.LanguageCount + nInstRecordIndex - 1))
						pStartPoint.Y -= dgvRecipeData.Rows[clsOven.LanguageCount + 3].Height * 2;
					else if (dgvRecipeData.SelectedCells[0].RowIndex == (clsOven.LanguageCount + nInstRecordIndex - 2))
						pStartPoint.Y -= dgvRecipeData.Rows[clsOven.LanguageCount + 2].Height;
					// Columns 5 and 6 shift the panel left by one or two column widths, since the
					// panel is wider than a stage column.
					if (dgvRecipeData.SelectedCells[0].ColumnIndex == 5)
						pStartPoint.X -= dgvRecipeData.Columns[5].Width;
					else if (dgvRecipeData.SelectedCells[0].ColumnIndex == 6)
						pStartPoint.X -= (dgvRecipeData.Columns[6].Width * 2);
					// The stage comes from the column minus 1 and the language from the row minus
					// nInstRecordIndex. btnAcceptInstr_Click uses the same mapping.
					txtEditInstruction.vSetText(clsRecipe.Stage[dgvRecipeData.SelectedCells[0].ColumnIndex - 1].Instruct[dgvRecipeData.SelectedCells[0].RowIndex - nInstRecordIndex]);
					// Set before the panel gets focus, so the key and paste filters test against
					// this language's font.
					nLanguageIndex = dgvRecipeData.SelectedCells[0].RowIndex - nInstRecordIndex;
					szNameOldValue = txtEditInstruction.Text;
					pnlEditInstruction.Location = pStartPoint;
					pnlEditInstruction.Visible = true;
					txtEditInstruction.Focus();
					// While the popup editor is open, the grid and Save are disabled. Only the OK
					// button re-enables them.
					gbRecipeInformation.Enabled = false;
					btnSaveRecipe.Enabled = false;
					break;
			}
		}
		private void btnNewBarCode_Click(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Writes the spin box value back to the selected cell when it loses focus.
		/// </summary>
		private void nudEditWindow_Leave(object sender, EventArgs e)
		{
			// nMinTemp holds the lower limit in the oven's display unit. For Celsius it is
			// converted from MinTemp.
			string szMsg = null;
			int nMinTemp = 0, nMaxTemp = 0;

			if (0 == dgvRecipeData.SelectedCells[0].RowIndex)
			{
				if (!clsOven.TempUnit)
				{
					nMinTemp = (short)Module1.nLibUtilConvertToCelsius(clsOven.MinTemp);
				}
				else
				{
					nMinTemp = clsOven.MinTemp;
				}

				if (nudEditWindow.Value < nMinTemp)
				{
					if (nudEditWindow.Value != (decimal)nMaxTemp)
					{
						szMsg = Module1.szGetMessageText("MSG_VALUE_IS_LOW", szLanguage, szApplicationPath);
						if (null == szMsg)
							szMsg = "Value is low";
						MessageBox.Show(szMsg);
						nudEditWindow.Value = nMaxTemp;
						nudEditWindow.Focus();
						return;
					}
				}
			}

			// The value is stored as plain text, for example "180". Save later parses it with
			// ToInt16 or ToByte.
			decimal dTemp = nudEditWindow.Value;
			dgvRecipeData.SelectedCells[0].Value = System.Convert.ToString(dTemp);

			// Hiding the editor and clearing the selection ends the edit. The deselect raises
			// SelectionChanged with no cells, which returns.
			nudEditWindow.Visible = false;
			dgvRecipeData.SelectedCells[0].Selected = false;
		}
		/// <summary>
		/// Writes the picked time back to the selected cell when the picker loses focus, capped at
		/// ten minutes.
		/// </summary>
		private void timeEditWindow_Leave(object sender, EventArgs e)
		{
			string szMsg = null;

			// A stage may last at most 600 seconds. Longer times are replaced with 10:00 before
			// being stored.
			if ((timeEditWindow.Value.Minute * 60) + timeEditWindow.Value.Second > 600)
			{
				szMsg = Module1.szGetMessageText("MSG_MAX_STAGE_TIME", szLanguage, szApplicationPath);
				if (null == szMsg)
					szMsg = "Max stage time is 10 minutes";
				MessageBox.Show(szMsg);
				timeEditWindow.Value = DateTime.Parse("00:10:00");
			}

			// Text follows the "mm:ss" custom format, the layout Save parses. For example 10:00
			// becomes 600 seconds.
			dgvRecipeData.SelectedCells[0].Value = timeEditWindow.Text;
			timeEditWindow.Visible = false;
			dgvRecipeData.SelectedCells[0].Selected = false;
		}

		/// <summary>
		/// An unselected radiant choice is stored as the first item, "0".
		/// </summary>
		private void comRadiantOptions_Leave(object sender, EventArgs e)
		{
			if(comRadiantOptions.SelectedIndex < 0)
				comRadiantOptions.SelectedIndex = 0;
			// The cell receives the item text, one of "0", "40", "60", "80" or "100". Save parses
			// it as a byte.
			dgvRecipeData.SelectedCells[0].Value = comRadiantOptions.SelectedItem.ToString();
			comRadiantOptions.Visible = false;
			dgvRecipeData.SelectedCells[0].Selected = false;
		}

		/// <summary>
		/// The clipboard shortcuts are handled here so a paste can be filtered. SuppressKeyPress
		/// stops the text box from also handling each key.
		/// </summary>
		private void txtEditInstruct_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && (Keys.A == e.KeyCode))
			{
				txtEditInstruction.SelectAll();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.C == e.KeyCode))
			{
				txtEditInstruction.Copy();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.X == e.KeyCode))
			{
				txtEditInstruction.Cut();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.V == e.KeyCode))
			{
				bool bPaste = true;
				// An empty clipboard gives an empty string, so the loop passes and Paste runs.
				string szClip = Clipboard.GetText();
				// A paste is accepted only if every character except backspace and line breaks can
				// be shown in the current language's font. Otherwise nothing is pasted.
				for(int i = 0; i < szClip.Length; ++i)
				{
					// Backspace and line breaks are skipped because they are not printable and the
					// character map check does not apply to them.
					if ((szClip[i] == 0x08) || (szClip[i] == '\r') || (szClip[i] == '\n'))
						continue;
					if (!Module1.bIsCharMapped(szClip[i], clsOven.Fonts[nLanguageIndex].Language))
					{
						bPaste = false;
						break;
					}
					else
						continue;
				}
				if (bPaste)
					txtEditInstruction.Paste();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.Z == e.KeyCode))
			{
				txtEditInstruction.Undo();
				e.SuppressKeyPress = true;
			}
			// Ignore returns beyond four lines
			else if ((13 == e.KeyValue) && (txtEditInstruction.Lines.Length >= 4))
			{ 
				// An Enter on a box that already has four lines is swallowed, so no fifth line
				// starts from the keyboard.
				e.SuppressKeyPress = true;
			}
		}

		private void txtEditInstruct_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace and Enter always pass through. Any other character is dropped unless the
			// language font maps it.
			if (0x08 == e.KeyChar || 0x0D == e.KeyChar)
				return;
			if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nLanguageIndex].Language))
			{
				// Marking the key handled drops the character before it reaches the text box.
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// Instructions are limited to four lines of 21 characters, with 20 on the last line. Any
		/// edit that breaks the limit reverts to the last valid text. szInstructOldValue is updated
		/// only when the text is valid, so it always holds a value that can be restored.
		/// </summary>
		private void txtEditInstruct_TextChanged(object sender, EventArgs e)
		{
			// chLines holds a line's characters when it is exactly at the width limit.
			char[] chLines = null;

			// Check line 1
			if ((txtEditInstruction.Lines.Length > 0) && (txtEditInstruction.Lines[0] != null))
			{
				// Detrmine if text greater then allowed space on first line
				if (txtEditInstruction.Lines[0].Length > 21)
					txtEditInstruction.Text = szInstructOldValue;
				else if (txtEditInstruction.Lines[0].Length == 21)
				{
					// Check if the last character is a return, therefore don't allow it.
					chLines = txtEditInstruction.Lines[0].ToCharArray();
					if (chLines[20] != '\r')
						txtEditInstruction.Text = szInstructOldValue;
				}
			}
			// The checks run in order on the current Lines. After a revert, later checks read the
			// restored text.
			if ((txtEditInstruction.Lines.Length > 1) && (txtEditInstruction.Lines[1] != null))
			{
				// Detrmine if text greater then allowed space on second line
				if (txtEditInstruction.Lines[1].Length > 21)
					txtEditInstruction.Text = szInstructOldValue;
				else if (txtEditInstruction.Lines[1].Length == 21)
				{
					// Check if the last character is a return, therefore don't allow it.
					chLines = txtEditInstruction.Lines[1].ToCharArray();
					if (chLines[20] != '\r')
						txtEditInstruction.Text = szInstructOldValue;
				}
			}
			if ((txtEditInstruction.Lines.Length > 2) && (txtEditInstruction.Lines[2] != null))
			{
				// Detrmine if text greater then allowed space on third line
				if (txtEditInstruction.Lines[2].Length > 21)
					txtEditInstruction.Text = szInstructOldValue;
				else if (txtEditInstruction.Lines[2].Length == 21)
				{
					// Check if the last character is a return, therefore don't allow it.
					chLines = txtEditInstruction.Lines[2].ToCharArray();
					if (chLines[20] != '\r')
						txtEditInstruction.Text = szInstructOldValue;
				}
			}
			// The fourth line allows one character fewer than the first three.
			if ((txtEditInstruction.Lines.Length > 3) && (txtEditInstruction.Lines[3] != null))
			{
				// Detrmine if text greater then allowed space on forth line
				if (txtEditInstruction.Lines[3].Length > 20)
					txtEditInstruction.Text = szInstructOldValue;
			}

			// Extra lines are dropped. Setting Text fires this handler again, and that second pass
			// records the trimmed text.
			if (txtEditInstruction.Lines.Length > 4)
			{
				// Force the text box to be only four lines.
				txtEditInstruction.Text = txtEditInstruction.Lines[0] + "\r\n"
					+ txtEditInstruction.Lines[1] + "\r\n" + txtEditInstruction.Lines[2]
					+ "\r\n" + txtEditInstruction.Lines[3];
			}
			else
				szInstructOldValue = txtEditInstruction.Text;
		}

		/// <summary>
		/// Same clipboard handling as the instruction box, but the Enter limit allows only two
		/// lines.
		/// </summary>
		private void txtEditName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && (Keys.A == e.KeyCode))
			{
				txtEditName.SelectAll();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.C == e.KeyCode))
			{
				txtEditName.Copy();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.X == e.KeyCode))
			{
				txtEditName.Cut();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.V == e.KeyCode))
			{
				int i;
				bool bPaste = true;
				string szClip = Clipboard.GetText();
				// The check uses nLanguageIndex, which dgvRecipeName_SelectionChanged set to the
				// row being edited.
				for(i = 0; i < szClip.Length; ++i)
				{
					if((szClip[i] == 0x08) || (szClip[i] == '\r') || (szClip[i] == '\n'))
						continue;
					if(!Module1.bIsCharMapped(szClip[i], clsOven.Fonts[nLanguageIndex].Language))
					{
						bPaste = false;
						break;
					} else
						continue;
				}
				if (bPaste)
					txtEditName.Paste();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (Keys.Z == e.KeyCode))
			{
				txtEditName.Undo();
				e.SuppressKeyPress = true;
			}
			// Ignore returns beyond two lines
			else if ((13 == e.KeyValue) && (txtEditName.Lines.Length >= 2))
			{ 
				// With two lines already present, Enter is swallowed so no third line starts from
				// the keyboard.
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Backspace and Enter pass through, and any other character the font cannot map is
		/// dropped.
		/// </summary>
		private void txtEditName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (0x08 == e.KeyChar || 0x0D == e.KeyChar)
				return;
			if (!Module1.bIsCharMapped(e.KeyChar, clsOven.Fonts[nLanguageIndex].Language))
			{
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// Names are limited to two lines of 10 characters. Text that breaks the limit reverts to
		/// szNameOldValue, which is also set when the editor opens.
		/// </summary>
		private void txtEditName_TextChanged(object sender, EventArgs e)
		{
			// chLines holds the first line's characters when it is exactly 11 long.
			char [] chLines = null;

			// Check line 1
			if ((txtEditName.Lines.Length > 0) && (txtEditName.Lines[0] != null))
			{
				// Detrmine if text greater then allowed space on first line
				if (txtEditName.Lines[0].Length > 11)
					txtEditName.Text = szNameOldValue;
				else if (txtEditName.Lines[0].Length == 11)
				{
					// Check if the last character is a return, therefore don't allow it.
					chLines = txtEditName.Lines[0].ToCharArray();
					if (chLines[9] != '\r')
						txtEditName.Text = szNameOldValue;
				}
			}
			// The second line is checked against a limit of 10.
			if ((txtEditName.Lines.Length > 1) && (txtEditName.Lines[1] != null))
			{
				// Detrmine if text greater then allowed space on second line
				if (txtEditName.Lines[1].Length > 10)
					txtEditName.Text = szNameOldValue;
			}

			// Setting Text to the first two lines fires this handler again, and that pass stores
			// the trimmed text in szNameOldValue.
			if (txtEditName.Lines.Length > 2)
			{
				// Force the text box to be only two lines.
				txtEditName.Text = txtEditName.Lines[0] + "\r\n"
					+ txtEditName.Lines[1];
			}
			else
				szNameOldValue = txtEditName.Text;
		}

		/// <summary>
		/// Writes back every field saved in vInitialization, undoing edits already applied to the
		/// caller's recipe. The dialog closes through the button's Cancel DialogResult.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Restore the data
			clsRecipe.IconIndex = clsRecipeRec.IconIndex;
			// Only the fields copied in vInitialization are restored. Stages beyond the snapshot's
			// StageCount are restored too, since all six are copied.
			clsRecipe.StageCount = clsRecipeRec.StageCount;
			// The four name slots are restored whatever LanguageCount is.
			for(int i = 0; i < 4; ++i)
				clsRecipe.Name[i] = clsRecipeRec.Name[i];
			for(int i = 0; i < 6; ++i)
			{
				clsRecipe.Stage[i].FanSpeed = clsRecipeRec.Stage[i].FanSpeed;
				clsRecipe.Stage[i].Temp = clsRecipeRec.Stage[i].Temp;
				clsRecipe.Stage[i].Microwave = clsRecipeRec.Stage[i].Microwave;
				clsRecipe.Stage[i].Time = clsRecipeRec.Stage[i].Time;
				clsRecipe.Stage[i].Radiant = clsRecipeRec.Stage[i].Radiant;
				clsRecipe.Stage[i].Elevator = clsRecipeRec.Stage[i].Elevator;
				clsRecipe.Stage[i].Fan2Speed = clsRecipeRec.Stage[i].Fan2Speed;
				for(int j = 0; j < 4; ++j)
					clsRecipe.Stage[i].Instruct[j] = clsRecipeRec.Stage[i].Instruct[j];
			}
		}

		/// <summary>
		/// Draws the row icons directly onto the grid and group box on every paint. The icon y
		/// positions use the same 22/42 row heights and the same nInstRecordIndex as the layout
		/// code.
		/// </summary>
		private void dgvRecipeData_Paint(object sender, PaintEventArgs e)
		{
			int i;
			Point pPoint;
			Rectangle rectDIB;
			// Icons are 20 pixels square before scaling, drawn inside the 22-pixel parameter rows.
			Size szIcon = new Size((int)((double)20 * Module1.fGetHorizontalScale()),
				(int)((double)20 * Module1.fGetVerticalScale()));
			Graphics gDIB = null;

			pPoint = new Point((int)((double)2 * Module1.fGetHorizontalScale()),
				(int)((double)1 * Module1.fGetVerticalScale()));
			rectDIB = new Rectangle(pPoint, szIcon);
			// Drawing goes onto a fresh Graphics for the grid after the grid has painted itself,
			// so the icons appear over the caption cells.
			gDIB = dgvRecipeData.CreateGraphics();
			// Icon 0 sits in the top-left header cell above the caption column.
			gDIB.DrawImage(lstRecipeTableIcons.Images[0], rectDIB);

			// Parameter row i gets icon i+1: temperature, time, fan, microwave, then radiant, in
			// the buffer's key order.
			for(i = 0; i < nInstRecordIndex; ++i)
			{
				int nImageIndex;
				pPoint = new Point((int)((double)2 * Module1.fGetHorizontalScale()),
					(int)((float)dgvRecipeData.ColumnHeadersHeight +
					((float)(i * 22) * Module1.fGetVerticalScale())));
				// For example, with radiant installed, row 4 gets icon 5. Without any option the
				// loop stops after row 3.
				nImageIndex = i + 1;
				// With alternating power, the last two parameter rows use the dual and alternate
				// microwave icons (6 and 7) instead of the next icon in sequence.
				if (3U == clsOven.udwRadiantInstalled)
				{
					// With alternating power, nInstRecordIndex is 5, so rows 3 and 4 take icons 6
					// and 7.
					if (i == (nInstRecordIndex - 2))
						nImageIndex = 6;
					else if (i == (nInstRecordIndex - 1))
						nImageIndex = 7;
				}
				rectDIB = new Rectangle(pPoint, szIcon);
				gDIB.DrawImage(lstRecipeTableIcons.Images[nImageIndex], rectDIB);
			}

			// Instruction spacing
			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				// Each language row's icon sits 11 pixels into its 42-pixel row. For example, with
				// no option row, language 1 is at header + 88 + 11 + 42 = header + 141 before
				// scaling.
				pPoint = new Point((int)((double)2 * Module1.fGetHorizontalScale()),
					(int)((float)dgvRecipeData.ColumnHeadersHeight +
					((float)((nInstRecordIndex * 22) + 11 + (i * 42)) * Module1.fGetVerticalScale())));
				rectDIB = new Rectangle(pPoint, szIcon);
				gDIB.DrawImage(lstRecipeTableIcons.Images[8], rectDIB);
			}

			// Image Offset
			gDIB = gbRecipeInformation.CreateGraphics();
			// Group box icons are 32 pixels square before scaling.
			szIcon = new Size((int)((double)32 * Module1.fGetHorizontalScale()),
				(int)((double)32 * Module1.fGetVerticalScale()));

			for(i = 0; i < clsOven.LanguageCount; ++i)
			{
				// Image for instructions
				pPoint = new Point((int)((double)2 * Module1.fGetHorizontalScale()),
					(int)((float)(dgvRecipeData.Location.Y + dgvRecipeData.ColumnHeadersHeight) +
					((float)((nInstRecordIndex * 22) + 7 + (i * 42)) * Module1.fGetVerticalScale())));
				rectDIB = new Rectangle(pPoint, szIcon);
				gDIB.DrawImage(lstGroupBoxIcons.Images[1], rectDIB);

				// Image for recipe name
				pPoint = new Point((int)((double)2 * Module1.fGetHorizontalScale()),
					(int)((float)(dgvRecipeName.Location.Y) +
					((float)((i * 22) + (-4)) * Module1.fGetVerticalScale())));
				rectDIB = new Rectangle(pPoint, szIcon);
				gDIB.DrawImage(lstGroupBoxIcons.Images[1], rectDIB);
			}
		}

		/// <summary>
		/// Opens the name popup beside the selected row. The label column and rows beyond the
		/// language count are deselected instead.
		/// </summary>
		private void dgvRecipeName_SelectionChanged(object sender, EventArgs e)
		{
			// i is the selected row, which is also the language index.
			int i;
			Point pStartPoint;

			if (dgvRecipeName.SelectedCells.Count <= 0)
				return;

			// Do not select Header cells
			if (0 == dgvRecipeName.SelectedCells[0].ColumnIndex)
			{
				dgvRecipeName.SelectedCells[0].Selected = false;
				gbRecipeInformation.Focus();
				return;
			}

			// Rows past LanguageCount - 1 are rejected below. They cannot normally exist, since
			// one row is added per language.
			i = dgvRecipeName.SelectedCells[0].RowIndex;
			if (i > (clsOven.LanguageCount - 1))
			{
				dgvRecipeName.SelectedCells[0].Selected = false;
				gbRecipeInformation.Focus();
				return;
			}
			// The language index is set before focus moves to the box, so the key filters use this
			// row's font.
			nLanguageIndex = i;
			// The editor is seeded from the stored name, which may contain a newline, not from the
			// flattened cell text.
			txtEditName.vSetText(clsRecipe.Name[i]);
			szNameOldValue = txtEditName.Text;

			// The name panel belongs to the form, so the group box offset is added. For example,
			// at scale 1 row 1 gives x = 124 + 12 + 110 = 246, y = 59 + 2 + 22 = 83.
			pStartPoint = new Point(dgvRecipeName.Location.X + gbRecipeInformation.Location.X
				+ dgvRecipeName.Columns[0].Width, dgvRecipeName.Location.Y + gbRecipeInformation.Location.Y
				+ dgvRecipeName.Rows[0].Height * i);
			pnlEditName.Location = pStartPoint;
			pnlEditName.Visible = true;
			txtEditName.Focus();
			// Disabling the group box and Save leaves OK as the only way out of the popup.
			gbRecipeInformation.Enabled = false;
			btnSaveRecipe.Enabled = false;
			return;
		}

		/// <summary>
		/// The full text, with its newline, is stored in the recipe. The cell shows the text
		/// flattened to one line.
		/// </summary>
		private void btnAcceptName_Click(object sender, EventArgs e)
		{
			// The grid was disabled while the popup was open, so the selected cell is still the
			// one being edited. Its row is the language index.
			clsRecipe.Name[dgvRecipeName.SelectedCells[0].RowIndex] = txtEditName.szGetText();
			dgvRecipeName.SelectedCells[0].Value = txtEditName.szGetText().Replace('\n', ' ');
			dgvRecipeName.SelectedCells[0].ToolTipText = clsRecipe.Name[dgvRecipeName.SelectedCells[0].RowIndex];
			// Clearing the selection raises SelectionChanged with no cells, which returns without
			// reopening the popup.
			dgvRecipeName.SelectedCells[0].Selected = false;
			pnlEditName.Visible = false;
			gbRecipeInformation.Enabled = true;
			btnSaveRecipe.Enabled = true;
		}

		private void btnAcceptInstr_Click(object sender, EventArgs e)
		{
			// The column gives the stage (column 1 is stage 0), and the row minus nInstRecordIndex
			// gives the language.
			clsRecipe.Stage[dgvRecipeData.SelectedCells[0].ColumnIndex - 1].Instruct[dgvRecipeData.SelectedCells[0].RowIndex - nInstRecordIndex] =
				txtEditInstruction.szGetText();
			// The cell and tooltip show the text as returned. The 42-pixel row with the small font
			// leaves room for its several lines.
			dgvRecipeData.SelectedCells[0].Value = txtEditInstruction.szGetText();
			dgvRecipeData.SelectedCells[0].ToolTipText = txtEditInstruction.szGetText();
			// Clearing the selection lets the next click on the same cell raise SelectionChanged
			// again.
			dgvRecipeData.SelectedCells[0].Selected = false;
			pnlEditInstruction.Visible = false;
			gbRecipeInformation.Enabled = true;
			btnSaveRecipe.Enabled = true;
		}

		private void dgvRecipeData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Clicking a stage header only moves focus to the group box.
			gbRecipeInformation.Focus();
		}

		#region Object clean up
		/// <summary>
		/// Disposes the designer container, which owns the image lists created with it.
		/// </summary>
		private void vDisposeComponents()
		{
			if(null != components)
				components.Dispose();
		}

		/// <summary>
		/// Disposes the designer components before the base form, and still disposes the base form
		/// even if that step throws.
		/// </summary>
		protected override void Dispose(bool bReleaseManagedRessources)
		{
			if(bReleaseManagedRessources)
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
				// When called without managed disposal, only the base form's cleanup runs.
				base.Dispose(false);
			}
		}
		#endregion Object clean up
	}
}
