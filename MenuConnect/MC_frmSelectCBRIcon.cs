/*
 * Shows the given bitmaps as DPI-scaled large icons and closes with OK on the OK button or on a
 * double click on an item. The caller reads the chosen item from the public lstViewIcons.
 */
namespace MenuConnect
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Windows.Forms.VisualStyles;

	/// <summary>
	/// Picks one icon of the menu file. lstViewIcons lists the icons in the order of the array
	/// given, so the index of the selected item is the icon index.
	/// </summary>
	public partial class MC_frmSelectCBRIcon : System.Windows.Forms.Form
	{
		private string szLanguage;
		private Bitmap[] arimgCBRIcons;

		public System.Windows.Forms.ListView lstViewIcons;
		private System.Windows.Forms.ImageList lstIcons;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// _arimgCBRIcons is filled from the front; the first null ends the list.
		/// </summary>
		public MC_frmSelectCBRIcon(string szViewLanguage, Bitmap[] _arimgCBRIcons)
		{
			try
			{
				InitializeComponent();
				szLanguage = szViewLanguage;
				arimgCBRIcons = _arimgCBRIcons;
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
			this.components = new System.ComponentModel.Container();
			this.lstViewIcons = new System.Windows.Forms.ListView();
			this.lstIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstViewIcons
			// 
			this.lstViewIcons.LargeImageList = this.lstIcons;
			this.lstViewIcons.Location = new System.Drawing.Point(12, 12);
			this.lstViewIcons.MultiSelect = false;
			this.lstViewIcons.Name = "lstViewIcons";
			this.lstViewIcons.Size = new System.Drawing.Size(388, 260);
			this.lstViewIcons.TabIndex = 0;
			this.lstViewIcons.View = System.Windows.Forms.View.LargeIcon;
			this.lstViewIcons.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewIcons_MouseDoubleClick);
			// 
			// lstIcons
			// 
			this.lstIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lstIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnAccept
			// 
			this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAccept.Location = new System.Drawing.Point(244, 280);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 26);
			this.btnAccept.TabIndex = 1;
			this.btnAccept.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(325, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// MC_frmSelectCBRIcon
			// 
			this.AcceptButton = this.btnAccept;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(412, 318);
			this.Controls.Add(this.lstViewIcons);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmSelectCBRIcon";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Icon";
			this.ResumeLayout(false);
		}

		void vInitialization()
		{
			int i;
			Size sz = new Size();

			// Icons are 43 pixels scaled by the DPI factors and truncated; for example, at 1.25
			// both sides become 53.
			sz.Width = (int)(43 * Module1.fGetHorizontalScale());
			sz.Height = (int)(43 * Module1.fGetVerticalScale());
			lstIcons.ImageSize = sz;

			lstViewIcons.BeginUpdate();
			// Images and items are added in the same order, and the loop stops at the first null,
			// so item i uses image i and its text is its index.
			for (i = 0; i < arimgCBRIcons.Length; i++)
			{
				if (arimgCBRIcons[i] == null)
					break;
				lstIcons.Images.Add(Module1.imgResizeImage(arimgCBRIcons[i], sz.Width, sz.Height));
				lstViewIcons.Items.Add(Convert.ToString(i), i);
			}
			lstViewIcons.EndUpdate();

			if (!VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				btnAccept.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
			}
			// Scales the form and its controls by the same factors once the list is filled.
			Scale(new SizeF(Module1.fGetHorizontalScale(), Module1.fGetVerticalScale()));
		}

		/// <summary>
		/// A double click on an icon picks it at once.
		/// </summary>
		private void lstViewIcons_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Closes only when exactly one icon is selected; with MultiSelect off, that is the
			// chosen icon.
			if (lstViewIcons.SelectedItems.Count == 1)
				DialogResult = DialogResult.OK;
		}
	}
}
