/*
 * Lets the user pick one of two BIC display types from a list, and a standard or enhanced cleaning
 * protocol for each of two zones. The dialog closes with OK only when a list item is selected.
 * Captions come from the same kind of language database lookup as the save dialog, keyed with a
 * different prefix. The public controls let the caller read the chosen item and radio buttons
 * after the dialog closes. The Select button stays disabled until the list has a selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for ES_frmSelectTargetBIC.
	/// </summary>
	public class ES_frmSelectTargetBIC : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColumnHeader colBICTypes;
		private System.Windows.Forms.Button btnSelect;
		public System.Windows.Forms.ListView lstBICTypes;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Member Holding Language Specific Custom String
		string szLanguage;
		string szApplicationPath;
		public System.Windows.Forms.RadioButton rbStandard;
		private System.Windows.Forms.GroupBox gbZone2Protocol;
		public System.Windows.Forms.RadioButton rbEnhanced;
		private System.Windows.Forms.GroupBox gbZone1Protocol;
		public System.Windows.Forms.RadioButton rbZ1Enhanced;
		public System.Windows.Forms.RadioButton rbZ1Standard;

		// Member Holding Language Specific Custom String End

		OleDbConnection LanguageDBConnection;
		OleDbCommand OLEDBCommand;
		OleDbDataReader OLEDBReader;


		public ES_frmSelectTargetBIC(string szViewLanguage)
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
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Quarter VGA (320x240) 5.7 inch");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Full VGA (800x480) 7 inch");
			this.btnCancel = new System.Windows.Forms.Button();
			this.colBICTypes = new System.Windows.Forms.ColumnHeader();
			this.btnSelect = new System.Windows.Forms.Button();
			this.lstBICTypes = new System.Windows.Forms.ListView();
			this.rbStandard = new System.Windows.Forms.RadioButton();
			this.gbZone2Protocol = new System.Windows.Forms.GroupBox();
			this.rbEnhanced = new System.Windows.Forms.RadioButton();
			this.gbZone1Protocol = new System.Windows.Forms.GroupBox();
			this.rbZ1Enhanced = new System.Windows.Forms.RadioButton();
			this.rbZ1Standard = new System.Windows.Forms.RadioButton();
			this.gbZone2Protocol.SuspendLayout();
			this.gbZone1Protocol.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(29, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// colBICTypes
			// 
			this.colBICTypes.Text = "BIC Types";
			this.colBICTypes.Width = 175;
			// 
			// btnSelect
			// 
			this.btnSelect.BackColor = System.Drawing.Color.White;
			this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSelect.Enabled = false;
			this.btnSelect.Location = new System.Drawing.Point(133, 216);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(75, 28);
			this.btnSelect.TabIndex = 5;
			this.btnSelect.Text = "Select";
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// lstBICTypes
			// 
			this.lstBICTypes.BackColor = System.Drawing.SystemColors.Window;
			this.lstBICTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBICTypes});
			this.lstBICTypes.FullRowSelect = true;
			this.lstBICTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstBICTypes.HideSelection = false;
			this.lstBICTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
			this.lstBICTypes.Location = new System.Drawing.Point(12, 12);
			this.lstBICTypes.MultiSelect = false;
			this.lstBICTypes.Name = "lstBICTypes";
			this.lstBICTypes.Size = new System.Drawing.Size(213, 83);
			this.lstBICTypes.TabIndex = 3;
			this.lstBICTypes.TileSize = new System.Drawing.Size(218, 50);
			this.lstBICTypes.UseCompatibleStateImageBehavior = false;
			this.lstBICTypes.View = System.Windows.Forms.View.Details;
			this.lstBICTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstBICTypes_MouseDoubleClick);
			this.lstBICTypes.SelectedIndexChanged += new System.EventHandler(this.lstBICTypes_SelectedIndexChanged);
			// 
			// rbStandard
			// 
			this.rbStandard.AutoSize = true;
			this.rbStandard.Checked = true;
			this.rbStandard.Location = new System.Drawing.Point(6, 19);
			this.rbStandard.Name = "rbStandard";
			this.rbStandard.Size = new System.Drawing.Size(85, 17);
			this.rbStandard.TabIndex = 6;
			this.rbStandard.TabStop = true;
			this.rbStandard.Text = "STANDARD";
			this.rbStandard.UseVisualStyleBackColor = true;
			// 
			// gbZone2Protocol
			// 
			this.gbZone2Protocol.Controls.Add(this.rbEnhanced);
			this.gbZone2Protocol.Controls.Add(this.rbStandard);
			this.gbZone2Protocol.Location = new System.Drawing.Point(12, 159);
			this.gbZone2Protocol.Name = "gbZone2Protocol";
			this.gbZone2Protocol.Size = new System.Drawing.Size(213, 52);
			this.gbZone2Protocol.TabIndex = 7;
			this.gbZone2Protocol.TabStop = false;
			this.gbZone2Protocol.Text = "Zone 2 Cleaning Protocol";
			// 
			// rbEnhanced
			// 
			this.rbEnhanced.AutoSize = true;
			this.rbEnhanced.Location = new System.Drawing.Point(107, 19);
			this.rbEnhanced.Name = "rbEnhanced";
			this.rbEnhanced.Size = new System.Drawing.Size(85, 17);
			this.rbEnhanced.TabIndex = 7;
			this.rbEnhanced.Text = "ENHANCED";
			this.rbEnhanced.UseVisualStyleBackColor = true;
			// 
			// gbZone1Protocol
			// 
			this.gbZone1Protocol.Controls.Add(this.rbZ1Enhanced);
			this.gbZone1Protocol.Controls.Add(this.rbZ1Standard);
			this.gbZone1Protocol.Location = new System.Drawing.Point(12, 101);
			this.gbZone1Protocol.Name = "gbZone1Protocol";
			this.gbZone1Protocol.Size = new System.Drawing.Size(213, 52);
			this.gbZone1Protocol.TabIndex = 8;
			this.gbZone1Protocol.TabStop = false;
			this.gbZone1Protocol.Text = "Zone 1 Cleaning Protocol";
			// 
			// rbZ1Enhanced
			// 
			this.rbZ1Enhanced.AutoSize = true;
			this.rbZ1Enhanced.Location = new System.Drawing.Point(107, 19);
			this.rbZ1Enhanced.Name = "rbZ1Enhanced";
			this.rbZ1Enhanced.Size = new System.Drawing.Size(85, 17);
			this.rbZ1Enhanced.TabIndex = 7;
			this.rbZ1Enhanced.Text = "ENHANCED";
			this.rbZ1Enhanced.UseVisualStyleBackColor = true;
			// 
			// rbZ1Standard
			// 
			this.rbZ1Standard.AutoSize = true;
			this.rbZ1Standard.Checked = true;
			this.rbZ1Standard.Location = new System.Drawing.Point(6, 19);
			this.rbZ1Standard.Name = "rbZ1Standard";
			this.rbZ1Standard.Size = new System.Drawing.Size(85, 17);
			this.rbZ1Standard.TabIndex = 6;
			this.rbZ1Standard.TabStop = true;
			this.rbZ1Standard.Text = "STANDARD";
			this.rbZ1Standard.UseVisualStyleBackColor = true;
			// 
			// ES_frmSelectTargetBIC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(237, 256);
			this.Controls.Add(this.gbZone1Protocol);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.lstBICTypes);
			this.Controls.Add(this.gbZone2Protocol);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ES_frmSelectTargetBIC";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select BIC Type";
			this.gbZone2Protocol.ResumeLayout(false);
			this.gbZone2Protocol.PerformLayout();
			this.gbZone1Protocol.ResumeLayout(false);
			this.gbZone1Protocol.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Drops everything after the executable's last backslash and appends the ES\AppDatabase
		/// subpath to find the language database. It runs after InitializeComponent, since
		/// vSetLanguage sets the control texts.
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
				// The key is the prefix plus the control name, for example "21:rbStandard". When
				// the row is missing or the query throws, the bare control name is returned
				// instead.
				OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "21:" + szTextId);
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
				// When the database cannot be opened, the error is shown and every lookup below
				// falls back to its control's Name.
				LanguageDBConnection.Open();
			}
			catch (Exception Ex)
			{
				ExceptionMessage = Ex;
				MessageBox.Show(ExceptionMessage.Message);
			}

			this.Text = szGetText(szLanguage, this.Name);
			gbZone2Protocol.Text = szGetText(szLanguage, this.gbZone2Protocol.Name);
			gbZone1Protocol.Text = szGetText(szLanguage, this.gbZone1Protocol.Name);
			rbStandard.Text = szGetText(szLanguage, this.rbStandard.Name);
			rbEnhanced.Text = szGetText(szLanguage, this.rbEnhanced.Name);
			// The Zone 1 radio buttons are looked up under the Zone 2 buttons' names, so both
			// groups show the same translated words.
			rbZ1Standard.Text = szGetText(szLanguage, this.rbStandard.Name);
			rbZ1Enhanced.Text = szGetText(szLanguage, this.rbEnhanced.Name);
			btnCancel.Text = szGetText(szLanguage, this.btnCancel.Name);
			btnSelect.Text = szGetText(szLanguage, this.btnSelect.Name);

			// Clean up the Database
			if(OLEDBReader != null)
			if(!OLEDBReader.IsClosed)
				OLEDBReader.Close();
			LanguageDBConnection.Close();
		}

		/// <summary>
		/// btnSelect already carries an OK dialog result and is enabled only while an item is
		/// selected, so this check repeats that rule.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			if (lstBICTypes.SelectedItems.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Double-clicking an item accepts it at once: setting OK closes the modal dialog. If
		/// nothing is selected, the double-click does nothing.
		/// </summary>
		private void lstBICTypes_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lstBICTypes.SelectedItems.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// MultiSelect is off, so the count is 0 or 1. Select is enabled exactly while one item is
		/// chosen.
		/// </summary>
		private void lstBICTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstBICTypes.SelectedItems.Count > 0)
			{
				btnSelect.Enabled = true;
			}
			else
			{
				btnSelect.Enabled = false;
			}
		}
	}
}
