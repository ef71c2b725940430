/*
 * Shows a modal dialog that edits two values of a profile record found at a fixed offset inside
 * the buffer returned by Module1.pucMkAppGetKeyBuff: a key code, shown as two hex digits, and a
 * temperature unit. The constructor stores the oven type, then vInitialization titles the dialog
 * by that type, reads the record into the text box and radio buttons, and scales the layout. On
 * Save, btnAccept_Click checks the text and vSaveConfiguration writes both values back into the
 * same buffer before the dialog closes with OK. Cancel closes without writing, so the buffer
 * changes only through Save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
  public class MK_frm400_500Configuration : Form
  {
    #region Controls
    private System.Windows.Forms.Button btnAccept;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TextBox txtKeyCode;
    private System.Windows.Forms.RadioButton rbTempF;
    private System.Windows.Forms.RadioButton rbTempC;
    private System.Windows.Forms.Label lblPreheat;
    private System.Windows.Forms.Label lblKeyCode;
    private LineControl clsSeparatorLine;
    private System.ComponentModel.Container components = null;
    #endregion

    /// <summary>
    /// Oven type given to the constructor; vInitialization uses it only to pick the title suffix
    /// and the label text.
    /// </summary>
    private Byte ucOvenType;

    #region Methods

    /// <summary>
    /// The oven type must be stored before vInitialization runs, because the title switch reads it.
    /// </summary>
    public MK_frm400_500Configuration(Byte ucMkOneOvenType)
    {
      //In case is exception
      try
      {
        InitializeComponent();

        //set the given value
        this.ucOvenType = ucMkOneOvenType;

        //Initialization
        vInitialization();
      }
      catch
      {
        // If designer setup or the buffer read throws, the half-built form is disposed so its
        // window handles are released, and the original exception still reaches the caller.
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Method that creates and lays out the controls of the form
    /// </summary>
    private void InitializeComponent()
    {
      this.btnAccept = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.txtKeyCode = new System.Windows.Forms.TextBox();
      this.rbTempF = new System.Windows.Forms.RadioButton();
      this.rbTempC = new System.Windows.Forms.RadioButton();
      this.lblPreheat = new System.Windows.Forms.Label();
      this.lblKeyCode = new System.Windows.Forms.Label();
      this.clsSeparatorLine = new LineControl();
      this.SuspendLayout();
      // 
      // btnAccept
      // 
      this.btnAccept.Location = new System.Drawing.Point(98, 69);
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.Size = new System.Drawing.Size(67, 24);
      this.btnAccept.TabIndex = 6;
      this.btnAccept.Text = "Save";
      this.btnAccept.UseVisualStyleBackColor = true;
      this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(171, 69);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(67, 24);
      this.btnCancel.TabIndex = 7;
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
      // rbTempF
      // 
      this.rbTempF.AutoSize = true;
      this.rbTempF.Location = new System.Drawing.Point(190, 34);
      this.rbTempF.Name = "rbTempF";
      this.rbTempF.Size = new System.Drawing.Size(31, 17);
      this.rbTempF.TabIndex = 5;
      this.rbTempF.Text = "F";
      this.rbTempF.UseVisualStyleBackColor = true;
      // 
      // rbTempC
      // 
      this.rbTempC.AutoSize = true;
      this.rbTempC.Checked = true;
      this.rbTempC.Location = new System.Drawing.Point(152, 34);
      this.rbTempC.Name = "rbTempC";
      this.rbTempC.Size = new System.Drawing.Size(32, 17);
      this.rbTempC.TabIndex = 4;
      this.rbTempC.TabStop = true;
      this.rbTempC.Text = "C";
      this.rbTempC.UseVisualStyleBackColor = true;
      // 
      // lblPreheat
      // 
      this.lblPreheat.AutoSize = true;
      this.lblPreheat.Location = new System.Drawing.Point(12, 36);
      this.lblPreheat.Name = "lblPreheat";
      this.lblPreheat.Size = new System.Drawing.Size(89, 13);
      this.lblPreheat.TabIndex = 9;
      this.lblPreheat.Text = "Temperature Unit";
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
      this.clsSeparatorLine.Location = new System.Drawing.Point(12, 57);
      this.clsSeparatorLine.Name = "clsSeparatorLine";
      this.clsSeparatorLine.Size = new System.Drawing.Size(308, 6);
      this.clsSeparatorLine.TabIndex = 39;
      this.clsSeparatorLine.TabStop = false;
      // 
      // MK_frm400_500Configuration
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(332, 105);
      this.Controls.Add(this.txtKeyCode);
      this.Controls.Add(this.rbTempF);
      this.Controls.Add(this.rbTempC);
      this.Controls.Add(this.lblPreheat);
      this.Controls.Add(this.lblKeyCode);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnAccept);
      this.Controls.Add(this.clsSeparatorLine);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MK_frm400_500Configuration";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "MenuKeyOne - ";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Method to show a specific oven type configuration
    /// </summary>
    private void vInitialization()
    {
      // Starts as null so the concatenation below yields just the hex digits when no padding zero
      // is added.
      string szValue  = null;
      unsafe
      {
        //Get a pointer
        IntPtr lpMkAppKeyBuff = new IntPtr(Module1.pucMkAppGetKeyBuff());

        //set pointer to the profile instance
        _MK_MK1_PROFILE* psMkProfile = (_MK_MK1_PROFILE*)((byte*)lpMkAppKeyBuff + 2024);

        // Unknown types fall to default and leave the title as the bare designer prefix; the third
        // case keeps the designer label text.
        switch (ucOvenType)
        {
          case (Byte)eSYS_CLASS.OVEN_TYPE_400_XELED:
            this.Text = this.Text + "400 Configuration";
            lblPreheat.Text = "Temperature Unit";
            break;

          case (Byte)eSYS_CLASS.OVN_MCW500:
            this.Text = this.Text + "500 Configuration";
            lblPreheat.Text = "Temperature Unit";
            break;

          case (Byte)eSYS_CLASS.TIM_HORTONS_MCW500:
            this.Text = this.Text + "500 Tim Ralvitix's Configuration";
            break;
          default: break;
        }//switch

        rbTempC.Text = "°C";
        rbTempF.Text = "°F";

        //Convert to HEX the Key Code
        UInt16 ucKeyCode = psMkProfile->usKeyCode;
        // Pads to two digits: key code 10 becomes "0a" and 26 becomes "1a".
        if(ucKeyCode < 16)
          szValue = "0"; //add a zero if value is smaller than 16
        szValue = szValue + Convert.ToString(ucKeyCode, 16);
        txtKeyCode.Text = szValue;

        // Any stored unit other than CELSIUS, not just FAHRENHEIT, shows as °F.
        if (psMkProfile->usUnits == (UInt16)eUNIT.CELSIUS)
        {
          rbTempC.Checked = true;
          rbTempF.Checked = false;
        }
        else
        {
          rbTempC.Checked = false;
          rbTempF.Checked = true;
        }
      }//unsafe

      //Adjust the layout for the dialog according to the current handset DPI
      vUiDpiScale();
    }

    /// <summary>
    /// Method to save the configuration for an "oven"
    /// </summary>
    private void vSaveConfiguration()
    {
      // Writes straight into the buffer at the same offset vInitialization read from, so the two
      // offsets must stay equal.
      unsafe
      {
        //Get a pointer
        IntPtr lpMkAppKeyBuff = new IntPtr(Module1.pucMkAppGetKeyBuff());

        //set pointer to the profile instance
        _MK_MK1_PROFILE* psMkProfile = (_MK_MK1_PROFILE*)((byte*)lpMkAppKeyBuff + 2024);

        //Assing Key Code value
        UInt16 ucKeyCode = (ushort)Convert.ToInt16(txtKeyCode.Text, 16);
        // The text is read as hex, so "25" is stored as 0x25, which is 37.
        psMkProfile->usKeyCode = ucKeyCode;
        

        //Check for temp
        if (rbTempC.Checked) 
        {
          psMkProfile->usUnits = (UInt16)eUNIT.CELSIUS;
        }
        else
        {
          // Whenever rbTempC is not checked, FAHRENHEIT is saved.
          psMkProfile->usUnits = (UInt16)eUNIT.FAHRENHEIT;
        }//if
      }//unsafe
    }//vSaveConfiguration    

    /// <summary>
    /// Method to adjust the UI for the dialog according to the current hadndset DPI
    /// </summary>
    private void vUiDpiScale()
    {
      float fScaleHorizontal = Module1.fGetHorizontalScale();                 //Get Horizontal Scale Factor
      float fScaleVertical = Module1.fGetVerticalScale();                     //Get Vertical Scale Factor
      Size objSize = new Size();                                              //Used to resize objects
      Point objPoint = new Point();                                           //Used to move objects      

      //////////////////////////
      //Does a resize happend? 
      //If not don't adjust anyting!
      if ((1.0f == fScaleHorizontal) &&
        (1.0f == fScaleVertical))
      {
        // At a factor of exactly 1 on both axes the designer layout is kept; any other factor on
        // either axis scales every control below.
        return;
      }

      //Change size for Form
      objSize.Width = (int)(this.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(this.Size.Height * fScaleVertical);
      // This scales the outer size, which includes the borders and caption, not ClientSize.
      this.Size = objSize;

      //Change size for Button
      objSize.Width = (int)(btnAccept.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(btnAccept.Size.Height * fScaleVertical);
      // Casts truncate: at a factor of 1.5 the 67 by 24 button becomes 100 by 36, since 100.5
      // drops to 100.
      btnAccept.Size = objSize;

      //Adjust position for Button
      objPoint.X = (int)(btnAccept.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(btnAccept.Location.Y * fScaleVertical);
      btnAccept.Location = objPoint;

      //Change size for Button
      objSize.Width = (int)(btnCancel.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(btnCancel.Size.Height * fScaleVertical);
      btnCancel.Size = objSize;

      //Adjust position for Button
      objPoint.X = (int)(btnCancel.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(btnCancel.Location.Y * fScaleVertical);
      btnCancel.Location = objPoint;

      //Change size for Line
      objSize.Width = (int)(this.clsSeparatorLine.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(this.clsSeparatorLine.Size.Height * fScaleVertical);
      this.clsSeparatorLine.Size = objSize;

      //Adjust position for Line
      objPoint.X = (int)(this.clsSeparatorLine.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.clsSeparatorLine.Location.Y * fScaleVertical);
      this.clsSeparatorLine.Location = objPoint;

      #region Preheat and Temperature Components

      //Change size for key code
      objSize.Width = (int)(this.txtKeyCode.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(this.txtKeyCode.Size.Height * fScaleVertical);
      this.txtKeyCode.Size = objSize;

      //Adjust position for key code
      objPoint.X = (int)(this.txtKeyCode.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.txtKeyCode.Location.Y * fScaleVertical);
      this.txtKeyCode.Location = objPoint;

      //Adjust position for key code label
      objPoint.X = (int)(this.lblKeyCode.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.lblKeyCode.Location.Y * fScaleVertical);
      // Labels keep AutoSize, so only their positions are scaled and their size follows their
      // text.
      this.lblKeyCode.Location = objPoint;

      //Adjust position for Temperature label
      objPoint.X = (int)(this.lblPreheat.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.lblPreheat.Location.Y * fScaleVertical);
      this.lblPreheat.Location = objPoint;

      //Adjust position for Temperature Option
      objPoint.X = (int)(this.rbTempC.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.rbTempC.Location.Y * fScaleVertical);
      // Radio buttons are only moved, because AutoSize sizes them from their text.
      this.rbTempC.Location = objPoint;

      //Adjust position for Temperature Option
      objPoint.X = (int)(this.rbTempF.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(this.rbTempF.Location.Y * fScaleVertical);
      this.rbTempF.Location = objPoint;
      #endregion 

    }//vUiDpiScale

    #endregion

    #region Event Handlers

    private void btnAccept_Click(object sender, EventArgs e)
    {
      // Empty text skips the range check and goes straight to saving.
      if (txtKeyCode.Text.Length > 0)
      {
        // Here the text is parsed as decimal, e.g. "25" is checked as 25. Text with hex letters fails the check.
        Int32 iKeyCode;
        // The accepted range is 1 to 99; on failure the text resets to "01" and the dialog stays
        // open, because DialogResult is not set.
        if (!Int32.TryParse(txtKeyCode.Text, out iKeyCode) || iKeyCode < 1 || iKeyCode > 99)
        {
          MessageBox.Show("Key code allows entry from 1 to 99");
          txtKeyCode.Text = "01";
          txtKeyCode.Focus();
          return;
        }
      }
      vSaveConfiguration();

      // btnAccept has no designer DialogResult, so this assignment is what closes the modal dialog
      // with OK.
      this.DialogResult = DialogResult.OK;
    }

    private void txtKeyCode_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and Backspace reach the box; every other key, including the hex letters a to
      // f, is swallowed by setting Handled.
      if (!((e.KeyChar <= '9' && e.KeyChar >= '0') || 
      (e.KeyChar == (char)(int)Keys.Back)))
        e.Handled = true;
    }

    private void txtKeyCode_Validated(object sender, EventArgs e)
    {
      string szValue = null;
      Int16 iHexValue;

      // After focus leaves, the text is rewritten in two-digit form: "9" becomes "09", empty
      // becomes "00", and "25" is read as hex 37 and written back as "25".
      if (txtKeyCode.Text.Length > 0)
        iHexValue = Convert.ToInt16(txtKeyCode.Text, 16);
      else
        iHexValue = 0;

      if(iHexValue < 16)
        szValue = "0";

      szValue = szValue + Convert.ToString(iHexValue, 16);
      txtKeyCode.Text = szValue;
    }

    #endregion

  }//MK_frm400_500Configuration
}//MenuConnect
