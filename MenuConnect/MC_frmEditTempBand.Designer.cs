using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MenuConnect
{
    partial class MC_frmEditTempBand
    {
        String szLanguage;
        MC_OVEN_CONFIGURATION clsOven;
        String szApplicationPath;

        private System.Data.OleDb.OleDbConnection LanguageDBConnection;
        private System.Data.OleDb.OleDbCommand OLEDBCommand;
        private System.Data.OleDb.OleDbDataReader OLEDBReader;

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public MC_frmEditTempBand(String szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
        {
            InitializeComponent();

            szLanguage = szViewLanguage;
            clsOven = _clsOven;
            vInitialization();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditTempBand));
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.gbTempBands = new ImageGroupBox();
            this.rbTempBand6 = new System.Windows.Forms.RadioButton();
            this.rbTempBand5 = new System.Windows.Forms.RadioButton();
            this.rbTempBand3 = new System.Windows.Forms.RadioButton();
            this.rbTempBand4 = new System.Windows.Forms.RadioButton();
            this.rbTempBand2 = new System.Windows.Forms.RadioButton();
            this.rbTempBand1 = new System.Windows.Forms.RadioButton();
            this.rbTempBand0 = new System.Windows.Forms.RadioButton();
            this.gbTempBands.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 215);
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
            this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstAppIconsBuff.Images.SetKeyName(0, "SmallTempBand.png");
            // 
            // gbTempBands
            // 
            this.gbTempBands.Controls.Add(this.rbTempBand6);
            this.gbTempBands.Controls.Add(this.rbTempBand5);
            this.gbTempBands.Controls.Add(this.rbTempBand3);
            this.gbTempBands.Controls.Add(this.rbTempBand4);
            this.gbTempBands.Controls.Add(this.rbTempBand2);
            this.gbTempBands.Controls.Add(this.rbTempBand1);
            this.gbTempBands.Controls.Add(this.rbTempBand0);
            this.gbTempBands.Image = null;
            this.gbTempBands.Location = new System.Drawing.Point(12, 12);
            this.gbTempBands.Name = "gbTempBands";
            this.gbTempBands.Size = new System.Drawing.Size(205, 197);
            this.gbTempBands.TabIndex = 0;
            this.gbTempBands.TabStop = false;
            this.gbTempBands.Text = "Temp Bands";
            // 
            // rbTempBand6
            // 
            this.rbTempBand6.AutoSize = true;
            this.rbTempBand6.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand6.Location = new System.Drawing.Point(45, 174);
            this.rbTempBand6.Name = "rbTempBand6";
            this.rbTempBand6.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand6.TabIndex = 6;
            this.rbTempBand6.TabStop = true;
            this.rbTempBand6.Text = "70 °C BAND";
            this.rbTempBand6.UseVisualStyleBackColor = false;
            // 
            // rbTempBand5
            // 
            this.rbTempBand5.AutoSize = true;
            this.rbTempBand5.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand5.Location = new System.Drawing.Point(45, 151);
            this.rbTempBand5.Name = "rbTempBand5";
            this.rbTempBand5.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand5.TabIndex = 5;
            this.rbTempBand5.TabStop = true;
            this.rbTempBand5.Text = "60 °C BAND";
            this.rbTempBand5.UseVisualStyleBackColor = false;
            // 
            // rbTempBand3
            // 
            this.rbTempBand3.AutoSize = true;
            this.rbTempBand3.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand3.Location = new System.Drawing.Point(45, 105);
            this.rbTempBand3.Name = "rbTempBand3";
            this.rbTempBand3.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand3.TabIndex = 3;
            this.rbTempBand3.TabStop = true;
            this.rbTempBand3.Text = "40 °C BAND";
            this.rbTempBand3.UseVisualStyleBackColor = false;
            // 
            // rbTempBand4
            // 
            this.rbTempBand4.AutoSize = true;
            this.rbTempBand4.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand4.Location = new System.Drawing.Point(45, 128);
            this.rbTempBand4.Name = "rbTempBand4";
            this.rbTempBand4.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand4.TabIndex = 4;
            this.rbTempBand4.TabStop = true;
            this.rbTempBand4.Text = "50 °C BAND";
            this.rbTempBand4.UseVisualStyleBackColor = false;
            // 
            // rbTempBand2
            // 
            this.rbTempBand2.AutoSize = true;
            this.rbTempBand2.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand2.Location = new System.Drawing.Point(45, 82);
            this.rbTempBand2.Name = "rbTempBand2";
            this.rbTempBand2.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand2.TabIndex = 2;
            this.rbTempBand2.TabStop = true;
            this.rbTempBand2.Text = "30 °C BAND";
            this.rbTempBand2.UseVisualStyleBackColor = false;
            // 
            // rbTempBand1
            // 
            this.rbTempBand1.AutoSize = true;
            this.rbTempBand1.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand1.Location = new System.Drawing.Point(45, 59);
            this.rbTempBand1.Name = "rbTempBand1";
            this.rbTempBand1.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand1.TabIndex = 1;
            this.rbTempBand1.TabStop = true;
            this.rbTempBand1.Text = "20 °C BAND";
            this.rbTempBand1.UseVisualStyleBackColor = false;
            // 
            // rbTempBand0
            // 
            this.rbTempBand0.AutoSize = true;
            this.rbTempBand0.BackColor = System.Drawing.Color.Transparent;
            this.rbTempBand0.Location = new System.Drawing.Point(45, 36);
            this.rbTempBand0.Name = "rbTempBand0";
            this.rbTempBand0.Size = new System.Drawing.Size(84, 17);
            this.rbTempBand0.TabIndex = 0;
            this.rbTempBand0.TabStop = true;
            this.rbTempBand0.Text = "10 °C BAND";
            this.rbTempBand0.UseVisualStyleBackColor = false;
            // 
            // MC_frmEditTempBand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(229, 269);
            this.Controls.Add(this.gbTempBands);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmEditTempBand";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MC_frmEditTempBand";
            this.gbTempBands.ResumeLayout(false);
            this.gbTempBands.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initialization all necessary settings
        /// </summary>
        private void vInitialization()
        {
            LanguageDBConnection = new System.Data.OleDb.OleDbConnection();


            //--------------------------------------------------------------
            szApplicationPath = System.Windows.Forms.Application.ExecutablePath.ToString();
            int i = szApplicationPath.LastIndexOf('\\'); // finden des schrägstriches
            szApplicationPath = szApplicationPath.Remove(i + 1); // löschen des Endes ab Schrägstrich
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + szApplicationPath
                                                        + "MC\\AppDatabase\\MC_Language.mdb";
            
            vSetLanguage();
            
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                this.BackColor = System.Drawing.SystemColors.Control;
                this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
                this.gbTempBands.BackColor = System.Drawing.SystemColors.Control;
            }

            this.vUiDpiScale();

            this.gbTempBands.imgImage = this.lstAppIcons.Images[0];
        }

        /// <summary>
        /// lesen der ID TextID aus der DB
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szGetText;

            try
            {
                OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "17:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szGetText = OLEDBReader.GetString(0);
            }
            catch (Exception e)
            {
                szGetText = szTextId;
            }

            return szGetText;
        }

        /// <summary>
        /// skalieren des Fensters auf die eingestellte Windows DPI-Auflösung
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorScale = Module1.fGetHorizontalScale();
            float fVerScale = Module1.fGetVerticalScale();

            System.Drawing.Size s = new System.Drawing.Size();
            System.Drawing.Point p = new System.Drawing.Point();

            //skalieren des gesamten Fensters und der enthaltenen Steuerelemente
            s.Width = (int)(Width * fHorScale);
            s.Height = (int)(Height * fVerScale);
            Size = s;

            s.Width = (int)(btnCancel.Size.Width * fHorScale);
            s.Height = (int)(btnCancel.Size.Height * fVerScale);
            btnCancel.Size = s;

            s.Width = (int)(btnCancel.BackgroundImage.Width * fHorScale);
            s.Height = (int)(btnCancel.BackgroundImage.Height * fVerScale);
            btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, s.Width, s.Height);
            p.X = (int)(btnCancel.Location.X * fHorScale);
            p.Y = (int)(btnCancel.Location.Y * fVerScale);
            btnCancel.Location = p;

            s.Width = (int)(gbTempBands.Size.Width * fHorScale);
            s.Height = (int)(gbTempBands.Size.Height * fVerScale);
            gbTempBands.Size = s;
            p.X = (int)(gbTempBands.Location.X * fHorScale);
            p.Y = (int)(gbTempBands.Location.Y * fVerScale);
            gbTempBands.Location = p;

            p.X = (int)(rbTempBand0.Location.X * fHorScale);
            p.Y = (int)(rbTempBand0.Location.Y * fVerScale);
            rbTempBand0.Location = p;

            p.X = (int)(rbTempBand1.Location.X * fHorScale);
            p.Y = (int)(rbTempBand1.Location.Y * fVerScale);
            rbTempBand1.Location = p;

            p.X = (int)(rbTempBand2.Location.X * fHorScale);
            p.Y = (int)(rbTempBand2.Location.Y * fVerScale);
            rbTempBand2.Location = p;

            p.X = (int)(rbTempBand3.Location.X * fHorScale);
            p.Y = (int)(rbTempBand3.Location.Y * fVerScale);
            rbTempBand3.Location = p;

            p.X = (int)(rbTempBand4.Location.X * fHorScale);
            p.Y = (int)(rbTempBand4.Location.Y * fVerScale);
            rbTempBand4.Location = p;

            p.X = (int)(rbTempBand5.Location.X * fHorScale);
            p.Y = (int)(rbTempBand5.Location.Y * fVerScale);
            rbTempBand5.Location = p;

            p.X = (int)(rbTempBand6.Location.X * fHorScale);
            p.Y = (int)(rbTempBand6.Location.Y * fVerScale);
            rbTempBand6.Location = p;
            
            //skalieren und hinzufügen der Icons in ImageList
            s.Width = (int)(lstAppIcons.ImageSize.Width * fHorScale);
            s.Height = (int)(lstAppIcons.ImageSize.Height * fVerScale);
            lstAppIcons.ImageSize = s;
            for (int i = 0; i < lstAppIconsBuff.Images.Count; i++)
            {
                lstAppIcons.Images.Add((Module1.imgResizeImage(lstAppIconsBuff.Images[i], s.Width, s.Height)));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (i = 0; i < arrbTempBands.Length; i ++)
            {
                if (arrbTempBands[i].Checked == true)
                {
                    clsOven.TempBand = (Module1.pswGetTempBands())[i];
                    break;
                }
            }

            DialogResult = DialogResult.OK;
        }

        private RadioButton[] arrbTempBands;
    }
}
