/*
 * Shows the key code stored in the Microcook HD profile and writes it back when the user saves.
 * The profile sits 2024 bytes into the shared key buffer. vInitialization shows the stored value
 * as two-digit hex and then scales the layout for DPI. Typing is limited to digits, and leaving
 * the box rewrites the text as two-digit hex. Save checks the text as a decimal number from 1 to
 * 99, then stores the text parsed as hex and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
  /// <summary>
  /// Dialog that edits the key code in the Microcook HD profile held in the shared key buffer. The HD
  /// programs have no temperature, so there is no unit to choose.
  /// </summary>
  public class MK_frmMicrocookHDConfiguration : Form
  {
    #region Controls
    private System.Windows.Forms.Button btnAccept;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TextBox txtKeyCode;
    private System.Windows.Forms.Label lblKeyCode;
    private LineControl clsSeparatorLine;
    private System.ComponentModel.Container components = null;
    #endregion

    #region Methods

    public MK_frmMicrocookHDConfiguration()
    {
      try
      {
        // Controls must exist before vInitialization fills txtKeyCode and scales them.
        InitializeComponent();
        vInitialization();
      }
      catch
      {
        // Releases the partly built form before the exception reaches the caller.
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
      this.btnAccept = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.txtKeyCode = new System.Windows.Forms.TextBox();
      this.lblKeyCode = new System.Windows.Forms.Label();
      this.clsSeparatorLine = new LineControl();
      this.SuspendLayout();
      // 
      // btnAccept
      // 
      this.btnAccept.Location = new System.Drawing.Point(98, 42);
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.Size = new System.Drawing.Size(67, 24);
      this.btnAccept.TabIndex = 2;
      this.btnAccept.Text = "Save";
      this.btnAccept.UseVisualStyleBackColor = true;
      this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(171, 42);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(67, 24);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // txtKeyCode
      // 
      this.txtKeyCode.Location = new System.Drawing.Point(152, 6);
      this.txtKeyCode.MaxLength = 2;
      this.txtKeyCode.Name = "txtKeyCode";
      this.txtKeyCode.Size = new System.Drawing.Size(64, 20);
      this.txtKeyCode.TabIndex = 1;
      this.txtKeyCode.Text = "00";
      this.txtKeyCode.Validated += new System.EventHandler(this.txtKeyCode_Validated);
      this.txtKeyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyCode_KeyPress);
      // 
      // lblKeyCode
      // 
      this.lblKeyCode.AutoSize = true;
      this.lblKeyCode.Location = new System.Drawing.Point(12, 9);
      this.lblKeyCode.Name = "lblKeyCode";
      this.lblKeyCode.Size = new System.Drawing.Size(50, 13);
      this.lblKeyCode.TabIndex = 8;
      this.lblKeyCode.Text = "KeyCode";
      // 
      // clsSeparatorLine
      // 
      this.clsSeparatorLine.LineColor = System.Drawing.SystemColors.ButtonShadow;
      this.clsSeparatorLine.Location = new System.Drawing.Point(12, 30);
      this.clsSeparatorLine.Name = "clsSeparatorLine";
      this.clsSeparatorLine.Size = new System.Drawing.Size(308, 6);
      this.clsSeparatorLine.TabIndex = 39;
      this.clsSeparatorLine.TabStop = false;
      // 
      // MK_frmMicrocookHDConfiguration
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(332, 78);
      this.Controls.Add(this.txtKeyCode);
      this.Controls.Add(this.lblKeyCode);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnAccept);
      this.Controls.Add(this.clsSeparatorLine);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MK_frmMicrocookHDConfiguration";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "MenuKeyOne - HD Configuration";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void vInitialization()
    {
      string szValue = null;
      unsafe
      {
        //set pointer to the profile instance, 2024 bytes into the key buffer
        _MK_MK1_PROFILE* psMkProfile = (_MK_MK1_PROFILE*)(Module1.pucMkAppGetKeyBuff() + 2024);

        // Shown in hex, padded to two digits, as the other MenuKey one dialogs do.
        if (psMkProfile->usKeyCode < 16)
          szValue = "0";
        // Example: stored 10 gives "0" + "a" = "0a", and stored 200 gives "c8" with no padding.
        szValue = szValue + Convert.ToString(psMkProfile->usKeyCode, 16);
        txtKeyCode.Text = szValue;
      }

      // Scaling starts from the design sizes set in InitializeComponent, so it must run only once.
      vUiDpiScale();
    }

    private void vSaveConfiguration()
    {
      unsafe
      {
        _MK_MK1_PROFILE* psMkProfile = (_MK_MK1_PROFILE*)(Module1.pucMkAppGetKeyBuff() + 2024);

        // Digit-only input and MaxLength 2 keep the parsed value at most 0x99, which fits in
        // ushort.
        psMkProfile->usKeyCode = (ushort)Convert.ToInt16(txtKeyCode.Text, 16);
      }
    }

    private void vUiDpiScale()
    {
      float fScaleHorizontal = Module1.fGetHorizontalScale();
      float fScaleVertical = Module1.fGetVerticalScale();

      // At unit scale every multiplication would leave values unchanged, so the loop is skipped.
      if ((1.0f == fScaleHorizontal) &&
        (1.0f == fScaleVertical))
      {
        return;
      }

      this.Size = new Size((int)(this.Size.Width * fScaleHorizontal), (int)(this.Size.Height * fScaleVertical));
      foreach (Control objControl in new Control[] { btnAccept, btnCancel, clsSeparatorLine, txtKeyCode, lblKeyCode })
      {
        // Labels are AutoSize, so only their position changes.
        if (objControl != lblKeyCode)
          objControl.Size = new Size((int)(objControl.Size.Width * fScaleHorizontal), (int)(objControl.Size.Height * fScaleVertical));
        // Example: at scale 1.5, btnAccept moves from X 98 to 147.
        objControl.Location = new Point((int)(objControl.Location.X * fScaleHorizontal), (int)(objControl.Location.Y * fScaleVertical));
      }
    }

    #endregion

    #region Event Handlers

    private void btnAccept_Click(object sender, EventArgs e)
    {
      if (txtKeyCode.Text.Length > 0)
      {
        // Parsed as decimal: a stored key code shown with a hex letter (10 as "0a") fails the check.
        Int32 iKeyCode;
        // On failure the method returns before saving, so DialogResult stays unset and the dialog
        // stays open.
        if (!Int32.TryParse(txtKeyCode.Text, out iKeyCode) || iKeyCode < 1 || iKeyCode > 99)
        {
          MessageBox.Show("Key code allows entry from 1 to 99");
          txtKeyCode.Text = "01";
          txtKeyCode.Focus();
          return;
        }
      }
      vSaveConfiguration();

      // Setting DialogResult closes a form shown modally.
      this.DialogResult = DialogResult.OK;
    }

    private void txtKeyCode_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and Backspace get through.
      if (!((e.KeyChar <= '9' && e.KeyChar >= '0') ||
      (e.KeyChar == (char)RhConstants.vbKeyBack)))
        e.Handled = true;
    }

    private void txtKeyCode_Validated(object sender, EventArgs e)
    {
      string szValue = null;
      Int16 iHexValue;

      // Empty text counts as 0 and is shown as "00".
      if (txtKeyCode.Text.Length > 0)
        iHexValue = Convert.ToInt16(txtKeyCode.Text, 16);
      else
        iHexValue = 0;

      // Example: "7" becomes "07", and "25" parses as 0x25 = 37 and is shown again as "25".
      if (iHexValue < 16)
        szValue = "0";

      szValue = szValue + Convert.ToString(iHexValue, 16);
      txtKeyCode.Text = szValue;
    }

    #endregion

  }//MK_frmMicrocookHDConfiguration
}//MenuConnect
