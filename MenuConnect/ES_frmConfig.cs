/*
 * Runs a modal configuration dialog that edits the unit of measure, up to four display languages
 * and the current display language in the ES_CONFIGURATION it is given. The constructor lists
 * every known language, keeps a backup copy of the configuration and a snapshot of the languages
 * enabled at opening, then loads the controls. Captions come from an OLE DB language database,
 * keyed by control name, and a missing text falls back to that name. Clicking list items rewrites
 * the four font slots and radio buttons, Save stores units and the chosen radio index, and Cancel
 * copies the backup back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	public partial class ES_frmConfig : System.Windows.Forms.Form
	{
		// Current Language on the form 
		string szLanguage;

		private ES_FONT[] arstSelectedFonts;

		// String Table variable
		string[] arszLanguages;
		/// <summary>
		/// Display names, parallel to arszLanguages and to the list items, so one index addresses
		/// all three.
		/// </summary>
		string[] arszLanguagesNames;
		/// <summary>
		/// Languages enabled when the dialog opened, one per font slot; ItemCheck compares against
		/// them to choose which warning to show.
		/// </summary>
		string[] arszOldLanguages;

		// CLR language variables
		int nSelectedLanguages;

		string szApplicationPath;

		short[] arswPreheatValue;

		private ImageGroupBox gbLanguage;
		private CheckedListBox lstLanguages;
		private Label lblDisplayLanguage;
		private RadioButton rbLanguage2;
		private RadioButton rbLanguage4;
		private RadioButton rbLanguage1;
		private RadioButton rbLanguage3;
		private RadioButton rbMetric;
		private RadioButton rbEnglish;
		private Label lblUnits;
		private Button btnCancel;
		private Button btnAccept;
		private Label lblAppStringsVersionText;
		private Label lblCleaningFramesVersionValue;
		private Label lblCleaningFramesVersionText;
		private Label lblAppStringsVersionValue;

		private System.ComponentModel.Container components;

		System.Data.OleDb.OleDbConnection LanguageDBConnection;
		System.Data.OleDb.OleDbCommand OLEDBCommand;
		System.Data.OleDb.OleDbDataReader OLEDBReader;

		ES_CONFIGURATION stCBRConfig;

		/// <summary>
		/// Backup taken before any edit, copied back into stCBRConfig on Cancel.
		/// </summary>
		ES_CONFIGURATION stCBRConfigBuff;

		public ES_frmConfig(ES_CONFIGURATION _stCBRConfig, string _szLanguage)
		{

            // Stays true if any step throws, so the finally block disposes the half-built form
            // while the exception still propagates.
            bool bInitializing = true;

			try
			{
                InitializeComponent();

				stCBRConfig = _stCBRConfig;

				szLanguage = _szLanguage;

				vInitialization();

				bInitializing = false;
			}
			finally 
			{
				// If initialization failed, release the form and let the exception propagate.
				if(bInitializing == true)
				{
					// clean up
					base.Dispose(true);
				}

			}	

		}

		/// <summary>
		/// Lists the display's languages, keeps a copy of the configuration for Cancel and of the
		/// enabled languages for the blank/removed warnings, then shows the configuration.
		/// </summary>
		private void vInitialization()
		{
			int i;
			// One entry per _BIC_LANGUAGES value from 0 up to and including BIC_TURKISH.
			int nLanguages = (int)_BIC_LANGUAGES.BIC_TURKISH + 1;

			szApplicationPath = Application.ExecutablePath;
			// Keeps the folder with its trailing backslash, e.g. "C:\App\Menu.exe" becomes
			// "C:\App\".
			i = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(i + 1);

			LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
			// Must follow the connection string assignment, because vSetLanguage opens this
			// connection.
			vSetLanguage();

			arszLanguages = new string[nLanguages];
			arszLanguagesNames = new string[nLanguages];
			lstLanguages.Items.Clear();
			// List item j is language arszLanguages[j]; the list handlers rely on this index
			// match.
			for(i = 0; i < nLanguages; i++)
			{
				arszLanguages[i] = Module1.szGetBicLanguage((_BIC_LANGUAGES)i);
				arszLanguagesNames[i] = Module1.szGetLanguageName(arszLanguages[i]);
				lstLanguages.Items.Add(arszLanguagesNames[i]);
			}

			// Backup is taken before vLoadConfiguration, since loading and later clicks change
			// stCBRConfig.
			stCBRConfigBuff = new ES_CONFIGURATION();
			vCopyCBRConfig(stCBRConfig, stCBRConfigBuff);

			// Filled before vLoadConfiguration, so the ItemCheck events raised while loading find
			// each language here and show no warning.
			arszOldLanguages = new string[4];
			for(i = 0; i < 4; i++)
			{
				arszOldLanguages[i] = stCBRConfig.Fonts[i].Language;
			}

			vLoadConfiguration();
			// Unchecking rbEnglish during loading does not check rbMetric, so it is set here from
			// the same flag.
			rbMetric.Checked = !stCBRConfig.UnitsIsEnglish;
		}

		private void vReleaseComponents()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}

        /// <summary>
        /// Designer layout; rbLanguage2 to rbLanguage4 start hidden and are shown by
        /// vLoadConfiguration or the list handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbMetric = new System.Windows.Forms.RadioButton();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.lblUnits = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblAppStringsVersionText = new System.Windows.Forms.Label();
            this.lblAppStringsVersionValue = new System.Windows.Forms.Label();
            this.lblCleaningFramesVersionValue = new System.Windows.Forms.Label();
            this.lblCleaningFramesVersionText = new System.Windows.Forms.Label();
            this.gbLanguage = new MenuConnect.ImageGroupBox();
            this.lstLanguages = new System.Windows.Forms.CheckedListBox();
            this.lblDisplayLanguage = new System.Windows.Forms.Label();
            this.rbLanguage2 = new System.Windows.Forms.RadioButton();
            this.rbLanguage4 = new System.Windows.Forms.RadioButton();
            this.rbLanguage1 = new System.Windows.Forms.RadioButton();
            this.rbLanguage3 = new System.Windows.Forms.RadioButton();
            this.gbLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbMetric
            // 
            this.rbMetric.AutoSize = true;
            this.rbMetric.Checked = true;
            this.rbMetric.Location = new System.Drawing.Point(311, 18);
            this.rbMetric.Name = "rbMetric";
            this.rbMetric.Size = new System.Drawing.Size(54, 17);
            this.rbMetric.TabIndex = 11;
            this.rbMetric.TabStop = true;
            this.rbMetric.Text = "Metric";
            this.rbMetric.UseVisualStyleBackColor = true;
            // 
            // rbEnglish
            // 
            this.rbEnglish.AutoSize = true;
            this.rbEnglish.Location = new System.Drawing.Point(221, 18);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size(59, 17);
            this.rbEnglish.TabIndex = 10;
            this.rbEnglish.Text = "English";
            this.rbEnglish.UseVisualStyleBackColor = true;
            // 
            // lblUnits
            // 
            this.lblUnits.Location = new System.Drawing.Point(12, 20);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(174, 13);
            this.lblUnits.TabIndex = 9;
            this.lblUnits.Text = "Unit of Measure";
            this.lblUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(170, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 31);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.SystemColors.Control;
            this.btnAccept.Location = new System.Drawing.Point(247, 275);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(71, 31);
            this.btnAccept.TabIndex = 13;
            this.btnAccept.Text = "Save";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // lblAppStringsVersionText
            // 
            this.lblAppStringsVersionText.Location = new System.Drawing.Point(12, 42);
            this.lblAppStringsVersionText.Name = "lblAppStringsVersionText";
            this.lblAppStringsVersionText.Size = new System.Drawing.Size(235, 13);
            this.lblAppStringsVersionText.TabIndex = 14;
            this.lblAppStringsVersionText.Text = "Smoothie Text Version:";
            this.lblAppStringsVersionText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAppStringsVersionValue
            // 
            this.lblAppStringsVersionValue.AutoSize = true;
            this.lblAppStringsVersionValue.Location = new System.Drawing.Point(253, 42);
            this.lblAppStringsVersionValue.Name = "lblAppStringsVersionValue";
            this.lblAppStringsVersionValue.Size = new System.Drawing.Size(13, 13);
            this.lblAppStringsVersionValue.TabIndex = 15;
            this.lblAppStringsVersionValue.Text = "0";
            // 
            // lblCleaningFramesVersionValue
            // 
            this.lblCleaningFramesVersionValue.AutoSize = true;
            this.lblCleaningFramesVersionValue.Location = new System.Drawing.Point(253, 62);
            this.lblCleaningFramesVersionValue.Name = "lblCleaningFramesVersionValue";
            this.lblCleaningFramesVersionValue.Size = new System.Drawing.Size(13, 13);
            this.lblCleaningFramesVersionValue.TabIndex = 17;
            this.lblCleaningFramesVersionValue.Text = "0";
            // 
            // lblCleaningFramesVersionText
            // 
            this.lblCleaningFramesVersionText.Location = new System.Drawing.Point(12, 62);
            this.lblCleaningFramesVersionText.Name = "lblCleaningFramesVersionText";
            this.lblCleaningFramesVersionText.Size = new System.Drawing.Size(235, 13);
            this.lblCleaningFramesVersionText.TabIndex = 16;
            this.lblCleaningFramesVersionText.Text = "Cleaning Tables Version:";
            this.lblCleaningFramesVersionText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.lstLanguages);
            this.gbLanguage.Controls.Add(this.lblDisplayLanguage);
            this.gbLanguage.Controls.Add(this.rbLanguage2);
            this.gbLanguage.Controls.Add(this.rbLanguage4);
            this.gbLanguage.Controls.Add(this.rbLanguage1);
            this.gbLanguage.Controls.Add(this.rbLanguage3);
            this.gbLanguage.Image = null;
            this.gbLanguage.Location = new System.Drawing.Point(12, 78);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(432, 191);
            this.gbLanguage.TabIndex = 4;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // lstLanguages
            // 
            this.lstLanguages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstLanguages.CheckOnClick = true;
            this.lstLanguages.ColumnWidth = 100;
            this.lstLanguages.FormattingEnabled = true;
            this.lstLanguages.Location = new System.Drawing.Point(60, 25);
            this.lstLanguages.MultiColumn = true;
            this.lstLanguages.Name = "lstLanguages";
            this.lstLanguages.Size = new System.Drawing.Size(366, 120);
            this.lstLanguages.TabIndex = 1;
            this.lstLanguages.UseTabStops = false;
            this.lstLanguages.SelectedIndexChanged += new System.EventHandler(this.lstLanguages_SelectedIndexChanged);
            // 
            // lblDisplayLanguage
            // 
            this.lblDisplayLanguage.AutoSize = true;
            this.lblDisplayLanguage.Location = new System.Drawing.Point(6, 152);
            this.lblDisplayLanguage.Name = "lblDisplayLanguage";
            this.lblDisplayLanguage.Size = new System.Drawing.Size(129, 13);
            this.lblDisplayLanguage.TabIndex = 65;
            this.lblDisplayLanguage.Text = "Current Display Language";
            // 
            // rbLanguage2
            // 
            this.rbLanguage2.AutoSize = true;
            this.rbLanguage2.Location = new System.Drawing.Point(114, 168);
            this.rbLanguage2.Name = "rbLanguage2";
            this.rbLanguage2.Size = new System.Drawing.Size(75, 17);
            this.rbLanguage2.TabIndex = 3;
            this.rbLanguage2.Text = "ESPANOL";
            this.rbLanguage2.UseVisualStyleBackColor = true;
            this.rbLanguage2.Visible = false;
            // 
            // rbLanguage4
            // 
            this.rbLanguage4.AutoSize = true;
            this.rbLanguage4.Location = new System.Drawing.Point(338, 168);
            this.rbLanguage4.Name = "rbLanguage4";
            this.rbLanguage4.Size = new System.Drawing.Size(78, 17);
            this.rbLanguage4.TabIndex = 5;
            this.rbLanguage4.Text = "FRANCAIS";
            this.rbLanguage4.UseVisualStyleBackColor = true;
            this.rbLanguage4.Visible = false;
            // 
            // rbLanguage1
            // 
            this.rbLanguage1.AutoSize = true;
            this.rbLanguage1.Checked = true;
            this.rbLanguage1.Location = new System.Drawing.Point(6, 168);
            this.rbLanguage1.Name = "rbLanguage1";
            this.rbLanguage1.Size = new System.Drawing.Size(72, 17);
            this.rbLanguage1.TabIndex = 2;
            this.rbLanguage1.TabStop = true;
            this.rbLanguage1.Text = "ENGLISH";
            this.rbLanguage1.UseVisualStyleBackColor = true;
            // 
            // rbLanguage3
            // 
            this.rbLanguage3.AutoSize = true;
            this.rbLanguage3.Location = new System.Drawing.Point(221, 168);
            this.rbLanguage3.Name = "rbLanguage3";
            this.rbLanguage3.Size = new System.Drawing.Size(93, 17);
            this.rbLanguage3.TabIndex = 4;
            this.rbLanguage3.Text = "PORTUGUES";
            this.rbLanguage3.UseVisualStyleBackColor = true;
            this.rbLanguage3.Visible = false;
            // 
            // ES_frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(456, 318);
            this.Controls.Add(this.lblCleaningFramesVersionValue);
            this.Controls.Add(this.lblCleaningFramesVersionText);
            this.Controls.Add(this.lblAppStringsVersionValue);
            this.Controls.Add(this.lblAppStringsVersionText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.rbMetric);
            this.Controls.Add(this.rbEnglish);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.gbLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "1";
            this.Text = "Configuration";
            this.gbLanguage.ResumeLayout(false);
            this.gbLanguage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// If the database cannot be opened the error is shown and each lookup below fails into the
		/// control-name fallback, so the form still opens.
		/// </summary>
		private void vSetLanguage()
		{
			
			// This function sets the texts of the form's controls from the
			// language database; a text that is not found keeps the control's name.

			// variables
			string szControlText;

			System.Exception Exception1;

            Exception1 = null;
			
			szControlText = null;
			try
			{

				LanguageDBConnection.Open();

			}
			catch(System.Exception ExceptionTemp1)
			{
                Exception1 = ExceptionTemp1;
				
				System.Windows.Forms.MessageBox.Show(Exception1.Message);

			}
			
			szControlText = szGetText(szLanguage, this.Name);
			if( szControlText != null)
			{
				this.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, btnAccept.Name);
			if( szControlText != null)
			{
				btnAccept.Text = szControlText;
			}
			
			szControlText = szGetText(szLanguage, btnCancel.Name);
			if( szControlText != null)
			{
				btnCancel.Text = szControlText;
			}
			
			szControlText = szGetText(szLanguage, lblDisplayLanguage.Name);
			if( szControlText != null)
			{
				lblDisplayLanguage.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, lblUnits.Name);
			if(szControlText != null)
			{
				lblUnits.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, lblAppStringsVersionText.Name);
			if(szControlText != null)
			{
				lblAppStringsVersionText.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, gbLanguage.Name);
			if(szControlText != null)
			{
				gbLanguage.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, rbMetric.Name);
			if(szControlText != null)
			{
				rbMetric.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, rbEnglish.Name);
			if(szControlText != null)
			{
				rbEnglish.Text = szControlText;
			}

			szControlText = szGetText(szLanguage, lblCleaningFramesVersionText.Name);
			if(szControlText != null)
			{
				lblCleaningFramesVersionText.Text = szControlText;
			}

			// Only the reader from the latest szGetText call is held in OLEDBReader.
			if(OLEDBReader!=null)
			{
				if (!OLEDBReader.IsClosed)
				{
					OLEDBReader.Close();
				}
			}

			LanguageDBConnection.Close();
		}


		private string szGetText(string szLanguage, string szTextId)
		{
			string szguiText;
			try
			{
				// The language code names the table, with any "]" doubled to stay inside the
				// brackets; the id goes in as a positional OLE DB parameter.
				OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				// Lookup keys are "3:" followed by the control name.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "3:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				
				// With no matching row Read returns false and GetString throws, which lands in the
				// catch and returns szTextId.
				OLEDBReader.Read();
				szguiText = OLEDBReader.GetString(0);


			}
			catch (System.Exception)
			{
				szguiText = szTextId;
			}

			return szguiText;
		}

		private void vLoadConfiguration()
		{
			// Units are English?
			if(stCBRConfig.UnitsIsEnglish)
			{
				rbEnglish.Checked = true;
			}
			else
			{
				rbEnglish.Checked = false;
			}

			// Attached here so SetItemChecked below already raises ItemCheck, which enforces the
			// one-to-four limit.
			lstLanguages.ItemCheck += new ItemCheckEventHandler(lstLanguages_ItemCheck);
			
			// A radio button is shown only for a font slot whose Language is set; the one matching
			// CurrentLanguage is checked.
			if(stCBRConfig.Fonts[0].Language != null)
			{
				rbLanguage1.Text = stCBRConfig.Fonts[0].LanguageName;
				rbLanguage1.Visible = true;
				if(stCBRConfig.CurrentLanguage == 0)
				{
					rbLanguage1.Checked = true;
				}
			}
			else
			{
				rbLanguage1.Visible = false;
			}

			if(stCBRConfig.Fonts[1].Language != null)
			{
				rbLanguage2.Text = stCBRConfig.Fonts[1].LanguageName;
				rbLanguage2.Visible = true;
				if(stCBRConfig.CurrentLanguage == 1)
				{
					rbLanguage2.Checked = true;
				}
			}
			else
			{
				rbLanguage2.Visible = false;
			}

			if(stCBRConfig.Fonts[2].Language != null)
			{
				rbLanguage3.Text = stCBRConfig.Fonts[2].LanguageName;
				rbLanguage3.Visible = true;
				if(stCBRConfig.CurrentLanguage == 2)
				{
					rbLanguage3.Checked = true;
				}
			}
			else
			{
				rbLanguage3.Visible = false;
			}

			if(stCBRConfig.Fonts[3].Language  != null)
			{
				rbLanguage4.Text = stCBRConfig.Fonts[3].LanguageName;
				rbLanguage4.Visible = true;
				if(stCBRConfig.CurrentLanguage == 3)
				{
					rbLanguage4.Checked = true;
				}
			}
			else
			{
				rbLanguage4.Visible = false;
			}
			// Checks the list item whose code equals each configured slot's language, scanning
			// only the first LanguageCount slots.
			for(int i = 0; i < stCBRConfig.LanguageCount; i++)
			{
				for(int j = 0; j < arszLanguages.Length; j++)
				{
					if(stCBRConfig.Fonts[i].Language == null)
					{
						continue;
					}

					if(stCBRConfig.Fonts[i].Language == arszLanguages[j])
					{
						lstLanguages.SetItemChecked(j, true);
						break;
					}
				}
			}
		}	

		/// <summary>
		/// Copies field by field into a new four-slot ES_FONT array, so the two configurations
		/// share no font objects; the source must hold four fonts.
		/// </summary>
		private void vCopyCBRConfig(ES_CONFIGURATION stSource, ES_CONFIGURATION stDest)
		{
            int i;

            stDest.UnitsIsEnglish = stSource.UnitsIsEnglish;
			stDest.LanguageCount = stSource.LanguageCount;
			stDest.CurrentLanguage = stSource.CurrentLanguage;

			stDest.Fonts = new ES_FONT[4];

			for(i = 0; i < 4; i++)
			{

                stDest.Fonts[i] = new ES_FONT();
                stDest.Fonts[i].Language = stSource.Fonts[i].Language;
				stDest.Fonts[i].LanguageName = stSource.Fonts[i].LanguageName;
				stDest.Fonts[i].FontTableIndex = stSource.Fonts[i].FontTableIndex;
				stDest.Fonts[i].CharHeight = stSource.Fonts[i].CharHeight;
				stDest.Fonts[i].CharWidth = stSource.Fonts[i].CharWidth;
			}
		}

		/// <summary>
		/// Language slots were already written by the list handler; only units and the current
		/// language index are taken here.
		/// </summary>
		private void btnAccept_Click(object sender, System.EventArgs e)
		{
			// Change unit of measure if different
			// Units are English?
			if(rbEnglish.Checked)
			{
                stCBRConfig.UnitsIsEnglish = true;
			}
			else if(rbMetric.Checked)
			{
                stCBRConfig.UnitsIsEnglish = false;
			}
			
			// Language selection
			if(rbLanguage1.Checked)
			{
				stCBRConfig.CurrentLanguage = 0;
			}
			else if(rbLanguage2.Checked)
			{
				stCBRConfig.CurrentLanguage = 1;
			}
			else if(rbLanguage3.Checked)
			{
				stCBRConfig.CurrentLanguage = 2;
			}
			else if(rbLanguage4.Checked)
			{
				stCBRConfig.CurrentLanguage = 3;
			}

			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;

		}

		/// <summary>
		/// Rebuilds the font slots from the checked items, in list order. Example: items 2 and 5
		/// checked gives slot 0 arszLanguages[2], slot 1 arszLanguages[5], LanguageCount 2.
		/// </summary>
		private void lstLanguages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i;
			int j;
			int nLastLanguage;
			bool bSelected;

            if(lstLanguages.SelectedItems.Count>0)
			{
				stCBRConfig.LanguageCount = 0;
                for (i=0; i < 4; i++)
				{
					stCBRConfig.Fonts[i].Language = null;
					stCBRConfig.Fonts[i].LanguageName = null;
				}
				for (i = 0; i < lstLanguages.CheckedItems.Count; i++)
				{
					for (j = 0; j < lstLanguages.Items.Count; j++)
					{
						// Matches the checked item to its list position by reference, since both
						// collections hold the same name objects.
						if(lstLanguages.CheckedItems[i] == lstLanguages.Items[j])
						{
							stCBRConfig.Fonts[i].Language = arszLanguages[j];
							stCBRConfig.Fonts[i].LanguageName = arszLanguagesNames[j];
							stCBRConfig.Fonts[i].FontTableIndex = (sbyte)Module1.ucEsGetBtsFontIndex(arszLanguages[j]);
							stCBRConfig.LanguageCount = (sbyte)(stCBRConfig.LanguageCount + 1);
							break;
						}
					}
				}

				rbLanguage4.Visible = false;
				rbLanguage3.Visible = false;
				rbLanguage2.Visible = false;
				
				bSelected = false;

				// Radio buttons are reshown up to the last filled slot; e.g. LanguageCount 2 shows
				// rbLanguage1 and rbLanguage2 only.
				nLastLanguage = stCBRConfig.LanguageCount-1;

				if(nLastLanguage >= 0 && nLastLanguage <= 3)
				{
					if(nLastLanguage >= 3)
					{
						rbLanguage4.Text = stCBRConfig.Fonts[3].LanguageName;
						rbLanguage4.Visible = true;
						if(rbLanguage4.Checked == true)
						{
							bSelected = true;
						}
					}

					if(nLastLanguage >= 2)
					{
						rbLanguage3.Text = stCBRConfig.Fonts[2].LanguageName;
						rbLanguage3.Visible = true;
						if(rbLanguage3.Checked == true)
						{
							bSelected = true;
						}
					}

					if(nLastLanguage >= 1)
					{
						rbLanguage2.Text = stCBRConfig.Fonts[1].LanguageName;
						rbLanguage2.Visible = true;
						if(rbLanguage2.Checked == true)
						{
							bSelected = true;
						}
					}

					rbLanguage1.Text = stCBRConfig.Fonts[0].LanguageName;
					rbLanguage1.Visible = true;
					if(rbLanguage1.Checked == true)
					{
						bSelected = true;
					}
				}

				// If the checked radio is now hidden, selection falls back to slot 0 both on
				// screen and in CurrentLanguage.
				if(!bSelected)
				{
					rbLanguage1.Checked = true;
					stCBRConfig.CurrentLanguage = 0;
				}
				// Deselecting raises this handler again; the SelectedItems check at the top makes
				// that second pass do nothing.
				lstLanguages.SetSelected(lstLanguages.SelectedIndex, false);
			}
		}

		/// <summary>
		/// Runs before the check state changes, so CheckedItems.Count still holds the old count.
		/// Example: with four checked, a fifth check is turned back to Unchecked; with one checked,
		/// unchecking it is turned back to Checked.
		/// </summary>
		private void lstLanguages_ItemCheck(System.Object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			string szMsg = null;


			if(CheckState.Checked == e.NewValue)
			{
				if(lstLanguages.CheckedItems.Count >= 4)
				{
					e.NewValue = CheckState.Unchecked;
					return;
				}
			}
			else if(CheckState.Unchecked == e.NewValue)
			{
				if(lstLanguages.CheckedItems.Count-1 <= 0)
				{
					e.NewValue = CheckState.Checked;
				}
			}
			// Guards against events raised before the opening snapshot exists.
			if(arszOldLanguages == null)
			{
				return;
			}
		
			if(CheckState.Checked == e.NewValue)
			{
				int i;
				for(i = 0; i < 4; i++)
				{
					if(arszLanguages[e.Index] == arszOldLanguages[i])
					{
						break;
					}
				}

        		// The newly checked language was not enabled at opening, so its names will be
        		// blank.
        		if(i >= 4)
				{
					// Message text comes from Module1 with "XXXX" as the placeholder for the
					// language name; the literal is used when none is returned.
					szMsg = Module1.szEsGetMessageText("MSG_NAMES_WILL_BE_BLANK", szLanguage, szApplicationPath);

					if (szMsg == null)
					{
						szMsg = "Names in XXXX Will be blank";
					}

					szMsg = szMsg.Replace("XXXX", arszLanguagesNames[e.Index]);
					MessageBox.Show(szMsg);	
				}
			}
			else if(CheckState.Unchecked == e.NewValue)
			{
				int i;
				for(i = 0; i < 4; i++)
				{
					if(arszLanguages[e.Index] == arszOldLanguages[i])
					{
						break;
					}
				}

        		// The unchecked language was enabled at opening, so its stored names will be lost.
        		if(i < 4)
				{
					szMsg = Module1.szEsGetMessageText("MSG_NAMES_WILL_BE_REMOVED", szLanguage, szApplicationPath);

					if (szMsg == null)
					{
						szMsg = "Names in XXXX will be removed, these names are not retrievable!";
					}

					szMsg = szMsg.Replace("XXXX", arszLanguagesNames[e.Index]);
					MessageBox.Show(szMsg);	
				}
			}
		}

		/// <summary>
		/// The button's DialogResult closes the dialog; this only restores the backup into
		/// stCBRConfig.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
			{
				vCopyCBRConfig(stCBRConfigBuff, stCBRConfig);
			}

		/// <summary>
		/// On an explicit dispose the form's components are released first, and the base dispose
		/// runs even if that throws.
		/// </summary>
		protected override void Dispose(bool bDispose) 
		{
			if( bDispose)
			{
				try 
				{
					vReleaseComponents();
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
