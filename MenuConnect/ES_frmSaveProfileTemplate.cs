/*
 * Shows a small modal dialog that asks for a profile template name and returns OK only when a name
 * was typed. The constructor builds the controls, then loads translated captions from a Jet
 * database beside the executable. szGetText looks each control up by its Name and falls back to
 * that Name when the lookup fails. The caller reads txtTemplateName after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for ES_frmSaveProfileTemplate.
	/// </summary>
	public class ES_frmSaveProfileTemplate : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox txtTemplateName;
		private System.Windows.Forms.Label lblTemplateName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Member Holding Language Specific Custom String
		string szLanguage;
		string szApplicationPath;
		// Member Holding Language Specific Custom String End

		OleDbConnection LanguageDBConnection;
		OleDbCommand OLEDBCommand;
		OleDbDataReader OLEDBReader;

		public ES_frmSaveProfileTemplate(string szViewLanguage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			szLanguage = szViewLanguage;
			vInitialization();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.txtTemplateName = new System.Windows.Forms.TextBox();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Location = new System.Drawing.Point(166, 12);
			this.txtTemplateName.MaxLength = 20;
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(128, 20);
			this.txtTemplateName.TabIndex = 3;
			// 
			// lblTemplateName
			// 
			this.lblTemplateName.Location = new System.Drawing.Point(12, 15);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(148, 13);
			this.lblTemplateName.TabIndex = 5;
			this.lblTemplateName.Text = "Template Name";
			this.lblTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(76, 38);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnAccept
			// 
			this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAccept.Location = new System.Drawing.Point(157, 38);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 28);
			this.btnAccept.TabIndex = 4;
			this.btnAccept.Text = "Save";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// ES_frmSaveProfileTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(306, 78);
			this.Controls.Add(this.txtTemplateName);
			this.Controls.Add(this.lblTemplateName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ES_frmSaveProfileTemplate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Profile";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Cuts the executable path after its last backslash, so "C:\Tools\app.exe" becomes
		/// "C:\Tools\" and the database is read from "C:\Tools\ES\AppDatabase\ES_Language.mdb".
		/// This must run after InitializeComponent, because vSetLanguage writes into the controls.
		/// </summary>
		private void vInitialization()
		{
			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			int nCharPos = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nCharPos + 1);
			this.LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " +szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";

			vSetLanguage();
		}

		// Function to extract Screen Label Text for the Associated Language
		private string szGetText(string szLanguage, string szTextId)
		{
			string ReturnValue = null;
			try
			{
				// The language string names the table, and doubling any "]" keeps it inside the
				// brackets. The object id goes in as a parameter, for example "18:btnCancel". Any
				// failure, such as a closed connection or no matching row, returns the id without
				// its prefix.
				OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "18:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				OLEDBReader.Read();
				ReturnValue = OLEDBReader.GetString(0);
			}
			catch(Exception)
			{
				ReturnValue = szTextId;
			}
			return (ReturnValue);
		}
		
		private void vSetLanguage()
		{
			Exception ExceptionMessage = null;
			try
			{
				// If Open fails, the message is shown but the captions are still requested, so
				// each control keeps its own Name as its text.
				LanguageDBConnection.Open();
			}
			catch (Exception Ex)
			{
				ExceptionMessage = Ex;
				MessageBox.Show(ExceptionMessage.Message);
			}

			this.Text = szGetText(szLanguage, this.Name);
			btnCancel.Text = szGetText(szLanguage, btnCancel.Name);
			btnAccept.Text = szGetText(szLanguage, btnAccept.Name);
			this.lblTemplateName.Text = szGetText(szLanguage, lblTemplateName.Name);

			// Clean up the Database
			if(OLEDBReader != null)
			if(!OLEDBReader.IsClosed)
				OLEDBReader.Close();
			LanguageDBConnection.Close();
		}

		private void btnAccept_Click(object sender, System.EventArgs e)
		{
			// A click first gives the form the button's own Cancel result. This handler replaces
			// it with OK only when a name was typed, so an empty name closes the dialog as
			// cancelled.
			if (txtTemplateName.Text.Length > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
