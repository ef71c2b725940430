/*
 * Shows a modal dialog that edits configuration values stored in the key buffer returned by
 * Module1.pucMkAppGetKeyBuff. On construction, vInitialization reads the key code, temperature
 * unit, preheat value, ready band index and checksum bytes from that buffer into the controls.
 * Switching the unit converts the preheat value and reloads the ready band list from Module1's
 * Celsius or Fahrenheit table. Ok calls vSaveConfiguration to write the controls back into the
 * same buffer. Only btnAccept_Click writes to the buffer, so Cancel leaves it as it was loaded.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MenuConnect
{
	public class MK_frm504NGOConfiguration : System.Windows.Forms.Form
	{
	
	public MK_frm504NGOConfiguration()
	{
		// vInitialization writes into the controls, so it has to run after InitializeComponent has
		// created them.
		InitializeComponent();
		//Add any constructor code after InitializeComponent call
		vInitialization();
	}
	
	#region Windows Form Designer generated code
	
	//Form overrides dispose to clean up the component list.
	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		if ( disposing ) {
			if( !(components == null) ) {
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	
	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	private System.Windows.Forms.TextBox txtKeyCode;
	private System.Windows.Forms.RadioButton rbTempF;
	private System.Windows.Forms.RadioButton rbTempC;
	/// <summary>
	/// The designer items are replaced by vSetTempUnit once a unit radio button is checked, so the
	/// list shown at runtime comes from Module1's band tables.
	/// </summary>
	private System.Windows.Forms.ComboBox comReadyBand;
	private System.Windows.Forms.NumericUpDown nudPreheat;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnAccept;
	private System.Windows.Forms.Label lblReadyBand;
	private System.Windows.Forms.Label lblPreheat;
	private System.Windows.Forms.Label lblKeyCode;
	private LineControl clsSeparatorLine;
	private System.Windows.Forms.Label lblCheckSum;
	private System.ComponentModel.Container components;
	
	[DebuggerStepThrough()]private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MK_frm504NGOConfiguration));
		this.txtKeyCode = new System.Windows.Forms.TextBox();
		this.rbTempF = new System.Windows.Forms.RadioButton();
		this.rbTempC = new System.Windows.Forms.RadioButton();
		this.comReadyBand = new System.Windows.Forms.ComboBox();
		this.nudPreheat = new System.Windows.Forms.NumericUpDown();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnAccept = new System.Windows.Forms.Button();
		this.lblReadyBand = new System.Windows.Forms.Label();
		this.lblPreheat = new System.Windows.Forms.Label();
		this.lblKeyCode = new System.Windows.Forms.Label();
		this.clsSeparatorLine = new LineControl();
		this.lblCheckSum = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize) this.nudPreheat).BeginInit();
		this.SuspendLayout();
		//
		//txtKeyCode
		//
		this.txtKeyCode.Location = new System.Drawing.Point(152, 6);
		this.txtKeyCode.MaxLength = 3;
		this.txtKeyCode.Name = "txtKeyCode";
		this.txtKeyCode.Size = new System.Drawing.Size(64, 20);
		this.txtKeyCode.TabIndex = 1;
		this.txtKeyCode.Text = "001";
		this.txtKeyCode.Validated += new System.EventHandler(txtKeyCode_Validated);
		this.txtKeyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtKeyCode_KeyPress);
		//
		//rbTempF
		//
		this.rbTempF.AutoSize = true;
		this.rbTempF.Location = new System.Drawing.Point(282, 32);
		this.rbTempF.Name = "rbTempF";
		this.rbTempF.Size = new System.Drawing.Size(31, 17);
		this.rbTempF.TabIndex = 5;
		this.rbTempF.TabStop = true;
		this.rbTempF.Text = "F";
		this.rbTempF.UseVisualStyleBackColor = true;
		this.rbTempF.CheckedChanged += new System.EventHandler(rbTemp_CheckedChanged);
		//
		//rbTempC
		//
		this.rbTempC.AutoSize = true;
		this.rbTempC.Location = new System.Drawing.Point(244, 32);
		this.rbTempC.Name = "rbTempC";
		this.rbTempC.Size = new System.Drawing.Size(32, 17);
		this.rbTempC.TabIndex = 4;
		this.rbTempC.TabStop = true;
		this.rbTempC.Text = "C";
		this.rbTempC.UseVisualStyleBackColor = true;
		this.rbTempC.CheckedChanged += new System.EventHandler(rbTemp_CheckedChanged);
		//
		//comReadyBand
		//
		this.comReadyBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comReadyBand.FormattingEnabled = true;
		this.comReadyBand.Items.AddRange(new object[]{
		"15",
		"20",
		"25",
		"30",
		"35",
		"40",
		"45",
		"50",
		"55",
		"60",
		"65",
		"70",
		"75"
	});
		this.comReadyBand.Location = new System.Drawing.Point(152, 58);
		this.comReadyBand.Name = "comReadyBand";
		this.comReadyBand.Size = new System.Drawing.Size(64, 21);
		this.comReadyBand.TabIndex = 3;
		//
		//nudPreheat
		//
		this.nudPreheat.Location = new System.Drawing.Point(152, 32);
		this.nudPreheat.Maximum = new decimal(new int[]{
		999,
		0,
		0,
		0
	});
		this.nudPreheat.Name = "nudPreheat";
		this.nudPreheat.Size = new System.Drawing.Size(64, 20);
		this.nudPreheat.TabIndex = 2;
		this.nudPreheat.Validated += new System.EventHandler(nudPreheat_Validated);
		//
		//btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(171, 97);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(67, 24);
		this.btnCancel.TabIndex = 7;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		//btnAccept
		//
		this.btnAccept.Location = new System.Drawing.Point(98, 97);
		this.btnAccept.Name = "btnAccept";
		this.btnAccept.Size = new System.Drawing.Size(67, 24);
		this.btnAccept.TabIndex = 6;
		this.btnAccept.Text = "Ok";
		this.btnAccept.UseVisualStyleBackColor = true;
		this.btnAccept.Click += new System.EventHandler(btnAccept_Click);
		//
		//lblReadyBand
		//
		this.lblReadyBand.AutoSize = true;
		this.lblReadyBand.Location = new System.Drawing.Point(12, 61);
		this.lblReadyBand.Name = "lblReadyBand";
		this.lblReadyBand.Size = new System.Drawing.Size(65, 13);
		this.lblReadyBand.TabIndex = 10;
		this.lblReadyBand.Text = "Ready Band";
		//
		//lblPreheat
		//
		this.lblPreheat.AutoSize = true;
		this.lblPreheat.Location = new System.Drawing.Point(12, 36);
		this.lblPreheat.Name = "lblPreheat";
		this.lblPreheat.Size = new System.Drawing.Size(45, 13);
		this.lblPreheat.TabIndex = 9;
		this.lblPreheat.Text = "Preheat";
		//
		//lblKeyCode
		//
		this.lblKeyCode.AutoSize = true;
		this.lblKeyCode.Location = new System.Drawing.Point(12, 9);
		this.lblKeyCode.Name = "lblKeyCode";
		this.lblKeyCode.Size = new System.Drawing.Size(50, 13);
		this.lblKeyCode.TabIndex = 8;
		this.lblKeyCode.Text = "KeyCode";
		//
		//clsSeparatorLine
		//
		this.clsSeparatorLine.LineColor = System.Drawing.SystemColors.ButtonShadow;
		this.clsSeparatorLine.Location = new System.Drawing.Point(12, 85);
		this.clsSeparatorLine.Name = "clsSeparatorLine";
		this.clsSeparatorLine.Size = new System.Drawing.Size(308, 6);
		this.clsSeparatorLine.TabIndex = 11;
		this.clsSeparatorLine.TabStop = false;
		//
		//lblCheckSum
		//
		this.lblCheckSum.AutoSize = true;
		this.lblCheckSum.Location = new System.Drawing.Point(241, 9);
		this.lblCheckSum.Name = "lblCheckSum";
		this.lblCheckSum.Size = new System.Drawing.Size(54, 13);
		this.lblCheckSum.TabIndex = 20;
		this.lblCheckSum.Text = "CS - 0000";
		//
		//MK_frm504NGOConfiguration
		//
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(332, 133);
		this.Controls.Add(this.lblCheckSum);
		this.Controls.Add(this.clsSeparatorLine);
		this.Controls.Add(this.txtKeyCode);
		this.Controls.Add(this.rbTempF);
		this.Controls.Add(this.rbTempC);
		this.Controls.Add(this.comReadyBand);
		this.Controls.Add(this.nudPreheat);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnAccept);
		this.Controls.Add(this.lblReadyBand);
		this.Controls.Add(this.lblPreheat);
		this.Controls.Add(this.lblKeyCode);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "MK_frm504NGOConfiguration";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "MenuKey2 - 504 Configuration";
		((System.ComponentModel.ISupportInitialize) this.nudPreheat).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	
	#endregion
	
	private void vInitialization()
	{
	unsafe 
	{
		int iDefaultTemp;
		
		iDefaultTemp = 0;
		
		string csTemp;
		
		this.rbTempC.Text = "\u00B0C";
		this.rbTempF.Text = "\u00B0F";

		//read the codekey
		short swTempKey;
		byte* pucTemp;
		_MK_MK2_PROFILE* pstMkKeyPtr;
		
		pucTemp = Module1.pucMkAppGetKeyBuff();		
		// The profile struct overlays the buffer starting at offset 31504; the unit and ready band
		// fields are read and written through it.
		pstMkKeyPtr = (_MK_MK2_PROFILE*) &pucTemp[31504];
		
		swTempKey = 0;
		// The 12-bit key code is stored as one nibble in each of three bytes: 612 holds bits 0-3,
		// 613 bits 4-7 and 614 bits 8-11. For example, bytes 0x01, 0x02, 0x03 give 0x321.
		swTempKey = (short )(((byte *)pucTemp)[612] & 0x0F);
		swTempKey |= (short)((((byte *)pucTemp)[613] << 4) & 0xF0);
		swTempKey |= (short)((((byte *)pucTemp)[614] << 8) & 0xF00);		
		
		//this is to accommodate the place holder for 0. Hex only gives one.
		csTemp = "";
		// Pads to three hex digits, so 0x5 becomes "005" and 0x2A becomes "02a". Convert.ToString
		// gives lowercase digits.
		if (swTempKey < 0x10)
		{
	 		csTemp = "00";
		}
		else if (swTempKey < 0x100)
		{
	 		csTemp = "0";
		}
		csTemp = csTemp + Convert.ToString(swTempKey, 16); //covert to hex
		//end this is to accommodate the place holder for 0. Hex only gives one.
		
		this.txtKeyCode.Text = csTemp;

		//Read the EEprom here and fill in the form.
		if (0 == pstMkKeyPtr->ucMk2TempUnit)
		{
		this.rbTempF.Checked = true;
		}
		else
		{
		this.rbTempC.Checked = true;
		}
		
		swTempKey = 0;
		// The preheat value is stored as a raw ADC reading, high byte at 624 and low byte at 625,
		// and is converted to the displayed unit.
		swTempKey = (short )((((byte *)pucTemp)[624] << 8));
		swTempKey |= (short)(((byte *)pucTemp)[624+1]);		

		if (this.rbTempF.Checked)
		{
		swTempKey = Module1.swMkAppAdcToFahrenheit(swTempKey);
		// Readings outside the unit's accepted range (212-525 F, 100-275 C) show as 0, which
		// vValidatePreheatValue treats as unset.
		if ((swTempKey >= 212) && (swTempKey <= 525))
		{
		this.nudPreheat.Value = (decimal )swTempKey;
		}
		else {
		this.nudPreheat.Value = (decimal) iDefaultTemp;
		}
		}
		else {
		swTempKey = Module1.swMkAppAdcToCelsius(swTempKey);
		if ((swTempKey >= 100) && (swTempKey <= 275))
		{
		this.nudPreheat.Value = (decimal) swTempKey;
		}
		else
		{
		this.nudPreheat.Value = (decimal) iDefaultTemp;
		}
		}

		// The ready band is stored 1-based, so a stored 1 selects index 0. A stored 0, or a value
		// past the list length, selects index 6.
		if ((pstMkKeyPtr->ucMk2ReadyBand > 0) && (pstMkKeyPtr->ucMk2ReadyBand <= this.comReadyBand.Items.Count))
		{
		this.comReadyBand.SelectedIndex = pstMkKeyPtr->ucMk2ReadyBand - 1;//index zero is 15 hex 0xF
		}
		else
		{
		this.comReadyBand.SelectedIndex = 6; //default
		}

		// Each of the bytes 608-611 is appended as its own unpadded uppercase hex string, so 0x0A
		// adds "A" and 0x1F adds "1F".
		csTemp = "CS - ";							//cs - 4 digits hex checksum
		csTemp = csTemp + Convert.ToString(((byte *)pucTemp)[608], 16).ToUpper(); //covert to hex
		csTemp = csTemp + Convert.ToString(((byte *)pucTemp)[609], 16).ToUpper(); //covert to hex
		csTemp = csTemp + Convert.ToString(((byte *)pucTemp)[610], 16).ToUpper(); //covert to hex
		csTemp = csTemp + Convert.ToString(((byte *)pucTemp)[611], 16).ToUpper(); //covert to hex
		
		this.lblCheckSum.Text = csTemp;
		
		// Scaling runs last, after all control values are set.
		vUiDpiScale();
	}
	}
	
	/// <summary>
	/// Converts the preheat value from the previous unit to the newly checked one by going through
	/// the ADC form. It then reloads the 13 ready band strings from that unit's table.
	/// </summary>
	private unsafe void vSetTempUnit()
	{
		byte** pptCZone = null;
		int loop;
		short swTempKey;
		swTempKey = (short) this.nudPreheat.Value;
		
		if (this.rbTempC.Checked)
		{
			pptCZone = Module1.pucMkAppGetMenuKey2TempBandC();
			
			// C is now checked, so the current value is still in Fahrenheit. Only values in the
			// Fahrenheit range are converted; anything else, including 0, becomes 0.
			if ((212 <= swTempKey )& (525 >= swTempKey))
			{
			swTempKey = Module1.swMkAppFahrenheitToAdc(swTempKey);
			swTempKey = Module1.swMkAppAdcToCelsius(swTempKey);
			this.nudPreheat.Value = swTempKey;
			}
			else
			{
			this.nudPreheat.Value = 0;
			}
		}
		else if (this.rbTempF.Checked) {
			
			pptCZone = Module1.pucMkAppGetMenuKey2TempBandF();
			
			// F is now checked, so the current value is still in Celsius and must be in the
			// Celsius range to be converted.
			if ((100 <= swTempKey) & (275 >= swTempKey))
			{
				swTempKey = Module1.swMkAppCelsiusToAdc(swTempKey);
				swTempKey = Module1.swMkAppAdcToFahrenheit(swTempKey);
				
				//allow 212 to be an option
				if(211 == swTempKey)
				{
				swTempKey = 212;
				}

				this.nudPreheat.Value = swTempKey;
			}
			else
			{
				this.nudPreheat.Value = 0;
			}
		}
		
		// Items.Clear resets the selection, so the index is saved first and restored at the end.
		// This keeps the same band position across a unit switch.
		int BoxSize = this.comReadyBand.SelectedIndex;  //This is a bug fix to keep population of  this.comboReadyBand the same per upgrader...ie not add more numbers preceeding the next
		this.comReadyBand.Items.Clear();
		
		for (loop = 0;loop<13;loop++)
		{
		byte *szTempPtr;
		string szTempTemp;
		
		ushort digit;
		// Each table entry is a zero-terminated byte string, and each byte is widened to one char
		// until the terminator is reached.
		szTempPtr = (byte *)pptCZone[loop];
		szTempTemp = "";
		while ((*((byte *)szTempPtr) != 0x00))
		{
			digit = *szTempPtr;
			szTempPtr++;
			szTempTemp = szTempTemp + (char)digit;
		}
		
		this.comReadyBand.Items.Add(szTempTemp);
			
		} //for
		
		this.comReadyBand.SelectedIndex = BoxSize; 
	}
	
	/// <summary>
	/// Runs when the preheat control loses focus. The ranges match the ones used on load: 100-275 C
	/// and 212-525 F. A value of 0 is accepted as unset. A value above the maximum is clamped to
	/// the maximum, but a value below the minimum is reset to 0 rather than raised.
	/// </summary>
	private void vValidatePreheatValue()
	{
		if (this.rbTempC.Checked)
		{
			if (0 == this.nudPreheat.Value)
			{
			//OK to do nothing here.
			}
			else if (275 < this.nudPreheat.Value)
			{
			System.Windows.Forms.MessageBox.Show("Value is High");
			this.nudPreheat.Value = (decimal )275;

			this.nudPreheat.Focus();
			}
			else if (100 > this.nudPreheat.Value)
			{
			System.Windows.Forms.MessageBox.Show("Value is Low");
			this.nudPreheat.Value = (decimal )0;

			this.nudPreheat.Focus();
			}
		}
		else
		{
			if (0 == this.nudPreheat.Value)
			{
			//OK to do nothing here.
			}
			else if (525 < this.nudPreheat.Value)
			{
			System.Windows.Forms.MessageBox.Show("Value is High");
			this.nudPreheat.Value = (decimal )525;

			this.nudPreheat.Focus();
			}
			else if (212 > this.nudPreheat.Value)
			{
			System.Windows.Forms.MessageBox.Show("Value is Low");
			this.nudPreheat.Value = (decimal )0;

			this.nudPreheat.Focus();
			}
		}
	}
	
	/// <summary>
	/// Writes the dialog values back into the shared key buffer using the same offsets and
	/// encodings vInitialization reads.
	/// </summary>
	private void vSaveConfiguration()
	{
	unsafe
	{
	short swKey;
	byte *pucTemp;
	_MK_MK2_PROFILE* pstMkKeyPtr;
		
	pucTemp = Module1.pucMkAppGetKeyBuff();		
	pstMkKeyPtr = (_MK_MK2_PROFILE*) &pucTemp[31504];
	
	// The text is parsed as hex, and only the low 12 bits are stored, one nibble per byte. For
	// example, "321" stores 1, 2 and 3 at offsets 612, 613 and 614.
	swKey = Convert.ToInt16(this.txtKeyCode.Text, 16);					
	pucTemp[612] = (byte) (swKey & 0x000F);
	pucTemp[613] = (byte) ((swKey >> 4) & 0x000F);
	pucTemp[614] = (byte) ((swKey >> 8) & 0x000F);
	
	if (this.rbTempC.Checked)
	{
	pstMkKeyPtr->ucMk2TempUnit = 1;
	}
	else {
	pstMkKeyPtr->ucMk2TempUnit = 0;
	}

	short swTempKey;
	swTempKey = (short) this.nudPreheat.Value;
	
	if (this.rbTempC.Checked)
	{
	swKey = Module1.swMkAppCelsiusToAdc(swTempKey);
	}
	else {
	swKey = Module1.swMkAppFahrenheitToAdc(swTempKey);
	}
	// The Celsius or Fahrenheit value is converted to an ADC reading and stored big-endian: high
	// byte at 624, low byte at 625.
	pucTemp[624] = (byte) ((swKey >> 8)  & 0x00FF);
	pucTemp[624+1] = (byte) (swKey & 0x00FF);
		
	// The index is stored plus one. An index of -1 (no selection) stores 0, which vInitialization
	// maps back to index 6.
	pstMkKeyPtr->ucMk2ReadyBand = (byte) (this.comReadyBand.SelectedIndex + 1); //array starts at 0 so inc after...ie index zero is 15 hex 0xF
	}
	}
	
	/// <summary>
	/// Does nothing when both scale factors are 1. Otherwise it multiplies the sizes and locations
	/// of the form and of each control by Module1's factors, truncating toward zero. For example, a
	/// width of 67 at a scale of 1.25 becomes 83. The labels and radio buttons are AutoSize, so
	/// only their locations are scaled.
	/// </summary>
	private void vUiDpiScale()
	{
		
		float swDpiScaleHoriz;
		float swDpiScaleVert;
		
		Size frmTempSize = default(Size);
		Point frmTempLocation = default(Point);
		
		swDpiScaleHoriz = Module1.fGetHorizontalScale();
		swDpiScaleVert = Module1.fGetVerticalScale();
		
		if ((1 == swDpiScaleHoriz) & (1 == swDpiScaleVert))
		{
		}
		else {
		
		frmTempSize.Width = (int) (this.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.Size.Height * swDpiScaleVert);
		this.Size = frmTempSize;
		
		frmTempSize.Width = (int) (this.btnAccept.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.btnAccept.Size.Height * swDpiScaleVert);
		this.btnAccept.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.btnAccept.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.btnAccept.Location.Y * swDpiScaleVert);
		this.btnAccept.Location = frmTempLocation;
		
		frmTempSize.Width = (int) (this.btnCancel.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.btnCancel.Size.Height * swDpiScaleVert);
		this.btnCancel.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.btnCancel.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.btnCancel.Location.Y * swDpiScaleVert);
		this.btnCancel.Location = frmTempLocation;
		
		frmTempSize.Width = (int) (this.clsSeparatorLine.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.clsSeparatorLine.Size.Height * swDpiScaleVert);
		this.clsSeparatorLine.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.clsSeparatorLine.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.clsSeparatorLine.Location.Y * swDpiScaleVert);
		this.clsSeparatorLine.Location = frmTempLocation;
		
		frmTempSize.Width = (int) (this.txtKeyCode.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.txtKeyCode.Size.Height * swDpiScaleVert);
		this.txtKeyCode.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.txtKeyCode.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.txtKeyCode.Location.Y * swDpiScaleVert);
		this.txtKeyCode.Location = frmTempLocation;
		
		frmTempSize.Width = (int) (this.nudPreheat.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.nudPreheat.Size.Height * swDpiScaleVert);
		this.nudPreheat.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.nudPreheat.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.nudPreheat.Location.Y * swDpiScaleVert);
		this.nudPreheat.Location = frmTempLocation;
		
		frmTempSize.Width = (int) (this.comReadyBand.Size.Width * swDpiScaleHoriz);
		frmTempSize.Height = (int) (this.comReadyBand.Size.Height * swDpiScaleVert);
		this.comReadyBand.Size = frmTempSize;
		
		frmTempLocation.X = (int) (this.comReadyBand.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.comReadyBand.Location.Y * swDpiScaleVert);
		this.comReadyBand.Location = frmTempLocation;
		
		
		frmTempLocation.X = (int) (this.lblKeyCode.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.lblKeyCode.Location.Y * swDpiScaleVert);
		this.lblKeyCode.Location = frmTempLocation;
		
		
		frmTempLocation.X = (int) (this.lblPreheat.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.lblPreheat.Location.Y * swDpiScaleVert);
		this.lblPreheat.Location = frmTempLocation;
		
		
		frmTempLocation.X = (int) (this.lblReadyBand.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.lblReadyBand.Location.Y * swDpiScaleVert);
		this.lblReadyBand.Location = frmTempLocation;
		
		
		frmTempLocation.X = (int) (this.lblCheckSum.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.lblCheckSum.Location.Y * swDpiScaleVert);
		this.lblCheckSum.Location = frmTempLocation;
		
		frmTempLocation.X = (int) (this.rbTempC.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.rbTempC.Location.Y * swDpiScaleVert);
		this.rbTempC.Location = frmTempLocation;
		
		frmTempLocation.X = (int) (this.rbTempF.Location.X * swDpiScaleHoriz);
		frmTempLocation.Y = (int) (this.rbTempF.Location.Y * swDpiScaleVert);
		this.rbTempF.Location = frmTempLocation;
		
		
		}
	}
	
	////////////////////////////// form events ////////////////////////////////////
	private void btnAccept_Click(object sender, System.EventArgs e)
	{
		vSaveConfiguration();
		// Setting DialogResult closes the modal dialog. Cancel needs no handler because its
		// DialogResult is set in the designer.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}
	
	////////////////////////////////// radio buttons ////////////////////////////////////////
	private void rbTemp_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		RadioButton obj;
		obj = (RadioButton) sender;
		// Both radio buttons share this handler and each switch fires it twice, once for the
		// button unchecked and once for the one checked. Acting only on the checked button makes
		// vSetTempUnit run once per switch.
		if (obj.Checked == true)
		{
		vSetTempUnit();
		}
	}
	
	////////////////////////////////////// numeric update down ////////////////////////////////////
	private void nudPreheat_Validated(object sender, System.EventArgs e)
	{
		vValidatePreheatValue();
	}
	
	////////////////////////////////////// txtKeyCode ////////////////////////////////////
		private void txtKeyCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		//only numeric and a delete/backspace
		
		if (('9' < e.KeyChar) || ('0' > e.KeyChar))
		{
		// Only the digits 0-9 and backspace (char 8) pass. The text is later parsed as hex, so
		// typing "123" means 0x123.
		if (8 != e.KeyChar) //backspace is 8. 
		{
			e.Handled = true;
		}
		}

	}
	
	/// <summary>
	/// Normalises the key code after editing. An empty box becomes 1 without a message. A value of
	/// 0 shows "Invalid KeyCode" and becomes 1. The result is padded to three hex digits, so "7"
	/// becomes "007".
	/// </summary>
	private void txtKeyCode_Validated(object sender, System.EventArgs e)
	{
		short swTempKey = 0;
		string csTemp;


		if (txtKeyCode.Text.Length > 0)
		{
		swTempKey = Convert.ToInt16(this.txtKeyCode.Text, 16);
		if (0 == swTempKey)
		{
		MessageBox.Show("Invalid KeyCode");
		swTempKey = 1;
		}		
		}
		else
		{
		swTempKey = 1; 
		}

		csTemp = "";

		if (swTempKey < 0x10)
		{
	 		csTemp = "00";
		}
		else if (swTempKey < 0x100)
		{
	 		csTemp = "0";
		}
		
		csTemp = csTemp + Convert.ToString(swTempKey, 16); //covert to hex
		
		this.txtKeyCode.Text = csTemp;
	}
	}
	
	
}
