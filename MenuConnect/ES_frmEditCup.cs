/*
 * Edits one cup entry inside the caller's cup array: its name in each language, its icon, its
 * volume and its height. The constructor keeps references to the caller's arrays and
 * configuration. It then builds the language-database connection, translates the captions and
 * copies the cup into working fields. While the user edits, the key and text handlers check each
 * name against the displayed language's font and line limits, and the language buttons move
 * between the per-language names. Only a successful save writes back into arstCBRCups[nCupIndex],
 * so Cancel leaves the caller's data unchanged.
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
    public class ES_frmEditCup : Form
    {
        private GroupBox gbEditFlavor;
        private Label lblCupHeight;
        private Label lblCupVolume;
        private Button btnNextLang;
        private Button btnPrevLang;
        private TextBox txtLanguageName;
        private Panel pnlCupName;
        private CustomTextBox txtCupName;
        private Label lblCupName;
        private PictureBox picCupImage;
        private Label lblCupImage;
        private Button btnNewImage;
        private Button btnCancel;
        private Button btnSaveCup;
        private NumericUpDown nudCupHeight;
        private NumericUpDown nudCupVolume;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Last name text that passed every check in txtCupName_TextChanged; a rejected edit
        /// restores the box to this text.
        /// </summary>
        private string szNameOldValue;
        /// <summary>
        /// Icon chosen for the cup, as an index into arimgCBRIcons; -1 means none, and bSaveCupSize
        /// refuses to save it.
        /// </summary>
        private short sIconIndex;

        /// <summary>
        /// Position of the edited cup in arstCBRCups; bSaveCupSize also uses it to skip this cup in
        /// the duplicate-name check.
        /// </summary>
        private int nCupIndex;

        //Language Variable
        private int nDispLangIndex;
        /// <summary>
        /// The caller's array, not a copy, so the writes in bSaveCupSize are seen by the caller
        /// after the dialog closes.
        /// </summary>
        private ES_CUPS[] arstCBRCups;
        private Bitmap[] arimgCBRIcons;
        /// <summary>
        /// Working copy of the cup's names, one per language slot, so edits can be thrown away on
        /// Cancel.
        /// </summary>
        private string[] arszCupName;
        private ES_MENU_COUNT stCBRMenuCounts;
        private ES_CONFIGURATION stCBRConfig;
        private string szLanguage;

        private String szApplicationPath;

        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private OleDbDataReader OLEDBReader;

        //Constructor for calling from ES_GUI.cs
        public ES_frmEditCup(int _nCupIndex, ES_CUPS[] _arstCBRCups, Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, string _szLanguage)
        {
            try
            {
                InitializeComponent();

                this.nCupIndex = _nCupIndex;
                this.arstCBRCups = _arstCBRCups;
                this.arimgCBRIcons = _arimgCBRIcons;
                this.stCBRMenuCounts = _stCBRMenuCounts;
                this.stCBRConfig = _stCBRConfig;
                this.szLanguage = _szLanguage;

                // Runs after the fields are set because vLoadCup reads nCupIndex, the cup array
                // and the configuration.
                vInitialization();
            }
            catch (Exception)
            {
                // If setup fails, for example when a stored value is above a NumericUpDown
                // Maximum, the form's resources are released and the exception is passed on to the
                // caller.
                base.Dispose(true);
                throw;
            }
        }

        private void vReleaseComponents()
        {
            if (this.components != null)
                this.components.Dispose();
        }

        /// <summary>
        /// Designer layout; vSetLanguage later replaces the English captions, and vLoadCup replaces
        /// both Maximum values to suit the unit system.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ES_frmEditCup));
            this.gbEditFlavor = new GroupBox();
            this.nudCupHeight = new NumericUpDown();
            this.nudCupVolume = new NumericUpDown();
            this.lblCupHeight = new Label();
            this.lblCupVolume = new Label();
            this.btnNextLang = new Button();
            this.btnPrevLang = new Button();
            this.txtLanguageName = new TextBox();
            this.lblCupName = new Label();
            this.picCupImage = new PictureBox();
            this.lblCupImage = new Label();
            this.btnNewImage = new Button();
            this.btnCancel = new Button();
            this.btnSaveCup = new Button();
            this.txtCupName = new CustomTextBox();
            this.gbEditFlavor.SuspendLayout();
            ((ISupportInitialize)(this.nudCupHeight)).BeginInit();
            ((ISupportInitialize)(this.nudCupVolume)).BeginInit();
            ((ISupportInitialize)(this.picCupImage)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEditFlavor
            // 
            this.gbEditFlavor.Controls.Add(this.txtCupName);
            this.gbEditFlavor.Controls.Add(this.nudCupHeight);
            this.gbEditFlavor.Controls.Add(this.nudCupVolume);
            this.gbEditFlavor.Controls.Add(this.lblCupHeight);
            this.gbEditFlavor.Controls.Add(this.lblCupVolume);
            this.gbEditFlavor.Controls.Add(this.btnNextLang);
            this.gbEditFlavor.Controls.Add(this.btnPrevLang);
            this.gbEditFlavor.Controls.Add(this.txtLanguageName);
            this.gbEditFlavor.Controls.Add(this.lblCupName);
            this.gbEditFlavor.Controls.Add(this.picCupImage);
            this.gbEditFlavor.Controls.Add(this.lblCupImage);
            this.gbEditFlavor.Controls.Add(this.btnNewImage);
            this.gbEditFlavor.Location = new Point(14, 12);
            this.gbEditFlavor.Name = "gbEditFlavor";
            this.gbEditFlavor.Size = new Size(311, 276);
            this.gbEditFlavor.TabIndex = 52;
            this.gbEditFlavor.TabStop = false;
            // 
            // nudCupHeight
            // 
            this.nudCupHeight.DecimalPlaces = 1;
            this.nudCupHeight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudCupHeight.Location = new Point(47, 105);
            this.nudCupHeight.Maximum = new decimal(new int[] { 70, 0, 0, 65536 });
            this.nudCupHeight.Name = "nudCupHeight";
            this.nudCupHeight.Size = new Size(78, 20);
            this.nudCupHeight.TabIndex = 71;
            // 
            // nudCupVolume
            // 
            this.nudCupVolume.DecimalPlaces = 1;
            this.nudCupVolume.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudCupVolume.Location = new Point(47, 48);
            this.nudCupVolume.Maximum = new decimal(new int[] { 320, 0, 0, 65536 });
            this.nudCupVolume.Name = "nudCupVolume";
            this.nudCupVolume.Size = new Size(78, 20);
            this.nudCupVolume.TabIndex = 70;
            // 
            // lblCupHeight
            // 
            this.lblCupHeight.AutoSize = true;
            this.lblCupHeight.ForeColor = Color.Blue;
            this.lblCupHeight.Location = new Point(6, 89);
            this.lblCupHeight.Name = "lblCupHeight";
            this.lblCupHeight.Size = new Size(87, 13);
            this.lblCupHeight.TabIndex = 69;
            this.lblCupHeight.Text = "CUP HEIGHT(in)";
            // 
            // lblCupVolume
            // 
            this.lblCupVolume.AutoSize = true;
            this.lblCupVolume.ForeColor = Color.Blue;
            this.lblCupVolume.Location = new Point(6, 32);
            this.lblCupVolume.Name = "lblCupVolume";
            this.lblCupVolume.Size = new Size(94, 13);
            this.lblCupVolume.TabIndex = 67;
            this.lblCupVolume.Text = "CUP VOLUME(oz)";
            // 
            // btnNextLang
            // 
            this.btnNextLang.BackColor = Color.White;
            this.btnNextLang.BackgroundImage = (Image)resources.GetObject("btnNextLang.BackgroundImage");
            this.btnNextLang.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNextLang.Location = new Point(148, 239);
            this.btnNextLang.Name = "btnNextLang";
            this.btnNextLang.Size = new Size(32, 31);
            this.btnNextLang.TabIndex = 66;
            this.btnNextLang.UseVisualStyleBackColor = false;
            this.btnNextLang.Click += this.btnNextLang_Click;
            // 
            // btnPrevLang
            // 
            this.btnPrevLang.BackColor = Color.White;
            this.btnPrevLang.BackgroundImage = (Image)resources.GetObject("btnPrevLang.BackgroundImage");
            this.btnPrevLang.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPrevLang.Location = new Point(20, 239);
            this.btnPrevLang.Name = "btnPrevLang";
            this.btnPrevLang.Size = new Size(32, 31);
            this.btnPrevLang.TabIndex = 65;
            this.btnPrevLang.UseVisualStyleBackColor = false;
            this.btnPrevLang.Click += this.btnPrevLang_Click;
            // 
            // txtLanguageName
            // 
            this.txtLanguageName.BackColor = Color.White;
            this.txtLanguageName.Location = new Point(58, 245);
            this.txtLanguageName.Name = "txtLanguageName";
            this.txtLanguageName.ReadOnly = true;
            this.txtLanguageName.Size = new Size(84, 20);
            this.txtLanguageName.TabIndex = 64;
            this.txtLanguageName.Text = "English";
            this.txtLanguageName.TextAlign = HorizontalAlignment.Center;
            // 
            // lblCupName
            // 
            this.lblCupName.AutoSize = true;
            this.lblCupName.ForeColor = Color.Blue;
            this.lblCupName.Location = new Point(6, 143);
            this.lblCupName.Name = "lblCupName";
            this.lblCupName.Size = new Size(63, 13);
            this.lblCupName.TabIndex = 62;
            this.lblCupName.Text = "CUP NAME";
            // 
            // picCupImage
            // 
            this.picCupImage.BackColor = SystemColors.Control;
            this.picCupImage.Location = new Point(195, 32);
            this.picCupImage.Name = "picCupImage";
            this.picCupImage.Size = new Size(70, 70);
            this.picCupImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picCupImage.TabIndex = 15;
            this.picCupImage.TabStop = false;
            // 
            // lblCupImage
            // 
            this.lblCupImage.ForeColor = Color.Blue;
            this.lblCupImage.Location = new Point(158, 16);
            this.lblCupImage.Name = "lblCupImage";
            this.lblCupImage.Size = new Size(147, 13);
            this.lblCupImage.TabIndex = 16;
            this.lblCupImage.Text = "CUP IMAGE";
            this.lblCupImage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnNewImage
            // 
            this.btnNewImage.Location = new Point(195, 108);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new Size(70, 25);
            this.btnNewImage.TabIndex = 17;
            this.btnNewImage.Text = "NEW";
            this.btnNewImage.UseVisualStyleBackColor = true;
            this.btnNewImage.Click += this.btnNewImage_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.None;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(82, 294);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 41);
            this.btnCancel.TabIndex = 53;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveCup
            // 
            this.btnSaveCup.Location = new Point(172, 294);
            this.btnSaveCup.Name = "btnSaveCup";
            this.btnSaveCup.Size = new Size(87, 41);
            this.btnSaveCup.TabIndex = 54;
            this.btnSaveCup.Text = "Save Cup";
            this.btnSaveCup.UseVisualStyleBackColor = true;
            this.btnSaveCup.Click += this.btnSaveCup_Click;
            // 
            // txtCupName
            // 
            this.txtCupName.BorderStyle = BorderStyle.FixedSingle;
            this.txtCupName.Font = new Font("Courier New", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCupName.Location = new Point(6, 159);
            this.txtCupName.MaxLength = 21;
            this.txtCupName.Multiline = true;
            this.txtCupName.Name = "txtCupName";
            this.txtCupName.Size = new Size(215, 76);
            this.txtCupName.TabIndex = 72;
            this.txtCupName.TextAlign = HorizontalAlignment.Center;
            this.txtCupName.WordWrap = false;
            this.txtCupName.TextChanged += this.txtCupName_TextChanged;
            this.txtCupName.KeyDown += this.txtCupName_KeyDown;
            this.txtCupName.KeyPress += this.txtCupName_KeyPress;
            // 
            // ES_frmEditCup
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(338, 347);
            this.Controls.Add((Control)this.gbEditFlavor);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.btnSaveCup);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditCup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New / Edit Cup";
            this.gbEditFlavor.ResumeLayout(false);
            this.gbEditFlavor.PerformLayout();
            ((ISupportInitialize)(this.nudCupHeight)).EndInit();
            ((ISupportInitialize)(this.nudCupVolume)).EndInit();
            ((ISupportInitialize)(this.picCupImage)).EndInit();
            this.ResumeLayout(false);
        }


        private void vInitialization()
        {
            // Four slots, matching the four names that vLoadCup copies and bSaveCupSize writes
            // back.
            arszCupName = new string[4];
            LanguageDBConnection = new OleDbConnection();

            szApplicationPath = Application.ExecutablePath;

            // Strip out on the program name to get the full path:
            int nIndex = szApplicationPath.LastIndexOf('\\');
            // Keeps the trailing backslash, so a path such as "...\bin\App.exe" becomes
            // "...\bin\", ready for the relative database path.
            szApplicationPath = szApplicationPath.Remove(nIndex + 1); //strip out on \ too

            // WITH DATABASE FILE NAME FOR MDB FILE
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

            // Captions are translated before the cup loads; the connection string above must
            // already be set, because this opens it.
            vSetLanguage();

            vLoadCup();
        }

        private void vSetLanguage()
        {
            string szTemp;
            Exception Err = null;

            szTemp = null;

            // If the database cannot be opened, the error is shown and the method goes on; each
            // szGetText lookup then fails and falls back to the control's name as its caption.
            try
            {
                LanguageDBConnection.Open();
            }
            catch (System.Exception ex)
            {
                Err = ex;
                MessageBox.Show(Err.Message);
            }

            // The window title is read first but applied only at the end of the method.
            szTemp = this.szGetText(szLanguage, this.Name);

            btnCancel.Text = this.szGetText(szLanguage, this.btnCancel.Name);
            btnNewImage.Text = this.szGetText(szLanguage, this.btnNewImage.Name);
            btnSaveCup.Text = this.szGetText(szLanguage, this.btnSaveCup.Name);
            lblCupHeight.Text = this.szGetText(szLanguage, this.lblCupHeight.Name);
            lblCupImage.Text = this.szGetText(szLanguage, lblCupImage.Name);
            lblCupName.Text = this.szGetText(szLanguage, lblCupName.Name);
            lblCupVolume.Text = this.szGetText(szLanguage, lblCupVolume.Name);

            // The unit suffix text is fetched separately and added to the translated label, so one
            // label entry serves both unit systems.
            if (stCBRConfig.UnitsIsEnglish)
            {
                lblCupVolume.Text = lblCupVolume.Text + this.szGetText(szLanguage, "UnitFlOz");
                lblCupHeight.Text = lblCupHeight.Text + this.szGetText(szLanguage, "UnitInch");
            }
            else
            {
                lblCupVolume.Text = lblCupVolume.Text + this.szGetText(szLanguage, "UnitML");
                lblCupHeight.Text = lblCupHeight.Text + this.szGetText(szLanguage, "UnitCM");
            }

            // Each szGetText call replaces OLEDBReader, so only the reader left by the last lookup
            // is closed here, before the connection closes.
            if (OLEDBReader != null)
            {
                if (!OLEDBReader.IsClosed)
                {
                    OLEDBReader.Close();
                }
            }

            LanguageDBConnection.Close();

            this.Text = szTemp;
        }


        /// <summary>
        /// Looks up one caption in the table named after the language, for instance the key
        /// "6:btnSaveCup". The table name is bracket-quoted with any ']' doubled, and the key is
        /// passed as a parameter. When there is no matching row, Read returns false and GetString
        /// throws. That exception, or any other, returns szTextId itself, so a missing entry shows
        /// the raw control name.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szTranslatedString = null;

            try
            {
                OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
                OLEDBCommand.Parameters.AddWithValue("@ObjectId", "6:" + szTextId);
                OLEDBReader = OLEDBCommand.ExecuteReader();

                OLEDBReader.Read();

                szTranslatedString = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szTranslatedString = szTextId;
            }

            return szTranslatedString;
        }



        private void vLoadCup()
        {
            // Upper limits per unit system: 7.0 in and 32.0 fl oz in English units, 17.8 cm and
            // 946.4 mL in metric.
            double dMaxHeight_Ei = 7.0;
            double dMaxVolume_Ei = 32.0;
            double dMaxHeight_Met = 17.8;
            double dMaxVolume_Met = 946.4;
            double dImsi;
            int i, j;

            // Maximum is set before Value, so the loaded value is checked against the limit for
            // the unit system in use.
            if (stCBRConfig.UnitsIsEnglish)
            {
                nudCupHeight.Maximum = (decimal)dMaxHeight_Ei;
                nudCupVolume.Maximum = (decimal)dMaxVolume_Ei;
            }
            else
            {
                nudCupHeight.Maximum = (decimal)dMaxHeight_Met;
                nudCupVolume.Maximum = (decimal)dMaxVolume_Met;
            }

            for (i = 0; i < 4; i++)
            {
                arszCupName[i] = arstCBRCups[nCupIndex].Name[i];
            }

            // Editing starts in the configured display language; the prev/next buttons change this
            // index later.
            nDispLangIndex = stCBRConfig.CurrentLanguage; //Initialize to current display language

            /* --- Display Language Data --- */
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCupName.vSetText(arszCupName[nDispLangIndex]);
            // Seeds the last-accepted text so the first rejected edit has something to revert to.
            szNameOldValue = txtCupName.Text;

            j = arstCBRCups[nCupIndex].IconIndex;

            // Height is stored in tenths of a centimetre: a stored 178 becomes 17.8 cm, and in
            // English units it is converted to inches for display.
            dImsi = (double)(arstCBRCups[nCupIndex].Height / 10.0);
            //Utilize unit and display Height
            if (stCBRConfig.UnitsIsEnglish)
                dImsi = Module1.dLibUtilCentiMeterToInch(dImsi);

            decimal decCupHeight;
            decCupHeight = System.Convert.ToDecimal(dImsi);
            nudCupHeight.Value = decCupHeight;

            // Volume is stored in tenths of a millilitre: a stored 4732 becomes 473.2 mL, and in
            // English units it is converted to fluid ounces.
            dImsi = (double)(arstCBRCups[nCupIndex].Volume / 10.0);

            //Utilize unit and display Volume
            if (stCBRConfig.UnitsIsEnglish)
                dImsi = Module1.dLibUtilMilliLiterToFlOz(dImsi);

            decimal decCupVolume;
            decCupVolume = System.Convert.ToDecimal(dImsi);
            nudCupVolume.Value = decCupVolume;


            sIconIndex = arstCBRCups[nCupIndex].IconIndex;
            // A negative icon index leaves the picture box empty.
            if (j >= 0) { picCupImage.Image = (Image)arimgCBRIcons[j]; }
        }


        /// <summary>
        /// Checks the edit and, only if every check passes, writes it into the caller's cup,
        /// returning true. The checks run in this order: an icon must be set; every name up to
        /// LanguageCount must be non-null and non-empty; no other cup may share a name in any
        /// language. Each failure shows a message, translated where the text exists and otherwise
        /// the English default, and returns false before anything is written.
        /// </summary>
        private bool bSaveCupSize()
        {
            int nIndex;
            double dVolume;
            String szString = null;

            if (sIconIndex == -1)
            {
                szString = Module1.szEsGetMessageText("MSG_ICON_NOT_SET", szLanguage, szApplicationPath);
                if (szString == null) //Message is not set)
                {
                    szString = "Icon is not selected"; //set default message
                }
                MessageBox.Show(szString);

                return false;
            }

            for (nIndex = 0; nIndex < stCBRConfig.LanguageCount; nIndex++)
            {
                //1. Check empth name 
                if (arszCupName[nIndex] != null)
                {
                    if (arszCupName[nIndex].Length <= 0)
                    {
                        szString = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
                        if (szString == null) //Message is not set)
                        {
                            szString = "Name is Empty in "; //set default message
                        }
                        MessageBox.Show(szString + this.stCBRConfig.Fonts[nIndex].LanguageName);

                        return false;
                    }
                }
                else
                {
                    szString = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
                    if (szString == null) //Message is not set)
                    {
                        szString = "Name is Empty in "; //set default message
                    }
                    MessageBox.Show(szString + this.stCBRConfig.Fonts[nIndex].LanguageName);

                    return false;
                }
            }

            //2. Check duplicated name
            for (int i = 0; i < 8; i++)
            {
                // Empty slots and the cup being edited are skipped. Names are compared with ==, an
                // exact, case-sensitive match, and one matching language is enough to reject the
                // save.
                if (arstCBRCups[i] != null && nCupIndex != i)
                {
                    for (int j = 0; j < stCBRConfig.LanguageCount; j++)
                    {
                        if (arszCupName[j] == arstCBRCups[i].Name[j])
                        {
                            szString = Module1.szEsGetMessageText("MSG_NAME_IS_DUPLICATED", szLanguage, szApplicationPath);
                            if (szString == null) //Message is not set)
                            {
                                szString = "Name is duplicated in "; //set default message
                            }
                            MessageBox.Show(szString + this.stCBRConfig.Fonts[j].LanguageName);

                            return false;
                        }
                    }
                }
            }

            //3. options value
            for (int j = 0; j < 4; j++)
            {
                arstCBRCups[nCupIndex].Name[j] = arszCupName[j];
            }
            arstCBRCups[nCupIndex].IconIndex = sIconIndex;

            dVolume = (double)nudCupVolume.Value;

            if (stCBRConfig.UnitsIsEnglish)
                dVolume = Module1.dLibUtilFlOzToMilliLiter(dVolume);

            // Display units go back to tenths: 473.2 mL becomes 4732. The cast truncates, so
            // 123.47 becomes 1234.
            arstCBRCups[nCupIndex].Volume = (UInt16)((dVolume) * 10.0);

            dVolume = (double)nudCupHeight.Value;

            if (stCBRConfig.UnitsIsEnglish)
                dVolume = Module1.dLibUtilInchToCentiMeter(dVolume);

            // The height is stored in a byte of tenths of a centimetre; the metric maximum of 17.8
            // cm gives 178.
            arstCBRCups[nCupIndex].Height = (byte)(dVolume * 10.0);

            return true;
        }


        private void btnNewImage_Click(object sender, EventArgs e)
        {
            ES_frmGetCBRIcon es_frmGetCBRIcon = null;

            es_frmGetCBRIcon = new ES_frmGetCBRIcon(arimgCBRIcons, szLanguage);

            if (es_frmGetCBRIcon.ShowDialog() == DialogResult.OK)
            {
                if (es_frmGetCBRIcon.lstViewIcons.SelectedItems.Count > 0)
                {
                    // The position of the selected item is used directly as the index into
                    // arimgCBRIcons; with no selection, or if the picker is not confirmed with OK,
                    // the icon stays as it was.
                    sIconIndex = (short)es_frmGetCBRIcon.lstViewIcons.SelectedItems[0].Index;

                    picCupImage.Image = (System.Drawing.Image)arimgCBRIcons[sIconIndex];
                }
            }
        }

        private void txtCupName_KeyDown(object sender, KeyEventArgs e)
        {
            int nIndex;
            String str = null;
            // The edit shortcuts are performed here and the key press is suppressed, so the
            // character filter in KeyPress never sees the control characters they produce.
            if (e.Control && e.KeyCode.Equals(Keys.A))
            {
                txtCupName.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode.Equals(Keys.C))
            {
                txtCupName.Copy();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode.Equals(Keys.X))
            {
                txtCupName.Cut();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode.Equals(Keys.V))
            {
                Boolean bFontCheck = true;

                str = Clipboard.GetText();

                // Backspace, CR and LF are skipped; every other character must be in the displayed
                // language's font. A single unmapped character drops the whole paste without a
                // message.
                for (nIndex = 0; nIndex < str.Length; nIndex++)
                {
                    if(str[nIndex] == '\b' || str[nIndex] == '\r' || str[nIndex] == '\n')
                    {
                        continue;
                    }
                    if (Module1.bIsCharMapped(str[nIndex], stCBRConfig.Fonts[nDispLangIndex].Language) == false)
                    {
                        bFontCheck = false;
                        break;
                    }
                }

                if (bFontCheck)
                {
                    txtCupName.Paste();
                }
                    
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode.Equals(Keys.Z))
            {
                txtCupName.Undo();
                e.SuppressKeyPress = true;
            }

            // Enter is marked handled once the box already holds two lines; TextChanged also
            // reverts any third line.
            if (e.KeyValue == 13 && txtCupName.Lines.Length >= 2)
            {
                e.Handled = true;
            }
        }

        private void txtCupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and Enter always pass; every other typed character is dropped unless the
            // displayed language's font maps it.
            if (e.KeyChar == '\b' || e.KeyChar == '\r')
            {
   
            }
            else if (Module1.bIsCharMapped(e.KeyChar, stCBRConfig.Fonts[nDispLangIndex].Language) == false)
            {
                e.Handled = true;
            }
        }

        private void txtCupName_TextChanged(object sender, EventArgs e)
        {
            int nIndex;
            String str = null;
            char[] chSplit = null;
            
            int _nNameLengthLimit = 0;

            // Each line holds at most 7 characters for Korean and 10 for other languages.
            if ("Korean" == stCBRConfig.Fonts[nDispLangIndex].Language)
                _nNameLengthLimit = 7;
            else
                _nNameLengthLimit = 10;

            if (txtCupName.Lines.Length > 0)
            {
                if (txtCupName.Lines[0] != null)
                {
                    // A first line longer than the limit plus one reverts the text. A first line
                    // of exactly limit plus one, for example 11 characters with limit 10, is kept
                    // only when the character at index limit-1 is '\r'.
                    if (txtCupName.Lines[0].Length > _nNameLengthLimit + 1)
                    {
                        // Setting Text here raises TextChanged again, so the restored text goes
                        // through the same checks; the caret then moves to the end.
                        txtCupName.Text = szNameOldValue;
                        txtCupName.SelectionStart = txtCupName.Text.Length;
                    }
                    else if (txtCupName.Lines[0].Length == _nNameLengthLimit + 1)
                    {
                        chSplit = txtCupName.Lines[0].ToCharArray();
                        if (chSplit[_nNameLengthLimit - 1] != '\r')
                        {
                            txtCupName.Text = szNameOldValue;
                            txtCupName.SelectionStart = txtCupName.Text.Length;
                        }
                    }
                }
            }

            if (txtCupName.Lines.Length > 1)
            {
                if (txtCupName.Lines[1] != null)
                {
                    if (txtCupName.Lines[1].Length > _nNameLengthLimit)
                    {
                        txtCupName.Text = szNameOldValue;
                        txtCupName.SelectionStart = txtCupName.Text.Length;
                    }
                }
            }

            // More than two lines always reverts to the last accepted text.
            if (txtCupName.Lines.Length > 2)
            {
                txtCupName.Text = szNameOldValue;
                txtCupName.SelectionStart = txtCupName.Text.Length;
            }
            else
            {
                str = txtCupName.szGetText();
                for (nIndex = 0; nIndex < str.Length; nIndex++)
                {
                    if(str[nIndex] == '\n')
                        continue;

                    // Characters that slipped past the key filters are caught here, and the box is
                    // reset to the stored name of the current language.
                    if (Module1.bIsCharMapped(str[nIndex], stCBRConfig.Fonts[nDispLangIndex].Language) == false)
                    {
                        txtCupName.vSetText(arszCupName[nDispLangIndex]);
                        break;
                    }
                }
                
                // Whatever text survives is recorded as both the revert point and the working name
                // for the displayed language.
                szNameOldValue = txtCupName.Text;
                arszCupName[nDispLangIndex] = txtCupName.szGetText();

            }
        }

        private void btnSaveCup_Click(object sender, System.EventArgs e)
        {
            // On failure the dialog stays open with the edits kept; OK closes it. The Cancel
            // button closes it through its own DialogResult without writing anything.
            if (this.bSaveCupSize() == true)
                this.DialogResult = DialogResult.OK;
        }

        private void btnNextLang_Click(object sender, System.EventArgs e)
        {
            // The index stays between 0 and LanguageCount - 1; the stored name of the new language
            // is shown in the box.
            if (nDispLangIndex >= (stCBRConfig.LanguageCount - 1))
            {
                return;
            }

            nDispLangIndex = nDispLangIndex + 1;

            /* --- Display Language Data --- */
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCupName.vSetText(arszCupName[nDispLangIndex]);
        }

        private void btnPrevLang_Click(object sender, System.EventArgs e)
        {
            if (nDispLangIndex <= 0)
            {
                return;
            }

            nDispLangIndex = nDispLangIndex - 1;

            /* --- Display Language Data --- */
            txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
            txtCupName.vSetText(arszCupName[nDispLangIndex]);
        }

        /// <summary>
        /// When disposing, base.Dispose still runs in the finally block even if releasing the
        /// component container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.vReleaseComponents();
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
