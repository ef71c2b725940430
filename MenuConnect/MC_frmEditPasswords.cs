/*
 * Shows a small dialog that edits two passwords of an oven configuration object. The constructor
 * builds the controls, stores the language and the oven object, then runs vInitialization, which
 * loads translated captions, fills both text boxes from the oven object, adjusts colours and
 * scales for screen DPI. While the user types, txtPassword_KeyPress filters each character. The
 * button handler copies both boxes back to the oven object. If any construction step throws, the
 * form is disposed and the exception goes on to the caller.
 */
namespace MenuConnect
{
	using System;
	using System.Drawing;
	using System.Data.OleDb;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	/// <summary>
	/// Passwords of the oven: oven settings and service settings. Both are written to the menu
	/// file with the English character map, so only characters of that map can be typed.
	/// </summary>
	public partial class MC_frmEditPasswords : System.Windows.Forms.Form
	{
		/// <summary>
		/// Column name read from UI_Languages; set before vInitialization because vSetLanguage
		/// reads it.
		/// </summary>
		private string szLanguage;
		private MC_OVEN_CONFIGURATION clsOven;
		private string szApplicationPath;
		private OleDbConnection LanguageDBConnection;
		private OleDbCommand OLEDBCommand;
		/// <summary>
		/// Holds the reader from the most recent szGetText call, which vSetLanguage closes before
		/// closing the connection.
		/// </summary>
		private OleDbDataReader OLEDBReader;

		private System.Windows.Forms.Button btnCancel;
		private ImageGroupBox gbPasswords;
		private System.Windows.Forms.Label lblSettingsPW;
		private System.Windows.Forms.TextBox txtSettingsPW;
		private System.Windows.Forms.Label lblServicePW;
		private System.Windows.Forms.TextBox txtServicePW;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Edits the passwords of _clsOven; they are written back when the dialog is closed with
		/// its button.
		/// </summary>
		public MC_frmEditPasswords(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			// clsOven must be set before vInitialization, since the title and both text boxes read
			// it.
			try
			{
				InitializeComponent();
				szLanguage = szViewLanguage;
				clsOven = _clsOven;
				vInitialization();
			}
			catch
			{
				// Releases the controls already created, then rethrows so the caller still sees
				// the original exception.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditPasswords));
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbPasswords = new MenuConnect.ImageGroupBox();
			this.lblSettingsPW = new System.Windows.Forms.Label();
			this.txtSettingsPW = new System.Windows.Forms.TextBox();
			this.lblServicePW = new System.Windows.Forms.Label();
			this.txtServicePW = new System.Windows.Forms.TextBox();
			this.gbPasswords.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 42);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gbPasswords
			// 
			this.gbPasswords.BackColor = System.Drawing.Color.White;
			this.gbPasswords.Controls.Add(this.lblSettingsPW);
			this.gbPasswords.Controls.Add(this.txtSettingsPW);
			this.gbPasswords.Controls.Add(this.lblServicePW);
			this.gbPasswords.Controls.Add(this.txtServicePW);
			this.gbPasswords.Location = new System.Drawing.Point(12, 12);
			this.gbPasswords.Name = "gbPasswords";
			this.gbPasswords.Size = new System.Drawing.Size(244, 110);
			this.gbPasswords.TabIndex = 0;
			this.gbPasswords.TabStop = false;
			this.gbPasswords.Text = "Passwords";
			// 
			// lblSettingsPW
			// 
			this.lblSettingsPW.AutoSize = true;
			this.lblSettingsPW.BackColor = System.Drawing.Color.Transparent;
			this.lblSettingsPW.Location = new System.Drawing.Point(12, 24);
			this.lblSettingsPW.Name = "lblSettingsPW";
			this.lblSettingsPW.Text = "Settings Password";
			// 
			// txtSettingsPW
			// 
			this.txtSettingsPW.Location = new System.Drawing.Point(12, 42);
			this.txtSettingsPW.MaxLength = 15;
			this.txtSettingsPW.Name = "txtSettingsPW";
			this.txtSettingsPW.Size = new System.Drawing.Size(218, 20);
			this.txtSettingsPW.TabIndex = 0;
			this.txtSettingsPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
			// 
			// lblServicePW
			// 
			this.lblServicePW.AutoSize = true;
			this.lblServicePW.BackColor = System.Drawing.Color.Transparent;
			this.lblServicePW.Location = new System.Drawing.Point(12, 66);
			this.lblServicePW.Name = "lblServicePW";
			this.lblServicePW.Text = "Service Password";
			// 
			// txtServicePW
			// 
			this.txtServicePW.Location = new System.Drawing.Point(12, 84);
			this.txtServicePW.MaxLength = 15;
			this.txtServicePW.Name = "txtServicePW";
			this.txtServicePW.Size = new System.Drawing.Size(218, 20);
			this.txtServicePW.TabIndex = 1;
			this.txtServicePW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
			// 
			// MC_frmEditPasswords
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(268, 182);
			this.Controls.Add(this.gbPasswords);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditPasswords";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmEditPasswords";
			this.gbPasswords.ResumeLayout(false);
			this.gbPasswords.PerformLayout();
			this.ResumeLayout(false);
		}

		void vInitialization()
		{
			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			// Keeps the path up to and including the last backslash, so "C:\App\MC.exe" becomes
			// "C:\App\" and the database path is appended to it.
			szApplicationPath = szApplicationPath.Remove(szApplicationPath.LastIndexOf('\\') + 1);
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";

			vSetLanguage();

			txtSettingsPW.Text = clsOven.SettingsPW;
			txtServicePW.Text = clsOven.ServicePW;

			if (!VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				gbPasswords.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
			}
			vUiDpiScale();
		}

		/// <summary>
		/// Captions come from UI_Languages under the ids "10:" plus the control name.
		/// </summary>
		void vSetLanguage()
		{
			string szFormText = null;

			try
			{
				// An open failure is only shown; each following szGetText call then fails and
				// falls back to the control name.
				LanguageDBConnection.Open();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			szFormText = szGetText(szLanguage, this.Name);
			gbPasswords.Text = szGetText(szLanguage, gbPasswords.Name);
			lblSettingsPW.Text = szGetText(szLanguage, lblSettingsPW.Name);
			lblServicePW.Text = szGetText(szLanguage, lblServicePW.Name);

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
				// The language becomes a bracketed column name with any "]" doubled, and the id is
				// passed as the positional "?" parameter, e.g. [English] with "10:lblSettingsPW".
				OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM " + "UI_Languages" +
												" WHERE (" + "ObjectId " + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "10:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				// With no matching row, Read returns false and GetString throws; a null cell
				// throws too, and in both cases the catch returns the control name.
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

			// Scale does not resize background images, so the button image is resized by the same
			// factors: at 1.25, a 40 px wide image becomes 50 px.
			sz.Width = (int)((float)btnCancel.BackgroundImage.Width * fHorzScale);
			sz.Height = (int)((float)btnCancel.BackgroundImage.Height * fVertScale);
			btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, sz.Width, sz.Height);
		}

		/// <summary>
		/// Backspace passes; any character the English font does not map is refused.
		/// </summary>
		private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 8)
			{
				return;
			}
			else if (!Module1.bIsCharMapped(e.KeyChar, "English"))
			{
				// Marking the key handled stops it from reaching the text box, while MaxLength
				// still caps each password at 15 characters.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Closing with this button saves both passwords back to the oven object and reports OK,
		/// as the sibling dialogs do.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			clsOven.SettingsPW = txtSettingsPW.Text;
			clsOven.ServicePW = txtServicePW.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
