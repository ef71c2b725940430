/*
 * About dialog that shows a product name, a version line and an OK button that closes it. The
 * constructor builds the controls first and only then fills in the version text and applies
 * display scaling, because both steps need the controls to exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	public class MK_frmAbout: Form
	{
		private Label lblVersion;
		private Label lblProductName;
		private Button btnAccept;
		private IContainer components;

		public MK_frmAbout()
		: base()
		{
			this.InitializeComponent();
			this.vInitialization();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblVersion = new Label();
			this.lblProductName = new Label();
			this.btnAccept = new Button();
			base.SuspendLayout();
			this.lblVersion.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVersion.Location = new Point(0x13, 0x30);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(0xed, 0x17);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.Text = "Version Number";
			this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.lblProductName.AutoSize = true;
			this.lblProductName.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblProductName.Location = new Point(0x26, 0x11);
			this.lblProductName.Name = "lblProductName";
			this.lblProductName.Size = new Size(0xc7, 0x19);
			this.lblProductName.TabIndex = 4;
			this.lblProductName.Text = "ZenneNia MenuKey";
			this.btnAccept.DialogResult = DialogResult.Cancel;
			this.btnAccept.Location = new Point(90, 0x52);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new Size(0x5e, 0x1c);
			this.btnAccept.TabIndex = 3;
			this.btnAccept.Text = "OK";
			this.btnAccept.UseVisualStyleBackColor = true;
			base.AutoScaleMode = AutoScaleMode.None;
			base.CancelButton = this.btnAccept;
			base.ClientSize = new Size(0x110, 0x7a);
			base.Controls.Add(this.lblVersion);
			base.Controls.Add(this.lblProductName);
			base.Controls.Add(this.btnAccept);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "MK_frmAbout";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MenuKey";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		
		void vInitialization()
		{
		    lblVersion.Text = "Version " + ES_VERSION.getVersion();
			this.vUiDpiScale();
		}
		
		/// <summary>
		/// Multiplies the form size, the button size and the positions of the button and both
		/// labels by the horizontal and vertical scale factors; label sizes are left as set in the
		/// layout. Example: at a horizontal scale of 1.5 the button's X of 90 becomes 135. Casting
		/// to int drops any fraction.
		/// </summary>
		private void vUiDpiScale()
		{
			float hScale = Module1.fGetHorizontalScale();
			float vScale = Module1.fGetVerticalScale();
			
			if ( (hScale == 1) && (vScale == 1) )
			{
				/* Scaling factor isn't set or is 100%. No need to do anything */
			}
			else
			{
				Size ScaledSize = new Size();

				ScaledSize.Width = (int)((float)Size.Width *
					hScale);
				ScaledSize.Height = (int)((float)Size.Height *
					vScale);
				Size = ScaledSize;

				ScaledSize.Width = (int)((float)btnAccept.Size.Width *
					hScale);
				ScaledSize.Height = (int)((float)btnAccept.Size.Height *
					vScale);
				btnAccept.Size = ScaledSize;

				Point ScaledPoint = new Point();

				ScaledPoint.X = (int)((float)btnAccept.Location.X *
					hScale);
				ScaledPoint.Y = (int)((float)btnAccept.Location.Y *
					vScale);
				btnAccept.Location = ScaledPoint;

				ScaledPoint.X = (int)((float)lblProductName.Location.X *
					hScale);
				ScaledPoint.Y = (int)((float)lblProductName.Location.Y *
					vScale);
				lblProductName.Location = ScaledPoint;

				ScaledPoint.X = (int)((float)lblVersion.Location.X *
					hScale);
				ScaledPoint.Y = (int)((float)lblVersion.Location.Y *
					vScale);
				lblVersion.Location = ScaledPoint;
			}
		}
	}
}
