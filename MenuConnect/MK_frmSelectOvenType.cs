/*
 * Shows a fixed-size dialog where the user picks one oven type from a single-select list. The
 * constructor builds the controls and then rescales them by the horizontal and vertical factors
 * from Module1. Ok and double-click close the dialog with OK only when a row is selected, while
 * Cancel or Esc close it with Cancel. Because the list is public, the caller can read the chosen
 * row after the dialog closes.
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MenuConnect
{
	public class MK_frmSelectOvenType : Form
	{
		#region Private Fields
		private Button btnAccept;
		private Button btnCancel;
		public System.Windows.Forms.ListView lstOvenTypes;
		private System.Windows.Forms.ColumnHeader colOvenTypes;
		private System.ComponentModel.Container components;
		#endregion

		#region Public Methods

		/// <summary>
		/// If building or scaling throws, the half-built form is disposed before the exception is
		/// rethrown.
		/// </summary>
		public MK_frmSelectOvenType()
		{
			try
			{
				InitializeComponent();
				vInitialization();
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		#endregion

		#region Protected Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block ensures the base form is disposed even if disposing the
				// components throws.
				try
				{
					if ((components != null))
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

		#endregion

		#region Private Methods

		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem ui402sGensdMenukey2 = new System.Windows.Forms.ListViewItem("402s 1st Generation SD (MenuKey2)");
			System.Windows.Forms.ListViewItem ui402sGenldMenukey2 = new System.Windows.Forms.ListViewItem("402s 2nd Generation LD (MenuKey2)");
			System.Windows.Forms.ListViewItem ui500SeriesMenuKey1 = new System.Windows.Forms.ListViewItem("500 series (MenuKey1)");
			System.Windows.Forms.ListViewItem ui400SeriesMenuKey1 = new System.Windows.Forms.ListViewItem("400 series (MenuKey1)");
			System.Windows.Forms.ListViewItem uiMicrocookHdMenuKey1 = new System.Windows.Forms.ListViewItem("Microcook HD (MenuKey1)");
			System.Windows.Forms.ListViewItem ui500CustomerGenMenukey1 = new System.Windows.Forms.ListViewItem("500 Harbor Roast generation (MenuKey1)");
			System.Windows.Forms.ListViewItem ui504NgoMenukey2 = new System.Windows.Forms.ListViewItem("504 NGO (MenuKey2)");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frmSelectOvenType));
			this.SuspendLayout();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstOvenTypes = new System.Windows.Forms.ListView();
			this.colOvenTypes = new System.Windows.Forms.ColumnHeader();
			this.btnAccept.Location = new System.Drawing.Point(60, 158);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(75, 28);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "Ok";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(141, 158);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.lstOvenTypes.BackColor = System.Drawing.SystemColors.Window;
			this.lstOvenTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colOvenTypes });
			this.lstOvenTypes.FullRowSelect = true;
			this.lstOvenTypes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstOvenTypes.HideSelection = false;
			this.lstOvenTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] { ui402sGensdMenukey2, ui402sGenldMenukey2, ui500SeriesMenuKey1, ui400SeriesMenuKey1, uiMicrocookHdMenuKey1, ui500CustomerGenMenukey1, ui504NgoMenukey2 });
			this.lstOvenTypes.Location = new System.Drawing.Point(12, 12);
			this.lstOvenTypes.MultiSelect = false;
			this.lstOvenTypes.Name = "lstOvenTypes";
			this.lstOvenTypes.Size = new System.Drawing.Size(253, 140);
			this.lstOvenTypes.TabIndex = 3;
			this.lstOvenTypes.TileSize = new System.Drawing.Size(218, 50);
			this.lstOvenTypes.UseCompatibleStateImageBehavior = false;
			this.lstOvenTypes.View = System.Windows.Forms.View.Details;
			this.lstOvenTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstOvenTypes_MouseDoubleClick);
			this.colOvenTypes.Text = "OvenTypes";
			this.colOvenTypes.Width = 249;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(277, 198);
			this.Controls.Add(this.lstOvenTypes);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MK_frmSelectOvenType";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Oven Type";
			this.ResumeLayout(false);
		}

		private void vInitialization()
		{
			vUiDpiScale();

		}

		private void vUiDpiScale()
		{
			float fHorizontalScale = 0;
			float fVerticalScale = 0;
			System.Drawing.Size sizControl = new System.Drawing.Size();
			System.Drawing.Point pntControl = new System.Drawing.Point();

			fHorizontalScale = Module1.fGetHorizontalScale();
			fVerticalScale = Module1.fGetVerticalScale();

			// When both factors are exactly 1, the designer layout is kept unchanged.
			if ((1 == fHorizontalScale) && (1 == fVerticalScale))
			{
				return;
			}

			// Casting to int truncates. At a factor of 1.5, btnAccept at (60,158) sized 75x28
			// becomes (90,237) sized 112x42.
			sizControl.Width = (int)(Size.Width * fHorizontalScale);
			sizControl.Height = (int)(Size.Height * fVerticalScale);
			Size = sizControl;

			sizControl.Width = (int)(btnAccept.Size.Width * fHorizontalScale);
			sizControl.Height = (int)(btnAccept.Size.Height * fVerticalScale);
			btnAccept.Size = sizControl;
			pntControl.X = (int)(btnAccept.Location.X * fHorizontalScale);
			pntControl.Y = (int)(btnAccept.Location.Y * fVerticalScale);
			btnAccept.Location = pntControl;

			sizControl.Width = (int)(btnCancel.Size.Width * fHorizontalScale);
			sizControl.Height = (int)(btnCancel.Size.Height * fVerticalScale);
			btnCancel.Size = sizControl;
			pntControl.X = (int)(btnCancel.Location.X * fHorizontalScale);
			pntControl.Y = (int)(btnCancel.Location.Y * fVerticalScale);
			btnCancel.Location = pntControl;

			sizControl.Width = (int)(lstOvenTypes.Size.Width * fHorizontalScale);
			sizControl.Height = (int)(lstOvenTypes.Size.Height * fVerticalScale);
			lstOvenTypes.Size = sizControl;
			pntControl.X = (int)(lstOvenTypes.Location.X * fHorizontalScale);
			pntControl.Y = (int)(lstOvenTypes.Location.Y * fVerticalScale);
			lstOvenTypes.Location = pntControl;

			// The column header is not a control, so its width is scaled on its own. For example,
			// 249 at 1.5 becomes 373.
			lstOvenTypes.Columns[0].Width = (int)(lstOvenTypes.Columns[0].Width * fHorizontalScale);
		}

		#endregion

		#region Event Handlers

		private void btnAccept_Click(System.Object sender, System.EventArgs e)
		{
			// With no row selected, the click is ignored and the dialog stays open.
			if (0 == lstOvenTypes.SelectedItems.Count)
			{
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private void lstOvenTypes_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (0 == lstOvenTypes.SelectedItems.Count)
			{
				return;
			}
			// Setting DialogResult closes the modal dialog, just as Ok does.
			DialogResult = DialogResult.OK;
		}

		#endregion

	}

}
