/*
 * Edits two fields of a PHU_Configuration passed in by the caller, through two drop-down lists
 * whose item positions are the stored values. The constructor fills the lists and selects the
 * current values; the OK handler copies the selected positions back as bytes before the dialog
 * closes with OK. Cancel closes without touching the object, so the caller's configuration keeps
 * its earlier values.
 */
using System;
using System.Windows.Forms;

namespace PHU_MenuConnect
{
	/// <summary>
	/// Unit configuration dialog: the cabinet model and the temperature unit. OK writes both
	/// back into the configuration it was given; Cancel leaves it as it was.
	/// </summary>
	public class frmUnitConfig : System.Windows.Forms.Form
	{
		// Form elements
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.ComboBox cboModel;
		private System.Windows.Forms.Label lblTempUnit;
		private System.Windows.Forms.ComboBox cboTempUnit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		// Form object's required designer variable(s)
		private System.ComponentModel.Container components = null;

		// Form variables
		private PHU_Configuration unitConfig;

		/// <summary>
		/// config must not be null, its systemConfig must lie in 0–7 and its tempUnit in 0–1,
		/// because setting SelectedIndex beyond the item count throws ArgumentOutOfRangeException.
		/// </summary>
		public frmUnitConfig(PHU_Configuration config)
		{
			// Required for Designer support
			InitializeComponent();

			unitConfig = config;

			// Listed in systemConfig order
			cboModel.Items.AddRange(new object[] {
				"MHCFA22-BK", "MHCFA23-BK", "MHCFA24-BK", "MHCFA34-BK",
				"MHCFA44-BK", "MHCFA52-BK", "MHCFA54-BK", "MHCFA42-BK"});
			// Position 0 is Fahrenheit and position 1 is Celsius; tempUnit stores that position.
			cboTempUnit.Items.AddRange(new object[] {"°F", "°C"});

			cboModel.SelectedIndex = unitConfig.systemConfig;
			cboTempUnit.SelectedIndex = unitConfig.tempUnit;
		}

		#region Base class overrides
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
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblModel = new System.Windows.Forms.Label();
			this.cboModel = new System.Windows.Forms.ComboBox();
			this.lblTempUnit = new System.Windows.Forms.Label();
			this.cboTempUnit = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblModel
			// 
			this.lblModel.Location = new System.Drawing.Point(12, 15);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(110, 21);
			this.lblModel.TabIndex = 0;
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboModel
			// 
			this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModel.Location = new System.Drawing.Point(128, 15);
			this.cboModel.Name = "cboModel";
			this.cboModel.Size = new System.Drawing.Size(130, 21);
			this.cboModel.TabIndex = 1;
			// 
			// lblTempUnit
			// 
			this.lblTempUnit.Location = new System.Drawing.Point(12, 47);
			this.lblTempUnit.Name = "lblTempUnit";
			this.lblTempUnit.Size = new System.Drawing.Size(110, 21);
			this.lblTempUnit.TabIndex = 2;
			this.lblTempUnit.Text = "Temperature unit";
			this.lblTempUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTempUnit
			// 
			this.cboTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTempUnit.Location = new System.Drawing.Point(128, 47);
			this.cboTempUnit.Name = "cboTempUnit";
			this.cboTempUnit.Size = new System.Drawing.Size(130, 21);
			this.cboTempUnit.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(52, 85);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(142, 85);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// frmUnitConfig
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(274, 124);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.cboModel);
			this.Controls.Add(this.lblTempUnit);
			this.Controls.Add(this.cboTempUnit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUnitConfig";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unit Configuration";
			this.ResumeLayout(false);

		}
		#endregion

		#region Windows Forms event handlers
		/// <summary>
		/// Runs before the dialog closes with the button's OK result. Because the lists are
		/// DropDownList style and preselected in the constructor, each index is one of the listed
		/// positions (at most 7), so the byte casts never truncate.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			unitConfig.systemConfig	= (byte)cboModel.SelectedIndex;
			unitConfig.tempUnit		= (byte)cboTempUnit.SelectedIndex;
		}
		#endregion
	}
}
