/*
 * Edits a key's settings in the key buffer returned by Module1.pucMkAppGetKeyBuff: a key code
 * shown as two hex digits, a ready band and a preheat choice, each picked from a list that Module1
 * supplies. The constructor stores the oven type, then vInitialization reads the buffer through
 * raw pointers at fixed byte offsets and fills both combo boxes from null-terminated pointer
 * lists. Save runs btnAccept_Click, which checks the key code, writes the values back to the same
 * offsets through vSaveConfiguration and closes the dialog with OK. vUiDpiScale scales the form
 * and its controls by ratios from Module1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace MenuConnect
{
	public class MK_frm500ThConfiguration : System.Windows.Forms.Form
	{

		/// <summary>
		/// InitializeComponent must run first because vInitialization fills controls it creates,
		/// and ucOvenType must be stored before vInitialization reads it to choose the title.
		/// </summary>
		public MK_frm500ThConfiguration(byte ucMkOneOvenType) : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			ucOvenType = ucMkOneOvenType;

			vInitialization();
		}

		#region  Windows Form Designer generated code 

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.TextBox txtKeyCode;
		private System.Windows.Forms.RadioButton rbTempF;
		private System.Windows.Forms.RadioButton rbTempC;
		private System.Windows.Forms.ComboBox comReadyBand;
		private System.Windows.Forms.NumericUpDown nudPreheat;
		private System.Windows.Forms.Label lblReadyBand;
		private System.Windows.Forms.Label lblPreheat;
		private System.Windows.Forms.Label lblKeyCode;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAccept;
		private LineControl clsSeparatorLine;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Has no items in the designer; vInitialization fills it from Module1's preheat list.
		/// </summary>
		private System.Windows.Forms.ComboBox comPreheat;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		void InitializeComponent()
		{
			this.txtKeyCode = new System.Windows.Forms.TextBox();
			this.rbTempF = new System.Windows.Forms.RadioButton();
			this.rbTempC = new System.Windows.Forms.RadioButton();
			this.comReadyBand = new System.Windows.Forms.ComboBox();
			this.nudPreheat = new System.Windows.Forms.NumericUpDown();
			this.lblReadyBand = new System.Windows.Forms.Label();
			this.lblPreheat = new System.Windows.Forms.Label();
			this.lblKeyCode = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAccept = new System.Windows.Forms.Button();
			this.clsSeparatorLine = new MenuConnect.LineControl();
			this.comPreheat = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize) this.nudPreheat).BeginInit();
			this.SuspendLayout();
			//
			// txtKeyCode
			//
			this.txtKeyCode.Location = new System.Drawing.Point(152, 6);
			this.txtKeyCode.MaxLength = 2;
			this.txtKeyCode.Name = "txtKeyCode";
			this.txtKeyCode.Size = new System.Drawing.Size(64, 20);
			this.txtKeyCode.TabIndex = 40;
			this.txtKeyCode.Text = "00";
			this.txtKeyCode.Validated += new System.EventHandler(this.txtKeyCode_Validated);
			this.txtKeyCode.KeyPress += new KeyPressEventHandler(this.txtKeyCode_KeyPress);
			//
			// rbTempF
			//
			this.rbTempF.AutoSize = true;
			this.rbTempF.Location = new System.Drawing.Point(280, 34);
			this.rbTempF.Name = "rbTempF";
			this.rbTempF.Size = new System.Drawing.Size(31, 17);
			this.rbTempF.TabIndex = 44;
			this.rbTempF.Text = "F";
			this.rbTempF.UseVisualStyleBackColor = true;
			this.rbTempF.Visible = false;
			//
			// rbTempC
			//
			this.rbTempC.AutoSize = true;
			this.rbTempC.Checked = true;
			this.rbTempC.Location = new System.Drawing.Point(242, 34);
			this.rbTempC.Name = "rbTempC";
			this.rbTempC.Size = new System.Drawing.Size(32, 17);
			this.rbTempC.TabIndex = 43;
			this.rbTempC.TabStop = true;
			this.rbTempC.Text = "C";
			this.rbTempC.UseVisualStyleBackColor = true;
			this.rbTempC.Visible = false;
			//
			// comReadyBand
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
	"75"});
			this.comReadyBand.Location = new System.Drawing.Point(152, 58);
			this.comReadyBand.Name = "comReadyBand";
			this.comReadyBand.Size = new System.Drawing.Size(64, 21);
			this.comReadyBand.TabIndex = 42;
			//
			// nudPreheat
			//
			this.nudPreheat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudPreheat.Location = new System.Drawing.Point(222, 58);
			this.nudPreheat.Maximum = new decimal(new int[]{
	600,
	0,
	0,
	0});
			this.nudPreheat.Name = "nudPreheat";
			this.nudPreheat.Size = new System.Drawing.Size(64, 20);
			this.nudPreheat.TabIndex = 41;
			this.nudPreheat.Visible = false;
			//
			// lblReadyBand
			//
			this.lblReadyBand.AutoSize = true;
			this.lblReadyBand.Location = new System.Drawing.Point(12, 61);
			this.lblReadyBand.Name = "lblReadyBand";
			this.lblReadyBand.Size = new System.Drawing.Size(66, 13);
			this.lblReadyBand.TabIndex = 49;
			this.lblReadyBand.Text = "Ready Band";
			//
			// lblPreheat
			//
			this.lblPreheat.AutoSize = true;
			this.lblPreheat.Location = new System.Drawing.Point(12, 36);
			this.lblPreheat.Name = "lblPreheat";
			this.lblPreheat.Size = new System.Drawing.Size(44, 13);
			this.lblPreheat.TabIndex = 48;
			this.lblPreheat.Text = "Preheat";
			//
			// lblKeyCode
			//
			this.lblKeyCode.AutoSize = true;
			this.lblKeyCode.Location = new System.Drawing.Point(12, 9);
			this.lblKeyCode.Name = "lblKeyCode";
			this.lblKeyCode.Size = new System.Drawing.Size(50, 13);
			this.lblKeyCode.TabIndex = 47;
			this.lblKeyCode.Text = "KeyCode";
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(171, 97);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(67, 24);
			this.btnCancel.TabIndex = 46;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// btnAccept
			//
			this.btnAccept.Location = new System.Drawing.Point(98, 97);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(67, 24);
			this.btnAccept.TabIndex = 45;
			this.btnAccept.Text = "Save";
			this.btnAccept.UseVisualStyleBackColor = true;
			this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
			//
			// clsSeparatorLine
			//
			this.clsSeparatorLine.LineColor = System.Drawing.SystemColors.ButtonShadow;
			this.clsSeparatorLine.Location = new System.Drawing.Point(12, 85);
			this.clsSeparatorLine.Name = "clsSeparatorLine";
			this.clsSeparatorLine.Size = new System.Drawing.Size(308, 6);
			this.clsSeparatorLine.TabIndex = 50;
			this.clsSeparatorLine.TabStop = false;
			//
			// comPreheat
			//
			this.comPreheat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comPreheat.FormattingEnabled = true;
			this.comPreheat.Location = new System.Drawing.Point(152, 31);
			this.comPreheat.Name = "comPreheat";
			this.comPreheat.Size = new System.Drawing.Size(64, 21);
			this.comPreheat.TabIndex = 51;
			//
			// MK_frm500ThConfiguration
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(332, 133);
			this.Controls.Add(this.comPreheat);
			this.Controls.Add(this.txtKeyCode);
			this.Controls.Add(this.rbTempF);
			this.Controls.Add(this.rbTempC);
			this.Controls.Add(this.comReadyBand);
			this.Controls.Add(this.nudPreheat);
			this.Controls.Add(this.lblReadyBand);
			this.Controls.Add(this.lblPreheat);
			this.Controls.Add(this.lblKeyCode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.clsSeparatorLine);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MK_frm500ThConfiguration";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MK_frm500ThConfiguration";
			((System.ComponentModel.ISupportInitialize) this.nudPreheat).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion 

		/// <summary>
		/// Only the value 3 changes the window title; any other value keeps the designer title.
		/// </summary>
		private byte ucOvenType;

		private unsafe void vInitialization()
		{
			string strTemp = null;
			unsafe
			{
				byte *pucText;
				byte **ppucItem;
				int unIdx, unSelectIdx = 0;
				ushort usTemp;

				if (ucOvenType != 3)
				{
					//SAFETY
				}
				else
				{
					this.Text = "500 Northfield Cafe Configuration";
				}

				ushort *pusKeyBuf;

				pusKeyBuf = (ushort *) Module1.pucMkAppGetKeyBuff();

				_MK_MK1_PROFILE *pMyProfile;

				// The profile record starts 2024 bytes into the key buffer, and vSaveConfiguration
				// writes to the same offset, so the two must change together.
				pMyProfile = (_MK_MK1_PROFILE *) ((long) pusKeyBuf + 2024);

				// The key code is shown in hex and padded to two digits, for example 10 becomes
				// "0a" and 26 becomes "1a".
				usTemp = (ushort) pMyProfile->usKeyCode;
				if (usTemp < 16)
				{
					strTemp = "0";
				}

				strTemp += Convert.ToString(usTemp, 16);
				this.txtKeyCode.Text = strTemp;

				ppucItem = Module1.pucMkAppGetMenuKeyOne500ThRBF();

				ushort *pusReadyBandValues;
				pusReadyBandValues = Module1.pusMkAppGetMenuKeyOne500ThRBValues();

				// The ready band word sits 1536 bytes into the key buffer. Only the first five
				// table values are searched, and if none match, unSelectIdx stays 0 and the first
				// item is selected.
				usTemp = *(ushort *) ((long) pusKeyBuf + 1536);
				for (unIdx = 0; unIdx < 5; unIdx++)
				{
					if (*(pusReadyBandValues + unIdx) == usTemp)
					{
						unSelectIdx = (int) unIdx;
						break;
					}
				}

				strTemp = "";
				// Clearing drops the designer's 15 to 75 items, so item i comes from Module1's
				// list. vSaveConfiguration relies on item i pairing with entry i of the ready band
				// values table.
				comReadyBand.Items.Clear(); //empty the combobox
				// The item list is an array of string pointers ending in a null entry.
				while (*ppucItem != null)
				{
					//as long as the list pointer still is in the list
					pucText = *ppucItem;
					ppucItem++;
					strTemp = "";
					// Each byte becomes one char with the same code, up to the terminating zero
					// byte.
					while (*pucText != 0)
					{
						//create the string
						usTemp = (ushort) *pucText;
						pucText++;
						strTemp += (char) (usTemp);
					}
					comReadyBand.Items.Add(strTemp);
					//copy the string to the combobox
				}
				// Setting SelectedIndex beyond the item count throws ArgumentOutOfRangeException,
				// so the list must hold at least unSelectIdx + 1 entries.
				comReadyBand.SelectedIndex = (int) unSelectIdx;
			}  //End Unsafe Context

			unsafe
			{
				byte *pucText;
				byte **ppucItem;
				int unSelectIdx = 0;
				ushort usTemp;

				// The preheat list has the same layout as the ready-band list: pointers ending in a
				// null entry.
				ppucItem = Module1.pucMkAppGetMenuKeyOne500ThPreheat();

				strTemp = "";
				comPreheat.Items.Clear(); //empty the combobox
				while (*ppucItem != null)
				{
					//as long as the list pointer still is in the list
					pucText = *ppucItem;
					ppucItem++;
					strTemp = "";
					while (*pucText != 0)
					{
						//create the string
						usTemp = (ushort) *pucText;
						pucText++;
						strTemp += (char) (usTemp);
					}
					comPreheat.Items.Add(strTemp);
					//copy the string to the combobox
				}

				// The stored preheat value is a list index, used both to look up the string and as
				// the combo box index.
				unSelectIdx = Module1.nMkGetTh500Preheat();
				ppucItem = Module1.pucMkAppGetMenuKeyOne500ThPreheat();
				pucText = ppucItem[unSelectIdx];

				while (*(byte *) pucText != 0)
				{
					//create the string
					usTemp = (ushort) (*(byte *) pucText);
					pucText++;
					strTemp += (char)(usTemp);
				}
				comPreheat.SelectedIndex = (int) unSelectIdx;
			} //End Unsafe Context

		}

		private unsafe void vSaveConfiguration()
		{
			ushort *pusKeyBuf ;

			pusKeyBuf = (ushort *) Module1.pucMkAppGetKeyBuff();

			ushort usTemp;
			_MK_MK1_PROFILE *pMyProfile;
			ushort *pusReadyBandValues;

			pusReadyBandValues = Module1.pusMkAppGetMenuKeyOne500ThRBValues();
			// The ready band is saved by copying the table value at the selected index into the
			// word 1536 bytes into the buffer. The index is doubled because each value is a
			// two-byte ushort, so index 3 reads bytes 6 and 7 of the table.
			pMyProfile = (_MK_MK1_PROFILE *) ((long) pusKeyBuf + 2024);

			// Parsing uses base 16, so "0a" stores 10 and "12" stores 18.
			usTemp = (ushort) Convert.ToInt16(txtKeyCode.Text, 16);
			pMyProfile->usKeyCode = usTemp;

			// Preheat goes through Module1 as the combo box index, not as a direct write to the
			// buffer.
			Module1.nMkSetTh500Preheat(comPreheat.SelectedIndex);

			*(ushort *) ((long) pusKeyBuf + 1536) = *(ushort *) ((long) pusReadyBandValues + comReadyBand.SelectedIndex * 2);
		}

		/// <summary>
		/// Sizes and positions are multiplied and then truncated by the int cast. With a ratio of
		/// 1.25, btnAccept at (98, 97) moves to (122, 121). Labels are only moved, not resized,
		/// because they are AutoSize.
		/// </summary>
		private void vUiDpiScale()
		{
			float fHzRatio, fVertRatio;

			Size NewSize = default(Size);
			Point NewPosition = default(Point);

			fHzRatio = Module1.fGetHorizontalScale(); //get what the new scale should be
			fVertRatio = Module1.fGetVerticalScale();

			// Only exact ratios of 1 on both axes skip the scaling. Any other value rescales
			// everything once per call, so a repeated call compounds the scaling.
			if ((1 == fHzRatio) && (1 == fVertRatio))
			{ //too small difference to notice, DO NOT adjust UI
			}
			else
			{
				NewSize.Width = (int) (this.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.Size.Height * fVertRatio);
				this.Size = NewSize;

				NewSize.Width = (int) (this.btnAccept.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.btnAccept.Size.Height * fVertRatio);
				this.btnAccept.Size = NewSize;
				NewPosition.X = (int) (this.btnAccept.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.btnAccept.Location.Y * fVertRatio);
				this.btnAccept.Location = NewPosition;

				NewSize.Width = (int) (this.btnCancel.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.btnCancel.Size.Height * fVertRatio);
				this.btnCancel.Size = NewSize;
				NewPosition.X = (int) (this.btnCancel.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.btnCancel.Location.Y * fVertRatio);
				this.btnCancel.Location = NewPosition;

				NewSize.Width = (int) (this.clsSeparatorLine.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.clsSeparatorLine.Size.Height * fVertRatio);
				this.clsSeparatorLine.Size = NewSize;
				NewPosition.X = (int) (this.clsSeparatorLine.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.clsSeparatorLine.Location.Y * fVertRatio);
				this.clsSeparatorLine.Location = NewPosition;

				NewSize.Width = (int) (this.txtKeyCode.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.txtKeyCode.Size.Height * fVertRatio);
				this.txtKeyCode.Size = NewSize;
				NewPosition.X = (int) (this.txtKeyCode.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.txtKeyCode.Location.Y * fVertRatio);
				this.txtKeyCode.Location = NewPosition;

				NewPosition.X = (int) (this.lblKeyCode.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.lblKeyCode.Location.Y * fVertRatio);
				this.lblKeyCode.Location = NewPosition;

				NewSize.Width = (int) (this.comPreheat.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.comPreheat.Size.Height * fVertRatio);
				this.comPreheat.Size = NewSize;
				NewPosition.X = (int) (this.comPreheat.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.comPreheat.Location.Y * fVertRatio);
				this.comPreheat.Location = NewPosition;

				NewPosition.X = (int) (this.lblPreheat.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.lblPreheat.Location.Y * fVertRatio);
				this.lblPreheat.Location = NewPosition;

				NewSize.Width = (int) (this.comReadyBand.Size.Width * fHzRatio);
				NewSize.Height = (int) (this.comReadyBand.Size.Height * fVertRatio);
				this.comReadyBand.Size = NewSize;
				NewPosition.X = (int) (this.comReadyBand.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.comReadyBand.Location.Y * fVertRatio);
				this.comReadyBand.Location = NewPosition;

				NewPosition.X = (int) (this.lblReadyBand.Location.X * fHzRatio);
				NewPosition.Y = (int) (this.lblReadyBand.Location.Y * fVertRatio);
				this.lblReadyBand.Location = NewPosition;
			}
		}

		private void btnAccept_Click(object eventSender, System.EventArgs eventArgs)
		{

			// Empty text skips the range check and goes straight to saving.
			if (txtKeyCode.Text.Length > 0)
			{
				// This check parses the text as decimal. A hex digit such as "a" cannot be typed,
				// since the KeyPress handler allows only 0-9 and backspace, but a stored key code
				// shows one (10 as "0a") and fails the check.
				int nTemp;
				// On failure nothing is saved and DialogResult is not set, so the dialog stays
				// open.
				if (!Int32.TryParse(txtKeyCode.Text, out nTemp) || nTemp < 1 || nTemp > 99)
				{
					System.Windows.Forms.MessageBox.Show("Key code allows entry from 1 to 99");
					txtKeyCode.Text = "01";
					txtKeyCode.Focus();
					return;
				}
			}

			vSaveConfiguration();

			// Setting DialogResult on a modal form closes it. btnCancel closes it with Cancel
			// through its designer setting, without saving.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;

		}

		private void txtKeyCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{

			//only allows numbers or hh controls

			if (e.KeyChar > '9' || e.KeyChar < '0')
			{ //only number is allowed
				// Setting Handled drops the keystroke. Digits and backspace pass through.
				if (e.KeyChar != (char) RhConstants.vbKeyBack) //backspace
				{
					e.Handled = true;
				} //ignore the key press
			}

		}

		private void txtKeyCode_Validated(System.Object sender, System.EventArgs e)
		{

			string strTemp = null;
			short nTemp;

			if (txtKeyCode.Text.Length > 0)
			{
				// The text is read as hex, so typed "5" becomes "05", "12" stays "12", and empty
				// text becomes "00".
				nTemp = Convert.ToInt16(txtKeyCode.Text, 16);
			}
			else
			{
				nTemp = 0;
			}

			if (nTemp < 16)
			{
				strTemp = "0";
			}

			strTemp = strTemp + Convert.ToString(nTemp, 16);
			txtKeyCode.Text = strTemp;
		}

	} //End Windows Form

} //End NameSpace
