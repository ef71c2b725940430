/*
 * Shows a small dialog that edits the screen saver delay and logo of an oven configuration object.
 * Construction follows the same order as the password dialog: controls, then language and oven,
 * then vInitialization, which loads captions from the language database, fills the number box and
 * picture from the oven object, and scales for DPI. The bmpScreenSaver field holds the working
 * logo. btnLoadImage_Click replaces it with a resized image from a file, and the close button
 * writes it and the delay back to the oven object.
 */
namespace MenuConnect
{
	using System;
	using System.Drawing;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	/// <summary>
	/// Screen saver of the oven: the delay in seconds before it starts and its 123x57 logo.
	/// </summary>
	public partial class MC_frmEditScreenSaver : System.Windows.Forms.Form
	{
		private string szLanguage;
		private MC_OVEN_CONFIGURATION clsOven;
		private string szApplicationPath;
		private OleDbConnection LanguageDBConnection;
		private OleDbCommand OLEDBCommand;
		private OleDbDataReader OLEDBReader;
		/// <summary>
		/// Working logo shown in picScreenSaver; it is written to the oven object only when the
		/// dialog's button is clicked.
		/// </summary>
		private Bitmap bmpScreenSaver;

		private System.Windows.Forms.Button btnCancel;
		private ImageGroupBox gbScreenSaver;
		private System.Windows.Forms.Label lblScreenSaverSecs;
		/// <summary>
		/// Its range runs from 0 to 32767, the largest short, which matches the cast to short when
		/// the value is saved.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudScreenSaverSecs;
		private System.Windows.Forms.PictureBox picScreenSaver;
		private System.Windows.Forms.Button btnLoadImage;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Edits the screen saver of _clsOven; it is written back when the dialog is closed with
		/// its button.
		/// </summary>
		public MC_frmEditScreenSaver(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			try
			{
				InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditScreenSaver));
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbScreenSaver = new MenuConnect.ImageGroupBox();
			this.lblScreenSaverSecs = new System.Windows.Forms.Label();
			this.nudScreenSaverSecs = new System.Windows.Forms.NumericUpDown();
			this.picScreenSaver = new System.Windows.Forms.PictureBox();
			this.btnLoadImage = new System.Windows.Forms.Button();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.gbScreenSaver.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScreenSaverSecs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picScreenSaver)).BeginInit();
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
			// gbScreenSaver
			// 
			this.gbScreenSaver.BackColor = System.Drawing.Color.White;
			this.gbScreenSaver.Controls.Add(this.lblScreenSaverSecs);
			this.gbScreenSaver.Controls.Add(this.nudScreenSaverSecs);
			this.gbScreenSaver.Controls.Add(this.picScreenSaver);
			this.gbScreenSaver.Controls.Add(this.btnLoadImage);
			this.gbScreenSaver.Location = new System.Drawing.Point(12, 12);
			this.gbScreenSaver.Name = "gbScreenSaver";
			this.gbScreenSaver.Size = new System.Drawing.Size(244, 146);
			this.gbScreenSaver.TabIndex = 0;
			this.gbScreenSaver.TabStop = false;
			this.gbScreenSaver.Text = "Screen Saver";
			// 
			// lblScreenSaverSecs
			// 
			this.lblScreenSaverSecs.AutoSize = true;
			this.lblScreenSaverSecs.BackColor = System.Drawing.Color.Transparent;
			this.lblScreenSaverSecs.Location = new System.Drawing.Point(12, 26);
			this.lblScreenSaverSecs.Name = "lblScreenSaverSecs";
			this.lblScreenSaverSecs.Text = "Delay (seconds)";
			// 
			// nudScreenSaverSecs
			// 
			this.nudScreenSaverSecs.Location = new System.Drawing.Point(150, 24);
			this.nudScreenSaverSecs.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
			this.nudScreenSaverSecs.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudScreenSaverSecs.Name = "nudScreenSaverSecs";
			this.nudScreenSaverSecs.Size = new System.Drawing.Size(80, 20);
			this.nudScreenSaverSecs.TabIndex = 0;
			// 
			// picScreenSaver
			// 
			this.picScreenSaver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picScreenSaver.Location = new System.Drawing.Point(12, 60);
			this.picScreenSaver.Name = "picScreenSaver";
			this.picScreenSaver.Size = new System.Drawing.Size(125, 59);
			this.picScreenSaver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picScreenSaver.TabStop = false;
			// 
			// btnLoadImage
			// 
			this.btnLoadImage.Location = new System.Drawing.Point(150, 76);
			this.btnLoadImage.Name = "btnLoadImage";
			this.btnLoadImage.Size = new System.Drawing.Size(80, 26);
			this.btnLoadImage.TabIndex = 1;
			this.btnLoadImage.Text = "Image...";
			this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.Filter = "Image Files (*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
			// 
			// MC_frmEditScreenSaver
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(268, 218);
			this.Controls.Add(this.gbScreenSaver);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditScreenSaver";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmEditScreenSaver";
			((System.ComponentModel.ISupportInitialize)(this.nudScreenSaverSecs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picScreenSaver)).EndInit();
			this.gbScreenSaver.ResumeLayout(false);
			this.gbScreenSaver.PerformLayout();
			this.ResumeLayout(false);
		}

		void vInitialization()
		{
			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			szApplicationPath = szApplicationPath.Remove(szApplicationPath.LastIndexOf('\\') + 1);
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

			vSetLanguage();

			// Setting Value outside 0..32767 would throw, so a stored negative delay such as -5 is
			// shown as 0.
			nudScreenSaverSecs.Value = Math.Max(0, (int)clsOven.ScreenSaverSecs);
			bmpScreenSaver = clsOven.bmpScreenSaver;
			picScreenSaver.Image = bmpScreenSaver;

			if (!VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				gbScreenSaver.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
			}
			vUiDpiScale();
		}

		/// <summary>
		/// Captions come from UI_Languages under the ids "18:" plus the control name.
		/// </summary>
		void vSetLanguage()
		{
			string szFormText = null;

			try
			{
				LanguageDBConnection.Open();
			}
			catch (Exception e)
			{
				// The error is only shown; the captions then fall back to the control names
				// through szGetText's catch.
				MessageBox.Show(e.Message);
			}
			szFormText = szGetText(szLanguage, this.Name);
			gbScreenSaver.Text = szGetText(szLanguage, gbScreenSaver.Name);
			lblScreenSaverSecs.Text = szGetText(szLanguage, lblScreenSaverSecs.Name);
			btnLoadImage.Text = szGetText(szLanguage, btnLoadImage.Name);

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
				OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" +
												" WHERE (" + "ObjectId " + "= ?)", LanguageDBConnection);
				// The "18:" prefix selects this dialog's rows, e.g. "18:btnLoadImage".
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "18:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				OLEDBReader.Read();
				szText = OLEDBReader.GetString(0);
			}
			catch (Exception)
			{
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

			sz.Width = (int)((float)btnCancel.BackgroundImage.Width * fHorzScale);
			sz.Height = (int)((float)btnCancel.BackgroundImage.Height * fVertScale);
			btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, sz.Width, sz.Height);
		}

		/// <summary>
		/// The chosen image is fitted to the 123x57 logo the oven shows.
		/// </summary>
		private void btnLoadImage_Click(object sender, EventArgs e)
		{
			Image imgFile = null;

			// Closing the file dialog without OK leaves the current logo unchanged.
			if (dlgOpenFile.ShowDialog() != DialogResult.OK)
				return;
			try
			{
				imgFile = Image.FromFile(dlgOpenFile.FileName);
				// Wrapping the resized image in a new Bitmap keeps it apart from the file image,
				// which is disposed next so the file is released; on any exception the previous
				// logo stays.
				bmpScreenSaver = new Bitmap(Module1.imgResizeImage(imgFile, 123, 57));
				imgFile.Dispose();
				picScreenSaver.Image = bmpScreenSaver;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Closing with this button saves the delay and the logo back to the oven object and
		/// reports OK, as the sibling dialogs do.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The number box has no decimal places and is bounded by 0..32767, so the decimal
			// always fits in a short.
			clsOven.ScreenSaverSecs = (short)nudScreenSaverSecs.Value;
			clsOven.bmpScreenSaver = bmpScreenSaver;
			DialogResult = DialogResult.OK;
		}
	}
}
