/*
 * Shows a modal dialog that edits the cleaning section of an ES_CONFIGURATION passed in by the
 * caller, with captions translated from a Jet language database. The constructor builds the
 * controls, then vInitialization opens the database path, translates every caption through
 * szGetText, and copies the stored options into the radio buttons and rinse-time spinner. It then
 * applies the zone-2 and smoothie UI rules. Pressing Save runs vSaveCleaningOptions, which writes
 * the control states back into the stCBRConfig field using the same 0/1/2 codes, and returns
 * DialogResult.OK. Cancel or Escape closes with DialogResult.Cancel and writes nothing.
 */
using System;
using System.Windows;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;

namespace MenuConnect
{
	/// <summary>
	/// Dialog for editing the cleaning options.
	/// </summary>
	public class ES_frmCleaning : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.GroupBox gbClothColor;
        private System.Windows.Forms.RadioButton rbClothBlueColor;
        private System.Windows.Forms.RadioButton rbClothWhiteColor;
        private System.Windows.Forms.RadioButton rbClothNoColor;
        private System.Windows.Forms.GroupBox gbCleaningTools;
        private System.Windows.Forms.RadioButton rbSprayBrushCleaner;
        private System.Windows.Forms.RadioButton rbClothBrushCleaner;
        private System.Windows.Forms.RadioButton rbSprayCleaner;
        private System.Windows.Forms.GroupBox gbPersonalProtection;
        private System.Windows.Forms.RadioButton rbProtectionGloves;
        private System.Windows.Forms.RadioButton rbProtectionGlasses;
        private System.Windows.Forms.RadioButton rbProtectionNone;
        private System.Windows.Forms.GroupBox gbCalibration;
        private System.Windows.Forms.RadioButton rbCalibrationYes;
        private System.Windows.Forms.RadioButton rbCalibrationNo;
        private System.Windows.Forms.GroupBox gbPostSanitationRinse;
        private System.Windows.Forms.RadioButton rbRinseYes;
        private System.Windows.Forms.RadioButton rbRinseNo;
        private System.Windows.Forms.GroupBox gbRinseProfile;
        private System.Windows.Forms.RadioButton rbWaterSavingEnabled;
        private System.Windows.Forms.RadioButton rbWaterSavingDisabled;
        private System.Windows.Forms.Label lblWaterSaving;
        /// <summary>
        /// Rinse time spinner; vLoadCleaningOptions sets its range to 10–40 and falls back to 17
        /// when the stored value is outside that range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRinseTime;
        private System.Windows.Forms.Label lblRinseTime;
        private System.Windows.Forms.GroupBox gbDrainCleaning;
        private System.Windows.Forms.RadioButton rbDrainCleaningYes;
        private System.Windows.Forms.RadioButton rbDrainCleaningNo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Name of the table in the language database that holds the captions; it is used as the
		/// table name in every szGetText query.
		/// </summary>
		private String szLanguage;
        /// <summary>
        /// Folder of the running executable, kept with its trailing backslash so the relative
        /// database path can be appended directly.
        /// </summary>
        private String szApplicationPath;
        /// <summary>
        /// Connection to the language database; vSetUiLanguage opens it and closes it again, and
        /// szGetText only works while it is open.
        /// </summary>
        private OleDbConnection LanguageDBConnection;
        /// <summary>
        /// Replaced by a new command on every szGetText call.
        /// </summary>
        private OleDbCommand OLEDBCommand;
        /// <summary>
        /// Holds the reader from the most recent szGetText call; vSetUiLanguage closes it once all
        /// captions are read.
        /// </summary>
        private OleDbDataReader OLEDBReader;
        private System.Windows.Forms.Label lblUShapedRinseNozzle;
        private System.Windows.Forms.RadioButton rbUShapedRinseNozzleYes;
        private System.Windows.Forms.RadioButton rbUShapedRinseNozzleNo;
        private System.Windows.Forms.Panel pnlWaterSaving;
        private System.Windows.Forms.Panel pnlUShapedRinseNozzle;
        private System.Windows.Forms.GroupBox gbWhipCreamDoor;
        private System.Windows.Forms.RadioButton rbWhipCreamDoorYes;
        private System.Windows.Forms.RadioButton rbWhipCreamDoorNo;
        /// <summary>
        /// Configuration that is read by vLoadCleaningOptions and written by vSaveCleaningOptions;
        /// the zone-2 and smoothie flags in vInitialization also come from it.
        /// </summary>
        private ES_CONFIGURATION stCBRConfig;

        /// <summary>
        /// Construction of the Cleaning Options Form.
        /// </summary>
        /// <param name="_stCBRConfig">Cold Beverage Configuration.</param>
        /// <param name="_szLanguage">UI Language.</param>
        public ES_frmCleaning(ES_CONFIGURATION _stCBRConfig, String _szLanguage)
		{
			// Any failure while building or initializing the form, such as an exception raised by
			// vInitialization, is handled below.
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();		

				// Save input parameter
				stCBRConfig = _stCBRConfig;
				// The language must be stored before vInitialization runs, because the caption
				// lookups read it.
				szLanguage	= _szLanguage;

				// Start the initialization process.
				vInitialization();
			}
			// exception on constuctor
			catch
			{
                // Releases the partly built form before rethrowing, so a failed construction does
                // not leave its controls alive.
                Dispose();
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The finally block makes sure base.Dispose runs even if disposing components throws.
			try
			{
				// destroy of the objects
				if( disposing )
				{
					// Only the designer container is disposed here; the form's controls are
					// released by base.Dispose.
					if(components != null)
					{
						components.Dispose();
					}							
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.gbClothColor = new System.Windows.Forms.GroupBox();
            this.rbClothBlueColor = new System.Windows.Forms.RadioButton();
            this.rbClothWhiteColor = new System.Windows.Forms.RadioButton();
            this.rbClothNoColor = new System.Windows.Forms.RadioButton();
            this.gbCleaningTools = new System.Windows.Forms.GroupBox();
            this.rbSprayBrushCleaner = new System.Windows.Forms.RadioButton();
            this.rbClothBrushCleaner = new System.Windows.Forms.RadioButton();
            this.rbSprayCleaner = new System.Windows.Forms.RadioButton();
            this.gbPersonalProtection = new System.Windows.Forms.GroupBox();
            this.rbProtectionGloves = new System.Windows.Forms.RadioButton();
            this.rbProtectionGlasses = new System.Windows.Forms.RadioButton();
            this.rbProtectionNone = new System.Windows.Forms.RadioButton();
            this.gbCalibration = new System.Windows.Forms.GroupBox();
            this.rbCalibrationYes = new System.Windows.Forms.RadioButton();
            this.rbCalibrationNo = new System.Windows.Forms.RadioButton();
            this.gbPostSanitationRinse = new System.Windows.Forms.GroupBox();
            this.rbRinseYes = new System.Windows.Forms.RadioButton();
            this.rbRinseNo = new System.Windows.Forms.RadioButton();
            this.gbRinseProfile = new System.Windows.Forms.GroupBox();
            this.nudRinseTime = new System.Windows.Forms.NumericUpDown();
            this.lblRinseTime = new System.Windows.Forms.Label();
            this.pnlWaterSaving = new System.Windows.Forms.Panel();
            this.rbWaterSavingDisabled = new System.Windows.Forms.RadioButton();
            this.rbWaterSavingEnabled = new System.Windows.Forms.RadioButton();
            this.lblWaterSaving = new System.Windows.Forms.Label();
            this.pnlUShapedRinseNozzle = new System.Windows.Forms.Panel();
            this.lblUShapedRinseNozzle = new System.Windows.Forms.Label();
            this.rbUShapedRinseNozzleYes = new System.Windows.Forms.RadioButton();
            this.rbUShapedRinseNozzleNo = new System.Windows.Forms.RadioButton();
            this.gbDrainCleaning = new System.Windows.Forms.GroupBox();
            this.rbDrainCleaningYes = new System.Windows.Forms.RadioButton();
            this.rbDrainCleaningNo = new System.Windows.Forms.RadioButton();
            this.gbWhipCreamDoor = new System.Windows.Forms.GroupBox();
            this.rbWhipCreamDoorYes = new System.Windows.Forms.RadioButton();
            this.rbWhipCreamDoorNo = new System.Windows.Forms.RadioButton();
            this.gbClothColor.SuspendLayout();
            this.gbCleaningTools.SuspendLayout();
            this.gbPersonalProtection.SuspendLayout();
            this.gbCalibration.SuspendLayout();
            this.gbPostSanitationRinse.SuspendLayout();
            this.gbRinseProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRinseTime)).BeginInit();
            this.pnlWaterSaving.SuspendLayout();
            this.pnlUShapedRinseNozzle.SuspendLayout();
            this.gbDrainCleaning.SuspendLayout();
            this.gbWhipCreamDoor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(168, 538);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 31);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(245, 538);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(71, 31);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = "Save";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // gbClothColor
            // 
            this.gbClothColor.Controls.Add(this.rbClothBlueColor);
            this.gbClothColor.Controls.Add(this.rbClothWhiteColor);
            this.gbClothColor.Controls.Add(this.rbClothNoColor);
            this.gbClothColor.Location = new System.Drawing.Point(12, 12);
            this.gbClothColor.Name = "gbClothColor";
            this.gbClothColor.Size = new System.Drawing.Size(459, 42);
            this.gbClothColor.TabIndex = 0;
            this.gbClothColor.TabStop = false;
            this.gbClothColor.Text = "Cloth Color Selection";
            // 
            // rbClothBlueColor
            // 
            this.rbClothBlueColor.AutoSize = true;
            this.rbClothBlueColor.Location = new System.Drawing.Point(359, 19);
            this.rbClothBlueColor.Name = "rbClothBlueColor";
            this.rbClothBlueColor.Size = new System.Drawing.Size(53, 17);
            this.rbClothBlueColor.TabIndex = 2;
            this.rbClothBlueColor.Text = "BLUE";
            this.rbClothBlueColor.UseVisualStyleBackColor = true;
            // 
            // rbClothWhiteColor
            // 
            this.rbClothWhiteColor.AutoSize = true;
            this.rbClothWhiteColor.Location = new System.Drawing.Point(164, 19);
            this.rbClothWhiteColor.Name = "rbClothWhiteColor";
            this.rbClothWhiteColor.Size = new System.Drawing.Size(61, 17);
            this.rbClothWhiteColor.TabIndex = 1;
            this.rbClothWhiteColor.Text = "WHITE";
            this.rbClothWhiteColor.UseVisualStyleBackColor = true;
            // 
            // rbClothNoColor
            // 
            this.rbClothNoColor.AutoSize = true;
            this.rbClothNoColor.Checked = true;
            this.rbClothNoColor.Location = new System.Drawing.Point(6, 19);
            this.rbClothNoColor.Name = "rbClothNoColor";
            this.rbClothNoColor.Size = new System.Drawing.Size(81, 17);
            this.rbClothNoColor.TabIndex = 0;
            this.rbClothNoColor.TabStop = true;
            this.rbClothNoColor.Text = "NO COLOR";
            this.rbClothNoColor.UseVisualStyleBackColor = true;
            // 
            // gbCleaningTools
            // 
            this.gbCleaningTools.Controls.Add(this.rbSprayBrushCleaner);
            this.gbCleaningTools.Controls.Add(this.rbClothBrushCleaner);
            this.gbCleaningTools.Controls.Add(this.rbSprayCleaner);
            this.gbCleaningTools.Location = new System.Drawing.Point(12, 60);
            this.gbCleaningTools.Name = "gbCleaningTools";
            this.gbCleaningTools.Size = new System.Drawing.Size(459, 88);
            this.gbCleaningTools.TabIndex = 1;
            this.gbCleaningTools.TabStop = false;
            this.gbCleaningTools.Text = "Cleaning Tools";
            // 
            // rbSprayBrushCleaner
            // 
            this.rbSprayBrushCleaner.AutoSize = true;
            this.rbSprayBrushCleaner.Location = new System.Drawing.Point(6, 65);
            this.rbSprayBrushCleaner.Name = "rbSprayBrushCleaner";
            this.rbSprayBrushCleaner.Size = new System.Drawing.Size(206, 17);
            this.rbSprayBrushCleaner.TabIndex = 2;
            this.rbSprayBrushCleaner.Text = "Spray/Brush with cleaner and sanitizer";
            this.rbSprayBrushCleaner.UseVisualStyleBackColor = true;
            // 
            // rbClothBrushCleaner
            // 
            this.rbClothBrushCleaner.AutoSize = true;
            this.rbClothBrushCleaner.Location = new System.Drawing.Point(6, 42);
            this.rbClothBrushCleaner.Name = "rbClothBrushCleaner";
            this.rbClothBrushCleaner.Size = new System.Drawing.Size(203, 17);
            this.rbClothBrushCleaner.TabIndex = 1;
            this.rbClothBrushCleaner.Text = "Cloth/Brush with cleaner and sanitizer";
            this.rbClothBrushCleaner.UseVisualStyleBackColor = true;
            // 
            // rbSprayCleaner
            // 
            this.rbSprayCleaner.AutoSize = true;
            this.rbSprayCleaner.Checked = true;
            this.rbSprayCleaner.Location = new System.Drawing.Point(6, 19);
            this.rbSprayCleaner.Name = "rbSprayCleaner";
            this.rbSprayCleaner.Size = new System.Drawing.Size(152, 17);
            this.rbSprayCleaner.TabIndex = 0;
            this.rbSprayCleaner.TabStop = true;
            this.rbSprayCleaner.Text = "Spray cleaner and sanitizer";
            this.rbSprayCleaner.UseVisualStyleBackColor = true;
            // 
            // gbPersonalProtection
            // 
            this.gbPersonalProtection.Controls.Add(this.rbProtectionGloves);
            this.gbPersonalProtection.Controls.Add(this.rbProtectionGlasses);
            this.gbPersonalProtection.Controls.Add(this.rbProtectionNone);
            this.gbPersonalProtection.Location = new System.Drawing.Point(12, 154);
            this.gbPersonalProtection.Name = "gbPersonalProtection";
            this.gbPersonalProtection.Size = new System.Drawing.Size(459, 49);
            this.gbPersonalProtection.TabIndex = 2;
            this.gbPersonalProtection.TabStop = false;
            this.gbPersonalProtection.Text = "Personal Protection";
            // 
            // rbProtectionGloves
            // 
            this.rbProtectionGloves.AutoSize = true;
            this.rbProtectionGloves.Location = new System.Drawing.Point(359, 19);
            this.rbProtectionGloves.Name = "rbProtectionGloves";
            this.rbProtectionGloves.Size = new System.Drawing.Size(58, 17);
            this.rbProtectionGloves.TabIndex = 2;
            this.rbProtectionGloves.Text = "Gloves";
            this.rbProtectionGloves.UseVisualStyleBackColor = true;
            // 
            // rbProtectionGlasses
            // 
            this.rbProtectionGlasses.AutoSize = true;
            this.rbProtectionGlasses.Location = new System.Drawing.Point(164, 19);
            this.rbProtectionGlasses.Name = "rbProtectionGlasses";
            this.rbProtectionGlasses.Size = new System.Drawing.Size(153, 17);
            this.rbProtectionGlasses.TabIndex = 1;
            this.rbProtectionGlasses.Text = "Safety Glasses And Gloves";
            this.rbProtectionGlasses.UseVisualStyleBackColor = true;
            // 
            // rbProtectionNone
            // 
            this.rbProtectionNone.AutoSize = true;
            this.rbProtectionNone.Checked = true;
            this.rbProtectionNone.Location = new System.Drawing.Point(6, 19);
            this.rbProtectionNone.Name = "rbProtectionNone";
            this.rbProtectionNone.Size = new System.Drawing.Size(51, 17);
            this.rbProtectionNone.TabIndex = 0;
            this.rbProtectionNone.TabStop = true;
            this.rbProtectionNone.Text = "None";
            this.rbProtectionNone.UseVisualStyleBackColor = true;
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.rbCalibrationYes);
            this.gbCalibration.Controls.Add(this.rbCalibrationNo);
            this.gbCalibration.Location = new System.Drawing.Point(12, 209);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(459, 48);
            this.gbCalibration.TabIndex = 3;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Post Cleaning Calibration";
            // 
            // rbCalibrationYes
            // 
            this.rbCalibrationYes.AutoSize = true;
            this.rbCalibrationYes.Location = new System.Drawing.Point(164, 19);
            this.rbCalibrationYes.Name = "rbCalibrationYes";
            this.rbCalibrationYes.Size = new System.Drawing.Size(43, 17);
            this.rbCalibrationYes.TabIndex = 1;
            this.rbCalibrationYes.Text = "Yes";
            this.rbCalibrationYes.UseVisualStyleBackColor = true;
            // 
            // rbCalibrationNo
            // 
            this.rbCalibrationNo.AutoSize = true;
            this.rbCalibrationNo.Checked = true;
            this.rbCalibrationNo.Location = new System.Drawing.Point(6, 19);
            this.rbCalibrationNo.Name = "rbCalibrationNo";
            this.rbCalibrationNo.Size = new System.Drawing.Size(39, 17);
            this.rbCalibrationNo.TabIndex = 0;
            this.rbCalibrationNo.TabStop = true;
            this.rbCalibrationNo.Text = "No";
            this.rbCalibrationNo.UseVisualStyleBackColor = true;
            // 
            // gbPostSanitationRinse
            // 
            this.gbPostSanitationRinse.Controls.Add(this.rbRinseYes);
            this.gbPostSanitationRinse.Controls.Add(this.rbRinseNo);
            this.gbPostSanitationRinse.Location = new System.Drawing.Point(12, 263);
            this.gbPostSanitationRinse.Name = "gbPostSanitationRinse";
            this.gbPostSanitationRinse.Size = new System.Drawing.Size(459, 48);
            this.gbPostSanitationRinse.TabIndex = 4;
            this.gbPostSanitationRinse.TabStop = false;
            this.gbPostSanitationRinse.Text = "Post Sanitation Rinse";
            // 
            // rbRinseYes
            // 
            this.rbRinseYes.AutoSize = true;
            this.rbRinseYes.Location = new System.Drawing.Point(164, 19);
            this.rbRinseYes.Name = "rbRinseYes";
            this.rbRinseYes.Size = new System.Drawing.Size(43, 17);
            this.rbRinseYes.TabIndex = 1;
            this.rbRinseYes.Text = "Yes";
            this.rbRinseYes.UseVisualStyleBackColor = true;
            // 
            // rbRinseNo
            // 
            this.rbRinseNo.AutoSize = true;
            this.rbRinseNo.Checked = true;
            this.rbRinseNo.Location = new System.Drawing.Point(6, 19);
            this.rbRinseNo.Name = "rbRinseNo";
            this.rbRinseNo.Size = new System.Drawing.Size(39, 17);
            this.rbRinseNo.TabIndex = 0;
            this.rbRinseNo.TabStop = true;
            this.rbRinseNo.Text = "No";
            this.rbRinseNo.UseVisualStyleBackColor = true;
            // 
            // gbRinseProfile
            // 
            this.gbRinseProfile.Controls.Add(this.nudRinseTime);
            this.gbRinseProfile.Controls.Add(this.lblRinseTime);
            this.gbRinseProfile.Controls.Add(this.pnlWaterSaving);
            this.gbRinseProfile.Controls.Add(this.pnlUShapedRinseNozzle);
            this.gbRinseProfile.Location = new System.Drawing.Point(12, 425);
            this.gbRinseProfile.Name = "gbRinseProfile";
            this.gbRinseProfile.Size = new System.Drawing.Size(459, 107);
            this.gbRinseProfile.TabIndex = 5;
            this.gbRinseProfile.TabStop = false;
            this.gbRinseProfile.Text = "Rinse Profile";
            // 
            // nudRinseTime
            // 
            this.nudRinseTime.Location = new System.Drawing.Point(147, 19);
            this.nudRinseTime.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nudRinseTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudRinseTime.Name = "nudRinseTime";
            this.nudRinseTime.Size = new System.Drawing.Size(59, 20);
            this.nudRinseTime.TabIndex = 4;
            this.nudRinseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRinseTime.Value = new decimal(new int[] {
            17,
            0,
            0,
            0});
            // 
            // lblRinseTime
            // 
            this.lblRinseTime.AutoSize = true;
            this.lblRinseTime.Location = new System.Drawing.Point(6, 21);
            this.lblRinseTime.Name = "lblRinseTime";
            this.lblRinseTime.Size = new System.Drawing.Size(60, 13);
            this.lblRinseTime.TabIndex = 3;
            this.lblRinseTime.Text = "Rinse Time";
            // 
            // pnlWaterSaving
            // 
            this.pnlWaterSaving.BackColor = System.Drawing.Color.Transparent;
            this.pnlWaterSaving.Controls.Add(this.rbWaterSavingDisabled);
            this.pnlWaterSaving.Controls.Add(this.rbWaterSavingEnabled);
            this.pnlWaterSaving.Controls.Add(this.lblWaterSaving);
            this.pnlWaterSaving.Location = new System.Drawing.Point(0, 44);
            this.pnlWaterSaving.Name = "pnlWaterSaving";
            this.pnlWaterSaving.Size = new System.Drawing.Size(459, 20);
            this.pnlWaterSaving.TabIndex = 6;
            // 
            // rbWaterSavingDisabled
            // 
            this.rbWaterSavingDisabled.AutoSize = true;
            this.rbWaterSavingDisabled.Checked = true;
            this.rbWaterSavingDisabled.Location = new System.Drawing.Point(164, 1);
            this.rbWaterSavingDisabled.Name = "rbWaterSavingDisabled";
            this.rbWaterSavingDisabled.Size = new System.Drawing.Size(66, 17);
            this.rbWaterSavingDisabled.TabIndex = 0;
            this.rbWaterSavingDisabled.TabStop = true;
            this.rbWaterSavingDisabled.Text = "Disabled";
            this.rbWaterSavingDisabled.UseVisualStyleBackColor = true;
            // 
            // rbWaterSavingEnabled
            // 
            this.rbWaterSavingEnabled.AutoSize = true;
            this.rbWaterSavingEnabled.Location = new System.Drawing.Point(278, 1);
            this.rbWaterSavingEnabled.Name = "rbWaterSavingEnabled";
            this.rbWaterSavingEnabled.Size = new System.Drawing.Size(64, 17);
            this.rbWaterSavingEnabled.TabIndex = 1;
            this.rbWaterSavingEnabled.Text = "Enabled";
            this.rbWaterSavingEnabled.UseVisualStyleBackColor = true;
            // 
            // lblWaterSaving
            // 
            this.lblWaterSaving.AutoSize = true;
            this.lblWaterSaving.Location = new System.Drawing.Point(6, 3);
            this.lblWaterSaving.Name = "lblWaterSaving";
            this.lblWaterSaving.Size = new System.Drawing.Size(72, 13);
            this.lblWaterSaving.TabIndex = 2;
            this.lblWaterSaving.Text = "Water Saving";
            // 
            // pnlUShapedRinseNozzle
            // 
            this.pnlUShapedRinseNozzle.BackColor = System.Drawing.Color.Transparent;
            this.pnlUShapedRinseNozzle.Controls.Add(this.lblUShapedRinseNozzle);
            this.pnlUShapedRinseNozzle.Controls.Add(this.rbUShapedRinseNozzleYes);
            this.pnlUShapedRinseNozzle.Controls.Add(this.rbUShapedRinseNozzleNo);
            this.pnlUShapedRinseNozzle.Location = new System.Drawing.Point(0, 70);
            this.pnlUShapedRinseNozzle.Name = "pnlUShapedRinseNozzle";
            this.pnlUShapedRinseNozzle.Size = new System.Drawing.Size(459, 20);
            this.pnlUShapedRinseNozzle.TabIndex = 7;
            // 
            // lblUShapedRinseNozzle
            // 
            this.lblUShapedRinseNozzle.AutoSize = true;
            this.lblUShapedRinseNozzle.Location = new System.Drawing.Point(6, 3);
            this.lblUShapedRinseNozzle.Name = "lblUShapedRinseNozzle";
            this.lblUShapedRinseNozzle.Size = new System.Drawing.Size(120, 13);
            this.lblUShapedRinseNozzle.TabIndex = 5;
            this.lblUShapedRinseNozzle.Text = "U-Shaped Rinse Nozzle";
            // 
            // rbUShapedRinseNozzleYes
            // 
            this.rbUShapedRinseNozzleYes.AutoSize = true;
            this.rbUShapedRinseNozzleYes.Location = new System.Drawing.Point(278, 1);
            this.rbUShapedRinseNozzleYes.Name = "rbUShapedRinseNozzleYes";
            this.rbUShapedRinseNozzleYes.Size = new System.Drawing.Size(43, 17);
            this.rbUShapedRinseNozzleYes.TabIndex = 3;
            this.rbUShapedRinseNozzleYes.Text = "Yes";
            this.rbUShapedRinseNozzleYes.UseVisualStyleBackColor = true;
            // 
            // rbUShapedRinseNozzleNo
            // 
            this.rbUShapedRinseNozzleNo.AutoSize = true;
            this.rbUShapedRinseNozzleNo.Checked = true;
            this.rbUShapedRinseNozzleNo.Location = new System.Drawing.Point(164, 1);
            this.rbUShapedRinseNozzleNo.Name = "rbUShapedRinseNozzleNo";
            this.rbUShapedRinseNozzleNo.Size = new System.Drawing.Size(39, 17);
            this.rbUShapedRinseNozzleNo.TabIndex = 2;
            this.rbUShapedRinseNozzleNo.TabStop = true;
            this.rbUShapedRinseNozzleNo.Text = "No";
            this.rbUShapedRinseNozzleNo.UseVisualStyleBackColor = true;
            // 
            // gbDrainCleaning
            // 
            this.gbDrainCleaning.Controls.Add(this.rbDrainCleaningYes);
            this.gbDrainCleaning.Controls.Add(this.rbDrainCleaningNo);
            this.gbDrainCleaning.Location = new System.Drawing.Point(12, 317);
            this.gbDrainCleaning.Name = "gbDrainCleaning";
            this.gbDrainCleaning.Size = new System.Drawing.Size(459, 48);
            this.gbDrainCleaning.TabIndex = 5;
            this.gbDrainCleaning.TabStop = false;
            this.gbDrainCleaning.Text = "Drain Cleaning";
            // 
            // rbDrainCleaningYes
            // 
            this.rbDrainCleaningYes.AutoSize = true;
            this.rbDrainCleaningYes.Location = new System.Drawing.Point(164, 19);
            this.rbDrainCleaningYes.Name = "rbDrainCleaningYes";
            this.rbDrainCleaningYes.Size = new System.Drawing.Size(43, 17);
            this.rbDrainCleaningYes.TabIndex = 1;
            this.rbDrainCleaningYes.Text = "Yes";
            this.rbDrainCleaningYes.UseVisualStyleBackColor = true;
            // 
            // rbDrainCleaningNo
            // 
            this.rbDrainCleaningNo.AutoSize = true;
            this.rbDrainCleaningNo.Checked = true;
            this.rbDrainCleaningNo.Location = new System.Drawing.Point(6, 19);
            this.rbDrainCleaningNo.Name = "rbDrainCleaningNo";
            this.rbDrainCleaningNo.Size = new System.Drawing.Size(39, 17);
            this.rbDrainCleaningNo.TabIndex = 0;
            this.rbDrainCleaningNo.TabStop = true;
            this.rbDrainCleaningNo.Text = "No";
            this.rbDrainCleaningNo.UseVisualStyleBackColor = true;
            // 
            // gbWhipCreamDoor
            // 
            this.gbWhipCreamDoor.Controls.Add(this.rbWhipCreamDoorYes);
            this.gbWhipCreamDoor.Controls.Add(this.rbWhipCreamDoorNo);
            this.gbWhipCreamDoor.Location = new System.Drawing.Point(12, 371);
            this.gbWhipCreamDoor.Name = "gbWhipCreamDoor";
            this.gbWhipCreamDoor.Size = new System.Drawing.Size(459, 48);
            this.gbWhipCreamDoor.TabIndex = 7;
            this.gbWhipCreamDoor.TabStop = false;
            this.gbWhipCreamDoor.Text = "Whip Cream Door";
            // 
            // rbWhipCreamDoorYes
            // 
            this.rbWhipCreamDoorYes.AutoSize = true;
            this.rbWhipCreamDoorYes.Location = new System.Drawing.Point(164, 19);
            this.rbWhipCreamDoorYes.Name = "rbWhipCreamDoorYes";
            this.rbWhipCreamDoorYes.Size = new System.Drawing.Size(43, 17);
            this.rbWhipCreamDoorYes.TabIndex = 1;
            this.rbWhipCreamDoorYes.Text = "Yes";
            this.rbWhipCreamDoorYes.UseVisualStyleBackColor = true;
            // 
            // rbWhipCreamDoorNo
            // 
            this.rbWhipCreamDoorNo.AutoSize = true;
            this.rbWhipCreamDoorNo.Checked = true;
            this.rbWhipCreamDoorNo.Location = new System.Drawing.Point(6, 19);
            this.rbWhipCreamDoorNo.Name = "rbWhipCreamDoorNo";
            this.rbWhipCreamDoorNo.Size = new System.Drawing.Size(39, 17);
            this.rbWhipCreamDoorNo.TabIndex = 0;
            this.rbWhipCreamDoorNo.TabStop = true;
            this.rbWhipCreamDoorNo.Text = "No";
            this.rbWhipCreamDoorNo.UseVisualStyleBackColor = true;
            // 
            // ES_frmCleaning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(483, 581);
            this.Controls.Add(this.gbWhipCreamDoor);
            this.Controls.Add(this.gbDrainCleaning);
            this.Controls.Add(this.gbRinseProfile);
            this.Controls.Add(this.gbPostSanitationRinse);
            this.Controls.Add(this.gbCalibration);
            this.Controls.Add(this.gbPersonalProtection);
            this.Controls.Add(this.gbCleaningTools);
            this.Controls.Add(this.gbClothColor);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmCleaning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cleaning Options";
            this.gbClothColor.ResumeLayout(false);
            this.gbClothColor.PerformLayout();
            this.gbCleaningTools.ResumeLayout(false);
            this.gbCleaningTools.PerformLayout();
            this.gbPersonalProtection.ResumeLayout(false);
            this.gbPersonalProtection.PerformLayout();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            this.gbPostSanitationRinse.ResumeLayout(false);
            this.gbPostSanitationRinse.PerformLayout();
            this.gbRinseProfile.ResumeLayout(false);
            this.gbRinseProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRinseTime)).EndInit();
            this.pnlWaterSaving.ResumeLayout(false);
            this.pnlWaterSaving.PerformLayout();
            this.pnlUShapedRinseNozzle.ResumeLayout(false);
            this.pnlUShapedRinseNozzle.PerformLayout();
            this.gbDrainCleaning.ResumeLayout(false);
            this.gbDrainCleaning.PerformLayout();
            this.gbWhipCreamDoor.ResumeLayout(false);
            this.gbWhipCreamDoor.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// This method initializes the Cleaning Options Form.
        /// </summary>
		private void vInitialization()
		{
            // Initialize the database.
            LanguageDBConnection = new OleDbConnection();

            // Get the path of the application folder.
            szApplicationPath = Application.ExecutablePath;
            // Finds the last backslash in the full executable path. For "C:\App\Menu.exe" the
            // index is 6.
            int index = szApplicationPath.LastIndexOf('\\');
            // Remove(index + 1) keeps the folder and its trailing backslash, giving "C:\App\" in
            // the example above. If the path had no backslash, index would be -1 and the result
            // would be an empty string.
            szApplicationPath = szApplicationPath.Remove(index + 1);

            // Generate the connection string to the database.
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + @"ES\AppDatabase\ES_Language.mdb";

            // Make sure that all the elements contain the appropriate languge
            // text.
            vSetUiLanguage();

            // Load the cleaning options.
            vLoadCleaningOptions();

            // This block runs after vLoadCleaningOptions, so its forced "Yes" for the whip cream
            // door overrides the stored value. Because the button is set here, Save will write
            // true. The disabled groups keep their loaded values, and Save still writes them back
            // unchanged.
            if (1 == stCBRConfig.zone2CleaningOption)
            {
                // The cloth, tool, protection and whip cream door choices cannot be edited in this
                // mode.
                gbClothColor.Enabled = false;
                gbCleaningTools.Enabled = false;
                gbPersonalProtection.Enabled = false;
                gbWhipCreamDoor.Enabled = false;
                rbWhipCreamDoorYes.Checked = true;
                // Only the U-shaped nozzle row is locked; the water saving row in the same group
                // stays editable.
                pnlUShapedRinseNozzle.Enabled = false;
            }

            // Removes the U-shaped nozzle row and closes the gap it leaves. The panel is 20 high,
            // so the rinse profile group goes from 107 to 87, and the form and both buttons move
            // up by 20. The buttons go from Y 538 to 518.
            if (1 == stCBRConfig.SmoothieUiType)
            {
                pnlUShapedRinseNozzle.Visible = false;
                // The panel is hidden rather than removed, so its Size.Height is still 20 and can
                // be used for the other adjustments.
                gbRinseProfile.Size = new Size(gbRinseProfile.Size.Width,
                    gbRinseProfile.Size.Height - pnlUShapedRinseNozzle.Size.Height);
                this.Size = new Size(this.Size.Width,
                    this.Size.Height - pnlUShapedRinseNozzle.Size.Height);
                btnAccept.Location = new Point(btnAccept.Location.X, 
                    btnAccept.Location.Y - pnlUShapedRinseNozzle.Size.Height);
                btnCancel.Location = new Point(btnCancel.Location.X,
                    btnCancel.Location.Y - pnlUShapedRinseNozzle.Size.Height);
            }
		}

        /// <summary>
        /// This method sets the elements in the Cleaning Options Form to the
        /// appropriate language.
        /// </summary>
        private void vSetUiLanguage()
        {
            // Receives the form caption before it is assigned to this.Text.
            String szText;
            // A failed open is only reported. The lookups still run, and each one then fails
            // inside szGetText and keeps the control's name as its caption.
            try
            {
                LanguageDBConnection.Open();
            }
            catch (Exception e)
            {
                // Shows the error message to the user without stopping the dialog from opening.
                MessageBox.Show(e.Message);
            }

            // Set the form name.
            szText = szGetText(szLanguage, this.Name);
            // Each caption is looked up by the control's designer Name, so renaming a control
            // changes its lookup key in the language table.
            this.Text = szText;

            // Set the localized text appropriately.
            btnAccept.Text = szGetText(szLanguage, btnAccept.Name);
            // The Cancel button is translated here as well; translating only changes its text, not
            // its DialogResult.
            btnCancel.Text = szGetText(szLanguage, btnCancel.Name);

            // Group box titles use their own Names as keys.
            gbCalibration.Text = szGetText(szLanguage, gbCalibration.Name);
            gbCleaningTools.Text = szGetText(szLanguage, gbCleaningTools.Name);
            gbClothColor.Text = szGetText(szLanguage, gbClothColor.Name);
            gbPersonalProtection.Text = szGetText(szLanguage, gbPersonalProtection.Name);
            gbPostSanitationRinse.Text = szGetText(szLanguage, gbPostSanitationRinse.Name);
            gbRinseProfile.Text = szGetText(szLanguage, gbRinseProfile.Name);
            gbDrainCleaning.Text = szGetText(szLanguage, gbDrainCleaning.Name);
            gbWhipCreamDoor.Text = szGetText(szLanguage, gbWhipCreamDoor.Name);

            // The labels inside the rinse profile group use their own Names as keys.
            lblRinseTime.Text = szGetText(szLanguage, lblRinseTime.Name);
            lblWaterSaving.Text = szGetText(szLanguage, lblWaterSaving.Name);
            lblUShapedRinseNozzle.Text = szGetText(szLanguage, lblUShapedRinseNozzle.Name);

            // Radio buttons share labels such as "Yes" and "No" but have separate keys, one per
            // control Name.
            rbCalibrationNo.Text = szGetText(szLanguage, rbCalibrationNo.Name);
            rbCalibrationYes.Text = szGetText(szLanguage, rbCalibrationYes.Name);
            rbClothBlueColor.Text = szGetText(szLanguage, rbClothBlueColor.Name);
            rbClothBrushCleaner.Text = szGetText(szLanguage, rbClothBrushCleaner.Name);
            rbClothNoColor.Text = szGetText(szLanguage, rbClothNoColor.Name);
            rbClothWhiteColor.Text = szGetText(szLanguage, rbClothWhiteColor.Name);
            rbProtectionGlasses.Text = szGetText(szLanguage, rbProtectionGlasses.Name);
            rbProtectionGloves.Text = szGetText(szLanguage, rbProtectionGloves.Name);
            rbProtectionNone.Text = szGetText(szLanguage, rbProtectionNone.Name);
            rbRinseNo.Text = szGetText(szLanguage, rbRinseNo.Name);
            rbRinseYes.Text = szGetText(szLanguage, rbRinseYes.Name);
            rbSprayBrushCleaner.Text = szGetText(szLanguage, rbSprayBrushCleaner.Name);
            rbSprayCleaner.Text = szGetText(szLanguage, rbSprayCleaner.Name);
            rbWaterSavingDisabled.Text = szGetText(szLanguage, rbWaterSavingDisabled.Name);
            rbWaterSavingEnabled.Text = szGetText(szLanguage, rbWaterSavingEnabled.Name);
            rbUShapedRinseNozzleNo.Text = szGetText(szLanguage, rbUShapedRinseNozzleNo.Name);
            rbUShapedRinseNozzleYes.Text = szGetText(szLanguage, rbUShapedRinseNozzleYes.Name);
            rbDrainCleaningNo.Text = szGetText(szLanguage, rbDrainCleaningNo.Name);
            rbDrainCleaningYes.Text = szGetText(szLanguage, rbDrainCleaningYes.Name);
            rbWhipCreamDoorNo.Text = szGetText(szLanguage, rbWhipCreamDoorNo.Name);
            rbWhipCreamDoorYes.Text = szGetText(szLanguage, rbWhipCreamDoorYes.Name);

            // Close Database
            if (OLEDBReader != null)
            {
                // Only the last reader is still referenced here, so only that reader is closed
                // before the connection.
                if (!OLEDBReader.IsClosed)
                {
                    OLEDBReader.Close();
                }
            }
            // Closes the connection once all captions are loaded; szGetText cannot be used again
            // until the connection is reopened.
            LanguageDBConnection.Close();
        }

        /// <summary>
        /// This method returns the localized text from the language database
        /// based on the text ID.
        /// </summary>
        /// <param name="szLanguage">The selected language table.</param>
        /// <param name="szTextId">The Text ID that determines which row in the
        /// language table to read.</param>
        /// <returns>The text that is localized.</returns>
        private string szGetText(String szLanguage, String szTextId)
        {
            // Holds either the translated text or, on any failure, the text ID itself.
            String szReadLine;
            // Any error inside this block makes the method return the ID as the text. This covers
            // a missing table, a closed connection, no matching row, or a null translation.
            try
            {
                // Generate the SQL command.
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") +
                                              "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                // The key is the text ID with "2:" in front, so a control named btnAccept is
                // looked up as "2:btnAccept". OLE DB binds the ? marker by position, so the
                // parameter name is not used.
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "2:" + szTextId);

                // Initialize the reader.
                OLEDBReader = OLEDBCommand.ExecuteReader();

                // Read from the reader.
                OLEDBReader.Read();
                // The return value of Read() is not checked. When no row matches, GetString throws
                // and the catch block supplies the fallback.
                szReadLine = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                // If the table does not exist, do not try to localize the text.
                szReadLine = szTextId;
            }
            // The result is never null; at worst the caller gets back the ID it passed in.
            return szReadLine;
        }


        /// <summary>
        /// This method loads the cleaning options from the configuration.
        /// </summary>
        private void vLoadCleaningOptions()
        {
            // These limits must agree with the literals 10 and 40 in the range check below.
            int iMaxRinseTime = 40;
            int iMinRinseTime = 10;
            int iDefaultRinseTime = 17;

            // Cloth color codes: 2 is blue, 1 is white, and anything else, including out-of-range
            // values, selects no color.
            if (2 == stCBRConfig.CleaningOptions.ClothColor)
            {   // Blue cloth
                rbClothBlueColor.Checked = true;
            }
            else if (1 == stCBRConfig.CleaningOptions.ClothColor)
            {   // White cloth
                rbClothWhiteColor.Checked = true;
            }
            else
            {   // No cloth
                rbClothNoColor.Checked = true;
            }

            // Cleaning tool codes: 2 is spray/brush, 1 is cloth/brush, and any other value selects
            // spray only.
            if (2 == stCBRConfig.CleaningOptions.CleaningTools)
            {   // Spray brush cleaner
                rbSprayBrushCleaner.Checked = true;
            }
            else if (1 == stCBRConfig.CleaningOptions.CleaningTools)
            {   // Brush cleaner
                rbClothBrushCleaner.Checked = true;
            }
            else
            {   // Spray cleaner
                rbSprayCleaner.Checked = true;
            }

            // Protection codes: 2 is gloves, 1 is glasses and gloves, and any other value selects
            // none.
            if (2 == stCBRConfig.CleaningOptions.PersonalProtection)
            {   // Gloves
                rbProtectionGloves.Checked = true;
            }
            else if (1 == stCBRConfig.CleaningOptions.PersonalProtection)
            {   // Glasses and gloves
                rbProtectionGlasses.Checked = true;
            }
            else
            {   // No protection
                rbProtectionNone.Checked = true;
            }

            // Checking one button of a pair clears the other automatically, because both sit in
            // the same group box.
            if (true == stCBRConfig.CleaningOptions.PostCleaningCalibration)
            {
                rbCalibrationYes.Checked = true;
            }
            else
            {
                rbCalibrationNo.Checked = true;
            }

            if (true == stCBRConfig.CleaningOptions.PostSanitationRinse)
            {
                rbRinseYes.Checked = true;
            }
            else
            {
                rbRinseNo.Checked = true;
            }

            // The maximum is set before the minimum, and both before Value, so the value being
            // assigned is always checked against the final range.
            nudRinseTime.Maximum = (decimal)iMaxRinseTime;
            nudRinseTime.Minimum = (decimal)iMinRinseTime;
            // A stored 25 is shown as 25. A stored 0 or 50 shows the default of 17, and Save will
            // then write 17 back.
            if (stCBRConfig.RinseTime >= 10 && stCBRConfig.RinseTime <= 40)
            {
                nudRinseTime.Value = (decimal)stCBRConfig.RinseTime;
            }
            else
            {
                nudRinseTime.Value = (decimal)iDefaultRinseTime;
            }

            // The two water saving buttons share a panel, which makes them one radio group
            // separate from the nozzle buttons in the other panel.
            if (true == stCBRConfig.CleaningOptions.WaterSavingEnabled)
            {
                rbWaterSavingEnabled.Checked = true;
            }
            else
            {
                rbWaterSavingDisabled.Checked = true;
            }

            // The U-shaped nozzle buttons live in their own panel inside the same group box, so
            // they form a separate radio group.
            if (true == stCBRConfig.CleaningOptions.UShapedRinseNozzle)
            {
                rbUShapedRinseNozzleYes.Checked = true;
            }
            else
            {
                rbUShapedRinseNozzleNo.Checked = true;
            }

            // The drain cleaning choice is a plain yes/no pair in its own group box.
            if (true == stCBRConfig.CleaningOptions.DrainCleaning)
            {
                rbDrainCleaningYes.Checked = true;
            }
            else
            {
                rbDrainCleaningNo.Checked = true;
            }

            // In zone-2 mode vInitialization overrides whatever is set here.
            if (true == stCBRConfig.CleaningOptions.WhipCreamDoorEnabled)
            {
                rbWhipCreamDoorYes.Checked = true;
            }
            else
            {
                rbWhipCreamDoorNo.Checked = true;
            }
        }

        /// <summary>
        /// This method saves the cleaning options to the configuration.
        /// </summary>
        private void vSaveCleaningOptions()
        {
            // Uses the inverse of the load mapping, so reopening the dialog after saving shows the
            // same selection.
            if (true == rbClothBlueColor.Checked)
            {
                stCBRConfig.CleaningOptions.ClothColor = 2;
            }
            else if (true == rbClothWhiteColor.Checked)
            {
                stCBRConfig.CleaningOptions.ClothColor = 1;
            }
            else
            {
                stCBRConfig.CleaningOptions.ClothColor = 0;
            }

            // Cleaning tool codes are written back as 2, 1 or 0, matching vLoadCleaningOptions.
            if (true == rbSprayBrushCleaner.Checked)
            {
                stCBRConfig.CleaningOptions.CleaningTools = 2;
            }
            else if (true == rbClothBrushCleaner.Checked)
            {
                stCBRConfig.CleaningOptions.CleaningTools = 1;
            }
            else
            {
                stCBRConfig.CleaningOptions.CleaningTools = 0;
            }

            // Protection codes are written back as 2, 1 or 0, matching vLoadCleaningOptions.
            if (true == rbProtectionGloves.Checked)
            {
                stCBRConfig.CleaningOptions.PersonalProtection = 2;
            }
            else if (true == rbProtectionGlasses.Checked)
            {
                stCBRConfig.CleaningOptions.PersonalProtection = 1;
            }
            else
            {
                stCBRConfig.CleaningOptions.PersonalProtection = 0;
            }

            // Each yes/no option is saved as the Checked state of its "Yes" button.
            stCBRConfig.CleaningOptions.PostCleaningCalibration = rbCalibrationYes.Checked;
            stCBRConfig.CleaningOptions.PostSanitationRinse = rbRinseYes.Checked;

            // The spinner keeps its value within 10–40, so the value always fits in a signed byte
            // (-128 to 127).
            decimal decRinseTime = nudRinseTime.Value;
            // Convert.ToSByte rounds a decimal to the nearest whole number, so a value of 17 is
            // stored as 17.
            stCBRConfig.RinseTime = Convert.ToSByte(decRinseTime);

            // Water saving is saved from its "Enabled" button.
            stCBRConfig.CleaningOptions.WaterSavingEnabled = rbWaterSavingEnabled.Checked;
            stCBRConfig.CleaningOptions.UShapedRinseNozzle = rbUShapedRinseNozzleYes.Checked;
            stCBRConfig.CleaningOptions.DrainCleaning = rbDrainCleaningYes.Checked;
            // The whip cream door is saved from its "Yes" button.
            stCBRConfig.CleaningOptions.WhipCreamDoorEnabled = rbWhipCreamDoorYes.Checked;
        }

        /// <summary>
        /// This is the accept button for the Cleaning Options Form.
        /// When this button is clicked, the cleaning options are saved and
        /// the form is closed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            // Save cleaning options.
            vSaveCleaningOptions();

            // Setting DialogResult closes a modal dialog and tells the caller that the
            // configuration was updated. Cancel never reaches vSaveCleaningOptions.
            DialogResult = DialogResult.OK;
        }

    }
}
