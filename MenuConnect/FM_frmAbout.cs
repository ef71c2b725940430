/*
 * Modal about box that shows a fixed product name and version text, with one button to close it.
 */
using System;
using System.Windows.Forms;

namespace MenuConnect
{
    /// <summary>
    /// About box of the fryer application: product name and version.
    /// </summary>
    public class FM_frmAbout : Form
    {
        /// <summary>
        /// Closes the box: it returns DialogResult.Cancel and is also the form's CancelButton, so
        /// Esc has the same effect.
        /// </summary>
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.ComponentModel.Container components = null;

        public FM_frmAbout()
        {
            InitializeComponent();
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
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblProductName = new System.Windows.Forms.Label();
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
            // lblProductName
            //
            this.lblProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(12, 17);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(248, 25);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "Dalvobex MenuConnect";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lblVersion
            //
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(17, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(237, 23);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Version 0.0.7";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // FM_frmAbout
            //
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnAccept;
            this.ClientSize = new System.Drawing.Size(272, 122);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FM_frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About MenuConnect";
            this.ResumeLayout(false);
        }
    }
}
