/*
 * Shows a fixed-size dialog with a product title, a version line and a single OK button. The
 * constructor builds the designer layout. Then vInitialization replaces the placeholder version
 * text and multiplies every size and position by the horizontal and vertical factors from Module1.
 * The OK button carries DialogResult.Cancel and is also the form's CancelButton, so a click or the
 * Esc key closes the dialog without any click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
    public class MC_frmAbout : Form
    {
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Label lblZenneNiaName;
        private System.Windows.Forms.Label lblVersion;
        private System.ComponentModel.Container components;

        public MC_frmAbout()
        {
            // Stays false if InitializeComponent or vInitialization throws, so the finally block
            // releases the partly built form while the exception keeps propagating.
            bool bInitializeOk = false;
            try
            {
                InitializeComponent();
                vInitialization();
                bInitializeOk = true;
            }
            finally
            {
                if (!bInitializeOk)
                    base.Dispose(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // components is never assigned in InitializeComponent, so it stays null here
                    // and this check keeps Dispose from throwing.
                    if (components != null)
                        components.Dispose();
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

        private void InitializeComponent()
        {
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblZenneNiaName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // btnAccept
            //
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAccept.Location = new System.Drawing.Point(88, 82);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(94, 28);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            //
            // lblZenneNiaName
            //
            this.lblZenneNiaName.AutoSize = true;
            this.lblZenneNiaName.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZenneNiaName.Location = new System.Drawing.Point(12, 17);
            this.lblZenneNiaName.Name = "lblZenneNiaName";
            this.lblZenneNiaName.Size = new System.Drawing.Size(242, 25);
            this.lblZenneNiaName.TabIndex = 1;
            this.lblZenneNiaName.Text = "ZenneNia MenuConnect";
            //
            // lblVersion
            //
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(17, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(237, 23);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version Number";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // MC_frmAbout
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnAccept;
            this.ClientSize = new System.Drawing.Size(272, 122);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblZenneNiaName);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About MenuConnect";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Must run after InitializeComponent, because it overwrites lblVersion's designer text and
        /// scales the designer sizes.
        /// </summary>
        private void vInitialization()
        {
            this.lblVersion.Text = "Version " + "0.0.93";
            vUiDpiScale();
        }

        private void vUiDpiScale()
        {
            float fHorizontalScale, fVerticalScale;
            Size tempSize = new Size();
            Point tempPoint = new Point();


            fHorizontalScale = Module1.fGetHorizontalScale();
            fVerticalScale = Module1.fGetVerticalScale();

            // Each cast truncates toward zero: at a factor of 1.25 the 94x28 button at (88, 82)
            // becomes 117x35 at (110, 102). The form's outer Size, border included, is what gets
            // scaled.
            tempSize.Width = (Int32)((float)(this.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.Size.Height) * fVerticalScale);
            this.Size = tempSize;

            tempSize.Width = (Int32)((float)(this.lblZenneNiaName.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.lblZenneNiaName.Size.Height) * fVerticalScale);
            this.lblZenneNiaName.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.lblZenneNiaName.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.lblZenneNiaName.Location.Y) * fVerticalScale);
            this.lblZenneNiaName.Location = tempPoint;

            tempSize.Width = (Int32)((float)(this.lblVersion.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.lblVersion.Size.Height) * fVerticalScale);
            this.lblVersion.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.lblVersion.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.lblVersion.Location.Y) * fVerticalScale);
            this.lblVersion.Location = tempPoint;

            tempSize.Width = (Int32)((float)(this.btnAccept.Size.Width) * fHorizontalScale);
            tempSize.Height = (Int32)((float)(this.btnAccept.Size.Height) * fVerticalScale);
            this.btnAccept.Size = tempSize;
            tempPoint.X = (Int32)((float)(this.btnAccept.Location.X) * fHorizontalScale);
            tempPoint.Y = (Int32)((float)(this.btnAccept.Location.Y) * fVerticalScale);
            this.btnAccept.Location = tempPoint;

        }
    }
}
