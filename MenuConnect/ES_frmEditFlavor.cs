/*
 * A modal dialog that edits one flavor held in the caller's flavor array: its names in up to four
 * languages, icon, product life, full bag weight and flavor delay. The constructor stores the
 * caller's arrays and settings, then vInitialization points an OleDb connection at a language
 * database beside the executable. vSetLanguage relabels the controls from that database, and
 * vLoadFlavor copies the flavor into working fields and controls. Typing is filtered by KeyDown,
 * KeyPress and TextChanged against the character map of the language on display, and edits collect
 * in arszFlavorName and sIconIndex. Only bSaveFlavor, after all its checks pass, writes back into
 * the caller's array element, so Cancel leaves the flavor untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace MenuConnect
{
    public class ES_frmEditFlavor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbEditFlavor;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveFlavor;
        private System.Windows.Forms.PictureBox picFlavorImage;
        private System.Windows.Forms.Label lblFlavorImage;
        private System.Windows.Forms.Button btnNewImage;
        private System.Windows.Forms.Button btnNextLang;
        private System.Windows.Forms.Button btnPrevLang;
        private System.Windows.Forms.TextBox txtLanguageName;
        private System.Windows.Forms.Label lblFlavorName;
        private System.Windows.Forms.Label lblProductLife;
        private System.Windows.Forms.NumericUpDown nudProductLife;
        private System.Windows.Forms.NumericUpDown nudFullBagWeight;
        private System.Windows.Forms.Label lblFullBagWeight;
        private CustomTextBox txtFlavorName;
        private System.Windows.Forms.NumericUpDown nudFlavorDelay;
        private System.Windows.Forms.Label lblFlavorDelay;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Last text of txtFlavorName that passed the TextChanged checks; any edit that breaks a
        /// line-length or line-count limit is reverted to this value.
        /// </summary>
        private String szNameOldValue;
        /// <summary>
        /// Working copy of the flavor's four language names, indexed like ES_FLAVOR.Name; it is
        /// copied into the flavor only when bSaveFlavor succeeds.
        /// </summary>
        private String[] arszFlavorName;
        /// <summary>
        /// Index into arimgCBRIcons of the chosen icon; -1 makes bSaveFlavor refuse to save.
        /// </summary>
        private short sIconIndex;
        private int nFlavorIndex;
        /// <summary>
        /// Language slot currently shown in txtFlavorName, kept between 0 and LanguageCount - 1 by
        /// the language buttons.
        /// </summary>
        private int nDispLangIndex;
        private ES_FLAVOR[] arstCBRFlavors;
        private Bitmap[] arimgCBRIcons;
        private ES_MENU_COUNT stCBRMenuCounts;
        private ES_CONFIGURATION stCBRConfig;

        private String szLanguage;
        private String szApplicationPath = null;
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private OleDbDataReader OLEDBReader;

        /// <summary>
        /// If InitializeComponent or vInitialization throws, bInitialized stays false and the
        /// finally block disposes the form before the exception reaches the caller.
        /// </summary>
        public ES_frmEditFlavor(int _nFlavorIndex, ES_FLAVOR[] _arstCBRFlavors, Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, String _szLanguage)
        {
            bool bInitialized = false;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                this.nFlavorIndex = _nFlavorIndex;
                this.arstCBRFlavors = _arstCBRFlavors;
                this.arimgCBRIcons = _arimgCBRIcons;
                this.stCBRMenuCounts = _stCBRMenuCounts;
                this.stCBRConfig = _stCBRConfig;
                this.szLanguage = _szLanguage;

                this.vInitialization();
                bInitialized = true;
            }
            finally
            {
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditFlavor));
            this.gbEditFlavor = new System.Windows.Forms.GroupBox();
            this.txtFlavorName = new MenuConnect.CustomTextBox();
            this.nudFlavorDelay = new System.Windows.Forms.NumericUpDown();
            this.lblFlavorDelay = new System.Windows.Forms.Label();
            this.nudFullBagWeight = new System.Windows.Forms.NumericUpDown();
            this.lblFullBagWeight = new System.Windows.Forms.Label();
            this.nudProductLife = new System.Windows.Forms.NumericUpDown();
            this.lblProductLife = new System.Windows.Forms.Label();
            this.btnNextLang = new System.Windows.Forms.Button();
            this.btnPrevLang = new System.Windows.Forms.Button();
            this.txtLanguageName = new System.Windows.Forms.TextBox();
            this.lblFlavorName = new System.Windows.Forms.Label();
            this.picFlavorImage = new System.Windows.Forms.PictureBox();
            this.lblFlavorImage = new System.Windows.Forms.Label();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveFlavor = new System.Windows.Forms.Button();
            this.gbEditFlavor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFlavorDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFullBagWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductLife)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlavorImage)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEditFlavor
            // 
            this.gbEditFlavor.Controls.Add(this.txtFlavorName);
            this.gbEditFlavor.Controls.Add(this.nudFlavorDelay);
            this.gbEditFlavor.Controls.Add(this.lblFlavorDelay);
            this.gbEditFlavor.Controls.Add(this.nudFullBagWeight);
            this.gbEditFlavor.Controls.Add(this.lblFullBagWeight);
            this.gbEditFlavor.Controls.Add(this.nudProductLife);
            this.gbEditFlavor.Controls.Add(this.lblProductLife);
            this.gbEditFlavor.Controls.Add(this.btnNextLang);
            this.gbEditFlavor.Controls.Add(this.btnPrevLang);
            this.gbEditFlavor.Controls.Add(this.txtLanguageName);
            this.gbEditFlavor.Controls.Add(this.lblFlavorName);
            this.gbEditFlavor.Controls.Add(this.picFlavorImage);
            this.gbEditFlavor.Controls.Add(this.lblFlavorImage);
            this.gbEditFlavor.Controls.Add(this.btnNewImage);
            this.gbEditFlavor.Location = new System.Drawing.Point(12, 12);
            this.gbEditFlavor.Name = "gbEditFlavor";
            this.gbEditFlavor.Size = new System.Drawing.Size(311, 287);
            this.gbEditFlavor.TabIndex = 0;
            this.gbEditFlavor.TabStop = false;
            // 
            // txtFlavorName
            // 
            this.txtFlavorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlavorName.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlavorName.Location = new System.Drawing.Point(6, 168);
            this.txtFlavorName.MaxLength = 21;
            this.txtFlavorName.Multiline = true;
            this.txtFlavorName.Name = "txtFlavorName";
            this.txtFlavorName.Size = new System.Drawing.Size(215, 76);
            this.txtFlavorName.TabIndex = 73;
            this.txtFlavorName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFlavorName.WordWrap = false;
            this.txtFlavorName.TextChanged += new System.EventHandler(this.txtFlavorName_TextChanged);
            this.txtFlavorName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFlavorName_KeyDown);
            this.txtFlavorName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlavorName_KeyPress);
            // 
            // nudFlavorDelay
            // 
            this.nudFlavorDelay.Location = new System.Drawing.Point(68, 123);
            this.nudFlavorDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFlavorDelay.Name = "nudFlavorDelay";
            this.nudFlavorDelay.Size = new System.Drawing.Size(73, 20);
            this.nudFlavorDelay.TabIndex = 72;
            this.nudFlavorDelay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblFlavorDelay
            // 
            this.lblFlavorDelay.AutoSize = true;
            this.lblFlavorDelay.ForeColor = System.Drawing.Color.Blue;
            this.lblFlavorDelay.Location = new System.Drawing.Point(17, 107);
            this.lblFlavorDelay.Name = "lblFlavorDelay";
            this.lblFlavorDelay.Size = new System.Drawing.Size(104, 13);
            this.lblFlavorDelay.TabIndex = 71;
            this.lblFlavorDelay.Text = "FLAVOR DELAY (%)";
            // 
            // nudFullBagWeight
            // 
            this.nudFullBagWeight.Location = new System.Drawing.Point(68, 77);
            this.nudFullBagWeight.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudFullBagWeight.Name = "nudFullBagWeight";
            this.nudFullBagWeight.Size = new System.Drawing.Size(73, 20);
            this.nudFullBagWeight.TabIndex = 70;
            // 
            // lblFullBagWeight
            // 
            this.lblFullBagWeight.AutoSize = true;
            this.lblFullBagWeight.ForeColor = System.Drawing.Color.Blue;
            this.lblFullBagWeight.Location = new System.Drawing.Point(17, 61);
            this.lblFullBagWeight.Name = "lblFullBagWeight";
            this.lblFullBagWeight.Size = new System.Drawing.Size(125, 13);
            this.lblFullBagWeight.TabIndex = 69;
            this.lblFullBagWeight.Text = "FULL BAG WEIGHT (oz)";
            // 
            // nudProductLife
            // 
            this.nudProductLife.Location = new System.Drawing.Point(68, 32);
            this.nudProductLife.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudProductLife.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudProductLife.Name = "nudProductLife";
            this.nudProductLife.Size = new System.Drawing.Size(73, 20);
            this.nudProductLife.TabIndex = 68;
            this.nudProductLife.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblProductLife
            // 
            this.lblProductLife.AutoSize = true;
            this.lblProductLife.ForeColor = System.Drawing.Color.Blue;
            this.lblProductLife.Location = new System.Drawing.Point(17, 16);
            this.lblProductLife.Name = "lblProductLife";
            this.lblProductLife.Size = new System.Drawing.Size(118, 13);
            this.lblProductLife.TabIndex = 67;
            this.lblProductLife.Text = "PRODUCT LIFE (Days)";
            // 
            // btnNextLang
            // 
            this.btnNextLang.BackColor = System.Drawing.Color.White;
            this.btnNextLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextLang.BackgroundImage")));
            this.btnNextLang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextLang.Location = new System.Drawing.Point(148, 250);
            this.btnNextLang.Name = "btnNextLang";
            this.btnNextLang.Size = new System.Drawing.Size(32, 31);
            this.btnNextLang.TabIndex = 66;
            this.btnNextLang.UseVisualStyleBackColor = false;
            this.btnNextLang.Click += new System.EventHandler(this.btnNextLang_Click);
            // 
            // btnPrevLang
            // 
            this.btnPrevLang.BackColor = System.Drawing.Color.White;
            this.btnPrevLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevLang.BackgroundImage")));
            this.btnPrevLang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrevLang.Location = new System.Drawing.Point(20, 250);
            this.btnPrevLang.Name = "btnPrevLang";
            this.btnPrevLang.Size = new System.Drawing.Size(32, 31);
            this.btnPrevLang.TabIndex = 65;
            this.btnPrevLang.UseVisualStyleBackColor = false;
            this.btnPrevLang.Click += new System.EventHandler(this.btnPrevLang_Click);
            // 
            // txtLanguageName
            // 
            this.txtLanguageName.BackColor = System.Drawing.Color.White;
            this.txtLanguageName.Location = new System.Drawing.Point(58, 256);
            this.txtLanguageName.Name = "txtLanguageName";
            this.txtLanguageName.ReadOnly = true;
            this.txtLanguageName.Size = new System.Drawing.Size(84, 20);
            this.txtLanguageName.TabIndex = 64;
            this.txtLanguageName.Text = "English";
            this.txtLanguageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlavorName
            // 
            this.lblFlavorName.AutoSize = true;
            this.lblFlavorName.ForeColor = System.Drawing.Color.Blue;
            this.lblFlavorName.Location = new System.Drawing.Point(6, 152);
            this.lblFlavorName.Name = "lblFlavorName";
            this.lblFlavorName.Size = new System.Drawing.Size(83, 13);
            this.lblFlavorName.TabIndex = 62;
            this.lblFlavorName.Text = "FLAVOR NAME";
            // 
            // picFlavorImage
            // 
            this.picFlavorImage.BackColor = System.Drawing.SystemColors.Control;
            this.picFlavorImage.Location = new System.Drawing.Point(195, 32);
            this.picFlavorImage.Name = "picFlavorImage";
            this.picFlavorImage.Size = new System.Drawing.Size(70, 70);
            this.picFlavorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFlavorImage.TabIndex = 15;
            this.picFlavorImage.TabStop = false;
            // 
            // lblFlavorImage
            // 
            this.lblFlavorImage.ForeColor = System.Drawing.Color.Blue;
            this.lblFlavorImage.Location = new System.Drawing.Point(158, 16);
            this.lblFlavorImage.Name = "lblFlavorImage";
            this.lblFlavorImage.Size = new System.Drawing.Size(147, 13);
            this.lblFlavorImage.TabIndex = 16;
            this.lblFlavorImage.Text = "FLAVOR IMAGE";
            this.lblFlavorImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNewImage
            // 
            this.btnNewImage.Location = new System.Drawing.Point(195, 108);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(70, 25);
            this.btnNewImage.TabIndex = 17;
            this.btnNewImage.Text = "NEW";
            this.btnNewImage.UseVisualStyleBackColor = true;
            this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(80, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 41);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveFlavor
            // 
            this.btnSaveFlavor.Location = new System.Drawing.Point(170, 305);
            this.btnSaveFlavor.Name = "btnSaveFlavor";
            this.btnSaveFlavor.Size = new System.Drawing.Size(87, 41);
            this.btnSaveFlavor.TabIndex = 48;
            this.btnSaveFlavor.Text = "Save Flavor";
            this.btnSaveFlavor.UseVisualStyleBackColor = true;
            this.btnSaveFlavor.Click += new System.EventHandler(this.btnSaveFlavor_Click);
            // 
            // ES_frmEditFlavor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(338, 358);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveFlavor);
            this.Controls.Add(this.gbEditFlavor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmEditFlavor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New / Edit Flavor";
            this.gbEditFlavor.ResumeLayout(false);
            this.gbEditFlavor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFlavorDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFullBagWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProductLife)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFlavorImage)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The order matters: arszFlavorName must exist before vLoadFlavor fills it, and the
        /// connection string must be set before vSetLanguage opens it. The path is cut after its
        /// last backslash, so an executable at C:\App\Menu.exe gives C:\App\, and the database is
        /// then looked up at C:\App\ES\AppDatabase\ES_Language.mdb.
        /// </summary>
        private void vInitialization()
        {
            this.arszFlavorName = new String[4];

            this.LanguageDBConnection = new OleDbConnection();

            szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
            int nIndex = szApplicationPath.LastIndexOf('\\');
            szApplicationPath = szApplicationPath.Remove(nIndex + 1);
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

            this.vSetLanguage();
            this.vLoadFlavor();
        }

        /// <summary>
        /// If the connection fails to open, the error is shown and the method carries on; every
        /// szGetText call then fails and returns its id, so each control shows its own Name as its
        /// text. The local szLanguage holds the window title, while this.szLanguage is the table
        /// name passed to each lookup.
        /// </summary>
        private void vSetLanguage()
        {
            String szLanguage;
            Exception myException = null;
            szLanguage = null;

            try
            {
                this.LanguageDBConnection.Open();
            }
            catch (Exception ex)
            {
                myException = ex;
                System.Windows.Forms.MessageBox.Show(myException.Message);
            }

            szLanguage = szGetText(this.szLanguage, this.Name);

            this.btnCancel.Text = szGetText(this.szLanguage, this.btnCancel.Name);
            this.btnNewImage.Text = szGetText(this.szLanguage, this.btnNewImage.Name);
            this.btnSaveFlavor.Text = szGetText(this.szLanguage, this.btnSaveFlavor.Name);
            this.lblFlavorImage.Text = szGetText(this.szLanguage, this.lblFlavorImage.Name);
            this.lblFlavorName.Text = szGetText(this.szLanguage, this.lblFlavorName.Name);
            this.lblFullBagWeight.Text = szGetText(this.szLanguage, this.lblFullBagWeight.Name);
            this.lblProductLife.Text = szGetText(this.szLanguage, this.lblProductLife.Name);
            this.lblFlavorDelay.Text = szGetText(this.szLanguage, this.lblFlavorDelay.Name);

            // The unit text is appended to the translated label, so the weight label shows its
            // unit for the configured system of units.
            if (this.stCBRConfig.UnitsIsEnglish == true)
            {
                this.lblFullBagWeight.Text += szGetText(this.szLanguage, "UnitOz");
            }
            else
            {
                this.lblFullBagWeight.Text += szGetText(this.szLanguage, "UnitKg");
            }

            // szGetText leaves its last reader open, so it is closed here before the connection
            // closes.
            if ((OLEDBReader != null) && (!OLEDBReader.IsClosed))
            {
                OLEDBReader.Close();
            }
            LanguageDBConnection.Close();

            this.Text = szLanguage;
        }

        /// <summary>
        /// Looks up one translation: szLanguage names the table, and the id is sent as a parameter
        /// with an "8:" prefix. Doubling any "]" keeps the table name inside its brackets. The
        /// return value of Read() is ignored; when no row matches, GetString throws, and the catch
        /// returns szTextId itself, so a missing translation shows the raw id.
        /// </summary>
        private String szGetText(String szLanguage, String szTextId)
        {
            String szReturnText = null;
            try
            {
                this.OLEDBCommand = new OleDbCommand(String.Format("SELECT textTranslation FROM [{0}] WHERE ({1}= ?)", szLanguage.Replace("]", "]]"), "ObjectId"), this.LanguageDBConnection);
                this.OLEDBCommand.Parameters.AddWithValue("@ObjectId", "8:" + szTextId);
                this.OLEDBReader = this.OLEDBCommand.ExecuteReader();

                OLEDBReader.Read();

                szReturnText = OLEDBReader.GetString(0);
            }
            catch (Exception)
            {
                szReturnText = szTextId;
            }

            return szReturnText;
        }

        /// <summary>
        /// Fills the controls from the flavor at nFlavorIndex. The displayed language starts at the
        /// configured current language. NumericUpDown throws if Value is set below its Minimum, so
        /// a stored ProductLife or FlavorDelay of 0 is shown as 1.
        /// </summary>
        private void vLoadFlavor()
        {
            double dLibUtilMaxOzWeight = 999;
            int sLibUtilMaxOzWeight = 1;
            double dLibUtilMaxKgWeight = 28.3;
            double dLibUtilMaxGramWeignt = 0.1;

            this.nDispLangIndex = this.stCBRConfig.CurrentLanguage;

            // All four name slots are copied, whatever LanguageCount is, so bSaveFlavor can write
            // all four back unchanged.
            for (int nIndex = 0; nIndex < 4; nIndex++)
            {
                this.arszFlavorName[nIndex] = this.arstCBRFlavors[this.nFlavorIndex].Name[nIndex];
            }
            this.txtLanguageName.Text = this.stCBRConfig.Fonts[this.nDispLangIndex].LanguageName;
            this.txtFlavorName.vSetText(this.arszFlavorName[this.nDispLangIndex]);

            szNameOldValue = this.txtFlavorName.Text;
            this.sIconIndex = this.arstCBRFlavors[this.nFlavorIndex].IconIndex;

            if (this.arstCBRFlavors[this.nFlavorIndex].ProductLife < nudProductLife.Minimum)
            {
                nudProductLife.Value = nudProductLife.Minimum;
            }
            else
            {
                nudProductLife.Value = this.arstCBRFlavors[this.nFlavorIndex].ProductLife;
            }

            if (this.arstCBRFlavors[this.nFlavorIndex].FlavorDelay < nudFlavorDelay.Minimum)
            {
                nudFlavorDelay.Value = nudFlavorDelay.Minimum;
            }
            else
            {
                nudFlavorDelay.Value = this.arstCBRFlavors[this.nFlavorIndex].FlavorDelay;
            }

            // Weights are stored in ounces. English units show whole ounces up to 999 in steps of
            // 1; metric shows one decimal up to 28.3 in steps of 0.1, with the stored ounces
            // converted through Module1.dLibUtilOzToKg.
            if (this.stCBRConfig.UnitsIsEnglish == true)
            {
                this.nudFullBagWeight.Maximum = (Decimal)dLibUtilMaxOzWeight;
                this.nudFullBagWeight.DecimalPlaces = 0;
                this.nudFullBagWeight.Increment = (Decimal)sLibUtilMaxOzWeight;
                this.nudFullBagWeight.Value = this.arstCBRFlavors[this.nFlavorIndex].InitialWeight;
            }
            else
            {
                this.nudFullBagWeight.Maximum = (Decimal)dLibUtilMaxKgWeight;
                this.nudFullBagWeight.DecimalPlaces = 1;
                this.nudFullBagWeight.Increment = (Decimal)dLibUtilMaxGramWeignt;
                double tmpWeight = this.arstCBRFlavors[this.nFlavorIndex].InitialWeight;
                this.nudFullBagWeight.Value = (Decimal)Module1.dLibUtilOzToKg(tmpWeight);
            }

            // A negative icon index means no icon is set, and the picture box is left empty.
            if (this.sIconIndex >= 0)
            {
                this.picFlavorImage.Image = (Image)this.arimgCBRIcons[this.sIconIndex];
            }
        }

        /// <summary>
        /// Runs its checks in order: an icon is chosen, no configured language has a null or empty
        /// name, and no other flavor shares a name in the same language. The first failure shows a
        /// message and returns false before anything is written. Each message comes from
        /// Module1.szEsGetMessageText, with English text used if that returns null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool bSaveFlavor()
        {
            int nIndex;
            String szMessage = null;

            if (this.sIconIndex == -1)
            {
                szMessage = Module1.szEsGetMessageText("MSG_ICON_NOT_SET", this.szLanguage, szApplicationPath);
                if (szMessage == null) szMessage = "Icon is not selected";
                System.Windows.Forms.MessageBox.Show(szMessage);
                return false;
            }

            for (nIndex = 0; nIndex < this.stCBRConfig.LanguageCount; nIndex++)
            {
                if (this.arszFlavorName[nIndex] != null)
                {
                    if (this.arszFlavorName[nIndex].Length <= 0)
                    {
                        szMessage = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", this.szLanguage, szApplicationPath);
                        if (szMessage == null) szMessage = "Name is Empty in ";
                        System.Windows.Forms.MessageBox.Show(szMessage + this.stCBRConfig.Fonts[nIndex].LanguageName);
                        return false;
                    }
                }
                else
                {
                    szMessage = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", this.szLanguage, szApplicationPath);
                    if (szMessage == null) szMessage = "Name is Empty in ";
                    System.Windows.Forms.MessageBox.Show(szMessage + this.stCBRConfig.Fonts[nIndex].LanguageName);
                    return false;
                }
            }

            // Scans 32 flavor slots, skipping null slots and this flavor's own slot. String ==
            // compares content exactly and case-sensitively, so "Mint" and "mint" are not counted
            // as duplicates.
            for (nIndex = 0; nIndex < 32; nIndex++)
            {
                if ((this.arstCBRFlavors[nIndex] != null) && (this.nFlavorIndex != nIndex))
                {
                    for (int nIndex2 = 0; nIndex2 < this.stCBRConfig.LanguageCount; nIndex2++)
                    {
                        if (this.arszFlavorName[nIndex2] == this.arstCBRFlavors[nIndex].Name[nIndex2])
                        {
                            szMessage = Module1.szEsGetMessageText("MSG_NAME_IS_DUPLICATED", this.szLanguage, szApplicationPath);
                            if (szMessage == null) szMessage = "Name is duplicated in";
                            System.Windows.Forms.MessageBox.Show(szMessage + this.stCBRConfig.Fonts[nIndex2].LanguageName);
                            return false;
                        }
                    }
                }
            }

            for (nIndex = 0; nIndex < 4; nIndex++)
            {
                this.arstCBRFlavors[this.nFlavorIndex].Name[nIndex] = this.arszFlavorName[nIndex];
            }

            this.arstCBRFlavors[this.nFlavorIndex].IconIndex = this.sIconIndex;
            this.arstCBRFlavors[this.nFlavorIndex].ProductLife = (byte)nudProductLife.Value;
            // A metric weight is turned back into ounces. The UInt32 cast drops the fraction, so
            // 35.9 is stored as 35, and the mask keeps the low 16 bits for the UInt16 field.
            double tmpWeight = (double)this.nudFullBagWeight.Value;
            if (this.stCBRConfig.UnitsIsEnglish != true)
            {
                tmpWeight = Module1.dLibUtilKgToOz(tmpWeight);
            }
            this.arstCBRFlavors[this.nFlavorIndex].InitialWeight = (UInt16)((UInt32)tmpWeight & 65535U);
            this.arstCBRFlavors[this.nFlavorIndex].FlavorDelay = (byte)this.nudFlavorDelay.Value;
            
            return true;
        }

        /// <summary>
        /// The position of the selected item in the picker's list is used directly as the index
        /// into arimgCBRIcons. Cancelling, or confirming with nothing selected, keeps the current
        /// icon.
        /// </summary>
        private void btnNewImage_Click(object sender, EventArgs e)
        {
            ES_frmGetCBRIcon frmGetCBRIcon = null;

            frmGetCBRIcon = new ES_frmGetCBRIcon(this.arimgCBRIcons, this.szLanguage);
            if (frmGetCBRIcon.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frmGetCBRIcon.lstViewIcons.SelectedItems.Count > 0)
                {
                    this.sIconIndex = (short)frmGetCBRIcon.lstViewIcons.SelectedItems[0].Index;
                    this.picFlavorImage.Image = (Image)this.arimgCBRIcons[this.sIconIndex];
                }
            }
        }

        /// <summary>
        /// Handles the clipboard and undo shortcuts itself and sets SuppressKeyPress, so the
        /// control character those keys produce never reaches txtFlavorName_KeyPress.
        /// </summary>
        private void txtFlavorName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int nIndex;
            String szTmpClipboardString = null;

            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.A)
            {
                this.txtFlavorName.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.C)
            {
                this.txtFlavorName.Copy();
                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.X)
            {
                this.txtFlavorName.Cut();
                e.SuppressKeyPress = true;
            }
            else if((e.Control && e.KeyCode == System.Windows.Forms.Keys.V))
            {
                //paste operation - needs character validation
                bool bGoodPaste = true;

                // Every clipboard character except backspace, CR and LF must be mapped in the
                // displayed language's font. One unmapped character cancels the whole paste. Line
                // breaks that do get pasted are then held to the TextChanged limits.
                szTmpClipboardString = System.Windows.Forms.Clipboard.GetText();

                for (nIndex = 0; nIndex < szTmpClipboardString.Length; nIndex++)
                {
                    if ((szTmpClipboardString[nIndex] == '\b') || (szTmpClipboardString[nIndex] == '\r') || (szTmpClipboardString[nIndex] == '\n'))
                    {
                        //ignore these characters
                        continue;
                    }

                    if (Module1.bIsCharMapped(szTmpClipboardString[nIndex], this.stCBRConfig.Fonts[this.nDispLangIndex].Language) == false)
                    {
                        bGoodPaste = false;
                        break;
                    }
                }

                if (bGoodPaste)
                {
                    this.txtFlavorName.Paste();
                }

                e.SuppressKeyPress = true;
            }
            else if (e.Control && e.KeyCode == System.Windows.Forms.Keys.Z)
            {
                this.txtFlavorName.Undo();
                e.SuppressKeyPress = true;
            }

            // Once the box already has two lines, Enter is marked handled so no third line is
            // started; TextChanged also reverts any text with more than two lines.
            if ((e.KeyValue == (int)System.Windows.Forms.Keys.Enter) && (this.txtFlavorName.Lines.Length >= 2))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Backspace and Enter always pass. Any other character is dropped when
        /// Module1.bIsCharMapped reports it missing from the displayed language's font.
        /// </summary>
        void txtFlavorName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if ((e.KeyChar == '\b') || (e.KeyChar == '\r'))
            {
            }
            else if (Module1.bIsCharMapped(e.KeyChar, this.stCBRConfig.Fonts[this.nDispLangIndex].Language) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enforces the name layout: at most two lines, each up to 10 characters, or 7 when the
        /// displayed language is Korean. Any breach restores szNameOldValue and moves the caret to
        /// the end. Setting Text here raises TextChanged again, and the restored value passes the
        /// checks, so the repeat call simply records it.
        /// </summary>
        private void txtFlavorName_TextChanged(object sender, EventArgs e)
        {
            int nIndex, nDisplayLineMaxWidth;
            String szFlavorName;
            char[] openBraces = null;

            szFlavorName = null;
            nDisplayLineMaxWidth = 0;

            //textbox width is 22 but if language is Korean then space is reduced hence max length is 7 for Korean
            if ("Korean" == this.stCBRConfig.Fonts[this.nDispLangIndex].Language)
            {
                nDisplayLineMaxWidth = 7;
            }
            else
            {
                nDisplayLineMaxWidth = 10;
            }

            if ((this.txtFlavorName.Lines.Length > 0) && (this.txtFlavorName.Lines[0] != null))
            {
                // With width 10, a first line of 12 characters is always reverted. A first line of
                // exactly 11 is kept only if its character at index 9 is a CR.
                if (this.txtFlavorName.Lines[0].Length > (nDisplayLineMaxWidth + 1))
                {
                    this.txtFlavorName.Text = this.szNameOldValue;
                    //Put the cursor at the end
                    this.txtFlavorName.SelectionStart = this.txtFlavorName.Text.Length;
                }
                else if (this.txtFlavorName.Lines[0].Length == (nDisplayLineMaxWidth + 1))
                {
                    openBraces = this.txtFlavorName.Lines[0].ToCharArray();
                    if (openBraces[nDisplayLineMaxWidth - 1] != '\r')
                    {
                        this.txtFlavorName.Text = this.szNameOldValue;
                        //Put the cursor at the end
                        this.txtFlavorName.SelectionStart = this.txtFlavorName.Text.Length;
                    }
                }
            }

            if ( (this.txtFlavorName.Lines.Length > 1) && (this.txtFlavorName.Lines[1] != null))
            {
                if (this.txtFlavorName.Lines[1].Length > nDisplayLineMaxWidth)
                {
                    this.txtFlavorName.Text = this.szNameOldValue;
                    //Put the cursor at the end
                    this.txtFlavorName.SelectionStart = this.txtFlavorName.Text.Length;
                }
            }

            if (this.txtFlavorName.Lines.Length > 2)
            {
                this.txtFlavorName.Text = this.szNameOldValue;
                //Put the cursor at the end
                this.txtFlavorName.SelectionStart = this.txtFlavorName.Text.Length;
            }
            else
            {
                // If szGetText of the custom box returns any unmapped character other than LF, the
                // text is reset from the stored name for this language. The text that results is
                // then recorded as the new fallback and as this language's working name.
                szFlavorName = this.txtFlavorName.szGetText();

                for (nIndex = 0; nIndex < szFlavorName.Length; nIndex++)
                {
                    if (szFlavorName[nIndex] == '\n')
                    {
                        continue;
                    }

                    if (Module1.bIsCharMapped(szFlavorName[nIndex], this.stCBRConfig.Fonts[this.nDispLangIndex].Language) == false)
                    {
                        this.txtFlavorName.vSetText(this.arszFlavorName[this.nDispLangIndex]);
                        break;
                    }
                }

                this.szNameOldValue = this.txtFlavorName.Text;
                this.arszFlavorName[nDispLangIndex] = this.txtFlavorName.szGetText();
            }
        }

        private void btnSaveFlavor_Click(object sender, EventArgs e)
        {
            // DialogResult is set only when saving succeeds, which closes the modal dialog with
            // OK; if a check fails, the dialog stays open for correction.
            if (this.bSaveFlavor())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Stops at the last configured language: with LanguageCount 3, index 2 does not advance.
        /// The index is raised before vSetText, so the TextChanged it causes checks and stores the
        /// text under the new language.
        /// </summary>
        private void btnNextLang_Click(object sender, EventArgs e)
        {
            if (this.nDispLangIndex >= (this.stCBRConfig.LanguageCount - 1))
            {
                return;
            }

            this.nDispLangIndex++;
            this.txtFlavorName.vSetText(this.arszFlavorName[this.nDispLangIndex]);
            this.txtLanguageName.Text = this.stCBRConfig.Fonts[this.nDispLangIndex].LanguageName;
        }

        /// <summary>
        /// Stops at index 0. Like the Next button, it changes the index before loading that
        /// language's name into the box.
        /// </summary>
        private void btnPrevLang_Click(object sender, EventArgs e)
        {
            if (this.nDispLangIndex <= 0)
            {
                return;
            }

            this.nDispLangIndex--;
            this.txtFlavorName.vSetText(this.arszFlavorName[this.nDispLangIndex]);
            this.txtLanguageName.Text = this.stCBRConfig.Fonts[this.nDispLangIndex].LanguageName;
        }

        /// <summary>
        /// On the disposing path, base.Dispose(true) sits in the finally block, so it still runs
        /// after the early return or if vDisposeComponents throws. The finalizer path calls
        /// base.Dispose(false) only.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.vDisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        /// <summary>
        /// Disposes the designer component container when one exists. Both null checks test the
        /// same reference.
        /// </summary>
        private void vDisposeComponents()
        {
            if (this.components != null)
            {
                System.ComponentModel.IContainer container = this.components;
                if (container != null)
                {
                    container.Dispose();
                }
            }
        }
    }
}
