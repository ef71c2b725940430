/*
 * Shows a modal dialog that edits one mixin, held as an entry of a mixin array that the caller
 * passes in, across up to four language slots. Loading copies that entry's names and units into
 * local working arrays and fills the controls for the configured current language. Key and text
 * handlers accept only characters that Module1 reports as mapped for the shown language's font,
 * and they enforce line-length limits. The arrow buttons switch which slot is shown. Save
 * validates the icon, the names, duplicates, the units and the type, then writes the working
 * values back into the caller's array and returns OK. Control captions come from a Jet language
 * database, with the control name as the fallback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	/// <summary>
	/// Cancel closes the dialog through the DialogResult set on its button, and leaves the mixin
	/// array untouched.
	/// </summary>
	public class ES_frmEditMixin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox gbEditMixin;
		private System.Windows.Forms.Label lblMixinType;
		private System.Windows.Forms.Button btnNextLang;
		private System.Windows.Forms.Button btnPrevLang;
		private System.Windows.Forms.TextBox txtLanguageName;
		private MenuConnect.CustomTextBox txtMixinName;
		private System.Windows.Forms.Label lblMixinName;
		private System.Windows.Forms.PictureBox picMixinImage;
		private System.Windows.Forms.Label lblMixinImage;
		private System.Windows.Forms.Button btnNewImage;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSaveMixin;
		private System.Windows.Forms.TextBox txtMixinUnits;
		private System.Windows.Forms.Label lblUnits;
		private System.Windows.Forms.ComboBox comMixinType;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Last accepted text of the name box; TextChanged restores it when an edit breaks the line
		/// rules.
		/// </summary>
		string szNameOldValue;
		/// <summary>
		/// Icon chosen for the mixin as an index into arimgCBRIcons; -1 means none, and Save
		/// refuses it.
		/// </summary>
		short sIconIndex;
		/// <summary>
		/// nDispLangIndex is the language slot whose name and units are currently shown and edited.
		/// </summary>
		int nMixinIndex, nDispLangIndex;

		/// <summary>
		/// Held by reference, so a successful Save changes the caller's mixin entry directly.
		/// </summary>
		ES_MIXIN[] arstCBRMixins;
		Bitmap[] arimgCBRIcons;

		/// <summary>
		/// Working copies of the four name and unit slots; edits land here until Save copies them
		/// back.
		/// </summary>
		string[] arszMixinName, arszUnits;
		
		ES_MENU_COUNT stCBRMenuCounts;
		ES_CONFIGURATION stCBRConfig;

		string szLanguage, szApplicationPath;

		System.Data.OleDb.OleDbConnection LanguageDBConnection;
		System.Data.OleDb.OleDbCommand OLEDBCommand;
		System.Data.OleDb.OleDbDataReader OLEDBReader;

		//constructor
		public ES_frmEditMixin(int _nMixinIndex, ES_MIXIN[] _arstCBRMixins, Bitmap[] _arimgCBRIcons, 
			ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, string szViewLanguage)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Fields must be set before vInitialization, which reads all of them.
			nMixinIndex = _nMixinIndex;
			arstCBRMixins = _arstCBRMixins;
			arimgCBRIcons = _arimgCBRIcons;
			stCBRMenuCounts = _stCBRMenuCounts;
			stCBRConfig = _stCBRConfig;
			szLanguage = szViewLanguage;
			vInitialization();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditMixin));
			this.gbEditMixin = new System.Windows.Forms.GroupBox();
			this.txtMixinName = new MenuConnect.CustomTextBox();
			this.comMixinType = new System.Windows.Forms.ComboBox();
			this.txtMixinUnits = new System.Windows.Forms.TextBox();
			this.lblUnits = new System.Windows.Forms.Label();
			this.lblMixinType = new System.Windows.Forms.Label();
			this.btnNextLang = new System.Windows.Forms.Button();
			this.btnPrevLang = new System.Windows.Forms.Button();
			this.txtLanguageName = new System.Windows.Forms.TextBox();
			this.lblMixinName = new System.Windows.Forms.Label();
			this.picMixinImage = new System.Windows.Forms.PictureBox();
			this.lblMixinImage = new System.Windows.Forms.Label();
			this.btnNewImage = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSaveMixin = new System.Windows.Forms.Button();
			this.gbEditMixin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picMixinImage)).BeginInit();
			this.SuspendLayout();
			// 
			// gbEditMixin
			// 
			this.gbEditMixin.Controls.Add(this.txtMixinName);
			this.gbEditMixin.Controls.Add(this.comMixinType);
			this.gbEditMixin.Controls.Add(this.txtMixinUnits);
			this.gbEditMixin.Controls.Add(this.lblUnits);
			this.gbEditMixin.Controls.Add(this.lblMixinType);
			this.gbEditMixin.Controls.Add(this.btnNextLang);
			this.gbEditMixin.Controls.Add(this.btnPrevLang);
			this.gbEditMixin.Controls.Add(this.txtLanguageName);
			this.gbEditMixin.Controls.Add(this.lblMixinName);
			this.gbEditMixin.Controls.Add(this.picMixinImage);
			this.gbEditMixin.Controls.Add(this.lblMixinImage);
			this.gbEditMixin.Controls.Add(this.btnNewImage);
			this.gbEditMixin.Location = new System.Drawing.Point(14, 12);
			this.gbEditMixin.Name = "gbEditMixin";
			this.gbEditMixin.Size = new System.Drawing.Size(311, 276);
			this.gbEditMixin.TabIndex = 49;
			this.gbEditMixin.TabStop = false;
			// 
			// txtMixinName
			// 
			this.txtMixinName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMixinName.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMixinName.Location = new System.Drawing.Point(6, 159);
			this.txtMixinName.MaxLength = 21;
			this.txtMixinName.Multiline = true;
			this.txtMixinName.Name = "txtMixinName";
			this.txtMixinName.Size = new System.Drawing.Size(215, 76);
			this.txtMixinName.TabIndex = 73;
			this.txtMixinName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtMixinName.WordWrap = false;
			this.txtMixinName.TextChanged += new System.EventHandler(this.txtMixinName_TextChanged);
			this.txtMixinName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMixinName_KeyDown);
			this.txtMixinName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixinName_KeyPress);
			// 
			// comMixinType
			// 
			this.comMixinType.FormattingEnabled = true;
			this.comMixinType.Location = new System.Drawing.Point(9, 48);
			this.comMixinType.Name = "comMixinType";
			this.comMixinType.Size = new System.Drawing.Size(153, 21);
			this.comMixinType.TabIndex = 71;
			// 
			// txtMixinUnits
			// 
			this.txtMixinUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMixinUnits.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtMixinUnits.Location = new System.Drawing.Point(9, 105);
			this.txtMixinUnits.MaxLength = 8;
			this.txtMixinUnits.Name = "txtMixinUnits";
			this.txtMixinUnits.Size = new System.Drawing.Size(153, 20);
			this.txtMixinUnits.TabIndex = 70;
			this.txtMixinUnits.TextChanged += new System.EventHandler(this.txtMixinUnits_TextChanged);
			this.txtMixinUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMixinUnits_KeyPress);
			// 
			// lblUnits
			// 
			this.lblUnits.AutoSize = true;
			this.lblUnits.ForeColor = System.Drawing.Color.Blue;
			this.lblUnits.Location = new System.Drawing.Point(6, 89);
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Size = new System.Drawing.Size(40, 13);
			this.lblUnits.TabIndex = 69;
			this.lblUnits.Text = "UNITS";
			// 
			// lblMixinType
			// 
			this.lblMixinType.AutoSize = true;
			this.lblMixinType.ForeColor = System.Drawing.Color.Blue;
			this.lblMixinType.Location = new System.Drawing.Point(6, 32);
			this.lblMixinType.Name = "lblMixinType";
			this.lblMixinType.Size = new System.Drawing.Size(68, 13);
			this.lblMixinType.TabIndex = 67;
			this.lblMixinType.Text = "MIXIN TYPE";
			// 
			// btnNextLang
			// 
			this.btnNextLang.BackColor = System.Drawing.Color.White;
			this.btnNextLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextLang.BackgroundImage")));
			this.btnNextLang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnNextLang.Location = new System.Drawing.Point(161, 239);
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
			this.btnPrevLang.Location = new System.Drawing.Point(33, 239);
			this.btnPrevLang.Name = "btnPrevLang";
			this.btnPrevLang.Size = new System.Drawing.Size(32, 31);
			this.btnPrevLang.TabIndex = 65;
			this.btnPrevLang.UseVisualStyleBackColor = false;
			this.btnPrevLang.Click += new System.EventHandler(this.btnPrevLang_Click);
			// 
			// txtLanguageName
			// 
			this.txtLanguageName.BackColor = System.Drawing.Color.White;
			this.txtLanguageName.Location = new System.Drawing.Point(71, 245);
			this.txtLanguageName.Name = "txtLanguageName";
			this.txtLanguageName.ReadOnly = true;
			this.txtLanguageName.Size = new System.Drawing.Size(84, 20);
			this.txtLanguageName.TabIndex = 64;
			this.txtLanguageName.Text = "English";
			this.txtLanguageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMixinName
			// 
			this.lblMixinName.AutoSize = true;
			this.lblMixinName.ForeColor = System.Drawing.Color.Blue;
			this.lblMixinName.Location = new System.Drawing.Point(6, 143);
			this.lblMixinName.Name = "lblMixinName";
			this.lblMixinName.Size = new System.Drawing.Size(71, 13);
			this.lblMixinName.TabIndex = 62;
			this.lblMixinName.Text = "MIXIN NAME";
			// 
			// picMixinImage
			// 
			this.picMixinImage.BackColor = System.Drawing.SystemColors.Control;
			this.picMixinImage.Location = new System.Drawing.Point(197, 32);
			this.picMixinImage.Name = "picMixinImage";
			this.picMixinImage.Size = new System.Drawing.Size(70, 70);
			this.picMixinImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picMixinImage.TabIndex = 15;
			this.picMixinImage.TabStop = false;
			// 
			// lblMixinImage
			// 
			this.lblMixinImage.ForeColor = System.Drawing.Color.Blue;
			this.lblMixinImage.Location = new System.Drawing.Point(158, 16);
			this.lblMixinImage.Name = "lblMixinImage";
			this.lblMixinImage.Size = new System.Drawing.Size(147, 13);
			this.lblMixinImage.TabIndex = 16;
			this.lblMixinImage.Text = "MIXIN IMAGE";
			this.lblMixinImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnNewImage
			// 
			this.btnNewImage.Location = new System.Drawing.Point(197, 108);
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
			this.btnCancel.Location = new System.Drawing.Point(82, 294);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 41);
			this.btnCancel.TabIndex = 50;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSaveMixin
			// 
			this.btnSaveMixin.Location = new System.Drawing.Point(172, 294);
			this.btnSaveMixin.Name = "btnSaveMixin";
			this.btnSaveMixin.Size = new System.Drawing.Size(87, 41);
			this.btnSaveMixin.TabIndex = 51;
			this.btnSaveMixin.Text = "Save Mixin";
			this.btnSaveMixin.UseVisualStyleBackColor = true;
			this.btnSaveMixin.Click += new System.EventHandler(this.btnSaveMixin_Click);
			// 
			// ES_frmEditMixin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(338, 347);
			this.Controls.Add(this.gbEditMixin);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSaveMixin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ES_frmEditMixin";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New / Edit Mixin";
			this.gbEditMixin.ResumeLayout(false);
			this.gbEditMixin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picMixinImage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		void vInitialization()
		{
			// Four slots, matching the fixed four-slot copy loops in vLoadMixin and Save.
			arszMixinName = new string[4];
			arszUnits = new string[4];

			vLoadMixin();

			LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
			// Keeps the executable path through its last backslash, giving the folder the database
			// path is built from.
			szApplicationPath = Application.ExecutablePath;
			int nLastSlashPos = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nLastSlashPos + 1);
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
				+ szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

			vSetLanguage();
		}

		/// <summary>
		/// Titles, labels and buttons are looked up by control name; if opening fails, the error is
		/// shown and each lookup falls back to its id.
		/// </summary>
		void vSetLanguage()
		{
			string dummy = null;
			System.Exception eError = null;

			dummy = null;
			try
			{
				LanguageDBConnection.Open();
			}
			catch(System.Exception e)
			{
				eError = e;
				System.Windows.Forms.MessageBox.Show(eError.Message );
			}

			// The form title is read first but only assigned after the reader and connection are
			// closed.
			dummy = szGetText(szLanguage, this.Name);
			btnCancel.Text = szGetText(szLanguage, btnCancel.Name);
			lblMixinName.Text = szGetText(szLanguage, lblMixinName.Name);
			lblMixinType.Text = szGetText(szLanguage, lblMixinType.Name);
			lblMixinImage.Text = szGetText(szLanguage, lblMixinImage.Name);			
			lblUnits.Text  = szGetText(szLanguage, lblUnits.Name);
			btnNewImage.Text = szGetText(szLanguage, btnNewImage.Name);
			btnSaveMixin.Text = szGetText(szLanguage, btnSaveMixin.Name);
			
			if(OLEDBReader != null && !OLEDBReader.IsClosed)
				OLEDBReader.Close();
			LanguageDBConnection.Close();
			this.Text = dummy;
		}

		/// <summary>
		/// Queries the table named after the language, with ']' doubled so the name stays inside
		/// the brackets, for the row whose ObjectId is "10:" plus the id. When no row exists, Read
		/// returns false, GetString throws, and the catch returns the id itself.
		/// </summary>
		string szGetText(string szLanguage, string szTextId)
		{
			string szTextString = null;

			try
			{
				OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT textTranslation FROM ["
					+ szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "10:" + szTextId);

				OLEDBReader = OLEDBCommand.ExecuteReader();
				OLEDBReader.Read();
				szTextString = OLEDBReader.GetString(0);
			}
			catch(System.Exception)
			{
				//if no translation is found then use the text id
				szTextString = szTextId;
			}
			return szTextString;
		}
		
		/// <summary>
		/// Requires nMixinIndex to point at a non-null entry and CurrentLanguage to be a valid
		/// index into Fonts.
		/// </summary>
		void vLoadMixin()
		{
			nDispLangIndex = stCBRConfig.CurrentLanguage;
			
			for(int i=0;i<4;i++)
			{
				// Copies all four slots so that edits can be abandoned without touching the source
				// entry.
				arszMixinName[i] = arstCBRMixins[nMixinIndex].Name[i];
				arszUnits[i] = arstCBRMixins[nMixinIndex].Units[i];
			}

			txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
			txtMixinName.vSetText(arstCBRMixins[nMixinIndex].Name[nDispLangIndex]);
			// Seeds the revert value before the user types anything.
			szNameOldValue = txtMixinName.Text;
			txtMixinUnits.Text = arstCBRMixins[nMixinIndex].Units[nDispLangIndex];
		
			sIconIndex = arstCBRMixins[nMixinIndex].IconIndex;
						
			comMixinType.Items.Add("PRE DISPENSE");
			comMixinType.Items.Add("PRE BLEND");
			comMixinType.Items.Add("PRE MIX");
			comMixinType.Items.Add("TOPPING");		
			comMixinType.Items.Add("BLANK");
			// The stored Type byte indexes these five items, so it must stay in 0..4 and in this
			// order.
			comMixinType.SelectedIndex = arstCBRMixins[nMixinIndex].Type;		

			// A negative icon index leaves the picture empty.
			if(sIconIndex >= 0)
				picMixinImage.Image = arimgCBRIcons[sIconIndex];		
	
			// Load language database
			LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			int nLastSlashPos = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nLastSlashPos + 1);
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "
				+ szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

			vSetLanguage();
		}

		private void btnNewImage_Click(object sender, System.EventArgs e)
		{
			ES_frmGetCBRIcon frmGetIcon = null;
			
			frmGetIcon = new ES_frmGetCBRIcon(arimgCBRIcons, szLanguage);

			// The chosen list-view position is used as the icon index, which assumes the picker
			// lists arimgCBRIcons in array order.
			if(frmGetIcon.ShowDialog() == DialogResult.OK &&
				frmGetIcon.lstViewIcons.SelectedItems.Count > 0)
			{
				sIconIndex = (short)(frmGetIcon.lstViewIcons.SelectedItems[0].Index);
				picMixinImage.Image = arimgCBRIcons[sIconIndex];
			}
		}

		/// <summary>
		/// The shortcuts are carried out by hand, and the key press is suppressed so that no
		/// character reaches the box.
		/// </summary>
		private void txtMixinName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int i;
			string szClipText;

			// This addresses ctrl + A (select all) functionality.
			if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.A)
			{
				this.txtMixinName.SelectAll();
				e.SuppressKeyPress = true;
			}
				// This addresses ctrl + C (copy) functionality.
			else if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.C)
			{
				this.txtMixinName.Copy();
				e.SuppressKeyPress = true;
			}
				// This addresses ctrl + X (cut) functionality.
			else if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.X)
			{
				this.txtMixinName.Cut();
				e.SuppressKeyPress = true;
			}
				// This addresses ctrl + V (paste) functionality.
			else if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.V)
			{
				// A paste goes through only when every clipboard character other than backspace,
				// CR and LF is mapped; otherwise it is dropped without any message.
				bool bMapped = true;
				// Determine if clipboard contains text.
				szClipText = Clipboard.GetText();
				for(i = 0; i < szClipText.Length; i++)
				{
					if(szClipText[i] == 8 || szClipText[i] == '\r' || szClipText[i] == '\n')
						continue;
					
					if(!Module1.bIsCharMapped(szClipText[i], stCBRConfig.Fonts[nDispLangIndex].Language))
					{
						bMapped = false;
						break;
					}
				}
				if(bMapped)
					this.txtMixinName.Paste();
				e.SuppressKeyPress = true;
			}
				// This addresses ctrl + Z (undo) functionality.
			else if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.Z)
			{
				this.txtMixinName.Undo();
				e.SuppressKeyPress = true;
			}

			// Enter is marked handled once the name already has two lines, which keeps the name to
			// two lines.
			if(e.KeyValue == (int)Keys.Return && txtMixinName.Lines.Length >= 2)
				e.Handled = true;
		}

		private void txtMixinName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Backspace and Enter always pass so that deleting and line breaks still work.
			if(e.KeyChar == 8 || e.KeyChar == '\r')
				return;

			if(!Module1.bIsCharMapped(e.KeyChar, stCBRConfig.Fonts[nDispLangIndex].Language))
				e.Handled = true;			
		}

		/// <summary>
		/// The per-line limit is 7 characters for Korean and 10 otherwise. A first line longer than
		/// limit+1, or of exactly limit+1 whose character at limit-1 is not '\r', a second line
		/// longer than the limit, or a third line, restores szNameOldValue with the caret at the
		/// end.
		/// </summary>
		private void txtMixinName_TextChanged(object sender, System.EventArgs e)
		{
			int nMaxCount, i;
			string szInputText;
			char[] dummy = null;

			szInputText = null;

			nMaxCount = 0;
			if("Korean" == stCBRConfig.Fonts[nDispLangIndex].Language)
				nMaxCount = 7;
			else
				nMaxCount = 10;

			if(txtMixinName.Lines.Length > 0 && txtMixinName.Lines[0] != null)
			{
				if(txtMixinName.Lines[0].Length > nMaxCount + 1)
				{
					txtMixinName.Text = szNameOldValue;
					txtMixinName.SelectionStart = txtMixinName.Text.Length;
				}
				else if(txtMixinName.Lines[0].Length == nMaxCount + 1)
				{
					dummy = txtMixinName.Lines[0].ToCharArray();
					if(dummy[nMaxCount-1] != '\r')
					{
						txtMixinName.Text = szNameOldValue;
						txtMixinName.SelectionStart = txtMixinName.Text.Length;
					}
				}
			}
			
			if(txtMixinName.Lines.Length > 1 && txtMixinName.Lines[1] != null && 
				txtMixinName.Lines[1].Length > nMaxCount)
			{
				txtMixinName.Text = szNameOldValue;
				txtMixinName.SelectionStart = txtMixinName.Text.Length;
			}

			if(txtMixinName.Lines.Length > 2)
			{
				txtMixinName.Text = szNameOldValue;
				txtMixinName.SelectionStart = txtMixinName.Text.Length;
			}
			else
			{
				//check there is mapped char
				szInputText = txtMixinName.szGetText();
				// Newlines are skipped. Any unmapped character resets the box to the stored name
				// for this language slot.
				for(i=0;i<szInputText.Length; i++)
				{
					if(szInputText[i] == '\n')
						continue;
					if(!Module1.bIsCharMapped(szInputText[i], stCBRConfig.Fonts[nDispLangIndex].Language))
					{
						txtMixinName.vSetText(arszMixinName[nDispLangIndex]);
						break;
					}
				}
				
				// The accepted text becomes the new revert value and the working name for the
				// shown slot.
				szNameOldValue = txtMixinName.Text;
				arszMixinName[nDispLangIndex] = txtMixinName.szGetText();
			}
		}

		private void txtMixinUnits_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 8)
				return;

			if(!Module1.bIsCharMapped(e.KeyChar, stCBRConfig.Fonts[nDispLangIndex].Language))
				e.Handled = true;
		}

		private void txtMixinUnits_TextChanged(object sender, System.EventArgs e)
		{
			// For Korean, units are cut to 6 characters. Other languages rely on MaxLength 8.
			if("Korean" == stCBRConfig.Fonts[nDispLangIndex].Language && txtMixinUnits.Text.Length > 6)
			{
				txtMixinUnits.Text = txtMixinUnits.Text.Substring(0, 6);
				txtMixinUnits.SelectionStart = txtMixinUnits.Text.Length;
			}
			// Stored per slot so that switching language keeps each slot's units.
			arszUnits[nDispLangIndex] = txtMixinUnits.Text;
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure: icon, empty names, duplicate
		/// names, empty units, type. Each message is fetched by key, with English text as the
		/// fallback.
		/// </summary>
		private void btnSaveMixin_Click(object sender, System.EventArgs e)
		{
			int i;
			string szSystemMessage = null;
			
			if(sIconIndex == -1)
			{
				szSystemMessage = Module1.szEsGetMessageText("MSG_ICON_NOT_SET", szLanguage, szApplicationPath);
				if(szSystemMessage == null)
					szSystemMessage = "Icon is not selected";
				MessageBox.Show(szSystemMessage);
			}
			else
			{
				// Only the first LanguageCount slots are checked, and a null slot counts as empty.
				for(i=0;i<stCBRConfig.LanguageCount;i++)
				{
					if(arszMixinName[i] != null)
					{
						if(arszMixinName[i].Length <= 0)
						{
							szSystemMessage = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
							if(szSystemMessage == null)
								szSystemMessage = "Name is Empty in ";
							MessageBox.Show(szSystemMessage + stCBRConfig.Fonts[i].LanguageName);
							return;
						}
					}
					else
					{
						szSystemMessage = Module1.szEsGetMessageText("MSG_NAME_IS_EMPTY", szLanguage, szApplicationPath);
						if(szSystemMessage == null)
							szSystemMessage = "Name is Empty in ";
						MessageBox.Show(szSystemMessage + stCBRConfig.Fonts[i].LanguageName);
						return;
					}
				}

				// A name clashes when, in the same language slot, it equals the name of any other
				// non-null mixin among the first NumMixins entries. Example: editing entry 2, with
				// slot 0 equal to entry 5's slot 0, reports a duplicate in language 0.
				for(i=0;i<stCBRMenuCounts.NumMixins;i++)
				{
					if(arstCBRMixins[i] != null && nMixinIndex != i)
					{
						for(int j=0;j<stCBRConfig.LanguageCount;j++)
						{
							if(arszMixinName[j] == arstCBRMixins[i].Name[j])
							{
								szSystemMessage = Module1.szEsGetMessageText("MSG_NAME_IS_DUPLICATED", szLanguage, szApplicationPath);
								if(szSystemMessage == null)
									szSystemMessage = "Name is duplicated in ";
								MessageBox.Show(szSystemMessage + stCBRConfig.Fonts[j].LanguageName);
								return;
							}
						}
					}
				}

				for(i=0;i<stCBRConfig.LanguageCount;i++)
				{
					if(arszUnits[i] != null)
					{
						if(arszUnits[i].Length <= 0)
						{
							szSystemMessage = Module1.szEsGetMessageText("MSG_MIXIN_UNIT_EMPTY", szLanguage, szApplicationPath);
							if(szSystemMessage == null)
								szSystemMessage = "Mixin Unit is Empty in ";
							MessageBox.Show(szSystemMessage + stCBRConfig.Fonts[i].LanguageName);
							return;
						}
					}
					else
					{
						szSystemMessage = Module1.szEsGetMessageText("MSG_MIXIN_UNIT_EMPTY", szLanguage, szApplicationPath);
						if(szSystemMessage == null)
							szSystemMessage = "Mixin Unit is Empty in ";
						MessageBox.Show(szSystemMessage + stCBRConfig.Fonts[i].LanguageName);
						return;
					}
				}

				if(comMixinType.SelectedIndex < 0)
				{
					szSystemMessage = Module1.szEsGetMessageText("MSG_SELECT_MIXIN_TYPE", szLanguage, szApplicationPath);
					if(szSystemMessage == null)
						szSystemMessage = "Select Mixin Type";
					MessageBox.Show(szSystemMessage);
				}
				else
				{
					// All four slots are written back, including any beyond LanguageCount. Setting
					// DialogResult closes the modal dialog with OK.
					for(i=0;i<4;i++)
					{
						arstCBRMixins[nMixinIndex].Name[i] = arszMixinName[i];
						arstCBRMixins[nMixinIndex].Units[i] = arszUnits[i];
					}
					arstCBRMixins[nMixinIndex].IconIndex = sIconIndex;
					arstCBRMixins[nMixinIndex].Type = (byte)comMixinType.SelectedIndex;	
					this.DialogResult = DialogResult.OK;
				}
			}			
		}

		private void btnNextLang_Click(object sender, System.EventArgs e)
		{
			// Stops at the last configured language. Otherwise it advances the slot and reloads
			// the name, units and language label from the working arrays.
			if(nDispLangIndex >= stCBRConfig.LanguageCount-1)
				return;			
			nDispLangIndex++;
	
			txtMixinName.vSetText(arszMixinName[nDispLangIndex]);
			txtMixinUnits.Text = arszUnits[nDispLangIndex];
			txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
		}

		private void btnPrevLang_Click(object sender, System.EventArgs e)
		{
			// Stops at slot 0; otherwise it steps back and refreshes the same three controls.
			if(nDispLangIndex <= 0)
				return;
			nDispLangIndex--;

			txtMixinName.vSetText(arszMixinName[nDispLangIndex]);
			txtMixinUnits.Text = arszUnits[nDispLangIndex];
			txtLanguageName.Text = stCBRConfig.Fonts[nDispLangIndex].LanguageName;
		}
	}
}
