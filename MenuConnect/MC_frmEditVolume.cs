/*
 * Edits the volume, beeper frequency and key click of the oven object in place. vInitialization
 * builds the language database path, loads captions through vSetLanguage and szGetText, fills the
 * controls from the oven object and scales the form for DPI. Trackbar steps 0 to 4 mean 0 to 100 %
 * in 25 % steps, and the single button writes the choices back and closes with OK.
 */
namespace MenuConnect
{
	using System;
	using System.Drawing;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	/// <summary>
	/// Sound settings of the oven: volume (0 to 100 % in steps of 25, as the menu file stores it),
	/// beeper frequency (SoudFreqStrings) and key click.
	/// </summary>
	public partial class MC_frmEditVolume : System.Windows.Forms.Form
	{
		private string szLanguage;
		private MC_OVEN_CONFIGURATION clsOven;
		private string szApplicationPath;
		private OleDbConnection LanguageDBConnection;
		private OleDbCommand OLEDBCommand;
		private OleDbDataReader OLEDBReader;

		private System.Windows.Forms.Button btnCancel;
		private ImageGroupBox gbVolume;
		private System.Windows.Forms.Label lblVolume;
		private System.Windows.Forms.TrackBar tbVolume;
		private System.Windows.Forms.Label lblVolumeValue;
		private System.Windows.Forms.Label lblSoundFrequency;
		private System.Windows.Forms.ComboBox cmbSoundFrequency;
		private System.Windows.Forms.CheckBox cbClickSound;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Edits the sound fields of _clsOven; they are written back when the dialog is closed
		/// with its button.
		/// </summary>
		public MC_frmEditVolume(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			try
			{
				InitializeComponent();
				// Both fields must be set before vInitialization, which uses the language for the
				// caption queries and the oven object for the initial values.
				szLanguage = szViewLanguage;
				clsOven = _clsOven;
				vInitialization();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditVolume));
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbVolume = new MenuConnect.ImageGroupBox();
			this.lblVolume = new System.Windows.Forms.Label();
			this.tbVolume = new System.Windows.Forms.TrackBar();
			this.lblVolumeValue = new System.Windows.Forms.Label();
			this.lblSoundFrequency = new System.Windows.Forms.Label();
			this.cmbSoundFrequency = new System.Windows.Forms.ComboBox();
			this.cbClickSound = new System.Windows.Forms.CheckBox();
			this.gbVolume.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbVolume)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 164);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 42);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbVolume
			// 
			this.gbVolume.BackColor = System.Drawing.Color.White;
			this.gbVolume.Controls.Add(this.lblVolume);
			this.gbVolume.Controls.Add(this.tbVolume);
			this.gbVolume.Controls.Add(this.lblVolumeValue);
			this.gbVolume.Controls.Add(this.lblSoundFrequency);
			this.gbVolume.Controls.Add(this.cmbSoundFrequency);
			this.gbVolume.Controls.Add(this.cbClickSound);
			this.gbVolume.Location = new System.Drawing.Point(12, 12);
			this.gbVolume.Name = "gbVolume";
			this.gbVolume.Size = new System.Drawing.Size(244, 146);
			this.gbVolume.TabIndex = 0;
			this.gbVolume.TabStop = false;
			this.gbVolume.Text = "Volume";
			// 
			// lblVolume
			// 
			this.lblVolume.AutoSize = true;
			this.lblVolume.BackColor = System.Drawing.Color.Transparent;
			this.lblVolume.Location = new System.Drawing.Point(12, 24);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Text = "Volume";
			// 
			// tbVolume
			// 
			this.tbVolume.BackColor = System.Drawing.Color.White;
			this.tbVolume.LargeChange = 1;
			this.tbVolume.Location = new System.Drawing.Point(12, 42);
			this.tbVolume.Maximum = 4;
			this.tbVolume.Minimum = 0;
			this.tbVolume.Name = "tbVolume";
			this.tbVolume.Size = new System.Drawing.Size(170, 45);
			this.tbVolume.TabIndex = 0;
			this.tbVolume.ValueChanged += new System.EventHandler(this.tbVolume_ValueChanged);
			// 
			// lblVolumeValue
			// 
			this.lblVolumeValue.AutoSize = true;
			this.lblVolumeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblVolumeValue.Location = new System.Drawing.Point(190, 46);
			this.lblVolumeValue.Name = "lblVolumeValue";
			this.lblVolumeValue.Text = "50 %";
			// 
			// lblSoundFrequency
			// 
			this.lblSoundFrequency.AutoSize = true;
			this.lblSoundFrequency.BackColor = System.Drawing.Color.Transparent;
			this.lblSoundFrequency.Location = new System.Drawing.Point(12, 90);
			this.lblSoundFrequency.Name = "lblSoundFrequency";
			this.lblSoundFrequency.Text = "Frequency";
			// 
			// cmbSoundFrequency
			// 
			this.cmbSoundFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSoundFrequency.Location = new System.Drawing.Point(120, 87);
			this.cmbSoundFrequency.Name = "cmbSoundFrequency";
			this.cmbSoundFrequency.Size = new System.Drawing.Size(110, 21);
			this.cmbSoundFrequency.TabIndex = 1;
			// 
			// cbClickSound
			// 
			this.cbClickSound.AutoSize = true;
			this.cbClickSound.BackColor = System.Drawing.Color.Transparent;
			this.cbClickSound.Location = new System.Drawing.Point(12, 118);
			this.cbClickSound.Name = "cbClickSound";
			this.cbClickSound.TabIndex = 2;
			this.cbClickSound.Text = "Click Sound";
			this.cbClickSound.UseVisualStyleBackColor = false;
			// 
			// MC_frmEditVolume
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(268, 218);
			this.Controls.Add(this.gbVolume);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditVolume";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmEditVolume";
			((System.ComponentModel.ISupportInitialize)(this.tbVolume)).EndInit();
			this.gbVolume.ResumeLayout(false);
			this.gbVolume.PerformLayout();
			this.ResumeLayout(false);
		}

		void vInitialization()
		{
			int i;

			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			// Keeps the path up to and including its last backslash, so the database's relative
			// path can be appended to the executable's folder.
			szApplicationPath = szApplicationPath.Remove(szApplicationPath.LastIndexOf('\\') + 1);
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

			vSetLanguage();

			// Items go in array order, so a combo index equals the stored frequency number.
			for (i = 0; i < SoudFreqStrings.arszFreqText.Length; i++)
				cmbSoundFrequency.Items.Add(SoudFreqStrings.arszFreqText[i]);
			// A value outside the list shows the first frequency.
			if (clsOven.SoundFrequency >= 0 && clsOven.SoundFrequency < cmbSoundFrequency.Items.Count)
				cmbSoundFrequency.SelectedIndex = clsOven.SoundFrequency;
			else
				cmbSoundFrequency.SelectedIndex = 0;

			// The file keeps the volume in steps of 25 %.
			tbVolume.Value = Math.Max(tbVolume.Minimum, Math.Min(tbVolume.Maximum, clsOven.VolumeControl / 25));
			// Set here because no ValueChanged event fires when the clamped step equals the
			// trackbar's starting 0, and the designer text would stay. For example, a stored 60
			// becomes 60 / 25 = 2 and shows 50 %, while a stored 130 gives 5, which is clamped to
			// 4 and shows 100 %.
			lblVolumeValue.Text = Convert.ToString(tbVolume.Value * 25) + " %";
			cbClickSound.Checked = clsOven.ClickSound;

			if (!VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				gbVolume.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
				tbVolume.BackColor = SystemColors.Control;
			}
			vUiDpiScale();
		}

		/// <summary>
		/// Captions come from UI_Languages under the ids "9:" plus the control name.
		/// </summary>
		void vSetLanguage()
		{
			string szFormText = null;

			try
			{
				// If opening fails, only a message is shown; each szGetText query then throws and
				// its caption falls back to the control's name.
				LanguageDBConnection.Open();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			szFormText = szGetText(szLanguage, this.Name);
			gbVolume.Text = szGetText(szLanguage, gbVolume.Name);
			lblVolume.Text = szGetText(szLanguage, lblVolume.Name);
			lblSoundFrequency.Text = szGetText(szLanguage, lblSoundFrequency.Name);
			cbClickSound.Text = szGetText(szLanguage, cbClickSound.Name);

			Text = clsOven.OvenModel + " - " + szFormText;
			if (OLEDBReader != null && !OLEDBReader.IsClosed)
			{
				OLEDBReader.Close();
			}
			LanguageDBConnection.Close();
		}

		string szGetText(string szLanguage, string szTextId)
		{
			string szText = null;

			try
			{
				// The language name is the column to read; each ']' is doubled so it stays inside
				// the bracketed column name, and the id goes in as a parameter.
				OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" +
												" WHERE (" + "ObjectId " + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "9:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				OLEDBReader.Read();
				szText = OLEDBReader.GetString(0);
			}
			catch (Exception)
			{
				// No row, a null value or a closed connection lands here, and the caption falls
				// back to the plain id without the '9:' prefix.
				szText = szTextId;
			}
			return (szText);
		}

		private void vUiDpiScale()
		{
			float fHorzScale, fVertScale;
			Size sz = new Size();

			fHorzScale = Module1.fGetHorizontalScale();
			fVertScale = Module1.fGetVerticalScale();

			Scale(new SizeF(fHorzScale, fVertScale));

			// Scale does not resize background images, so the button image is resized by the same
			// factors and truncated; for example, a 40 by 30 image at 1.5 and 1.25 becomes 60 by
			// 37.
			sz.Width = (int)((float)btnCancel.BackgroundImage.Width * fHorzScale);
			sz.Height = (int)((float)btnCancel.BackgroundImage.Height * fVertScale);
			btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, sz.Width, sz.Height);
		}

		private void tbVolume_ValueChanged(object sender, EventArgs e)
		{
			lblVolumeValue.Text = Convert.ToString(tbVolume.Value * 25) + " %";
		}

		/// <summary>
		/// Closing with this button saves the choices back to the oven object and reports OK, as
		/// the sibling dialogs do.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			clsOven.VolumeControl = (short)(tbVolume.Value * 25);
			clsOven.SoundFrequency = (short)cmbSoundFrequency.SelectedIndex;
			clsOven.ClickSound = cbClickSound.Checked;
			// The button's own Cancel result is set before its Click handlers run, so this
			// assignment overrides it and ShowDialog returns OK.
			DialogResult = DialogResult.OK;
		}
	}
}
