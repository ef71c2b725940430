namespace MenuConnect
{
    partial class MC_frmEditPreheats
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditPreheats));
      this.btnCancel = new System.Windows.Forms.Button();
      this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
      this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
      this.gbOvenPreheat = new MenuConnect.ImageGroupBox();
      this.cbTempUnit = new System.Windows.Forms.CheckBox();
      this.lblDisplayLanguage = new System.Windows.Forms.Label();
      this.rbLanguage2 = new System.Windows.Forms.RadioButton();
      this.rbLanguage4 = new System.Windows.Forms.RadioButton();
      this.rbLanguage1 = new System.Windows.Forms.RadioButton();
      this.rbLanguage3 = new System.Windows.Forms.RadioButton();
      this.lblPreheat6Unit = new System.Windows.Forms.Label();
      this.lblPreheat5Unit = new System.Windows.Forms.Label();
      this.lblPreheat4Unit = new System.Windows.Forms.Label();
      this.lblPreheat6 = new System.Windows.Forms.Label();
      this.lblPreheat5 = new System.Windows.Forms.Label();
      this.lblPreheat4 = new System.Windows.Forms.Label();
      this.nudPreheat6 = new System.Windows.Forms.NumericUpDown();
      this.nudPreheat4 = new System.Windows.Forms.NumericUpDown();
      this.nudPreheat5 = new System.Windows.Forms.NumericUpDown();
      this.txtPreheat6 = new System.Windows.Forms.TextBox();
      this.txtPreheat5 = new System.Windows.Forms.TextBox();
      this.txtPreheat4 = new System.Windows.Forms.TextBox();
      this.lblPreheat3Unit = new System.Windows.Forms.Label();
      this.lblPreheat2Unit = new System.Windows.Forms.Label();
      this.lblPreheat1Unit = new System.Windows.Forms.Label();
      this.lblPreheat3 = new System.Windows.Forms.Label();
      this.lblPreheat2 = new System.Windows.Forms.Label();
      this.lblPreheat1 = new System.Windows.Forms.Label();
      this.nudPreheat3 = new System.Windows.Forms.NumericUpDown();
      this.nudPreheat1 = new System.Windows.Forms.NumericUpDown();
      this.nudPreheat2 = new System.Windows.Forms.NumericUpDown();
      this.txtPreheat3 = new System.Windows.Forms.TextBox();
      this.txtPreheat2 = new System.Windows.Forms.TextBox();
      this.txtPreheat1 = new System.Windows.Forms.TextBox();
      this.cbPreheat1Disable = new System.Windows.Forms.CheckBox();
      this.cbPreheat2Disable = new System.Windows.Forms.CheckBox();
      this.cbPreheat3Disable = new System.Windows.Forms.CheckBox();
      this.cbPreheat4Disable = new System.Windows.Forms.CheckBox();
      this.cbPreheat5Disable = new System.Windows.Forms.CheckBox();
      this.cbPreheat6Disable = new System.Windows.Forms.CheckBox();
      this.gbOvenPreheat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat2)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.White;
      this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
      this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(12, 297);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(56, 42);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.UseVisualStyleBackColor = false;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lstAppIcons
      // 
      this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
      this.lstAppIcons.ImageSize = new System.Drawing.Size(32, 32);
      this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // lstAppIconsBuff
      // 
      this.lstAppIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstAppIconsBuff.ImageStream")));
      this.lstAppIconsBuff.Images.SetKeyName(0, "SmallTemperature.png");
      this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // gbOvenPreheat
      // 
      this.gbOvenPreheat.Controls.Add(this.cbTempUnit);
      this.gbOvenPreheat.Controls.Add(this.lblDisplayLanguage);
      this.gbOvenPreheat.Controls.Add(this.rbLanguage2);
      this.gbOvenPreheat.Controls.Add(this.rbLanguage4);
      this.gbOvenPreheat.Controls.Add(this.rbLanguage1);
      this.gbOvenPreheat.Controls.Add(this.rbLanguage3);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat6Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat5Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat4Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat6);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat5);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat4);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat6);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat4);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat5);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat6);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat5);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat4);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat3Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat2Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat1Unit);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat3);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat2);
      this.gbOvenPreheat.Controls.Add(this.lblPreheat1);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat3);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat1);
      this.gbOvenPreheat.Controls.Add(this.nudPreheat2);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat3);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat2);
      this.gbOvenPreheat.Controls.Add(this.txtPreheat1);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat1Disable);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat2Disable);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat3Disable);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat4Disable);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat5Disable);
      this.gbOvenPreheat.Controls.Add(this.cbPreheat6Disable);
      this.gbOvenPreheat.Image = null;
      this.gbOvenPreheat.Location = new System.Drawing.Point(12, 12);
      this.gbOvenPreheat.Name = "gbOvenPreheat";
      this.gbOvenPreheat.Size = new System.Drawing.Size(439, 279);
      this.gbOvenPreheat.TabIndex = 0;
      this.gbOvenPreheat.TabStop = false;
      this.gbOvenPreheat.Text = "Oven Preheats";
      // 
      // cbTempUnit
      // 
      this.cbTempUnit.AutoSize = true;
      this.cbTempUnit.BackColor = System.Drawing.Color.Transparent;
      this.cbTempUnit.Location = new System.Drawing.Point(158, 215);
      this.cbTempUnit.Name = "cbTempUnit";
      this.cbTempUnit.Size = new System.Drawing.Size(140, 17);
      this.cbTempUnit.TabIndex = 18;
      this.cbTempUnit.Text = "Show Temperature in °F";
      this.cbTempUnit.UseVisualStyleBackColor = false;
      this.cbTempUnit.CheckedChanged += new System.EventHandler(this.cbTempUnit_CheckedChanged);
      // 
      // lblDisplayLanguage
      // 
      this.lblDisplayLanguage.AutoSize = true;
      this.lblDisplayLanguage.BackColor = System.Drawing.Color.Transparent;
      this.lblDisplayLanguage.Location = new System.Drawing.Point(6, 240);
      this.lblDisplayLanguage.Name = "lblDisplayLanguage";
      this.lblDisplayLanguage.Size = new System.Drawing.Size(129, 13);
      this.lblDisplayLanguage.TabIndex = 35;
      this.lblDisplayLanguage.Text = "Current Display Language";
      // 
      // rbLanguage2
      // 
      this.rbLanguage2.AutoSize = true;
      this.rbLanguage2.BackColor = System.Drawing.Color.Transparent;
      this.rbLanguage2.Location = new System.Drawing.Point(114, 256);
      this.rbLanguage2.Name = "rbLanguage2";
      this.rbLanguage2.Size = new System.Drawing.Size(75, 17);
      this.rbLanguage2.TabIndex = 20;
      this.rbLanguage2.Text = "ESPANOL";
      this.rbLanguage2.UseVisualStyleBackColor = false;
      this.rbLanguage2.CheckedChanged += new System.EventHandler(this.rbLanguage_CheckedChanged);
      // 
      // rbLanguage4
      // 
      this.rbLanguage4.AutoSize = true;
      this.rbLanguage4.BackColor = System.Drawing.Color.Transparent;
      this.rbLanguage4.Location = new System.Drawing.Point(338, 256);
      this.rbLanguage4.Name = "rbLanguage4";
      this.rbLanguage4.Size = new System.Drawing.Size(78, 17);
      this.rbLanguage4.TabIndex = 22;
      this.rbLanguage4.Text = "FRANCAIS";
      this.rbLanguage4.UseVisualStyleBackColor = false;
      this.rbLanguage4.CheckedChanged += new System.EventHandler(this.rbLanguage_CheckedChanged);
      // 
      // rbLanguage1
      // 
      this.rbLanguage1.AutoSize = true;
      this.rbLanguage1.BackColor = System.Drawing.Color.Transparent;
      this.rbLanguage1.Checked = true;
      this.rbLanguage1.Location = new System.Drawing.Point(6, 256);
      this.rbLanguage1.Name = "rbLanguage1";
      this.rbLanguage1.Size = new System.Drawing.Size(72, 17);
      this.rbLanguage1.TabIndex = 19;
      this.rbLanguage1.TabStop = true;
      this.rbLanguage1.Text = "ENGLISH";
      this.rbLanguage1.UseVisualStyleBackColor = false;
      this.rbLanguage1.CheckedChanged += new System.EventHandler(this.rbLanguage_CheckedChanged);
      // 
      // rbLanguage3
      // 
      this.rbLanguage3.AutoSize = true;
      this.rbLanguage3.BackColor = System.Drawing.Color.Transparent;
      this.rbLanguage3.Location = new System.Drawing.Point(221, 256);
      this.rbLanguage3.Name = "rbLanguage3";
      this.rbLanguage3.Size = new System.Drawing.Size(93, 17);
      this.rbLanguage3.TabIndex = 21;
      this.rbLanguage3.Text = "PORTUGUES";
      this.rbLanguage3.UseVisualStyleBackColor = false;
      this.rbLanguage3.CheckedChanged += new System.EventHandler(this.rbLanguage_CheckedChanged);
      // 
      // lblPreheat6Unit
      // 
      this.lblPreheat6Unit.AutoSize = true;
      this.lblPreheat6Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat6Unit.Location = new System.Drawing.Point(396, 162);
      this.lblPreheat6Unit.Name = "lblPreheat6Unit";
      this.lblPreheat6Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat6Unit.TabIndex = 34;
      this.lblPreheat6Unit.Text = "°C";
      // 
      // lblPreheat5Unit
      // 
      this.lblPreheat5Unit.AutoSize = true;
      this.lblPreheat5Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat5Unit.Location = new System.Drawing.Point(396, 103);
      this.lblPreheat5Unit.Name = "lblPreheat5Unit";
      this.lblPreheat5Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat5Unit.TabIndex = 32;
      this.lblPreheat5Unit.Text = "°C";
      // 
      // lblPreheat4Unit
      // 
      this.lblPreheat4Unit.AutoSize = true;
      this.lblPreheat4Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat4Unit.Location = new System.Drawing.Point(396, 44);
      this.lblPreheat4Unit.Name = "lblPreheat4Unit";
      this.lblPreheat4Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat4Unit.TabIndex = 30;
      this.lblPreheat4Unit.Text = "°C";
      // 
      // lblPreheat6
      // 
      this.lblPreheat6.AutoSize = true;
      this.lblPreheat6.Location = new System.Drawing.Point(212, 169);
      this.lblPreheat6.Name = "lblPreheat6";
      this.lblPreheat6.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat6.TabIndex = 33;
      this.lblPreheat6.Text = "6";
      // 
      // lblPreheat5
      // 
      this.lblPreheat5.AutoSize = true;
      this.lblPreheat5.Location = new System.Drawing.Point(212, 110);
      this.lblPreheat5.Name = "lblPreheat5";
      this.lblPreheat5.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat5.TabIndex = 31;
      this.lblPreheat5.Text = "5";
      // 
      // lblPreheat4
      // 
      this.lblPreheat4.AutoSize = true;
      this.lblPreheat4.Location = new System.Drawing.Point(212, 51);
      this.lblPreheat4.Name = "lblPreheat4";
      this.lblPreheat4.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat4.TabIndex = 29;
      this.lblPreheat4.Text = "4";
      // 
      // nudPreheat6
      // 
      this.nudPreheat6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat6.Location = new System.Drawing.Point(320, 155);
      this.nudPreheat6.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat6.Name = "nudPreheat6";
      this.nudPreheat6.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat6.TabIndex = 16;
      this.nudPreheat6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat6.ValueChanged += new System.EventHandler(this.nudPreheat6_ValueChanged);
      this.nudPreheat6.Validated += new System.EventHandler(this.nudPreheat6_Validated);
      // 
      // nudPreheat4
      // 
      this.nudPreheat4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat4.Location = new System.Drawing.Point(320, 37);
      this.nudPreheat4.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat4.Name = "nudPreheat4";
      this.nudPreheat4.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat4.TabIndex = 10;
      this.nudPreheat4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat4.ValueChanged += new System.EventHandler(this.nudPreheat4_ValueChanged);
      this.nudPreheat4.Validated += new System.EventHandler(this.nudPreheat4_Validated);
      // 
      // nudPreheat5
      // 
      this.nudPreheat5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat5.Location = new System.Drawing.Point(320, 96);
      this.nudPreheat5.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat5.Name = "nudPreheat5";
      this.nudPreheat5.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat5.TabIndex = 13;
      this.nudPreheat5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat5.ValueChanged += new System.EventHandler(this.nudPreheat5_ValueChanged);
      this.nudPreheat5.Validated += new System.EventHandler(this.nudPreheat5_Validated);
      // 
      // txtPreheat6
      // 
      this.txtPreheat6.Location = new System.Drawing.Point(278, 188);
      this.txtPreheat6.MaxLength = 20;
      this.txtPreheat6.Name = "txtPreheat6";
      this.txtPreheat6.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat6.TabIndex = 17;
      this.txtPreheat6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat6.TextChanged += new System.EventHandler(this.txtPreheat6_TextChanged);
      this.txtPreheat6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat6_KeyDown);
      this.txtPreheat6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat6_KeyPress);
      // 
      // txtPreheat5
      // 
      this.txtPreheat5.Location = new System.Drawing.Point(278, 129);
      this.txtPreheat5.MaxLength = 20;
      this.txtPreheat5.Name = "txtPreheat5";
      this.txtPreheat5.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat5.TabIndex = 14;
      this.txtPreheat5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat5.TextChanged += new System.EventHandler(this.txtPreheat5_TextChanged);
      this.txtPreheat5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat5_KeyDown);
      this.txtPreheat5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat5_KeyPress);
      // 
      // txtPreheat4
      // 
      this.txtPreheat4.Location = new System.Drawing.Point(278, 70);
      this.txtPreheat4.MaxLength = 20;
      this.txtPreheat4.Name = "txtPreheat4";
      this.txtPreheat4.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat4.TabIndex = 11;
      this.txtPreheat4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat4.TextChanged += new System.EventHandler(this.txtPreheat4_TextChanged);
      this.txtPreheat4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat4_KeyDown);
      this.txtPreheat4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat4_KeyPress);
      // 
      // lblPreheat3Unit
      // 
      this.lblPreheat3Unit.AutoSize = true;
      this.lblPreheat3Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat3Unit.Location = new System.Drawing.Point(186, 163);
      this.lblPreheat3Unit.Name = "lblPreheat3Unit";
      this.lblPreheat3Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat3Unit.TabIndex = 28;
      this.lblPreheat3Unit.Text = "°C";
      // 
      // lblPreheat2Unit
      // 
      this.lblPreheat2Unit.AutoSize = true;
      this.lblPreheat2Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat2Unit.Location = new System.Drawing.Point(186, 104);
      this.lblPreheat2Unit.Name = "lblPreheat2Unit";
      this.lblPreheat2Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat2Unit.TabIndex = 26;
      this.lblPreheat2Unit.Text = "°C";
      // 
      // lblPreheat1Unit
      // 
      this.lblPreheat1Unit.AutoSize = true;
      this.lblPreheat1Unit.BackColor = System.Drawing.Color.Transparent;
      this.lblPreheat1Unit.Location = new System.Drawing.Point(186, 45);
      this.lblPreheat1Unit.Name = "lblPreheat1Unit";
      this.lblPreheat1Unit.Size = new System.Drawing.Size(18, 13);
      this.lblPreheat1Unit.TabIndex = 24;
      this.lblPreheat1Unit.Text = "°C";
      // 
      // lblPreheat3
      // 
      this.lblPreheat3.AutoSize = true;
      this.lblPreheat3.Location = new System.Drawing.Point(6, 170);
      this.lblPreheat3.Name = "lblPreheat3";
      this.lblPreheat3.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat3.TabIndex = 27;
      this.lblPreheat3.Text = "3";
      // 
      // lblPreheat2
      // 
      this.lblPreheat2.AutoSize = true;
      this.lblPreheat2.Location = new System.Drawing.Point(6, 111);
      this.lblPreheat2.Name = "lblPreheat2";
      this.lblPreheat2.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat2.TabIndex = 25;
      this.lblPreheat2.Text = "2";
      // 
      // lblPreheat1
      // 
      this.lblPreheat1.AutoSize = true;
      this.lblPreheat1.Location = new System.Drawing.Point(6, 52);
      this.lblPreheat1.Name = "lblPreheat1";
      this.lblPreheat1.Size = new System.Drawing.Size(13, 13);
      this.lblPreheat1.TabIndex = 23;
      this.lblPreheat1.Text = "1";
      // 
      // nudPreheat3
      // 
      this.nudPreheat3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat3.Location = new System.Drawing.Point(114, 156);
      this.nudPreheat3.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat3.Name = "nudPreheat3";
      this.nudPreheat3.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat3.TabIndex = 7;
      this.nudPreheat3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat3.ValueChanged += new System.EventHandler(this.nudPreheat3_ValueChanged);
      this.nudPreheat3.Validated += new System.EventHandler(this.nudPreheat3_Validated);
      // 
      // nudPreheat1
      // 
      this.nudPreheat1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat1.Location = new System.Drawing.Point(114, 38);
      this.nudPreheat1.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat1.Name = "nudPreheat1";
      this.nudPreheat1.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat1.TabIndex = 1;
      this.nudPreheat1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat1.ValueChanged += new System.EventHandler(this.nudPreheat1_ValueChanged);
      this.nudPreheat1.Validated += new System.EventHandler(this.nudPreheat1_Validated);
      // 
      // nudPreheat2
      // 
      this.nudPreheat2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.nudPreheat2.Location = new System.Drawing.Point(114, 97);
      this.nudPreheat2.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
      this.nudPreheat2.Name = "nudPreheat2";
      this.nudPreheat2.Size = new System.Drawing.Size(70, 27);
      this.nudPreheat2.TabIndex = 4;
      this.nudPreheat2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.nudPreheat2.ValueChanged += new System.EventHandler(this.nudPreheat2_ValueChanged);
      this.nudPreheat2.Validated += new System.EventHandler(this.nudPreheat2_Validated);
      // 
      // txtPreheat3
      // 
      this.txtPreheat3.Location = new System.Drawing.Point(68, 189);
      this.txtPreheat3.MaxLength = 20;
      this.txtPreheat3.Name = "txtPreheat3";
      this.txtPreheat3.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat3.TabIndex = 8;
      this.txtPreheat3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat3.TextChanged += new System.EventHandler(this.txtPreheat3_TextChanged);
      this.txtPreheat3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat3_KeyDown);
      this.txtPreheat3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat3_KeyPress);
      // 
      // txtPreheat2
      // 
      this.txtPreheat2.Location = new System.Drawing.Point(68, 130);
      this.txtPreheat2.MaxLength = 20;
      this.txtPreheat2.Name = "txtPreheat2";
      this.txtPreheat2.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat2.TabIndex = 5;
      this.txtPreheat2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat2.TextChanged += new System.EventHandler(this.txtPreheat2_TextChanged);
      this.txtPreheat2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat2_KeyDown);
      this.txtPreheat2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat2_KeyPress);
      // 
      // txtPreheat1
      // 
      this.txtPreheat1.Location = new System.Drawing.Point(68, 71);
      this.txtPreheat1.MaxLength = 20;
      this.txtPreheat1.Name = "txtPreheat1";
      this.txtPreheat1.Size = new System.Drawing.Size(137, 20);
      this.txtPreheat1.TabIndex = 2;
      this.txtPreheat1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtPreheat1.TextChanged += new System.EventHandler(this.txtPreheat1_TextChanged);
      this.txtPreheat1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPreheat1_KeyDown);
      this.txtPreheat1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreheat1_KeyPress);
      // 
      // cbPreheat1Disable
      // 
      this.cbPreheat1Disable.AutoSize = true;
      this.cbPreheat1Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat1Disable.Location = new System.Drawing.Point(25, 48);
      this.cbPreheat1Disable.Name = "cbPreheat1Disable";
      this.cbPreheat1Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat1Disable.TabIndex = 0;
      this.cbPreheat1Disable.Text = "Disabled";
      this.cbPreheat1Disable.UseVisualStyleBackColor = false;
      this.cbPreheat1Disable.CheckedChanged += new System.EventHandler(this.cbPreheat1Disable_CheckedChanged);
      // 
      // cbPreheat2Disable
      // 
      this.cbPreheat2Disable.AutoSize = true;
      this.cbPreheat2Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat2Disable.Location = new System.Drawing.Point(25, 109);
      this.cbPreheat2Disable.Name = "cbPreheat2Disable";
      this.cbPreheat2Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat2Disable.TabIndex = 3;
      this.cbPreheat2Disable.Text = "Disabled";
      this.cbPreheat2Disable.UseVisualStyleBackColor = false;
      this.cbPreheat2Disable.CheckedChanged += new System.EventHandler(this.cbPreheat2Disable_CheckedChanged);
      // 
      // cbPreheat3Disable
      // 
      this.cbPreheat3Disable.AutoSize = true;
      this.cbPreheat3Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat3Disable.Location = new System.Drawing.Point(25, 166);
      this.cbPreheat3Disable.Name = "cbPreheat3Disable";
      this.cbPreheat3Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat3Disable.TabIndex = 6;
      this.cbPreheat3Disable.Text = "Disabled";
      this.cbPreheat3Disable.UseVisualStyleBackColor = false;
      this.cbPreheat3Disable.CheckedChanged += new System.EventHandler(this.cbPreheat3Disable_CheckedChanged);
      // 
      // cbPreheat4Disable
      // 
      this.cbPreheat4Disable.AutoSize = true;
      this.cbPreheat4Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat4Disable.Location = new System.Drawing.Point(231, 47);
      this.cbPreheat4Disable.Name = "cbPreheat4Disable";
      this.cbPreheat4Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat4Disable.TabIndex = 9;
      this.cbPreheat4Disable.Text = "Disabled";
      this.cbPreheat4Disable.UseVisualStyleBackColor = false;
      this.cbPreheat4Disable.CheckedChanged += new System.EventHandler(this.cbPreheat4Disable_CheckedChanged);
      // 
      // cbPreheat5Disable
      // 
      this.cbPreheat5Disable.AutoSize = true;
      this.cbPreheat5Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat5Disable.Location = new System.Drawing.Point(231, 106);
      this.cbPreheat5Disable.Name = "cbPreheat5Disable";
      this.cbPreheat5Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat5Disable.TabIndex = 12;
      this.cbPreheat5Disable.Text = "Disabled";
      this.cbPreheat5Disable.UseVisualStyleBackColor = false;
      this.cbPreheat5Disable.CheckedChanged += new System.EventHandler(this.cbPreheat5Disable_CheckedChanged);
      // 
      // cbPreheat6Disable
      // 
      this.cbPreheat6Disable.AutoSize = true;
      this.cbPreheat6Disable.BackColor = System.Drawing.Color.Transparent;
      this.cbPreheat6Disable.Location = new System.Drawing.Point(231, 165);
      this.cbPreheat6Disable.Name = "cbPreheat6Disable";
      this.cbPreheat6Disable.Size = new System.Drawing.Size(67, 17);
      this.cbPreheat6Disable.TabIndex = 15;
      this.cbPreheat6Disable.Text = "Disabled";
      this.cbPreheat6Disable.UseVisualStyleBackColor = false;
      this.cbPreheat6Disable.CheckedChanged += new System.EventHandler(this.cbPreheat6Disable_CheckedChanged);
      // 
      // MC_frmEditPreheats
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(463, 351);
      this.Controls.Add(this.gbOvenPreheat);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MC_frmEditPreheats";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "MC_frmEditPreheats";
      this.gbOvenPreheat.ResumeLayout(false);
      this.gbOvenPreheat.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPreheat2)).EndInit();
      this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private ImageGroupBox gbOvenPreheat;
        private System.Windows.Forms.Label lblPreheat6Unit;
        private System.Windows.Forms.Label lblPreheat5Unit;
        private System.Windows.Forms.Label lblPreheat4Unit;
        private System.Windows.Forms.Label lblPreheat6;
        private System.Windows.Forms.Label lblPreheat5;
        private System.Windows.Forms.Label lblPreheat4;
        private System.Windows.Forms.NumericUpDown nudPreheat6;
        private System.Windows.Forms.NumericUpDown nudPreheat4;
        private System.Windows.Forms.NumericUpDown nudPreheat5;
        private System.Windows.Forms.TextBox txtPreheat6;
        private System.Windows.Forms.TextBox txtPreheat5;
        private System.Windows.Forms.TextBox txtPreheat4;
        private System.Windows.Forms.Label lblPreheat3Unit;
        private System.Windows.Forms.Label lblPreheat2Unit;
        private System.Windows.Forms.Label lblPreheat1Unit;
        private System.Windows.Forms.Label lblPreheat3;
        private System.Windows.Forms.Label lblPreheat2;
        private System.Windows.Forms.Label lblPreheat1;
        private System.Windows.Forms.NumericUpDown nudPreheat3;
        private System.Windows.Forms.NumericUpDown nudPreheat1;
        private System.Windows.Forms.NumericUpDown nudPreheat2;
        private System.Windows.Forms.TextBox txtPreheat3;
        private System.Windows.Forms.TextBox txtPreheat2;
        private System.Windows.Forms.TextBox txtPreheat1;
        private System.Windows.Forms.CheckBox cbPreheat1Disable;
        private System.Windows.Forms.CheckBox cbPreheat2Disable;
        private System.Windows.Forms.CheckBox cbPreheat3Disable;
        private System.Windows.Forms.CheckBox cbPreheat4Disable;
        private System.Windows.Forms.CheckBox cbPreheat5Disable;
        private System.Windows.Forms.CheckBox cbPreheat6Disable;
        private System.Windows.Forms.Label lblDisplayLanguage;
        private System.Windows.Forms.RadioButton rbLanguage2;
        private System.Windows.Forms.RadioButton rbLanguage4;
        private System.Windows.Forms.RadioButton rbLanguage1;
        private System.Windows.Forms.RadioButton rbLanguage3;
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.CheckBox cbTempUnit;

        private System.Data.OleDb.OleDbConnection LanguageDBConnection;
        private System.Data.OleDb.OleDbCommand OLEDBCommand;
        private System.Windows.Forms.ImageList lstAppIconsBuff;
        private System.Data.OleDb.OleDbDataReader OLEDBReader;
    }
}
