/*
 * Lets the user pick which of the oven's languages, up to four, to print in. The constructor
 * stores the view language and oven configuration. vInitialization then points an OLE DB
 * connection at the language database beside the executable, localizes the captions through
 * szGetText, shows one checkbox per oven language, applies scaling and sets the group box icon.
 * Save fills arnPrintLanguages with the indices of the checked boxes in ascending order and sets
 * DialogResult.OK. Cancel closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace MenuConnect
{
    public class MC_frmSelectPrintLanguages : Form
    {
        public System.Windows.Forms.CheckBox cbLanguage0;
        public System.Windows.Forms.CheckBox cbLanguage1;
        public System.Windows.Forms.CheckBox cbLanguage2;
        public System.Windows.Forms.CheckBox cbLanguage3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        private ImageGroupBox gbPrintLanguages;
        private System.Windows.Forms.ImageList lstAppIcons;
        private System.Windows.Forms.ImageList lstAppIconsBuff;
        private System.ComponentModel.IContainer components;

        private string szLanguage;
        private MC_OVEN_CONFIGURATION clsOven;
        private string szApplicationPath;
        private System.Data.OleDb.OleDbConnection LanguageDBConnection;
        private System.Data.OleDb.OleDbCommand OLEDBCommand;
        private System.Data.OleDb.OleDbDataReader OLEDBReader;

        /// <summary>
        /// Stays null until Save is pressed with at least one box checked. Entry N refers to
        /// cbLanguageN, whose caption comes from clsOven.Fonts[N].
        /// </summary>
        public int[] arnPrintLanguages;

        public MC_frmSelectPrintLanguages(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
        {
            bool bInitializeOk = false;
            try
            {
                InitializeComponent();

                // Both fields must be set before vInitialization, because vSetLanguage and
                // vLoadOvenLanguages read them.
                szLanguage = szViewLanguage;
                clsOven = _clsOven;
                
                vInitialization();
                bInitializeOk = true;
            }
            finally
            {
                if (!bInitializeOk)
                    base.Dispose(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components was passed to both image lists when they were created, so
                    // disposing it releases them.
                    if (components != null)
                        components.Dispose();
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

        /// <summary>
        /// lstAppIcons starts empty; only vUiDpiScale fills it, with resized copies of the
        /// lstAppIconsBuff images. The four checkboxes start hidden until vLoadOvenLanguages
        /// reveals them.
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmSelectPrintLanguages));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.gbPrintLanguages = new ImageGroupBox();
            this.cbLanguage0 = new System.Windows.Forms.CheckBox();
            this.cbLanguage1 = new System.Windows.Forms.CheckBox();
            this.cbLanguage2 = new System.Windows.Forms.CheckBox();
            this.cbLanguage3 = new System.Windows.Forms.CheckBox();
            this.gbPrintLanguages.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 159);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 31);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            // btnSelect
            //
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(89, 159);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(71, 31);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Save";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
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
            this.lstAppIconsBuff.Images.SetKeyName(0, "SmallLanguage.png");
            //
            // gbPrintLanguages
            //
            this.gbPrintLanguages.Controls.Add(this.cbLanguage0);
            this.gbPrintLanguages.Controls.Add(this.cbLanguage1);
            this.gbPrintLanguages.Controls.Add(this.cbLanguage2);
            this.gbPrintLanguages.Controls.Add(this.cbLanguage3);
            this.gbPrintLanguages.Image = null;
            this.gbPrintLanguages.Location = new System.Drawing.Point(12, 12);
            this.gbPrintLanguages.Name = "gbPrintLanguages";
            this.gbPrintLanguages.Size = new System.Drawing.Size(148, 141);
            this.gbPrintLanguages.TabIndex = 0;
            this.gbPrintLanguages.TabStop = false;
            this.gbPrintLanguages.Text = "Print Languages";
            //
            // cbLanguage0
            //
            this.cbLanguage0.AutoSize = true;
            this.cbLanguage0.Location = new System.Drawing.Point(33, 49);
            this.cbLanguage0.Name = "cbLanguage0";
            this.cbLanguage0.Size = new System.Drawing.Size(83, 17);
            this.cbLanguage0.TabIndex = 0;
            this.cbLanguage0.Text = "Language 0";
            this.cbLanguage0.UseVisualStyleBackColor = true;
            this.cbLanguage0.Visible = false;
            //
            // cbLanguage1
            //
            this.cbLanguage1.AutoSize = true;
            this.cbLanguage1.Location = new System.Drawing.Point(33, 72);
            this.cbLanguage1.Name = "cbLanguage1";
            this.cbLanguage1.Size = new System.Drawing.Size(83, 17);
            this.cbLanguage1.TabIndex = 1;
            this.cbLanguage1.Text = "Language 1";
            this.cbLanguage1.UseVisualStyleBackColor = true;
            this.cbLanguage1.Visible = false;
            //
            // cbLanguage2
            //
            this.cbLanguage2.AutoSize = true;
            this.cbLanguage2.Location = new System.Drawing.Point(33, 95);
            this.cbLanguage2.Name = "cbLanguage2";
            this.cbLanguage2.Size = new System.Drawing.Size(83, 17);
            this.cbLanguage2.TabIndex = 2;
            this.cbLanguage2.Text = "Language 2";
            this.cbLanguage2.UseVisualStyleBackColor = true;
            this.cbLanguage2.Visible = false;
            //
            // cbLanguage3
            //
            this.cbLanguage3.AutoSize = true;
            this.cbLanguage3.Location = new System.Drawing.Point(33, 118);
            this.cbLanguage3.Name = "cbLanguage3";
            this.cbLanguage3.Size = new System.Drawing.Size(83, 17);
            this.cbLanguage3.TabIndex = 3;
            this.cbLanguage3.Text = "Language 3";
            this.cbLanguage3.UseVisualStyleBackColor = true;
            this.cbLanguage3.Visible = false;
            //
            // MC_frmSelectPrintLanguages
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(172, 202);
            this.Controls.Add(this.gbPrintLanguages);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmSelectPrintLanguages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Print Languages";
            this.gbPrintLanguages.ResumeLayout(false);
            this.gbPrintLanguages.PerformLayout();
            this.ResumeLayout(false);
        }

        private void vInitialization()
        {
            Color colorBk;

            LanguageDBConnection = new System.Data.OleDb.OleDbConnection();

            // Cutting after the last backslash keeps the trailing separator, so X:\Dir\App.exe
            // becomes X:\Dir\ and the database path is appended directly. With no backslash,
            // LastIndexOf gives -1 and Remove(0) leaves an empty string, which makes the path
            // relative.
            szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
            Int32 i = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(i + 1);
            this.LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

            vSetLanguage();

            // Without visual styles, the white designer backgrounds are replaced with the system
            // control color.
            if (false == VisualStyleRenderer.IsSupported) {
                colorBk = SystemColors.Control;
                this.BackColor = colorBk;
                colorBk = SystemColors.Control;
                btnCancel.BackColor = colorBk;
                colorBk = SystemColors.Control;
                btnSelect.BackColor = colorBk;
                colorBk = SystemColors.Control;
                this.gbPrintLanguages.BackColor = colorBk;
            }

            // Must come before the next line: lstAppIcons has no images until vUiDpiScale adds
            // them.
            vUiDpiScale();

            this.gbPrintLanguages.imgImage = this.lstAppIcons.Images[0];

        }

        private void vSetLanguage()
        {
            string szTextToDisplay;
            Exception eThrown = null;

            szTextToDisplay = null;

            // A failed open is only reported. Each szGetText lookup then fails and falls back to
            // the object name, so the captions show names such as btnCancel.
            try {
                LanguageDBConnection.Open();
            }
            catch (Exception eDbConnOpen) {
                eThrown = eDbConnOpen;
                MessageBox.Show(eThrown.Message);
            }

            // The form's own caption is looked up by its Name and then joined to the oven model as
            // "model - text".
            szTextToDisplay = szGetText(this.szLanguage, this.Name);

            btnCancel.Text = szGetText(this.szLanguage, btnCancel.Name);
            btnSelect.Text = szGetText(this.szLanguage, btnSelect.Name);
            gbPrintLanguages.Text = szGetText(this.szLanguage, gbPrintLanguages.Name);
            this.Text = clsOven.OvenModel + " - " + szTextToDisplay;


            // Each szGetText call leaves its reader in OLEDBReader; the last one is closed here,
            // before the connection.
            if (null != OLEDBReader && (false == OLEDBReader.IsClosed)) {
                OLEDBReader.Close();
            }
          
            LanguageDBConnection.Close();

            vLoadOvenLanguages();
        }

         private string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;

            try {
                // Selects the column named by the language, with any ] doubled so the name stays
                // inside the brackets. The row key is "20:" plus the object name, passed as a
                // parameter; id btnCancel looks for ObjectId 20:btnCancel. Any error returns
                // szTextId itself. That includes no matching row, where Read returns false and
                // GetString throws, and a null cell.
                OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", this.LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "20:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();
                OLEDBReader.Read();
                szText = (string)OLEDBReader.GetString(0);
            }
            catch (Exception) {
                szText = szTextId;
            }

            return (szText);
        }

        private void vUiDpiScale()
        {
            float fHorizontalScale, fVerticalScale;
            Size tempSize = new Size();
            Int32 i;
            Point tempPoint = new Point();


            fHorizontalScale = Module1.fGetHorizontalScale();
            fVerticalScale = Module1.fGetVerticalScale();

            // Each cast truncates: at a factor of 1.25 the 71x31 Cancel button at (12, 159)
            // becomes 88x38 at (15, 198). The checkboxes are not moved or resized here.
            tempSize.Width = (Int32)((float)(this.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.Size.Height) * fVerticalScale);
            this.Size = tempSize;

            tempSize.Width = (Int32)((float)(this.btnCancel.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.btnCancel.Size.Height) * fVerticalScale);
            this.btnCancel.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.btnCancel.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.btnCancel.Location.Y) * fVerticalScale);
            this.btnCancel.Location = tempPoint;

            tempSize.Width = (Int32)((float)(this.btnSelect.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.btnSelect.Size.Height) * fVerticalScale);
            this.btnSelect.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.btnSelect.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.btnSelect.Location.Y) * fVerticalScale);
            this.btnSelect.Location = tempPoint;

            tempSize.Width = (Int32)((float)(this.gbPrintLanguages.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.gbPrintLanguages.Size.Height) * fVerticalScale);
            this.gbPrintLanguages.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.gbPrintLanguages.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.gbPrintLanguages.Location.Y) * fVerticalScale);
            this.gbPrintLanguages.Location = tempPoint;

         
            //
            // Resize images
            //
            tempSize.Width = (Int32)((float)this.lstAppIcons.ImageSize.Width * fHorizontalScale);
            tempSize.Height = (Int32)((float)this.lstAppIcons.ImageSize.Height * fVerticalScale);

            this.lstAppIcons.ImageSize = tempSize;

            // Each buffered image is resized to the scaled size and appended, so lstAppIcons ends
            // with one entry per lstAppIconsBuff image.
            for (i = 0; i < this.lstAppIconsBuff.Images.Count; ++i)
            {
                this.lstAppIcons.Images.Add(Module1.imgResizeImage(this.lstAppIconsBuff.Images[i], tempSize.Width, tempSize.Height));
            }


        }

        private void vLoadOvenLanguages() {

            // Switching on LanguageCount-1 with goto fall-through reveals boxes from the highest
            // index down. A count of 3 enters at case 2 and shows boxes 2, 1 and 0. A count
            // outside 1 to 4 matches no case and leaves every box hidden.
            switch (clsOven.LanguageCount-1) {
            case 3:
                cbLanguage3.Text = clsOven.Fonts[3].LanguageName;
                cbLanguage3.Visible = true;
                    goto case 2;
            case 2:
                    cbLanguage2.Text = clsOven.Fonts[2].LanguageName;
                    cbLanguage2.Visible = true;
                    goto case 1;
            case 1:
                    cbLanguage1.Text = clsOven.Fonts[1].LanguageName;
                    cbLanguage1.Visible = true;
                    goto case 0;
            case 0:
                    cbLanguage0.Text = clsOven.Fonts[0].LanguageName;
                    cbLanguage0.Visible = true;
                break;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e) {

            int nChecks = 0, j;

            // Counts only the boxes that the oven's language count can show, using the same
            // fall-through as vLoadOvenLanguages.
            switch (this.clsOven.LanguageCount-1) {
                case 3:
                    if (cbLanguage3.Checked)
                        nChecks++;
                    goto case 2;
                case 2:
                    if (cbLanguage2.Checked)
                        nChecks++;
                    goto case 1;
                case 1:
                    if (cbLanguage1.Checked)
                        nChecks++;
                    goto case 0;
                case 0:
                    if (cbLanguage0.Checked)
                        nChecks++;
                    break;
            }          

            // With nothing checked, the handler returns without setting DialogResult, so the
            // dialog stays open.
            if (0==nChecks)
                return;

            arnPrintLanguages = new int[nChecks];

            // j is the next free slot. With boxes 0 and 2 checked, nChecks is 2 and
            // arnPrintLanguages becomes {0, 2}.
            j=0;
            if (cbLanguage0.Checked) {
                arnPrintLanguages[j] = 0;
                j++;
            }
            if (cbLanguage1.Checked) {
                arnPrintLanguages[j] = 1;
                j++;
            }
            if (cbLanguage2.Checked) {
                arnPrintLanguages[j] = 2;
                j++;
            }
            if (cbLanguage3.Checked) {
                arnPrintLanguages[j] = 3;
                j++;
            }

            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;

        }

    }
}
