/*
 * A modal settings dialog that loads a SOLROVO_Configuration into its controls and writes the
 * edited values back into config_m when Save is clicked. The constructor builds the controls, then
 * calls initialize to fill them. btnAccept_Click maps the controls back to configuration fields
 * and closes the dialog with OK. Cancel closes it through its designer DialogResult and writes
 * nothing.
 */
namespace AllaRel
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class frmConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ComboBox comboUnitSize;
		private System.Windows.Forms.Label lblUnitSize;
		private System.Windows.Forms.CheckBox cbUseFirst;
		private System.Windows.Forms.CheckBox cbGroupDots;
		private System.Windows.Forms.CheckBox cbIndividualDayParts;
		private System.Windows.Forms.CheckBox cbSplitView;
		private System.Windows.Forms.TrackBar tbFontSize;
		private System.Windows.Forms.Label lblFontSize;
		private System.Windows.Forms.TextBox txtFontSize;
		private System.Windows.Forms.GroupBox gbLanguage;
		private System.Windows.Forms.RadioButton rbSpanish;
		private System.Windows.Forms.RadioButton rbEnglish;
		private System.Windows.Forms.Label lblMenuMd5;
		private System.Windows.Forms.TextBox txtMenuMd5;
		/// <summary>
		/// Configuration passed to the constructor. It is read by initialize and overwritten field
		/// by field only in btnAccept_Click.
		/// </summary>
		private SOLROVO_Configuration config_m;

		public frmConfig(SOLROVO_Configuration config)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			config_m = config;
      // Must follow InitializeComponent, because initialize sets properties on controls that exist
      // only after that call.
      initialize();
		} // end frmConfig

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void rp()
		{
			if(components != null)
			{
				components.Dispose();
			} // end if
		} // end rp

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.comboUnitSize = new System.Windows.Forms.ComboBox();
			this.lblUnitSize = new System.Windows.Forms.Label();
			this.cbUseFirst = new System.Windows.Forms.CheckBox();
			this.cbGroupDots = new System.Windows.Forms.CheckBox();
			this.cbIndividualDayParts = new System.Windows.Forms.CheckBox();
			this.cbSplitView = new System.Windows.Forms.CheckBox();
			this.tbFontSize = new System.Windows.Forms.TrackBar();
			this.lblFontSize = new System.Windows.Forms.Label();
			this.txtFontSize = new System.Windows.Forms.TextBox();
			this.gbLanguage = new System.Windows.Forms.GroupBox();
			this.rbSpanish = new System.Windows.Forms.RadioButton();
			this.rbEnglish = new System.Windows.Forms.RadioButton();
			this.lblMenuMd5 = new System.Windows.Forms.Label();
			this.txtMenuMd5 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.tbFontSize)).BeginInit();
			this.gbLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(54, 235);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnAccept
			// 
			this.btnAccept.BackColor = System.Drawing.SystemColors.Control;
			this.btnAccept.Location = new System.Drawing.Point(132, 235);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(72, 23);
			this.btnAccept.TabIndex = 8;
			this.btnAccept.Text = "Save";
			this.btnAccept.UseVisualStyleBackColor = false;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			// 
			// comboUnitSize
			// 
			this.comboUnitSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUnitSize.Location = new System.Drawing.Point(117, 19);
			this.comboUnitSize.Name = "comboUnitSize";
			this.comboUnitSize.Size = new System.Drawing.Size(129, 21);
			this.comboUnitSize.TabIndex = 10;
			// 
			// lblUnitSize
			// 
			this.lblUnitSize.AutoSize = true;
			this.lblUnitSize.Location = new System.Drawing.Point(12, 22);
			this.lblUnitSize.Name = "lblUnitSize";
			this.lblUnitSize.Size = new System.Drawing.Size(83, 13);
			this.lblUnitSize.TabIndex = 11;
			this.lblUnitSize.Text = "SOLROVO Unit Model";
			// 
			// cbUseFirst
			// 
			this.cbUseFirst.AutoSize = true;
			this.cbUseFirst.Location = new System.Drawing.Point(15, 51);
			this.cbUseFirst.Name = "cbUseFirst";
			this.cbUseFirst.Size = new System.Drawing.Size(67, 17);
			this.cbUseFirst.TabIndex = 12;
			this.cbUseFirst.Text = "Use-First";
			this.cbUseFirst.UseVisualStyleBackColor = true;
			// 
			// cbGroupDots
			// 
			this.cbGroupDots.AutoSize = true;
			this.cbGroupDots.Location = new System.Drawing.Point(117, 51);
			this.cbGroupDots.Name = "cbGroupDots";
			this.cbGroupDots.Size = new System.Drawing.Size(80, 17);
			this.cbGroupDots.TabIndex = 13;
			this.cbGroupDots.Text = "Group-Dots";
			this.cbGroupDots.UseVisualStyleBackColor = true;
			// 
			// cbIndividualDayParts
			// 
			this.cbIndividualDayParts.AutoSize = true;
			this.cbIndividualDayParts.Location = new System.Drawing.Point(117, 74);
			this.cbIndividualDayParts.Name = "cbIndividualDayParts";
			this.cbIndividualDayParts.Size = new System.Drawing.Size(120, 17);
			this.cbIndividualDayParts.TabIndex = 15;
			this.cbIndividualDayParts.Text = "Individual Day-Parts";
			this.cbIndividualDayParts.UseVisualStyleBackColor = true;
			// 
			// cbSplitView
			// 
			this.cbSplitView.AutoSize = true;
			this.cbSplitView.Location = new System.Drawing.Point(15, 74);
			this.cbSplitView.Name = "cbSplitView";
			this.cbSplitView.Size = new System.Drawing.Size(72, 17);
			this.cbSplitView.TabIndex = 14;
			this.cbSplitView.Text = "Split View";
			this.cbSplitView.UseVisualStyleBackColor = true;
			// 
			// tbFontSize
			// 
			this.tbFontSize.Location = new System.Drawing.Point(117, 97);
			this.tbFontSize.Maximum = 48;
			this.tbFontSize.Minimum = 24;
			this.tbFontSize.Name = "tbFontSize";
			this.tbFontSize.Size = new System.Drawing.Size(129, 45);
			this.tbFontSize.TabIndex = 16;
			this.tbFontSize.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbFontSize.Value = 28;
			this.tbFontSize.Scroll += new System.EventHandler(this.tbFontSize_Scroll);
			// 
			// lblFontSize
			// 
			this.lblFontSize.AutoSize = true;
			this.lblFontSize.Location = new System.Drawing.Point(12, 100);
			this.lblFontSize.Name = "lblFontSize";
			this.lblFontSize.Size = new System.Drawing.Size(51, 13);
			this.lblFontSize.TabIndex = 17;
			this.lblFontSize.Text = "Font Size";
			// 
			// txtFontSize
			// 
			this.txtFontSize.Location = new System.Drawing.Point(69, 97);
			this.txtFontSize.Name = "txtFontSize";
			this.txtFontSize.ReadOnly = true;
			this.txtFontSize.Size = new System.Drawing.Size(33, 20);
			this.txtFontSize.TabIndex = 18;
			this.txtFontSize.Text = "28";
			this.txtFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gbLanguage
			// 
			this.gbLanguage.Controls.Add(this.rbSpanish);
			this.gbLanguage.Controls.Add(this.rbEnglish);
			this.gbLanguage.Location = new System.Drawing.Point(12, 148);
			this.gbLanguage.Name = "gbLanguage";
			this.gbLanguage.Size = new System.Drawing.Size(234, 42);
			this.gbLanguage.TabIndex = 19;
			this.gbLanguage.TabStop = false;
			this.gbLanguage.Text = "Language";
			// 
			// rbSpanish
			// 
			this.rbSpanish.AutoSize = true;
			this.rbSpanish.Location = new System.Drawing.Point(105, 19);
			this.rbSpanish.Name = "rbSpanish";
			this.rbSpanish.Size = new System.Drawing.Size(63, 17);
			this.rbSpanish.TabIndex = 1;
			this.rbSpanish.TabStop = true;
			this.rbSpanish.Text = "Español";
			this.rbSpanish.UseVisualStyleBackColor = true;
			// 
			// rbEnglish
			// 
			this.rbEnglish.AutoSize = true;
			this.rbEnglish.Location = new System.Drawing.Point(6, 19);
			this.rbEnglish.Name = "rbEnglish";
			this.rbEnglish.Size = new System.Drawing.Size(80, 17);
			this.rbEnglish.TabIndex = 0;
			this.rbEnglish.TabStop = true;
			this.rbEnglish.Text = "English(US)";
			this.rbEnglish.UseVisualStyleBackColor = true;
			// 
			// lblMenuMd5
			// 
			this.lblMenuMd5.AutoSize = true;
			this.lblMenuMd5.Location = new System.Drawing.Point(12, 193);
			this.lblMenuMd5.Name = "lblMenuMd5";
			this.lblMenuMd5.Size = new System.Drawing.Size(60, 13);
			this.lblMenuMd5.TabIndex = 20;
			this.lblMenuMd5.Text = "Menu MD5";
			// 
			// txtMenuMd5
			// 
			this.txtMenuMd5.Location = new System.Drawing.Point(12, 209);
			this.txtMenuMd5.Name = "txtMenuMd5";
			this.txtMenuMd5.ReadOnly = true;
			this.txtMenuMd5.Size = new System.Drawing.Size(234, 20);
			this.txtMenuMd5.TabIndex = 21;
			// 
			// frmConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(258, 270);
			this.Controls.Add(this.txtMenuMd5);
			this.Controls.Add(this.lblMenuMd5);
			this.Controls.Add(this.gbLanguage);
			this.Controls.Add(this.txtFontSize);
			this.Controls.Add(this.lblFontSize);
			this.Controls.Add(this.tbFontSize);
			this.Controls.Add(this.cbIndividualDayParts);
			this.Controls.Add(this.cbSplitView);
			this.Controls.Add(this.cbGroupDots);
			this.Controls.Add(this.cbUseFirst);
			this.Controls.Add(this.lblUnitSize);
			this.Controls.Add(this.comboUnitSize);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuration";
			((System.ComponentModel.ISupportInitialize)(this.tbFontSize)).EndInit();
			this.gbLanguage.ResumeLayout(false);
			this.gbLanguage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		} // end InitializeComponent
		#endregion
				
    /// <summary>
    /// Fills the unit-model list and sets every control from config_m, so the dialog opens showing
    /// the current settings.
    /// </summary>
    private void initialize()
		{ // begin initialize
		  // Clearing first keeps the list at exactly the eight entries, in the order that the
		  // index mapping here and in btnAccept_Click depends on.
		  comboUnitSize.Items.Clear();
		  comboUnitSize.Items.Add("SOLROVO 5 x 2");
		  comboUnitSize.Items.Add("SOLROVO 5 x 4");
		  comboUnitSize.Items.Add("SOLROVO 4 x 2");
		  comboUnitSize.Items.Add("SOLROVO 2 x 2");
		  comboUnitSize.Items.Add("SOLROVO 2 x 4");
		  comboUnitSize.Items.Add("SOLROVO 5 x 3");
		  comboUnitSize.Items.Add("SOLROVO 6 x 3");
		  comboUnitSize.Items.Add("SOLROVO 3 x 2");
		  // Model codes run 5..12 and map to list positions by offset from 5, except 11 and 12,
		  // which swap because the list shows "SOLROVO 6 x 3" before "SOLROVO 3 x 2". Example: code 11
		  // selects index 7, code 12 selects index 6.
		  switch(this.config_m.systemConfig - 5)
		  {
			  case 0:
				  comboUnitSize.SelectedIndex = 0;
				  break;
			  case 1:
				  comboUnitSize.SelectedIndex = 1;
				  break;
				case 2:
					comboUnitSize.SelectedIndex = 2;
					break;
				case 3:
					comboUnitSize.SelectedIndex = 3;
					break;
				case 4:
					comboUnitSize.SelectedIndex = 4;
					break;
				case 5:
					comboUnitSize.SelectedIndex = 5;
					break;
				case 6:
					comboUnitSize.SelectedIndex = 7;
					break;
				case 7:
					comboUnitSize.SelectedIndex = 6;
					break;
				// An unknown model code shows "SOLROVO 5 x 4", matching the code 6 that Save writes
				// when no model is selected.
				default:
				  comboUnitSize.SelectedIndex = 1;
				  break;
			} // end switch
  		cbUseFirst.Checked = this.config_m.useFirst;
		  cbGroupDots.Checked = this.config_m.useGroupDots;
		  cbSplitView.Checked = this.config_m.splitView;
		  cbIndividualDayParts.Checked = this.config_m.individualDayParts;
		  // Setting TrackBar.Value outside Minimum..Maximum (24..48) throws, so out-of-range sizes
		  // fall back to 24. Example: a stored size of 12 shows as 24, and Save then writes 24.
		  if((this.config_m.fontSize >= tbFontSize.Minimum) && (this.config_m.fontSize <= tbFontSize.Maximum))
		  {
		  	tbFontSize.Value = this.config_m.fontSize;
		  } // end if
		  else
		  {
		    tbFontSize.Value = tbFontSize.Minimum;
		  } // end else
		  // The box is read-only and only mirrors the trackbar, which tbFontSize_Scroll keeps in
		  // step afterwards.
		  txtFontSize.Text = System.Convert.ToString(tbFontSize.Value);
		  // A language code other than 0 or 1 leaves both radio buttons unchecked.
		  if(this.config_m.language == 0)
		  {
		  	rbEnglish.Checked = true;
		  } // end if(english)
		  else if(this.config_m.language == 1)
		  {
		  	rbSpanish.Checked = true;
		  } // end if(spanish)
		  // Shown read-only and never written back by Save.
		  txtMenuMd5.Text = this.config_m.productsMd5.ToUpper();
    } // end initialize
		/// <summary>
		/// Turns the selected list index back into a model code, the reverse of the switch in
		/// initialize. Setting DialogResult closes the modal dialog, because this button has no
		/// DialogResult of its own.
		/// </summary>
		private void btnAccept_Click(object sender, System.EventArgs e)
		{ // begin btnAccept_Click
		  if(0 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 5;
		  } // end if
		  else if(1 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 6;
		  } // end else if
		  else if(2 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 7;
		  } // end else if
		  else if(3 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 8;
		  } // end else if
		  else if(4 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 9;
		  } // end else if
		  else if(5 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 10;
		  } // end else if
		  else if(6 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 12;
		  } // end else if
		  else if(7 == comboUnitSize.SelectedIndex)
		  {
		    this.config_m.systemConfig = 11;
		  } // end else if
		  else
		  {
		    // Reached when SelectedIndex is -1, meaning nothing is selected.
		    this.config_m.systemConfig = 6;
		  } // end else
		  this.config_m.useFirst = cbUseFirst.Checked;
		  this.config_m.useGroupDots = cbGroupDots.Checked;
		  this.config_m.splitView = cbSplitView.Checked;
		  this.config_m.individualDayParts = cbIndividualDayParts.Checked;
		  // The trackbar limits the value to 24..48, so the byte conversion cannot overflow.
		  this.config_m.fontSize = System.Convert.ToByte(tbFontSize.Value);
		  // If neither button is checked, the stored language keeps its earlier value.
		  if(rbEnglish.Checked)
		  {
		    this.config_m.language = 0;
		  } // end if(rbEnglish.Checked)
		  else if(rbSpanish.Checked)
		  {
		    this.config_m.language = 1;
		  } // end if(rbSpanish.Checked)
			this.DialogResult = DialogResult.OK;
		} // end btnAccept_Click

    /// <summary>
    /// Keeps the read-only size box matching the trackbar while it is dragged.
    /// </summary>
    private void tbFontSize_Scroll(object sender, System.EventArgs e)
    {
      txtFontSize.Text = System.Convert.ToString(tbFontSize.Value);
    }

		/// <summary>
		/// Override dispose to clean up the component.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The finally block ensures base disposal runs even if releasing the container
				// throws.
				try
				{
				  rp();
				} // end try
				finally
				{
		  		base.Dispose(true);
				} // end finally
			} // end if
			else
			{
	  		base.Dispose(false);
			} // end else
		} // end Dispose
	} // end class frmConfig
} // end namespace AllaRel
