/*
 * Shows a modal dialog that edits an oven configuration object handed in by the caller. It works
 * on a private copy, so changes reach the caller only on Save. Construction first loads the
 * captions from a language database, then copies the caller's settings into the copy and fills the
 * description and two check boxes. It then hides those check boxes for models outside a fixed list
 * and scales the layout for display DPI. Each icon button opens a sub-dialog that gets the same
 * copy, and after the languages dialog the preheat labels are re-sorted to match the new language
 * slots.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;

namespace MenuConnect
{	
	public partial class MC_frmOvenConfiguration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button btnNavigation;
		private System.Windows.Forms.Button btnLanguages;
		private System.Windows.Forms.Button btnPreheats;
		private System.Windows.Forms.Button btnVolume;
		private System.Windows.Forms.Button btnAutoPreheatTimers;
		private System.Windows.Forms.Button btnTempBand;
		private System.Windows.Forms.Button btnPasswords;
		private System.Windows.Forms.Label lblFileDescription;
		private System.Windows.Forms.TextBox txtFileDescription;
		private System.Windows.Forms.Button btnScreenSaver;
		private System.Windows.Forms.Label lblMagnetronEnergiseDelay;
		private System.Windows.Forms.CheckBox cbMagnetronEnergiseDelay;
		private System.Windows.Forms.Label lblEnergySaving;
		private System.Windows.Forms.CheckBox cbEnergySaving;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set by the caller. When true, vLoadOvenConfiguration fills language defaults and a
		/// default screen-saver image instead of copying them. The flag is also passed on to the
		/// languages dialog.
		/// </summary>
		private bool				bIsNewFile;
		/// <summary>
		/// Column name used for every caption lookup in szGetText, and passed to each sub-dialog.
		/// </summary>
		private string				szLanguage;
		/// <summary>
		/// The caller's object. vSaveOvenConfiguration writes it on Save, and for a new file its
		/// screen-saver bitmap is also set while loading.
		/// </summary>
		private MC_OVEN_CONFIGURATION	clsOven;
		/// <summary>
		/// Working copy filled by vLoadOvenConfiguration. Every sub-dialog receives this instance,
		/// so their edits stay here until Save copies them back onto clsOven.
		/// </summary>
		private MC_OVEN_CONFIGURATION	clsOvenBuff;
		private string[,]			arszPreheatLabel;
		private MC_FONT[]			arstSelectedFonts;
		private string				szApplicationPath;
		private string[]			arszLanguages;
		private string[]			arszLanguagesNames;
		private short[]				arswPreheatValue;
		private int					nSelectedLanguages;
		private int					nPreheatLanguageIndex;
		private MC_AUTOPREHEATS[]	arclsAutoPreheats;
		/// <summary>
		/// Both connections are built in vInitialization from paths under the executable's folder,
		/// and both are opened and closed again during initialisation.
		/// </summary>
		private System.Data.OleDb.OleDbConnection LanguageDBConnection;
		private System.Data.OleDb.OleDbConnection OvensDBConnection;
		/// <summary>
		/// Shared by szGetText and the caption clean-up code. Each lookup replaces them, and the
		/// clean-up closes whichever reader is current before closing its connection.
		/// </summary>
		private System.Data.OleDb.OleDbCommand OLEDBCommand;
		private System.Windows.Forms.ImageList lstScreenSaver;
		private System.Data.OleDb.OleDbDataReader OLEDBReader;
		
		/// <summary>
		/// Stores the three arguments before vInitialization, which reads all of them. If anything
		/// during construction throws, the form is disposed and the exception rethrown.
		/// </summary>
		public MC_frmOvenConfiguration(	string szViewLanguage,
										MC_OVEN_CONFIGURATION _clsOven,
										[MarshalAs(UnmanagedType.U1)]
										bool _bIsNewFile)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				szLanguage		= szViewLanguage;
				clsOven			= _clsOven;
				bIsNewFile		= _bIsNewFile;
				vInitialization();
			}
			catch
			{
				// Releases the designer-created controls and images before rethrowing, because a
				// constructor that throws hands no reference back to the caller.
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Disposes the designer container, which owns the screen-saver image list. Dispose calls
		/// this only on its disposing path.
		/// </summary>
		private void bck()
		{
			if( components != null )
				components.Dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources;

			resources	= new System.ComponentModel.ComponentResourceManager(typeof(MC_frmOvenConfiguration));
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnNavigation = new System.Windows.Forms.Button();
			this.btnLanguages = new System.Windows.Forms.Button();
			this.btnPreheats = new System.Windows.Forms.Button();
			this.btnVolume = new System.Windows.Forms.Button();
			this.btnAutoPreheatTimers = new System.Windows.Forms.Button();
			this.btnTempBand = new System.Windows.Forms.Button();
			this.btnPasswords = new System.Windows.Forms.Button();
			this.lblFileDescription = new System.Windows.Forms.Label();
			this.txtFileDescription = new System.Windows.Forms.TextBox();
			this.btnScreenSaver = new System.Windows.Forms.Button();
			this.lblMagnetronEnergiseDelay = new System.Windows.Forms.Label();
			this.cbMagnetronEnergiseDelay = new System.Windows.Forms.CheckBox();
			this.lblEnergySaving = new System.Windows.Forms.Label();
			this.cbEnergySaving = new System.Windows.Forms.CheckBox();
			this.lstScreenSaver = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(85, 339);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(71, 31);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnAccept
			// 
			this.btnAccept.BackColor = System.Drawing.Color.White;
			this.btnAccept.Location = new System.Drawing.Point(162, 339);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(71, 31);
			this.btnAccept.TabIndex = 9;
			this.btnAccept.Text = "Save";
			this.btnAccept.UseVisualStyleBackColor = false;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// btnNavigation
			// 
			this.btnNavigation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNavigation.BackgroundImage")));
			this.btnNavigation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnNavigation.Location = new System.Drawing.Point(12, 12);
			this.btnNavigation.Name = "btnNavigation";
			this.btnNavigation.Size = new System.Drawing.Size(60, 60);
			this.btnNavigation.TabIndex = 0;
			this.btnNavigation.UseVisualStyleBackColor = false;
			this.btnNavigation.Click += new System.EventHandler(this.btnNavigation_Click);
			// 
			// btnLanguages
			// 
			this.btnLanguages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLanguages.BackgroundImage")));
			this.btnLanguages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnLanguages.Location = new System.Drawing.Point(132, 12);
			this.btnLanguages.Name = "btnLanguages";
			this.btnLanguages.Size = new System.Drawing.Size(60, 60);
			this.btnLanguages.TabIndex = 1;
			this.btnLanguages.UseVisualStyleBackColor = false;
			this.btnLanguages.Click += new System.EventHandler(this.btnLanguages_Click);
			// 
			// btnPreheats
			// 
			this.btnPreheats.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreheats.BackgroundImage")));
			this.btnPreheats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPreheats.Location = new System.Drawing.Point(252, 12);
			this.btnPreheats.Name = "btnPreheats";
			this.btnPreheats.Size = new System.Drawing.Size(60, 60);
			this.btnPreheats.TabIndex = 2;
			this.btnPreheats.UseVisualStyleBackColor = false;
			this.btnPreheats.Click += new System.EventHandler(this.btnPreheats_Click);
			// 
			// btnVolume
			// 
			this.btnVolume.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnVolume.BackgroundImage")));
			this.btnVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnVolume.Location = new System.Drawing.Point(12, 102);
			this.btnVolume.Name = "btnVolume";
			this.btnVolume.Size = new System.Drawing.Size(60, 60);
			this.btnVolume.TabIndex = 3;
			this.btnVolume.UseVisualStyleBackColor = false;
			this.btnVolume.Click += new System.EventHandler(this.btnVolume_Click);
			// 
			// btnAutoPreheatTimers
			// 
			this.btnAutoPreheatTimers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAutoPreheatTimers.BackgroundImage")));
			this.btnAutoPreheatTimers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnAutoPreheatTimers.Location = new System.Drawing.Point(132, 102);
			this.btnAutoPreheatTimers.Name = "btnAutoPreheatTimers";
			this.btnAutoPreheatTimers.Size = new System.Drawing.Size(60, 60);
			this.btnAutoPreheatTimers.TabIndex = 4;
			this.btnAutoPreheatTimers.UseVisualStyleBackColor = false;
			this.btnAutoPreheatTimers.Click += new System.EventHandler(this.btnAutoPreheatTimers_Click);
			// 
			// btnTempBand
			// 
			this.btnTempBand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTempBand.BackgroundImage")));
			this.btnTempBand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnTempBand.Location = new System.Drawing.Point(252, 102);
			this.btnTempBand.Name = "btnTempBand";
			this.btnTempBand.Size = new System.Drawing.Size(60, 60);
			this.btnTempBand.TabIndex = 5;
			this.btnTempBand.UseVisualStyleBackColor = false;
			this.btnTempBand.Click += new System.EventHandler(this.btnTempBand_Click);
			// 
			// btnPasswords
			// 
			this.btnPasswords.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPasswords.BackgroundImage")));
			this.btnPasswords.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPasswords.Location = new System.Drawing.Point(12, 192);
			this.btnPasswords.Name = "btnPasswords";
			this.btnPasswords.Size = new System.Drawing.Size(60, 60);
			this.btnPasswords.TabIndex = 6;
			this.btnPasswords.UseVisualStyleBackColor = false;
			this.btnPasswords.Click += new System.EventHandler(this.btnPasswords_Click);
			// 
			// lblFileDescription
			// 
			this.lblFileDescription.AutoSize = true;
			this.lblFileDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblFileDescription.Location = new System.Drawing.Point(64, 261);
			this.lblFileDescription.Name = "lblFileDescription";
			this.lblFileDescription.Size = new System.Drawing.Size(108, 13);
			this.lblFileDescription.TabIndex = 10;
			this.lblFileDescription.Text = "Menu File Description";
			// 
			// txtFileDescription
			// 
			this.txtFileDescription.Location = new System.Drawing.Point(64, 277);
			this.txtFileDescription.MaxLength = 30;
			this.txtFileDescription.Name = "txtFileDescription";
			this.txtFileDescription.Size = new System.Drawing.Size(198, 20);
			this.txtFileDescription.TabIndex = 7;
			this.txtFileDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFileDescription_KeyDown);
			this.txtFileDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileDescription_KeyPress);
			// 
			// btnScreenSaver
			// 
			this.btnScreenSaver.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScreenSaver.BackgroundImage")));
			this.btnScreenSaver.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnScreenSaver.Location = new System.Drawing.Point(132, 192);
			this.btnScreenSaver.Name = "btnScreenSaver";
			this.btnScreenSaver.Size = new System.Drawing.Size(60, 60);
			this.btnScreenSaver.TabIndex = 11;
			this.btnScreenSaver.UseVisualStyleBackColor = false;
			this.btnScreenSaver.Click += new System.EventHandler(this.btnScreenSaver_Click);
			// 
			// lblMagnetronEnergiseDelay
			// 
			this.lblMagnetronEnergiseDelay.AutoSize = true;
			this.lblMagnetronEnergiseDelay.Location = new System.Drawing.Point(159, 300);
			this.lblMagnetronEnergiseDelay.Name = "lblMagnetronEnergiseDelay";
			this.lblMagnetronEnergiseDelay.Size = new System.Drawing.Size(133, 13);
			this.lblMagnetronEnergiseDelay.TabIndex = 20;
			this.lblMagnetronEnergiseDelay.Text = "Magnetron Energise Delay";
			// 
			// cbMagnetronEnergiseDelay
			// 
			this.cbMagnetronEnergiseDelay.AutoSize = true;
			this.cbMagnetronEnergiseDelay.Location = new System.Drawing.Point(162, 316);
			this.cbMagnetronEnergiseDelay.Name = "cbMagnetronEnergiseDelay";
			this.cbMagnetronEnergiseDelay.Size = new System.Drawing.Size(64, 17);
			this.cbMagnetronEnergiseDelay.TabIndex = 19;
			this.cbMagnetronEnergiseDelay.Text = "Enabled";
			this.cbMagnetronEnergiseDelay.UseVisualStyleBackColor = true;
			// 
			// lblEnergySaving
			// 
			this.lblEnergySaving.AutoSize = true;
			this.lblEnergySaving.Location = new System.Drawing.Point(12, 300);
			this.lblEnergySaving.Name = "lblEnergySaving";
			this.lblEnergySaving.Size = new System.Drawing.Size(76, 13);
			this.lblEnergySaving.TabIndex = 18;
			this.lblEnergySaving.Text = "Energy Saving";
			// 
			// cbEnergySaving
			// 
			this.cbEnergySaving.AutoSize = true;
			this.cbEnergySaving.Location = new System.Drawing.Point(15, 316);
			this.cbEnergySaving.Name = "cbEnergySaving";
			this.cbEnergySaving.Size = new System.Drawing.Size(64, 17);
			this.cbEnergySaving.TabIndex = 17;
			this.cbEnergySaving.Text = "Enabled";
			this.cbEnergySaving.UseVisualStyleBackColor = true;
			// 
			// lstScreenSaver
			// 
			this.lstScreenSaver.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstScreenSaver.ImageStream")));
			this.lstScreenSaver.TransparentColor = System.Drawing.Color.Transparent;
			this.lstScreenSaver.Images.SetKeyName(0, "eikon LOGO.bmp");
			this.lstScreenSaver.Images.SetKeyName(1, "e4s LOGO.JPG");
			// 
			// MC_frmOvenConfiguration
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 382);
			this.Controls.Add(this.lblMagnetronEnergiseDelay);
			this.Controls.Add(this.cbMagnetronEnergiseDelay);
			this.Controls.Add(this.lblEnergySaving);
			this.Controls.Add(this.cbEnergySaving);
			this.Controls.Add(this.btnScreenSaver);
			this.Controls.Add(this.lblFileDescription);
			this.Controls.Add(this.txtFileDescription);
			this.Controls.Add(this.btnPasswords);
			this.Controls.Add(this.btnTempBand);
			this.Controls.Add(this.btnAutoPreheatTimers);
			this.Controls.Add(this.btnVolume);
			this.Controls.Add(this.btnPreheats);
			this.Controls.Add(this.btnLanguages);
			this.Controls.Add(this.btnNavigation);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmOvenConfiguration";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmOvenConfiguration";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Runs the loading steps in a fixed order. Captions come first, because they read only
		/// clsOven. Then the copy is loaded, the controls are filled from the copy, and the
		/// model-dependent layout change is made. DPI scaling comes last so that it scales the
		/// already shifted positions.
		/// </summary>
		private void vInitialization()
		{
			Exception excTemp = null;
			
			LanguageDBConnection		= new OleDbConnection();
			OvensDBConnection			= new OleDbConnection();
			clsOvenBuff					= new MC_OVEN_CONFIGURATION();
			
			// Cuts the executable path after its last backslash and keeps the separator, so a path
			// ending in …\Bin\prog.exe becomes …\Bin\, to which the database subfolder is
			// appended.
			szApplicationPath = Application.ExecutablePath;
			int nTest = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nTest+1);
			// Both databases are read through the OLE DB provider named in the string, from the
			// MC\AppDatabase folder beside the executable.
			OvensDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Ovens.mdb";
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";
			
			// Connect and set language
			vSetLanguage();


			// The ovens database is only opened and closed here as a check. If it cannot be
			// opened, the message is shown and loading goes on, since nothing on this form reads it.
			try
			{
				OvensDBConnection.Open();
			}
			catch(Exception exc)
			{
				excTemp = exc;
				MessageBox.Show(excTemp.Message);
			}
			if (OLEDBReader != null && !OLEDBReader.IsClosed)
				OLEDBReader.Close();
			OvensDBConnection.Close();
			
			// Read Oven Configuration
			vLoadOvenConfiguration();

			// file description
			txtFileDescription.Text = clsOvenBuff.szConfigName;
			// These three controls are the only settings edited on this form itself;
			// btnAccept_Click writes them back into the copy.
			cbEnergySaving.Checked = clsOvenBuff.EnergySaving;
			cbMagnetronEnergiseDelay.Checked = clsOvenBuff.MagnetronEnergiseDelay;
			
			// system colours if visual styles are not supported
			if(!VisualStyleRenderer.IsSupported)
			{
				// Without visual styles, the white designer colours on the form and on all ten
				// buttons are replaced by the system control colour.
				this.BackColor = System.Drawing.SystemColors.Control;
				btnAccept.BackColor = System.Drawing.SystemColors.Control;
				btnAutoPreheatTimers.BackColor = System.Drawing.SystemColors.Control;
				btnCancel.BackColor = System.Drawing.SystemColors.Control;
				btnLanguages.BackColor = System.Drawing.SystemColors.Control;
				btnNavigation.BackColor = System.Drawing.SystemColors.Control;
				btnPasswords.BackColor = System.Drawing.SystemColors.Control;
				btnPreheats.BackColor = System.Drawing.SystemColors.Control;
				btnTempBand.BackColor = System.Drawing.SystemColors.Control;
				btnVolume.BackColor = System.Drawing.SystemColors.Control;
				btnScreenSaver.BackColor = System.Drawing.SystemColors.Control;
			}
			
			// The comparison is exact and case-sensitive. For any other model, the two option rows
			// are hidden, and Save, Cancel and the form height move up 36 pixels to close the gap.
			// The hidden boxes still hold the loaded values, which Save writes back. Example:
			// Cancel at (85, 339) moves to (85, 303), and with a scale of 1.25 vUiDpiScale then
			// places it at (106, 378).
			if(clsOvenBuff.OvenModel != "eikon e4s" &&
			   clsOvenBuff.OvenModel != "eikon e2s" &&
			   clsOvenBuff.OvenModel != "eikon e2s star" &&
			   clsOvenBuff.OvenModel != "eikon e1s")
			{
				lblEnergySaving.Visible = false;
				cbEnergySaving.Visible = false;
				lblMagnetronEnergiseDelay.Visible = false;
				cbMagnetronEnergiseDelay.Visible = false;
				
				btnCancel.Location = new System.Drawing.Point(btnCancel.Location.X, btnCancel.Location.Y-36);
				btnAccept.Location = new System.Drawing.Point(btnAccept.Location.X, btnAccept.Location.Y-36);
				this.Height -= 36;
			}
				
			// Must run after the shift above, because it multiplies whatever positions the
			// controls hold at this point.
			vUiDpiScale();
		}
		
		/// <summary>
		/// Fills the captions while the language connection is open. If Open fails, the message is
		/// shown and every lookup falls back to the control's own name, because szGetText catches
		/// the failed query.
		/// </summary>
		private void vSetLanguage()
		{
			string						szFont;
			Exception					excTemp		= null;
			
			szFont = null;
			try
			{
				LanguageDBConnection.Open();
			}
			catch(Exception exc)
			{
				excTemp = exc;
				MessageBox.Show(excTemp.Message);
			}
			btnAccept.Text						= szGetText(szLanguage, btnAccept.Name);
			btnCancel.Text						= szGetText(szLanguage, btnCancel.Name);
			cbEnergySaving.Text					= szGetText(szLanguage, cbEnergySaving.Name);
			cbMagnetronEnergiseDelay.Text		= szGetText(szLanguage, cbMagnetronEnergiseDelay.Name);
			lblFileDescription.Text				= szGetText(szLanguage, lblFileDescription.Name);
			lblEnergySaving.Text				= szGetText(szLanguage, lblEnergySaving.Name);
			lblMagnetronEnergiseDelay.Text		= szGetText(szLanguage, lblMagnetronEnergiseDelay.Name);

			// The title is built from clsOven rather than the copy, because the copy is not loaded
			// yet. For model X and caption Y, it reads "X - Y".
			szFont = clsOven.OvenModel + " - " + szGetText(szLanguage, this.Name);
			this.Text = szFont;
			
			if (OLEDBReader != null && !OLEDBReader.IsClosed)
				OLEDBReader.Close();
			LanguageDBConnection.Close();
		}

		/// <summary>
		/// Looks up one caption. The language selects the column, written in brackets with any ']'
		/// doubled, and the row key is the control name prefixed with "2:". For English and
		/// btnAccept, it reads column [English] where ObjectId is "2:btnAccept". Any failure
		/// returns the id itself: a closed connection, no matching row (Read returns false and
		/// GetString throws), or a null cell.
		/// </summary>
		private string szGetText(string szLanguage, string szTextId)
		{
			string szText;

			szText = null;
			try
			{
				OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				// OLE DB binds parameters by position to the single '?', so the parameter's name
				// plays no part.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "2:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				OLEDBReader.Read();
				szText	= OLEDBReader.GetString(0);
			}
			catch(Exception)
			{
				szText		= szTextId;
			}
			return szText;
		}
		
		/// <summary>
		/// Copies the caller's settings into the working copy field by field. The fixed loop bounds
		/// assume both objects have 4 font slots, 6 preheats with 4 label languages each, and 7
		/// auto-preheat timers with 5 setpoints each. vSaveOvenConfiguration copies the same fields
		/// back, except the six limits at the end.
		/// </summary>
		private void vLoadOvenConfiguration()
		{
			int			i;
			
			clsOvenBuff.OvenModel					= clsOven.OvenModel;
			clsOvenBuff.ServeMode					= clsOven.ServeMode;
			
			// Load Language Information
			if(bIsNewFile)
			{
				// Default to English
				clsOvenBuff.CurrentLanguage					= 0;
				// A new file starts with one language, in slot 0. The other font slots are not set
				// here and keep what the new copy was constructed with.
				clsOvenBuff.LanguageCount					= (sbyte)1;
				clsOvenBuff.Fonts[0].Language			= "English";
				clsOvenBuff.Fonts[0].LanguageName		= "ENGLISH";
				// The default image is written onto the caller's object, not the copy, and is
				// copied across further down. It therefore stays on clsOven even if this dialog is
				// cancelled. One model name gets list image 1 and every other model gets image 0,
				// each scaled to 123 x 57.
				if(clsOven.OvenModel == "eikon e4s")
					clsOven.bmpScreenSaver				= new Bitmap((Image)lstScreenSaver.Images[1], 123, 57);
				else
					clsOven.bmpScreenSaver				= new Bitmap((Image)lstScreenSaver.Images[0], 123, 57);
			}
			else
			{
				clsOvenBuff.CurrentLanguage				= clsOven.CurrentLanguage;
				clsOvenBuff.LanguageCount				= clsOven.LanguageCount;
				// All 4 font slots are copied member by member: size, table index and both
				// language names.
				for( i=0; i<4; i++ )
				{
					clsOvenBuff.Fonts[i].CharHeight			= clsOven.Fonts[i].CharHeight;
					clsOvenBuff.Fonts[i].CharWidth			= clsOven.Fonts[i].CharWidth;
					clsOvenBuff.Fonts[i].FontTableIndex		= clsOven.Fonts[i].FontTableIndex;
					clsOvenBuff.Fonts[i].Language				= clsOven.Fonts[i].Language;
					clsOvenBuff.Fonts[i].LanguageName			= clsOven.Fonts[i].LanguageName;
				}
			}
			clsOvenBuff.AllowQSEscape				= clsOven.AllowQSEscape;
			clsOvenBuff.TempUnit					= clsOven.TempUnit;
			clsOvenBuff.ShowFavorites				= clsOven.ShowFavorites;
			clsOvenBuff.ShowAllRecipes				= clsOven.ShowAllRecipes;
			clsOvenBuff.DevChefPW					= clsOven.DevChefPW;
			clsOvenBuff.SettingsPW					= clsOven.SettingsPW;
			clsOvenBuff.ServicePW					= clsOven.ServicePW;
			//
			// Load Preheat Information
			//
			clsOvenBuff.OvenPreheat.PreHeatCount	= clsOven.OvenPreheat.PreHeatCount;
			// The second index of Label is the language slot, the same j that indexes Fonts in
			// vModifyPreheatsLanguageChanges.
			for( i=0; i<6; i++ )
			{
				for( int j=0; j<4; j++ )
				{
					clsOvenBuff.OvenPreheat.Label[i,j] = clsOven.OvenPreheat.Label[i,j];
				}
				clsOvenBuff.OvenPreheat.Settings[i] = clsOven.OvenPreheat.Settings[i];
			}
			//
			// Load SoundConfiguration
			//
			clsOvenBuff.VolumeControl				= clsOven.VolumeControl;
			clsOvenBuff.SoundFrequency				= clsOven.SoundFrequency;
			clsOvenBuff.ClickSound					= clsOven.ClickSound;
			//
			//  get FileDescription 
			//
			clsOvenBuff.szConfigName				= clsOven.szConfigName;
			//
			// load auto preheat timers
			//
			for( i=0; i<7; i++ )
			{
				clsOvenBuff.AutoPreheatTimer[i].isEnabled = clsOven.AutoPreheatTimer[i].isEnabled;
				for( int j=0; j<5; j++ )
				{
					clsOvenBuff.AutoPreheatTimer[i].setpoint[j].temp = clsOven.AutoPreheatTimer[i].setpoint[j].temp;
					clsOvenBuff.AutoPreheatTimer[i].setpoint[j].time = clsOven.AutoPreheatTimer[i].setpoint[j].time;
				}
			}
			//
			// load TempBand setting
			//
			clsOvenBuff.TempBand 					= clsOven.TempBand;
			clsOvenBuff.ManualMode					= clsOven.ManualMode;
			clsOvenBuff.ServicePW					= clsOven.ServicePW;
			clsOvenBuff.SettingsPW					= clsOven.SettingsPW;
			clsOvenBuff.ScreenSaverSecs				= clsOven.ScreenSaverSecs;
			clsOvenBuff.bmpScreenSaver				= clsOven.bmpScreenSaver;
			clsOvenBuff.EnableGlobe					= clsOven.EnableGlobe;
			clsOvenBuff.EnergySaving				= clsOven.EnergySaving;
			clsOvenBuff.MagnetronEnergiseDelay		= clsOven.MagnetronEnergiseDelay;
				
			// These six limits are copied into the copy here but are not copied back in
			// vSaveOvenConfiguration, so changes to them in the copy do not reach clsOven.
			clsOvenBuff.MaxFan						= clsOven.MaxFan;
			clsOvenBuff.MaxMicrowave				= clsOven.MaxMicrowave;
			clsOvenBuff.MaxTemp						= clsOven.MaxTemp;
			clsOvenBuff.MinFan						= clsOven.MinFan;
			clsOvenBuff.MinMicrowave				= clsOven.MinMicrowave;
			clsOvenBuff.MinTemp						= clsOven.MinTemp;
		}
		
		/// <summary>
		/// Copies the working copy back onto the caller's object, using the same fixed array bounds
		/// as loading. Only btnAccept_Click calls it, after this form's own controls have been
		/// written into the copy.
		/// </summary>
		private void vSaveOvenConfiguration()
		{
			int			i;
			
			clsOven.OvenModel						= clsOvenBuff.OvenModel;
			clsOven.ServeMode						= clsOvenBuff.ServeMode;
			//
			// Save Language Information
			//
			clsOven.CurrentLanguage					= clsOvenBuff.CurrentLanguage;
			clsOven.LanguageCount					= clsOvenBuff.LanguageCount;
			for( i=0; i<4; i++ )
			{
				clsOven.Fonts[i].CharHeight				= clsOvenBuff.Fonts[i].CharHeight;
				clsOven.Fonts[i].CharWidth				= clsOvenBuff.Fonts[i].CharWidth;
				clsOven.Fonts[i].FontTableIndex			= clsOvenBuff.Fonts[i].FontTableIndex;
				clsOven.Fonts[i].Language					= clsOvenBuff.Fonts[i].Language;
				clsOven.Fonts[i].LanguageName				= clsOvenBuff.Fonts[i].LanguageName;
			}
			clsOven.AllowQSEscape					= clsOvenBuff.AllowQSEscape;
			clsOven.TempUnit						= clsOvenBuff.TempUnit;
			clsOven.ShowFavorites					= clsOvenBuff.ShowFavorites;
			clsOven.ShowAllRecipes					= clsOvenBuff.ShowAllRecipes;
			clsOven.DevChefPW						= clsOvenBuff.DevChefPW;
			clsOven.SettingsPW						= clsOvenBuff.SettingsPW;
			clsOven.ServicePW						= clsOvenBuff.ServicePW;
			//
			// Save Preheat Information
			//
			clsOven.OvenPreheat.PreHeatCount		= clsOvenBuff.OvenPreheat.PreHeatCount;
			for(i=0; i<6; i++ )
			{
				for( int j=0; j<4; j++ )
				{
					clsOven.OvenPreheat.Label[i,j]		= clsOvenBuff.OvenPreheat.Label[i,j];
				}
				clsOven.OvenPreheat.Settings[i]		= clsOvenBuff.OvenPreheat.Settings[i];
			}
			//
			// Save SoundConfiguration
			//
			clsOven.VolumeControl					= clsOvenBuff.VolumeControl;
			clsOven.SoundFrequency					= clsOvenBuff.SoundFrequency;
			clsOven.ClickSound						= clsOvenBuff.ClickSound;
			//
			//  save FileDescription 
			//
			clsOven.szConfigName					= clsOvenBuff.szConfigName;
			//
			// save auto preheat timers
			//
			for( i=0; i<7; i++ )
			{
				clsOven.AutoPreheatTimer[i].isEnabled = clsOvenBuff.AutoPreheatTimer[i].isEnabled;
				for(int j=0; j<5; j++ )
				{
					clsOven.AutoPreheatTimer[i].setpoint[j].temp	=	clsOvenBuff.AutoPreheatTimer[i].setpoint[j].temp;
					clsOven.AutoPreheatTimer[i].setpoint[j].time	=	clsOvenBuff.AutoPreheatTimer[i].setpoint[j].time;
				}
			}
			//
			// save TempBand setting
			//
			clsOven.TempBand						= clsOvenBuff.TempBand;
			clsOven.ManualMode						= clsOvenBuff.ManualMode;
			clsOven.ServicePW						= clsOvenBuff.ServicePW;
			clsOven.SettingsPW						= clsOvenBuff.SettingsPW;
			clsOven.ScreenSaverSecs					= clsOvenBuff.ScreenSaverSecs;
			clsOven.bmpScreenSaver					= clsOvenBuff.bmpScreenSaver;
			clsOven.EnableGlobe						= clsOvenBuff.EnableGlobe;
			clsOven.EnergySaving					= clsOvenBuff.EnergySaving;
			clsOven.MagnetronEnergiseDelay			= clsOvenBuff.MagnetronEnergiseDelay;
		}
		
		/// <summary>
		/// Multiplies the form size and each control's size and position by the horizontal and
		/// vertical factors from Module1, truncating to whole pixels. Icon buttons also get their
		/// background image resized, while labels and check boxes are only moved. It scales the
		/// current values, so it must run once, after every other layout change. Example: at 1.5, a
		/// 60 x 60 button at (132, 12) becomes 90 x 90 at (198, 18).
		/// </summary>
		private void vUiDpiScale()
		{
			float						fDpiScaleHoriz, fDpiScaleVert;
			Size						Size;
			Point						Pos;

			Size						= new Size();
			Pos							= new Point();
			
			fDpiScaleHoriz = Module1.fGetHorizontalScale();
			fDpiScaleVert = Module1.fGetVerticalScale();

			Size.Width = (int)(((float)this.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.Size.Height) * fDpiScaleVert);
			this.Size = Size;
			
			/********** Button & Control Size & position Adjustment **********/
			Size.Width = (int)(((float)this.btnAccept.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnAccept.Size.Height) * fDpiScaleVert);
			this.btnAccept.Size = Size;
			// The cast truncates rather than rounds: a Y of 339 at 1.25 gives 423.75, stored as
			// 423.
			Pos.X = (int)(((float)this.btnAccept.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnAccept.Location.Y) * fDpiScaleVert);
			this.btnAccept.Location = Pos;

			Size.Width = (int)(((float)this.btnCancel.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnCancel.Size.Height) * fDpiScaleVert);
			this.btnCancel.Size = Size;
			Pos.X = (int)(((float)this.btnCancel.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnCancel.Location.Y) * fDpiScaleVert);
			this.btnCancel.Location = Pos;

			Size.Width = (int)(((float)this.btnLanguages.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnLanguages.Size.Height) * fDpiScaleVert);
			this.btnLanguages.Size = Size;
			// Size is reused for the image. The image's own pixel size is scaled, not the
			// button's, and the resized result replaces the background image.
			Size.Width = (int)(((float)this.btnLanguages.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnLanguages.BackgroundImage.Height) * fDpiScaleVert);
			this.btnLanguages.BackgroundImage = Module1.imgResizeImage(this.btnLanguages.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnLanguages.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnLanguages.Location.Y) * fDpiScaleVert);
			this.btnLanguages.Location = Pos;

			Size.Width = (int)(((float)this.btnNavigation.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnNavigation.Size.Height) * fDpiScaleVert);
			this.btnNavigation.Size = Size;
			Size.Width = (int)(((float)this.btnNavigation.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnNavigation.BackgroundImage.Height) * fDpiScaleVert);
			this.btnNavigation.BackgroundImage = Module1.imgResizeImage(this.btnNavigation.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnNavigation.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnNavigation.Location.Y) * fDpiScaleVert);
			this.btnNavigation.Location = Pos;

			Size.Width = (int)(((float)this.btnPasswords.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnPasswords.Size.Height) * fDpiScaleVert);
			this.btnPasswords.Size = Size;
			Size.Width = (int)(((float)this.btnPasswords.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnPasswords.BackgroundImage.Height) * fDpiScaleVert);
			this.btnPasswords.BackgroundImage = Module1.imgResizeImage(this.btnPasswords.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnPasswords.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnPasswords.Location.Y) * fDpiScaleVert);
			this.btnPasswords.Location = Pos;

			Size.Width = (int)(((float)this.btnPreheats.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnPreheats.Size.Height) * fDpiScaleVert);
			this.btnPreheats.Size = Size;
			Size.Width = (int)(((float)this.btnPreheats.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnPreheats.BackgroundImage.Height) * fDpiScaleVert);
			this.btnPreheats.BackgroundImage = Module1.imgResizeImage(this.btnPreheats.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnPreheats.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnPreheats.Location.Y) * fDpiScaleVert);
			this.btnPreheats.Location = Pos;

			Size.Width = (int)(((float)this.btnTempBand.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnTempBand.Size.Height) * fDpiScaleVert);
			this.btnTempBand.Size = Size;
			Size.Width = (int)(((float)this.btnTempBand.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnTempBand.BackgroundImage.Height) * fDpiScaleVert);
			this.btnTempBand.BackgroundImage = Module1.imgResizeImage(this.btnTempBand.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnTempBand.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnTempBand.Location.Y) * fDpiScaleVert);
			this.btnTempBand.Location = Pos;

			Size.Width = (int)(((float)this.btnVolume.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnVolume.Size.Height) * fDpiScaleVert);
			this.btnVolume.Size = Size;
			Size.Width = (int)(((float)this.btnVolume.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnVolume.BackgroundImage.Height) * fDpiScaleVert);
			this.btnVolume.BackgroundImage = Module1.imgResizeImage(this.btnVolume.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnVolume.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnVolume.Location.Y) * fDpiScaleVert);
			this.btnVolume.Location = Pos;

			Size.Width = (int)(((float)this.btnAutoPreheatTimers.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnAutoPreheatTimers.Size.Height) * fDpiScaleVert);
			this.btnAutoPreheatTimers.Size = Size;
			Size.Width = (int)(((float)this.btnAutoPreheatTimers.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnAutoPreheatTimers.BackgroundImage.Height) * fDpiScaleVert);
			this.btnAutoPreheatTimers.BackgroundImage = Module1.imgResizeImage(this.btnAutoPreheatTimers.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnAutoPreheatTimers.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnAutoPreheatTimers.Location.Y) * fDpiScaleVert);
			this.btnAutoPreheatTimers.Location = Pos;

			Size.Width = (int)(((float)this.btnScreenSaver.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnScreenSaver.Size.Height) * fDpiScaleVert);
			this.btnScreenSaver.Size = Size;
			Size.Width = (int)(((float)this.btnScreenSaver.BackgroundImage.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.btnScreenSaver.BackgroundImage.Height) * fDpiScaleVert);
			this.btnScreenSaver.BackgroundImage = Module1.imgResizeImage(this.btnScreenSaver.BackgroundImage, Size.Width, Size.Height);
			Pos.X = (int)(((float)this.btnScreenSaver.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.btnScreenSaver.Location.Y) * fDpiScaleVert);
			this.btnScreenSaver.Location = Pos;

			// The text box is resized as well as moved, while its label is only moved.
			Size.Width = (int)(((float)this.txtFileDescription.Size.Width) * fDpiScaleHoriz);
			Size.Height = (int)(((float)this.txtFileDescription.Size.Height) * fDpiScaleVert);
			this.txtFileDescription.Size = Size;
			Pos.X = (int)(((float)this.txtFileDescription.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.txtFileDescription.Location.Y) * fDpiScaleVert);
			this.txtFileDescription.Location = Pos;
			Pos.X = (int)(((float)this.lblFileDescription.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.lblFileDescription.Location.Y) * fDpiScaleVert);
			this.lblFileDescription.Location = Pos;

			Pos.X = (int)(((float)this.lblEnergySaving.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.lblEnergySaving.Location.Y) * fDpiScaleVert);
			this.lblEnergySaving.Location = Pos;
			Pos.X = (int)(((float)this.lblMagnetronEnergiseDelay.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.lblMagnetronEnergiseDelay.Location.Y) * fDpiScaleVert);
			this.lblMagnetronEnergiseDelay.Location = Pos;
			Pos.X = (int)(((float)this.cbEnergySaving.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.cbEnergySaving.Location.Y) * fDpiScaleVert);
			this.cbEnergySaving.Location = Pos;
			Pos.X = (int)(((float)this.cbMagnetronEnergiseDelay.Location.X) * fDpiScaleHoriz);
			Pos.Y = (int)(((float)this.cbMagnetronEnergiseDelay.Location.Y) * fDpiScaleVert);
			this.cbMagnetronEnergiseDelay.Location = Pos;
		}

		/// <summary>
		/// Writes the description and both check boxes into the copy, copies the copy onto the
		/// caller's object, then sets DialogResult to OK, which closes the modal form. Cancel, or
		/// Escape through CancelButton, closes without any of this, so clsOven keeps its loaded
		/// values apart from a new file's default image.
		/// </summary>
		private void btnAccept_Click(object sender, System.EventArgs e)
		{
			clsOvenBuff.szConfigName			= txtFileDescription.Text;
			clsOvenBuff.EnergySaving			= cbEnergySaving.Checked;
			clsOvenBuff.MagnetronEnergiseDelay	= cbMagnetronEnergiseDelay.Checked;
			vSaveOvenConfiguration();
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		/// <summary>
		/// The sub-dialog gets the working copy itself, and the value ShowDialog returns is not
		/// checked. Whatever it leaves in the copy stays there until this form is saved or
		/// cancelled. The preheat, volume, temperature band, password, auto-preheat and
		/// screen-saver handlers below follow the same pattern.
		/// </summary>
		private void btnNavigation_Click(object sender, System.EventArgs e)
		{
			MC_frmEditNavigation		Form			= null;

			Form = new MC_frmEditNavigation(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}
		
		/// <summary>
		/// Snapshots the four language names before the dialog so that
		/// vModifyPreheatsLanguageChanges can tell which slot each language came from. The remap
		/// runs after every close. With unchanged, distinct, non-null names, each slot maps back to
		/// itself.
		/// </summary>
		private void btnLanguages_Click(object sender, System.EventArgs e)
		{
			int							i;
			string[]					LanguageBuff;
			MC_frmEditOvenLanguages		Form					= null;

			LanguageBuff			= null;
			
			Form = new MC_frmEditOvenLanguages(szLanguage, clsOvenBuff, bIsNewFile);

			LanguageBuff					= new string[4];
			for( i=0; i<4; i++ )
			{
				LanguageBuff[i]			= clsOvenBuff.Fonts[i].Language;
			}
			
			Form.ShowDialog();
			
			vModifyPreheatsLanguageChanges(LanguageBuff);
		}

		private void btnPreheats_Click(object sender, System.EventArgs e)
		{
			MC_frmEditPreheats			Form			= null;

			Form = new MC_frmEditPreheats(szLanguage, clsOvenBuff);
			Form.ShowDialog();
        }

		private void btnVolume_Click(object sender, System.EventArgs e)
		{
			MC_frmEditVolume			Form			= null;

			Form = new MC_frmEditVolume(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}

		private void btnTempBand_Click(object sender, System.EventArgs e)
		{
			MC_frmEditTempBand			Form			= null;

			Form = new MC_frmEditTempBand(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}
		
		private void btnPasswords_Click(object sender, System.EventArgs e)
		{
			MC_frmEditPasswords			Form			= null;

			Form = new MC_frmEditPasswords(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}
		
		private void btnAutoPreheatTimers_Click(object sender, System.EventArgs e)
		{
			MC_frmEditAutoPreheats		Form			= null;

			Form = new MC_frmEditAutoPreheats(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}

		private void btnScreenSaver_Click(object sender, System.EventArgs e)
		{
			MC_frmEditScreenSaver		Form		= null;

			// go to Edit ScreenSaver dlg
			Form = new MC_frmEditScreenSaver(szLanguage, clsOvenBuff);
			Form.ShowDialog();
		}

		/// <summary>
		/// Handles the editing shortcuts directly and sets SuppressKeyPress for each. This also
		/// stops the KeyPress event, so the control characters these keys produce never reach the
		/// filter in txtFileDescription_KeyPress.
		/// </summary>
		private void txtFileDescription_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int							i;
			bool						bValid		= true;
			string						szClip		= null;

			if (e.Control && (e.KeyCode == Keys.A))
			{
				txtFileDescription.SelectAll();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (e.KeyCode == Keys.C))
			{
				txtFileDescription.Copy();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (e.KeyCode == Keys.X))
			{
				txtFileDescription.Cut();
				e.SuppressKeyPress = true;
			}
			else if (e.Control && (e.KeyCode == Keys.V))
			{
				bValid = true;
				// Paste is all or nothing. Every clipboard character other than backspace, line
				// feed and carriage return must pass Module1.bIsCharMapped for English, or nothing
				// is pasted. For example, text with one rejected character among ten accepted ones
				// pastes none of them.
				szClip = Clipboard.GetText();
				for(i=0; i<szClip.Length; i++ )
				{
					if(szClip[i] != (char)8 && szClip[i] != '\n' && szClip[i] != '\r' )
					{
						if(!Module1.bIsCharMapped(szClip[i], "English"))
							bValid = false;
					}
				}
				if(bValid)
					txtFileDescription.Paste();
				e.SuppressKeyPress = true;
			}
			else if(e.Control && (e.KeyCode == Keys.Z))
			{
				txtFileDescription.Undo();
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Backspace (character 8) always passes so that deleting works. Any other typed character
		/// that Module1.bIsCharMapped rejects for English is marked handled and not inserted.
		/// </summary>
		private void txtFileDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 8)
			{
				return;
			}
			else if(!Module1.bIsCharMapped(e.KeyChar, "English"))
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// After the languages dialog (szOldLang holds the four language slots as they were), each
		/// preheat label moves to the slot of its language; labels of removed languages are dropped.
		/// </summary>
		private void vModifyPreheatsLanguageChanges(string[] szOldLang)
		{
			// i runs over the 6 preheats, j over the new language slots, and k over the old slots.
			int			i, j, k;
			// Labels are read from a clone because they are overwritten in place. Without it,
			// swapping two languages would copy a column that has already been overwritten.
			string[,]	arszOldLabel	= (string[,])clsOvenBuff.OvenPreheat.Label.Clone();

			for( j=0; j<4; j++ )
			{
				for( k=0; k<4; k++ )
				{
					// Finds the first old slot with the same name as new slot j. k ends at 4 when
					// the new slot is null or holds a language that was not there before. If two
					// old slots share a name, the lower one wins.
					if( clsOvenBuff.Fonts[j].Language != null && szOldLang[k] == clsOvenBuff.Fonts[j].Language )
						break;
				}
				// A slot with no old match gets null labels. Example: old English, French, null,
				// null and new French, German, null, null. Slot 0 takes old column 1, while slot 1
				// (German) and slots 2 and 3 are cleared.
				for( i=0; i<6; i++ )
					clsOvenBuff.OvenPreheat.Label[i,j] = (k < 4) ? arszOldLabel[i,k] : null;
			}
		}

		/// <summary>
		/// On the disposing path bck runs first, and the finally makes sure the base form is still
		/// disposed if it throws. Otherwise only the base class is disposed, with false.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
		{
			if(Disposing)
				try { bck(); } finally { base.Dispose(true); }
			else
				base.Dispose(false);
			return;
		}
	}
}
