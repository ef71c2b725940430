/*
 * Edits a device configuration held in a shared byte buffer obtained from
 * Module1.pucMkAppGetKeyBuff, using a fixed-size modal dialog. The constructor builds the
 * controls, then vInitialization decodes the buffer into them: a 140×32 one-bit splash image from
 * the first 560 bytes, a three-nibble key code, a big-endian preheat ADC reading, four checksum
 * bytes, and flag bytes of a profile record at offset 31504. Checking a temperature-unit radio
 * button converts the preheat value and reloads the ready-band list. Only the Ok button writes
 * back, through vSaveConfiguration, using the inverse of each decoding; Cancel leaves the buffer
 * as it was.
 */
namespace MenuConnect
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class MK_frm402SConfiguration : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblKeyCode;
        private System.Windows.Forms.Label lblPreheat;
        private System.Windows.Forms.Label lblReadyBand;
        private System.Windows.Forms.Label lblManualMode;
        private System.Windows.Forms.Label lblProgramProtect;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnNewImage;
        private System.Windows.Forms.Button btnDefaultImage;
        private System.Windows.Forms.PictureBox picSplashImage;
        /// <summary>
        /// Preheat value in whichever unit is checked. The designer range is 0 to 999, and
        /// vValidatePreheatValue enforces narrower limits for each unit.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPreheat;
        /// <summary>
        /// Ready-band choices, always 13 entries. The designer supplies the first texts, and
        /// vSetTempUnit replaces them with the unit's table. The stored byte is the selected index
        /// plus one.
        /// </summary>
        private System.Windows.Forms.ComboBox comReadyBand;
        private System.Windows.Forms.CheckBox cbProgramProtect;
        private System.Windows.Forms.CheckBox cbManualMode;
        private System.Windows.Forms.RadioButton rbTempC;
        private System.Windows.Forms.RadioButton rbTempF;
        /// <summary>
        /// Key code as up to three hex digits, one per low nibble of buffer bytes 612 to 614.
        /// </summary>
        private System.Windows.Forms.TextBox txtKeyCode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private LineControl clsSeparatorLine;
        private System.Windows.Forms.Label lblCheckSum;
        private System.Windows.Forms.PictureBox picOvenImage;
        private System.Windows.Forms.Label lblOvenType;
        private System.Windows.Forms.RadioButton rbOvenType1stGen;
        private System.Windows.Forms.RadioButton rbOvenType2ndGen;
        private System.Windows.Forms.Panel pnlTempUnit;
        public System.Windows.Forms.Panel pnlOvenType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Index 0 is shown for the second-generation oven type and index 1 for the first.
        /// </summary>
        private System.Windows.Forms.ImageList lstOvenTypeImages;
        private System.Windows.Forms.CheckBox cbScreenSaverEnabled;
        /// <summary>
        /// Working copy of the splash image, always 140×32 when set by this form.
        /// vSaveConfiguration encodes it back into the buffer. It is built by vInitialization or
        /// vSetDefaultSplashScreen, or loaded from a file by vGetNewSplashScreen.
        /// </summary>
        private System.Drawing.Bitmap bmpMenuKeyLogo;

        public MK_frm402SConfiguration()
            : base()
        {
            // If building the controls or reading the buffer throws, the partly built form is
            // disposed before the exception is rethrown to the caller.
            try
            {
                this.InitializeComponent();
                this.vInitialization();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void DisposeComponents()
        {
            // Compares against null, the default of an interface type. The container exists only
            // once InitializeComponent has run.
            if (this.components != default(System.IDisposable))
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Designer-style layout. The rest of the code relies on several settings made here.
        /// nudPreheat has a maximum of 999. txtKeyCode is limited to three characters and starts as
        /// "001". There are 13 ready-band items, and the file dialog is filtered to .bmp. The
        /// second-generation radio is checked before its handler is attached, so no event fires.
        /// The screen-saver checkbox is hidden. AutoScaleMode is None, leaving all scaling to
        /// vUiDpiScale. btnCancel carries DialogResult.Cancel so it closes the dialog by itself;
        /// btnAccept closes it only through its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = default(System.ComponentModel.ComponentResourceManager);

            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frm402SConfiguration));
            this.lblKeyCode = new System.Windows.Forms.Label();
            this.lblPreheat = new System.Windows.Forms.Label();
            this.lblReadyBand = new System.Windows.Forms.Label();
            this.lblManualMode = new System.Windows.Forms.Label();
            this.lblProgramProtect = new System.Windows.Forms.Label();
            this.lblImage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.btnDefaultImage = new System.Windows.Forms.Button();
            this.picSplashImage = new System.Windows.Forms.PictureBox();
            this.nudPreheat = new System.Windows.Forms.NumericUpDown();
            this.comReadyBand = new System.Windows.Forms.ComboBox();
            this.cbProgramProtect = new System.Windows.Forms.CheckBox();
            this.cbManualMode = new System.Windows.Forms.CheckBox();
            this.rbTempC = new System.Windows.Forms.RadioButton();
            this.rbTempF = new System.Windows.Forms.RadioButton();
            this.txtKeyCode = new System.Windows.Forms.TextBox();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.lblCheckSum = new System.Windows.Forms.Label();
            this.picOvenImage = new System.Windows.Forms.PictureBox();
            this.lblOvenType = new System.Windows.Forms.Label();
            this.rbOvenType1stGen = new System.Windows.Forms.RadioButton();
            this.rbOvenType2ndGen = new System.Windows.Forms.RadioButton();
            this.pnlTempUnit = new System.Windows.Forms.Panel();
            this.pnlOvenType = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstOvenTypeImages = new System.Windows.Forms.ImageList(this.components);
            this.clsSeparatorLine = new MenuConnect.LineControl();
            this.cbScreenSaverEnabled = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSplashImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreheat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOvenImage)).BeginInit();
            this.pnlTempUnit.SuspendLayout();
            this.pnlOvenType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKeyCode
            // 
            this.lblKeyCode.AutoSize = true;
            System.Drawing.Point location = new Point(12, 81);
            this.lblKeyCode.Location = location;
            this.lblKeyCode.Name = "lblKeyCode";
            System.Drawing.Size size = new System.Drawing.Size(50, 13);
            this.lblKeyCode.Size = size;
            this.lblKeyCode.TabIndex = 12;
            this.lblKeyCode.Text = "KeyCode";
            // 
            // lblPreheat
            // 
            this.lblPreheat.AutoSize = true;
            this.lblPreheat.Location = new System.Drawing.Point(12, 106);
            this.lblPreheat.Name = "lblPreheat";
            this.lblPreheat.Size = new System.Drawing.Size(45, 13);
            this.lblPreheat.TabIndex = 13;
            this.lblPreheat.Text = "Preheat";
            // 
            // lblReadyBand
            // 
            this.lblReadyBand.AutoSize = true;
            this.lblReadyBand.Location = new System.Drawing.Point(12, 133);
            this.lblReadyBand.Name = "lblReadyBand";
            this.lblReadyBand.Size = new System.Drawing.Size(65, 13);
            this.lblReadyBand.TabIndex = 14;
            this.lblReadyBand.Text = "Ready Band";
            // 
            // lblManualMode
            // 
            this.lblManualMode.AutoSize = true;
            this.lblManualMode.Location = new System.Drawing.Point(12, 177);
            this.lblManualMode.Name = "lblManualMode";
            this.lblManualMode.Size = new System.Drawing.Size(70, 13);
            this.lblManualMode.TabIndex = 15;
            this.lblManualMode.Text = "Manual Mode";
            // 
            // lblProgramProtect
            // 
            this.lblProgramProtect.AutoSize = true;
            this.lblProgramProtect.Location = new System.Drawing.Point(12, 200);
            this.lblProgramProtect.Name = "lblProgramProtect";
            this.lblProgramProtect.Size = new System.Drawing.Size(99, 13);
            this.lblProgramProtect.TabIndex = 16;
            this.lblProgramProtect.Text = "Program Protection";
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(12, 247);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(107, 13);
            this.lblImage.TabIndex = 17;
            this.lblImage.Text = "Splash Screen Image";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 24);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(102, 318);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(67, 24);
            this.btnAccept.TabIndex = 10;
            this.btnAccept.Text = "Ok";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnNewImage
            // 
            this.btnNewImage.Location = new System.Drawing.Point(225, 276);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(67, 24);
            this.btnNewImage.TabIndex = 9;
            this.btnNewImage.Text = "New";
            this.btnNewImage.UseVisualStyleBackColor = true;
            this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
            // 
            // btnDefaultImage
            // 
            this.btnDefaultImage.Location = new System.Drawing.Point(152, 276);
            this.btnDefaultImage.Name = "btnDefaultImage";
            this.btnDefaultImage.Size = new System.Drawing.Size(67, 24);
            this.btnDefaultImage.TabIndex = 8;
            this.btnDefaultImage.Text = "Default";
            this.btnDefaultImage.UseVisualStyleBackColor = true;
            this.btnDefaultImage.Click += new System.EventHandler(this.btnDefaultImage_Click);
            // 
            // picSplashImage
            // 
            this.picSplashImage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.picSplashImage.Location = new System.Drawing.Point(152, 238);
            this.picSplashImage.Name = "picSplashImage";
            this.picSplashImage.Size = new System.Drawing.Size(140, 32);
            this.picSplashImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSplashImage.TabIndex = 10;
            this.picSplashImage.TabStop = false;
            // 
            // nudPreheat
            // 
            this.nudPreheat.Location = new System.Drawing.Point(152, 104);
            this.nudPreheat.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudPreheat.Name = "nudPreheat";
            this.nudPreheat.Size = new System.Drawing.Size(64, 20);
            this.nudPreheat.TabIndex = 2;
            this.nudPreheat.Validated += new System.EventHandler(nudPreheat_Validated);
            // 
            // comReadyBand
            // 
            this.comReadyBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comReadyBand.FormattingEnabled = true;
            this.comReadyBand.Items.AddRange(new object[] {
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "65",
            "70",
            "75"});
            this.comReadyBand.Location = new System.Drawing.Point(152, 130);
            this.comReadyBand.Name = "comReadyBand";
            this.comReadyBand.Size = new System.Drawing.Size(64, 21);
            this.comReadyBand.TabIndex = 3;
            // 
            // cbProgramProtect
            // 
            this.cbProgramProtect.AutoSize = true;
            this.cbProgramProtect.Location = new System.Drawing.Point(152, 199);
            this.cbProgramProtect.Name = "cbProgramProtect";
            this.cbProgramProtect.Size = new System.Drawing.Size(64, 17);
            this.cbProgramProtect.TabIndex = 7;
            this.cbProgramProtect.Text = "Enabled";
            this.cbProgramProtect.UseVisualStyleBackColor = true;
            // 
            // cbManualMode
            // 
            this.cbManualMode.AutoSize = true;
            this.cbManualMode.Location = new System.Drawing.Point(152, 176);
            this.cbManualMode.Name = "cbManualMode";
            this.cbManualMode.Size = new System.Drawing.Size(64, 17);
            this.cbManualMode.TabIndex = 6;
            this.cbManualMode.Text = "Enabled";
            this.cbManualMode.UseVisualStyleBackColor = true;
            // 
            // rbTempC
            // 
            this.rbTempC.AutoSize = true;
            this.rbTempC.Location = new System.Drawing.Point(19, 1);
            this.rbTempC.Name = "rbTempC";
            this.rbTempC.Size = new System.Drawing.Size(32, 17);
            this.rbTempC.TabIndex = 4;
            this.rbTempC.Text = "C";
            this.rbTempC.UseVisualStyleBackColor = true;
            this.rbTempC.CheckedChanged += new System.EventHandler(rbTemp_CheckedChanged);
            // 
            // rbTempF
            // 
            this.rbTempF.AutoSize = true;
            this.rbTempF.Location = new System.Drawing.Point(57, 1);
            this.rbTempF.Name = "rbTempF";
            this.rbTempF.Size = new System.Drawing.Size(31, 17);
            this.rbTempF.TabIndex = 5;
            this.rbTempF.Text = "F";
            this.rbTempF.UseVisualStyleBackColor = true;
            this.rbTempF.CheckedChanged += new System.EventHandler(rbTemp_CheckedChanged);
            // 
            // txtKeyCode
            // 
            this.txtKeyCode.Location = new System.Drawing.Point(152, 78);
            this.txtKeyCode.MaxLength = 3;
            this.txtKeyCode.Name = "txtKeyCode";
            this.txtKeyCode.Size = new System.Drawing.Size(64, 20);
            this.txtKeyCode.TabIndex = 1;
            this.txtKeyCode.Text = "001";
            this.txtKeyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtKeyCode_KeyPress);
            this.txtKeyCode.Validated += new System.EventHandler(txtKeyCode_Validated);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Bmp Files|*.bmp";
            // 
            // lblCheckSum
            // 
            this.lblCheckSum.AutoSize = true;
            this.lblCheckSum.Location = new System.Drawing.Point(241, 81);
            this.lblCheckSum.Name = "lblCheckSum";
            this.lblCheckSum.Size = new System.Drawing.Size(54, 13);
            this.lblCheckSum.TabIndex = 19;
            this.lblCheckSum.Text = "CS - 0000";
            // 
            // picOvenImage
            // 
            this.picOvenImage.Location = new System.Drawing.Point(71, 12);
            this.picOvenImage.Name = "picOvenImage";
            this.picOvenImage.Size = new System.Drawing.Size(197, 37);
            this.picOvenImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOvenImage.TabIndex = 20;
            this.picOvenImage.TabStop = false;
            // 
            // lblOvenType
            // 
            this.lblOvenType.AutoSize = true;
            this.lblOvenType.Location = new System.Drawing.Point(12, 57);
            this.lblOvenType.Name = "lblOvenType";
            this.lblOvenType.Size = new System.Drawing.Size(60, 13);
            this.lblOvenType.TabIndex = 21;
            this.lblOvenType.Text = "Oven Type";
            // 
            // rbOvenType1stGen
            // 
            this.rbOvenType1stGen.AutoSize = true;
            this.rbOvenType1stGen.Location = new System.Drawing.Point(26, 1);
            this.rbOvenType1stGen.Name = "rbOvenType1stGen";
            this.rbOvenType1stGen.Size = new System.Drawing.Size(65, 17);
            this.rbOvenType1stGen.TabIndex = 22;
            this.rbOvenType1stGen.Text = "1     Gen";
            this.rbOvenType1stGen.UseVisualStyleBackColor = true;
            this.rbOvenType1stGen.CheckedChanged += new System.EventHandler(rbOvenType1stGen_CheckedChanged);
            // 
            // rbOvenType2ndGen
            // 
            this.rbOvenType2ndGen.AutoSize = true;
            this.rbOvenType2ndGen.Checked = true;
            this.rbOvenType2ndGen.Location = new System.Drawing.Point(118, 1);
            this.rbOvenType2ndGen.Name = "rbOvenType2ndGen";
            this.rbOvenType2ndGen.Size = new System.Drawing.Size(68, 17);
            this.rbOvenType2ndGen.TabIndex = 23;
            this.rbOvenType2ndGen.TabStop = true;
            this.rbOvenType2ndGen.Text = "2      Gen";
            this.rbOvenType2ndGen.UseVisualStyleBackColor = true;
            this.rbOvenType2ndGen.CheckedChanged += new System.EventHandler(rbOvenType2ndGen_CheckedChanged);
            // 
            // pnlTempUnit
            // 
            this.pnlTempUnit.Controls.Add(this.rbTempC);
            this.pnlTempUnit.Controls.Add(this.rbTempF);
            this.pnlTempUnit.Location = new System.Drawing.Point(225, 103);
            this.pnlTempUnit.Name = "pnlTempUnit";
            this.pnlTempUnit.Size = new System.Drawing.Size(95, 20);
            this.pnlTempUnit.TabIndex = 24;
            // 
            // pnlOvenType
            // 
            this.pnlOvenType.Controls.Add(this.label2);
            this.pnlOvenType.Controls.Add(this.label1);
            this.pnlOvenType.Controls.Add(this.rbOvenType2ndGen);
            this.pnlOvenType.Controls.Add(this.rbOvenType1stGen);
            this.pnlOvenType.Location = new System.Drawing.Point(126, 54);
            this.pnlOvenType.Name = "pnlOvenType";
            this.pnlOvenType.Size = new System.Drawing.Size(194, 20);
            this.pnlOvenType.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(143, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 10);
            this.label2.TabIndex = 27;
            this.label2.Text = "nd";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(51, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 10);
            this.label1.TabIndex = 26;
            this.label1.Text = "st";
            // 
            // lstOvenTypeImages
            // 
            this.lstOvenTypeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstOvenTypeImages.ImageStream")));
            this.lstOvenTypeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lstOvenTypeImages.Images.SetKeyName(0, "larger screen.png");
            this.lstOvenTypeImages.Images.SetKeyName(1, "small display.png");
            // 
            // clsSeparatorLine
            // 
            this.clsSeparatorLine.LineColor = System.Drawing.SystemColors.ButtonShadow;
            this.clsSeparatorLine.Location = new System.Drawing.Point(12, 306);
            this.clsSeparatorLine.Name = "clsSeparatorLine";
            this.clsSeparatorLine.Size = new System.Drawing.Size(308, 6);
            this.clsSeparatorLine.TabIndex = 18;
            this.clsSeparatorLine.TabStop = false;
            // 
            // cbScreenSaverEnabled
            // 
            this.cbScreenSaverEnabled.AutoSize = true;
            this.cbScreenSaverEnabled.Location = new System.Drawing.Point(248, 323);
            this.cbScreenSaverEnabled.Name = "cbScreenSaverEnabled";
            this.cbScreenSaverEnabled.Size = new System.Drawing.Size(131, 17);
            this.cbScreenSaverEnabled.TabIndex = 26;
            this.cbScreenSaverEnabled.Text = "Screen Saver Enabled";
            this.cbScreenSaverEnabled.UseVisualStyleBackColor = true;
            this.cbScreenSaverEnabled.Visible = false;
            // 
            // MK_frm402SConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            size = new Size(332, 354);
            this.ClientSize = size;
            this.Controls.Add(this.cbScreenSaverEnabled);
            this.Controls.Add(this.lblOvenType);
            this.Controls.Add(this.picOvenImage);
            this.Controls.Add(this.lblCheckSum);
            this.Controls.Add(this.clsSeparatorLine);
            this.Controls.Add(this.txtKeyCode);
            this.Controls.Add(this.cbManualMode);
            this.Controls.Add(this.cbProgramProtect);
            this.Controls.Add(this.comReadyBand);
            this.Controls.Add(this.nudPreheat);
            this.Controls.Add(this.picSplashImage);
            this.Controls.Add(this.btnNewImage);
            this.Controls.Add(this.btnDefaultImage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.lblProgramProtect);
            this.Controls.Add(this.lblManualMode);
            this.Controls.Add(this.lblReadyBand);
            this.Controls.Add(this.lblPreheat);
            this.Controls.Add(this.lblKeyCode);
            this.Controls.Add(this.pnlTempUnit);
            this.Controls.Add(this.pnlOvenType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MK_frm402SConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MenuKey2 - 402s Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.picSplashImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPreheat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOvenImage)).EndInit();
            this.pnlTempUnit.ResumeLayout(false);
            this.pnlTempUnit.PerformLayout();
            this.pnlOvenType.ResumeLayout(false);
            this.pnlOvenType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must run after InitializeComponent, because setting control values here raises their
        /// already-wired change events. It reads every field from the buffer and ends by scaling
        /// the layout.
        /// </summary>
        private unsafe void vInitialization()
        {
            int i = default(int);
            string strText = default(string);

            // The unit buttons get their degree signs here, replacing the plain letters set by the
            // designer.
            rbTempC.Text = "°C";
            rbTempF.Text = "°F";

            byte* pucKeyBuff = Module1.pucMkAppGetKeyBuff();

            short s, u;

            // The profile record is read only by byte offset from this pointer. Offset 0 is the
            // unit, 1 manual mode, 2 protection, 5 ready band, 6 oven type and 7 screen saver.
            _MK_MK2_PROFILE* pMk2p = (_MK_MK2_PROFILE*)(pucKeyBuff + 31504);

            byte* pu = pucKeyBuff;

            // The image is stored column by column: 140 columns of 4 bytes, 560 bytes from the
            // start of the buffer. Within a column, byte k covers rows 8k to 8k+7, most
            // significant bit on top, and a set bit is black. For example, a first byte of 0x81
            // makes pixels (0,0) and (0,7) black and rows 1 to 6 of column 0 white.
            bmpMenuKeyLogo = new Bitmap(140, 32);

            for (int x = 0; x < 140; x++)
            {
                for (int y = 0; y < 4; y++)
                {
                    u = *pu++;

                    for (i = 0; i < 8; i++)
                    {
                        if ((u & 0x80) != 0)
                        {
                            bmpMenuKeyLogo.SetPixel(x, y * 8 + i, System.Drawing.Color.Black);
                        }
                        else
                        {
                            bmpMenuKeyLogo.SetPixel(x, y * 8 + i, System.Drawing.Color.White);
                        }
                        // Shifting moves the next bit into the 0x80 position. Bits pushed above
                        // the low byte of the short are never tested.
                        u <<= 1;
                    }
                }
            }

            picSplashImage.Image = bmpMenuKeyLogo;

            // Joins the low nibbles of bytes 612 (least significant), 613 and 614 into a 12-bit
            // code. Bytes 5, 0x0A and 1 give 0x1A5, shown as "1a5". Bytes 1, 0 and 0 give 1, shown
            // as "001" after the padding below.
            s = (short)(((*(pucKeyBuff + 612)) & 15) | (((*(pucKeyBuff + 613)) << 4) & 240) | (((*(pucKeyBuff + 614)) << 8) & 3840));

            // Pads to three hex digits. At 256 and above no prefix is added, and the null string
            // joins as empty.
            if (s < 16) strText = "00";
            else if (s < 256) strText = "0";
            strText = strText + Convert.ToString(s, 16);

            txtKeyCode.Text = strText;

            // Byte 0 of the profile selects the unit: 0 is Fahrenheit and anything else Celsius.
            // Checking the button fires rbTemp_CheckedChanged, which rebuilds the ready-band list
            // from that unit's table. The preheat box still holds 0 at that point, so it stays 0.
            // The stored preheat is loaded only afterwards, which is why this order matters.
            if ((*(sbyte*)pMk2p) == 0)
            {
                rbTempF.Checked = true;
            }
            else
            {
                rbTempC.Checked = true;
            }

            // Preheat is a big-endian ADC reading, with byte 624 high and 625 low. For example,
            // 0x01 and 0x90 give 400.
            s = (short)(*(pucKeyBuff + 624) << 8);
            s += (short)*(pucKeyBuff + 625);

            if (rbTempF.Checked == true)
            {
                // Converted readings outside 212 to 525 °F, or outside 100 to 275 °C below, are
                // shown as 0 instead.
                u = Module1.swMkAppAdcToFahrenheit(s);

                if (u >= 212 && u <= 525)
                {
                    nudPreheat.Value = u;
                }
                else
                {
                    nudPreheat.Value = 0;
                }
            }
            else
            {
                u = Module1.swMkAppAdcToCelsius(s);

                if (u >= 100 && u <= 275)
                {
                    nudPreheat.Value = u;
                }
                else
                {
                    nudPreheat.Value = 0;
                }
            }

            // Byte 5 is a one-based band number. Subtracting one and comparing as unsigned rejects
            // 0 and negatives (they wrap to huge values) as well as anything past the item count,
            // all in one test. Values 1 to 13 select indices 0 to 12; anything else selects index
            // 6.
            if (((uint)(*((sbyte*)pMk2p + 5) - 1) < (uint)comReadyBand.Items.Count))
            {
                comReadyBand.SelectedIndex = *((sbyte*)pMk2p + 5) - 1;
            }
            else
            {
                comReadyBand.SelectedIndex = 6;
            }

            // Manual mode is stored inverted: 0 means enabled, and the save writes 1 when the box
            // is unchecked.
            if (0 == *((sbyte*)pMk2p + 1))
            {
                cbManualMode.Checked = true;
            }
            else
            {
                cbManualMode.Checked = false;
            }

            // Only the exact value 1 turns protection on. Any other byte shows it off and is saved
            // back as 0.
            if (1 == *((sbyte*)pMk2p + 2))
            {
                cbProgramProtect.Checked = true;
            }
            else
            {
                cbProgramProtect.Checked = false;
            }

            // Each of bytes 608 to 611 is appended as uppercase hex with no padding, so values
            // below 16 add a single digit. For example, 0x0A, 0x03, 0xFF and 0x10 show as "CS -
            // A3FF10". The label is for display only; the save does not write these bytes.
            strText = "CS - ";
            strText += Convert.ToString(*(pucKeyBuff + 608), 16).ToUpper();
            strText += Convert.ToString(*(pucKeyBuff + 609), 16).ToUpper();
            strText += Convert.ToString(*(pucKeyBuff + 610), 16).ToUpper();
            strText += Convert.ToString(*(pucKeyBuff + 611), 16).ToUpper();

            lblCheckSum.Text = strText;

            // The picture is set explicitly here. The second-generation button is already checked
            // by the designer, so checking it again raises no event to update the picture.
            if (1 == *((sbyte*)pMk2p + 6))
            {
                rbOvenType2ndGen.Checked = true;
                picOvenImage.Image = lstOvenTypeImages.Images[0];
            }
            else
            {
                rbOvenType1stGen.Checked = true;
                picOvenImage.Image = lstOvenTypeImages.Images[1];
            }

            // The screen-saver checkbox is hidden, yet its byte is loaded here and written by the
            // save, so the value survives a round trip.
            if (1 == *((sbyte*)pMk2p + 7))
            {
                cbScreenSaverEnabled.Checked = true;
            }
            else
            {
                cbScreenSaverEnabled.Checked = false;
            }

            // Scaling runs last and multiplies the designer positions and sizes once.
            this.vUiDpiScale();
        }

        /// <summary>
        /// Runs whenever a unit button becomes checked. It converts the preheat value from the
        /// previous unit to the new one by way of an ADC reading. It then refills the ready-band
        /// list with the 13 strings of the new unit's table while keeping the selected index. For
        /// example, switching to °C with 400 shown converts 400 °F to ADC and then to Celsius.
        /// </summary>
        private unsafe void vSetTempUnit()
        {
            byte** pucTempBand = default(byte**);
            int i = default(int), ind = default(int);
            short s = default(short), u = default(short);
            byte* pc;
            string strText = null;

            u = (short)nudPreheat.Value;

            if (rbTempC.Checked == true)
            {
                pucTempBand = Module1.pucMkAppGetMenuKey2TempBandC();

                // The test uses the Fahrenheit range because the box still holds the old
                // Fahrenheit value. Anything outside it, including 0, becomes 0.
                if (u >= 212 && u <= 525)
                {
                    s = Module1.swMkAppFahrenheitToAdc(u);
                    s = Module1.swMkAppAdcToCelsius(s);
                    nudPreheat.Value = s;
                }
                else
                {
                    // i is still 0 here, so this clears the value.
                    nudPreheat.Value = i;
                }
            }
            else if (rbTempF.Checked == true)
            {
                pucTempBand = Module1.pucMkAppGetMenuKey2TempBandF();

                if (u >= 100 && u <= 275)
                {
                    s = Module1.swMkAppCelsiusToAdc(u);
                    s = Module1.swMkAppAdcToFahrenheit(s);

                    // A result of 211 would fall just below the Fahrenheit minimum of 212 used on
                    // load and in validation, so it is raised to 212.
                    if (s == 211) s = 212;

                    nudPreheat.Value = s;
                }
                else
                {
                    nudPreheat.Value = i;
                }
            }

            // The index is saved before Clear resets the selection and restored afterwards. It
            // stays valid because exactly 13 items are added back. On the first call from
            // vInitialization nothing is selected yet, so -1 is restored.
            ind = comReadyBand.SelectedIndex;

            comReadyBand.Items.Clear();

            for (i = 0; i < 13; i++)
            {
                // Each table entry points to a null-terminated byte string, copied one byte per
                // character. The loop assumes the table holds at least 13 entries.
                pc = *pucTempBand++;
                strText = "";

                while (*pc != 0)
                {
                    strText += (char)*pc++;
                }

                comReadyBand.Items.Add(strText);
            }

            comReadyBand.SelectedIndex = ind;
        }

        /// <summary>
        /// Runs after the preheat box is validated, and 0 always passes unchanged. A value above
        /// the unit's maximum (275 °C or 525 °F) is clamped to that maximum. A value below the
        /// minimum (100 °C or 212 °F) is reset to 0. Both cases show a message and return focus to
        /// the box. For example, in °F, 530 becomes 525 and 150 becomes 0.
        /// </summary>
        private unsafe void vValidatePreheatValue()
        {
            int iHigh = 275;
            int iLow = 100;

            int iLimitHigh = 525;
            int iLimitLow = 212;

            int iValue = (int)nudPreheat.Value;

            short s;

            if (rbTempC.Checked == true)
            {
                if (iValue == 0)
                {
                    s = (short)0;
                }
                else if (iValue > iHigh)
                {
                    MessageBox.Show("Value is High");
                    nudPreheat.Value = iHigh;
                    s = (short)iHigh;
                    nudPreheat.Focus();
                }
                else if (iValue < iLow)
                {
                    MessageBox.Show("Value is Low");
                    nudPreheat.Value = 0;
                    s = (short)0;
                    nudPreheat.Focus();
                }
                else
                {
                    s = (short)iValue;
                }
            }
            else
            {
                if (iValue == 0)
                {
                    s = (short)0;
                }
                else if (iValue > iLimitHigh)
                {
                    MessageBox.Show("Value is High");
                    nudPreheat.Value = iLimitHigh;
                    s = (short)iLimitHigh;
                    nudPreheat.Focus();
                }
                else if (iValue < iLimitLow)
                {
                    MessageBox.Show("Value is Low");
                    nudPreheat.Value = 0;
                    s = (short)0;
                    nudPreheat.Focus();
                }
                else
                {
                    s = (short)iValue;
                }
            }
        }

        /// <summary>
        /// Writes every edited field back into the key buffer, using the inverse of the encodings
        /// read by vInitialization. Only btnAccept_Click calls it, so Cancel discards all edits.
        /// </summary>
        private unsafe void vSaveConfiguration()
        {
            _MK_MK2_PROFILE* pMk2p;

            short s;
            byte sBuffer;

            byte* pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            byte* pu;
            pMk2p = (_MK_MK2_PROFILE*)(pucKeyBuff + 31504);

            int i = default(int), ii = default(int), iii = default(int);

            if (rbOvenType2ndGen.Checked == true)
            {
                *((sbyte*)pMk2p + 6) = (sbyte)1;
            }
            else
            {
                *((sbyte*)pMk2p + 6) = (sbyte)0;
            }

            // The text is parsed as hexadecimal, and its three low nibbles are spread over bytes
            // 612 to 614. For example, "123" gives 0x123 and stores 3, 2 and 1.
            s = Convert.ToInt16(txtKeyCode.Text, 16);

            *(sbyte*)(pucKeyBuff + 612) = (sbyte)(s & 15);
            *(sbyte*)(pucKeyBuff + 613) = (sbyte)((s >> 4) & 15);
            *(sbyte*)(pucKeyBuff + 614) = (sbyte)((s >> 8) & 15);

            // Writes 1 for Celsius and 0 for Fahrenheit, matching the load, which treats any
            // nonzero byte as Celsius.
            if (rbTempC.Checked == true)
            {
                *((sbyte*)pMk2p) = 1;
            }
            else
            {
                *((sbyte*)pMk2p) = 0;
            }

            short u;

            // Converts the value with the currently checked unit and stores the ADC result
            // big-endian in bytes 624 and 625. The ready-band index plus one then goes to profile
            // byte 5.
            u = (short)nudPreheat.Value;

            if (rbTempC.Checked == true)
            {
                s = Module1.swMkAppCelsiusToAdc(u);
            }
            else
            {
                s = Module1.swMkAppFahrenheitToAdc(u);
            }

            *(sbyte*)(pucKeyBuff + 624) = (sbyte)((s >> 8) & 255);
            *(sbyte*)(pucKeyBuff + 625) = (sbyte)(s & 255);

            *((sbyte*)pMk2p + 5) = (sbyte)(comReadyBand.SelectedIndex + 1);

            // Inverted as on load, so a checked box writes 0.
            if (cbManualMode.Checked == true)
            {
                *((sbyte*)pMk2p + 1) = (sbyte)0;
            }
            else
            {
                *((sbyte*)pMk2p + 1) = (sbyte)1;
            }

            if (cbProgramProtect.Checked == true)
            {
                *((sbyte*)pMk2p + 2) = (sbyte)1;
            }
            else
            {
                *((sbyte*)pMk2p + 2) = (sbyte)0;
            }

            // Re-encodes the bitmap into the first 560 bytes, the exact inverse of the decoding in
            // vInitialization. Only a pure black pixel (R, G and B all 0) sets a bit; every other
            // color clears it. For example, a column whose top pixel alone is black writes 0x80
            // followed by three zero bytes.
            pu = pucKeyBuff;
            Color clrPixel;

            for (iii = 0; iii < 140; iii++)
            {
                for (i = 0; i < 4; i++)
                {
                    sBuffer = (byte)0;

                    for (ii = 0; ii < 8; ii++)
                    {
                        clrPixel = bmpMenuKeyLogo.GetPixel(iii, i * 8 + ii);
                        // Shifting before adding puts the top pixel of each group of eight into
                        // the most significant bit.
                        sBuffer <<= 1;
                        if (clrPixel.R == 0 && clrPixel.B == 0 && clrPixel.G == 0) sBuffer += 1;
                    }

                    *pu++ = sBuffer;
                }
            }

            if (cbScreenSaverEnabled.Checked == true)
            {
                *((sbyte*)pMk2p + 7) = (sbyte)1;
            }
            else
            {
                *((sbyte*)pMk2p + 7) = (sbyte)0;
            }
        }

        /// <summary>
        /// Replaces the working image with the chosen file only if it is exactly 140×32 and one bit
        /// per pixel, indexed. Otherwise it shows a message and keeps the current image. For such a
        /// file, GetPixel returns palette colors, so the save sets a bit wherever the palette entry
        /// is pure black. Nothing reaches the buffer until Ok is pressed.
        /// </summary>
        private void vGetNewSplashScreen()
        {
            Bitmap bmpImage = null;

            if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bmpImage = (Bitmap)Image.FromFile(dlgOpenFile.FileName, true);

                if (bmpImage.Width != 140 || bmpImage.Height != 32)
                {
                    MessageBox.Show("Wrong Image Size");
                }
                else if (bmpImage.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
                {
                    MessageBox.Show("Wrong Pixel Format");
                }
                else
                {
                    bmpMenuKeyLogo = bmpImage;
                    picSplashImage.Image = bmpMenuKeyLogo;
                }
            }
        }

        /// <summary>
        /// Builds the image from the 560-byte logo returned by Module1.pucMkAppGetZenneniaLogo. It
        /// uses the same column-wise, top-bit-first decoding as vInitialization, and the key buffer
        /// is not changed until Ok is pressed.
        /// </summary>
        private unsafe void vSetDefaultSplashScreen()
        {
            int i = default(int), ii = default(int), iii = default(int);
            byte sBuffer;

            byte* pucKeyBuff = Module1.pucMkAppGetZenneniaLogo();

            bmpMenuKeyLogo = new Bitmap(140, 32);

            for (iii = 0; iii < 140; iii++)
            {
                for (ii = 0; ii < 4; ii++)
                {
                    sBuffer = *pucKeyBuff++;

                    for (i = 0; i < 8; i++)
                    {
                        if ((sBuffer & 0x80) != 0)
                        {
                            bmpMenuKeyLogo.SetPixel(iii, ii * 8 + i, System.Drawing.Color.Black);
                        }
                        else
                        {
                            bmpMenuKeyLogo.SetPixel(iii, ii * 8 + i, System.Drawing.Color.White);
                        }
                        sBuffer <<= 1;
                    }
                }
            }

            picSplashImage.Image = bmpMenuKeyLogo;
        }

        /// <summary>
        /// Multiplies sizes and positions by Module1's horizontal and vertical factors, truncating
        /// to whole pixels. At 1.25, btnAccept moves from (102, 318) to (127, 397) and grows from
        /// 67×24 to 83×30. It returns at once when both factors are 1.0. Each call multiplies the
        /// current values again, so it is meant to run once.
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorScale = Module1.fGetHorizontalScale();
            float fVerScale = Module1.fGetVerticalScale();
            Size size = default(System.Drawing.Size);
            Point location = default(System.Drawing.Point);

            if (fHorScale == (float)1.0 && fVerScale == (float)1.0)
            {
                return;
            }

            // Scales the whole form Size, borders included, not just the client area.
            size.Width = (int)(Size.Width * fHorScale);
            size.Height = (int)(Size.Height * fVerScale);
            Size = size;

            size.Width = (int)(btnAccept.Size.Width * fHorScale);
            size.Height = (int)(btnAccept.Size.Height * fVerScale);
            btnAccept.Size = size;
            location.X = (int)(btnAccept.Location.X * fHorScale);
            location.Y = (int)(btnAccept.Location.Y * fVerScale);
            btnAccept.Location = location;

            size.Width = (int)(btnCancel.Size.Width * fHorScale);
            size.Height = (int)(btnCancel.Size.Height * fVerScale);
            btnCancel.Size = size;
            location.X = (int)(btnCancel.Location.X * fHorScale);
            location.Y = (int)(btnCancel.Location.Y * fVerScale);
            btnCancel.Location = location;

            size.Width = (int)(btnDefaultImage.Size.Width * fHorScale);
            size.Height = (int)(btnDefaultImage.Size.Height * fVerScale);
            btnDefaultImage.Size = size;
            location.X = (int)(btnDefaultImage.Location.X * fHorScale);
            location.Y = (int)(btnDefaultImage.Location.Y * fVerScale);
            btnDefaultImage.Location = location;

            size.Width = (int)(btnNewImage.Size.Width * fHorScale);
            size.Height = (int)(btnNewImage.Size.Height * fVerScale);
            btnNewImage.Size = size;
            location.X = (int)(btnNewImage.Location.X * fHorScale);
            location.Y = (int)(btnNewImage.Location.Y * fVerScale);
            btnNewImage.Location = location;

            size.Width = (int)(clsSeparatorLine.Size.Width * fHorScale);
            size.Height = (int)(clsSeparatorLine.Size.Height * fVerScale);
            clsSeparatorLine.Size = size;
            location.X = (int)(clsSeparatorLine.Location.X * fHorScale);
            location.Y = (int)(clsSeparatorLine.Location.Y * fVerScale);
            clsSeparatorLine.Location = location;

            size.Width = (int)(txtKeyCode.Size.Width * fHorScale);
            size.Height = (int)(txtKeyCode.Size.Height * fVerScale);
            txtKeyCode.Size = size;
            location.X = (int)(txtKeyCode.Location.X * fHorScale);
            location.Y = (int)(txtKeyCode.Location.Y * fVerScale);
            txtKeyCode.Location = location;

            size.Width = (int)(nudPreheat.Size.Width * fHorScale);
            size.Height = (int)(nudPreheat.Size.Height * fVerScale);
            nudPreheat.Size = size;
            location.X = (int)(nudPreheat.Location.X * fHorScale);
            location.Y = (int)(nudPreheat.Location.Y * fVerScale);
            nudPreheat.Location = location;

            size.Width = (int)(comReadyBand.Size.Width * fHorScale);
            size.Height = (int)(comReadyBand.Size.Height * fVerScale);
            comReadyBand.Size = size;
            location.X = (int)(comReadyBand.Location.X * fHorScale);
            location.Y = (int)(comReadyBand.Location.Y * fVerScale);
            comReadyBand.Location = location;

            size.Width = (int)(picSplashImage.Size.Width * fHorScale);
            size.Height = (int)(picSplashImage.Size.Height * fVerScale);
            picSplashImage.Size = size;
            location.X = (int)(picSplashImage.Location.X * fHorScale);
            location.Y = (int)(picSplashImage.Location.Y * fVerScale);
            picSplashImage.Location = location;

            size.Width = (int)(picOvenImage.Size.Width * fHorScale);
            size.Height = (int)(picOvenImage.Size.Height * fVerScale);
            picOvenImage.Size = size;
            location.X = (int)(picOvenImage.Location.X * fHorScale);
            location.Y = (int)(picOvenImage.Location.Y * fVerScale);
            picOvenImage.Location = location;


            // Labels, radio buttons and checkboxes are AutoSize, so only their positions are
            // moved.
            location.X = (int)(lblKeyCode.Location.X * fHorScale);
            location.Y = (int)(lblKeyCode.Location.Y * fVerScale);
            lblKeyCode.Location = location;
            location.X = (int)(lblPreheat.Location.X * fHorScale);
            location.Y = (int)(lblPreheat.Location.Y * fVerScale);
            lblPreheat.Location = location;
            location.X = (int)(lblReadyBand.Location.X * fHorScale);
            location.Y = (int)(lblReadyBand.Location.Y * fVerScale);
            lblReadyBand.Location = location;
            location.X = (int)(lblManualMode.Location.X * fHorScale);
            location.Y = (int)(lblManualMode.Location.Y * fVerScale);
            lblManualMode.Location = location;
            location.X = (int)(lblProgramProtect.Location.X * fHorScale);
            location.Y = (int)(lblProgramProtect.Location.Y * fVerScale);
            lblProgramProtect.Location = location;
            location.X = (int)(lblImage.Location.X * fHorScale);
            location.Y = (int)(lblImage.Location.Y * fVerScale);
            lblImage.Location = location;
            location.X = (int)(lblCheckSum.Location.X * fHorScale);
            location.Y = (int)(lblCheckSum.Location.Y * fVerScale);
            lblCheckSum.Location = location;

            location.X = (int)(lblOvenType.Location.X * fHorScale);
            location.Y = (int)(lblOvenType.Location.Y * fVerScale);
            lblOvenType.Location = location;
            // These radio buttons sit inside the panels, so their locations are relative to a
            // panel, which is scaled below as well.
            location.X = (int)(rbTempC.Location.X * fHorScale);
            location.Y = (int)(rbTempC.Location.Y * fVerScale);
            rbTempC.Location = location;
            location.X = (int)(rbTempF.Location.X * fHorScale);
            location.Y = (int)(rbTempF.Location.Y * fVerScale);
            rbTempF.Location = location;
            location.X = (int)(rbOvenType1stGen.Location.X * fHorScale);
            location.Y = (int)(rbOvenType1stGen.Location.Y * fVerScale);
            rbOvenType1stGen.Location = location;
            location.X = (int)(rbOvenType2ndGen.Location.X * fHorScale);
            location.Y = (int)(rbOvenType2ndGen.Location.Y * fVerScale);
            rbOvenType2ndGen.Location = location;
            location.X = (int)(cbProgramProtect.Location.X * fHorScale);
            location.Y = (int)(cbProgramProtect.Location.Y * fVerScale);
            cbProgramProtect.Location = location;
            location.X = (int)(cbManualMode.Location.X * fHorScale);
            location.Y = (int)(cbManualMode.Location.Y * fVerScale);
            cbManualMode.Location = location;
            location.X = (int)(cbScreenSaverEnabled.Location.X * fHorScale);
            location.Y = (int)(cbScreenSaverEnabled.Location.Y * fVerScale);
            cbScreenSaverEnabled.Location = location;
            size.Width = (int)(pnlTempUnit.Size.Width * fHorScale);
            size.Height = (int)(pnlTempUnit.Size.Height * fVerScale);
            pnlTempUnit.Size = size;
            location.X = (int)(pnlTempUnit.Location.X * fHorScale);
            location.Y = (int)(pnlTempUnit.Location.Y * fVerScale);
            pnlTempUnit.Location = location;
            size.Width = (int)(pnlOvenType.Size.Width * fHorScale);
            size.Height = (int)(pnlOvenType.Size.Height * fVerScale);
            pnlOvenType.Size = size;
            location.X = (int)(pnlOvenType.Location.X * fHorScale);
            location.Y = (int)(pnlOvenType.Location.Y * fVerScale);
            pnlOvenType.Location = location;
        }

        /// <summary>
        /// Saves first; setting DialogResult then closes the modal dialog with OK.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            vSaveConfiguration();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The event is raised for the button being unchecked as well as the one being checked.
        /// Acting only on the checked one runs the conversion once per switch.
        /// </summary>
        private void rbTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == true)
            {
                vSetTempUnit();
            }
        }

        private void nudPreheat_Validated(object sender, EventArgs e)
        {
            vValidatePreheatValue();
        }

        /// <summary>
        /// Accepts only the digits 0 to 9 and backspace (code 8). Hex letters cannot be typed,
        /// although a loaded code such as "1a5" is displayed with them.
        /// </summary>
        private void txtKeyCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar > '9' || e.KeyChar < '0') && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalizes the text to three hex digits. Empty text becomes 1 silently, and a zero code
        /// shows a message and becomes 1. The digits are read as hex, so "12" is 0x12 and displays
        /// as "012", and "5" displays as "005".
        /// </summary>
        private void txtKeyCode_Validated(object sender, EventArgs e)
        {
            short s;
            string strText = null;

            if (txtKeyCode.Text.Length > 0)
            {
                s = Convert.ToInt16(txtKeyCode.Text, 16);

                if (s == 0)
                {
                    MessageBox.Show("Invalid KeyCode");
                    s = 1;
                }
            }
            else
            {
                s = 1;
            }

            if (s < 16) strText = "00";
            else if (s < 256) strText = "0";
            strText = strText + Convert.ToString(s, 16);

            txtKeyCode.Text = strText;
        }

        private void btnDefaultImage_Click(object sender, EventArgs e)
        {
            vSetDefaultSplashScreen();
        }

        private void btnNewImage_Click(object sender, EventArgs e)
        {
            vGetNewSplashScreen();
        }

        /// <summary>
        /// Image 0 goes with the second-generation type, the same pairing vInitialization uses.
        /// </summary>
        private void rbOvenType2ndGen_CheckedChanged(object sender, EventArgs e)
        {
            picOvenImage.Image = lstOvenTypeImages.Images[0];
        }

        private void rbOvenType1stGen_CheckedChanged(object sender, EventArgs e)
        {
            picOvenImage.Image = lstOvenTypeImages.Images[1];
        }

        /// <summary>
        /// With Disposing true, the component container is released, and base disposal still runs
        /// if that throws. On the other path only the base is told false.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
        {
            if (Disposing)
            {
                try
                {
                    this.DisposeComponents();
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
