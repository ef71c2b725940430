/*
 * Designer part of the navigation dialog. It creates the group box with four check boxes and two
 * serve-mode radio buttons, plus a single button whose Click handler saves the settings. It also
 * sets up an empty 32x32 image list, which is filled at runtime from the buffer list loaded from
 * resources.
 */
namespace MenuConnect
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Management;

	public partial class MC_frmEditNavigation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The base dispose runs in finally, so the form is still released if disposing the
			// component container throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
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

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditNavigation));
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
			this.gbNavigation = new MenuConnect.ImageGroupBox();
			this.cbManualMode = new System.Windows.Forms.CheckBox();
			this.cbShowAllRecipes = new System.Windows.Forms.CheckBox();
			this.cbShowFavorites = new System.Windows.Forms.CheckBox();
			this.cbEnableSettings = new System.Windows.Forms.CheckBox();
			this.rbFullServeMode = new System.Windows.Forms.RadioButton();
			this.rbQuikServeMode = new System.Windows.Forms.RadioButton();
            this.gbNavigation.SuspendLayout();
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
			// lstAppIcons
			// 
			this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lstAppIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstAppIconsBuff
			// 
			this.lstAppIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstAppIconsBuff.ImageStream")));
			this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstAppIconsBuff.Images.SetKeyName(0, "SmallNavigation.png");
			// 
			// gbNavigation
			// 
			this.gbNavigation.BackColor = System.Drawing.Color.White;
			this.gbNavigation.Controls.Add(this.cbManualMode);
			this.gbNavigation.Controls.Add(this.cbShowAllRecipes);
			this.gbNavigation.Controls.Add(this.cbShowFavorites);
			this.gbNavigation.Controls.Add(this.cbEnableSettings);
			this.gbNavigation.Controls.Add(this.rbFullServeMode);
			this.gbNavigation.Controls.Add(this.rbQuikServeMode);
			this.gbNavigation.Image = null;
			this.gbNavigation.Location = new System.Drawing.Point(12, 12);
			this.gbNavigation.Name = "gbNavigation";
			this.gbNavigation.Size = new System.Drawing.Size(244, 146);
			this.gbNavigation.TabIndex = 0;
			this.gbNavigation.TabStop = false;
			this.gbNavigation.Text = "Navigation";
			// 
			// cbManualMode
			// 
			this.cbManualMode.AutoSize = true;
			this.cbManualMode.BackColor = System.Drawing.Color.Transparent;
			this.cbManualMode.Checked = true;
			this.cbManualMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbManualMode.Location = new System.Drawing.Point(77, 80);
			this.cbManualMode.Name = "cbManualMode";
			this.cbManualMode.Size = new System.Drawing.Size(91, 17);
			this.cbManualMode.TabIndex = 4;
			this.cbManualMode.Text = "Manual Mode";
			this.cbManualMode.UseVisualStyleBackColor = false;
			// 
			// cbShowAllRecipes
			// 
			this.cbShowAllRecipes.AutoSize = true;
			this.cbShowAllRecipes.BackColor = System.Drawing.Color.Transparent;
			this.cbShowAllRecipes.Checked = true;
			this.cbShowAllRecipes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowAllRecipes.Location = new System.Drawing.Point(55, 119);
			this.cbShowAllRecipes.Name = "cbShowAllRecipes";
			this.cbShowAllRecipes.Size = new System.Drawing.Size(109, 17);
			this.cbShowAllRecipes.TabIndex = 0;
			this.cbShowAllRecipes.Text = "Show All Recipes";
			this.cbShowAllRecipes.UseVisualStyleBackColor = false;
			// 
			// cbShowFavorites
			// 
			this.cbShowFavorites.AutoSize = true;
			this.cbShowFavorites.BackColor = System.Drawing.Color.Transparent;
			this.cbShowFavorites.Checked = true;
			this.cbShowFavorites.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowFavorites.Location = new System.Drawing.Point(55, 103);
			this.cbShowFavorites.Name = "cbShowFavorites";
			this.cbShowFavorites.Size = new System.Drawing.Size(99, 17);
			this.cbShowFavorites.TabIndex = 5;
			this.cbShowFavorites.Text = "Show Favorites";
			this.cbShowFavorites.UseVisualStyleBackColor = false;
			// 
			// cbEnableSettings
			// 
			this.cbEnableSettings.AutoSize = true;
			this.cbEnableSettings.BackColor = System.Drawing.Color.Transparent;
			this.cbEnableSettings.Checked = true;
			this.cbEnableSettings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEnableSettings.Location = new System.Drawing.Point(77, 40);
			this.cbEnableSettings.Name = "cbEnableSettings";
			this.cbEnableSettings.Size = new System.Drawing.Size(100, 17);
			this.cbEnableSettings.TabIndex = 3;
			this.cbEnableSettings.Text = "Enable Settings";
			this.cbEnableSettings.UseVisualStyleBackColor = false;
			// 
			// rbFullServeMode
			// 
			this.rbFullServeMode.AutoSize = true;
			this.rbFullServeMode.BackColor = System.Drawing.Color.Transparent;
			this.rbFullServeMode.Location = new System.Drawing.Point(52, 57);
			this.rbFullServeMode.Name = "rbFullServeMode";
			this.rbFullServeMode.Size = new System.Drawing.Size(102, 17);
			this.rbFullServeMode.TabIndex = 2;
			this.rbFullServeMode.Text = "Full Serve Mode";
			this.rbFullServeMode.UseVisualStyleBackColor = false;
			// 
			// rbQuikServeMode
			// 
			this.rbQuikServeMode.AutoSize = true;
			this.rbQuikServeMode.BackColor = System.Drawing.Color.Transparent;
			this.rbQuikServeMode.Checked = true;
			this.rbQuikServeMode.Location = new System.Drawing.Point(52, 23);
			this.rbQuikServeMode.Name = "rbQuikServeMode";
			this.rbQuikServeMode.Size = new System.Drawing.Size(114, 17);
			this.rbQuikServeMode.TabIndex = 1;
			this.rbQuikServeMode.TabStop = true;
			this.rbQuikServeMode.Text = "Quick Serve Mode";
			this.rbQuikServeMode.UseVisualStyleBackColor = false;
			// 
			// MC_frmEditNavigation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(268, 218);
			this.Controls.Add(this.gbNavigation);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditNavigation";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmEditNavigation";
			this.gbNavigation.ResumeLayout(false);
			this.gbNavigation.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion
		private System.Windows.Forms.Button btnCancel;
		private ImageGroupBox gbNavigation;
		private System.Windows.Forms.CheckBox cbShowAllRecipes;
		private System.Windows.Forms.CheckBox cbShowFavorites;
		private System.Windows.Forms.CheckBox cbEnableSettings;
		private System.Windows.Forms.RadioButton rbFullServeMode;
		private System.Windows.Forms.RadioButton rbQuikServeMode;
		/// <summary>
		/// Has no images at design time, and vUiDpiScale fills it with scaled copies.
		/// </summary>
		private System.Windows.Forms.ImageList lstAppIcons;
		private System.Windows.Forms.CheckBox cbManualMode;
        private System.ComponentModel.IContainer components;
	}
}
