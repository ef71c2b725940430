using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for MC_frmEditAutoPreheat.
	/// </summary>
	public partial class MC_frmEditAutoPreheats : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox cbTimerEnabled;
		/// <summary>
		/// Outer group box holding day navigation, the enable check box, the timer rows and the
		/// cancel button; it is disabled while pnlEditPreheat is open, so only the editor can be
		/// used, and its imgImage comes from lstAppIcons once vUiDpiScale has filled that list.
		/// </summary>
		private MenuConnect.ImageGroupBox gbOvenAutoPreheat;
		private System.Windows.Forms.GroupBox gbTimers;
		private System.Windows.Forms.Button btnClear4;
		private System.Windows.Forms.Button btnClear3;
		private System.Windows.Forms.Button btnClear2;
		private System.Windows.Forms.Button btnClear1;
		private System.Windows.Forms.Button btnClear0;
		private System.Windows.Forms.TextBox txtPreheatValue0;
		/// <summary>
		/// Starts empty with a 32x32 image size; vUiDpiScale scales that size and adds resized
		/// copies of the lstAppIconsBuff images, so index 0 exists only after that call.
		/// </summary>
		private System.Windows.Forms.ImageList lstAppIcons;
		private System.Windows.Forms.DateTimePicker dtpTime4;
		private System.Windows.Forms.DateTimePicker dtpTime3;
		private System.Windows.Forms.DateTimePicker dtpTime0;
		private System.Windows.Forms.DateTimePicker dtpTime2;
		private System.Windows.Forms.DateTimePicker dtpTime1;
		private System.Windows.Forms.TextBox txtPreheatValue4;
		private System.Windows.Forms.TextBox txtPreheatValue3;
		private System.Windows.Forms.TextBox txtPreheatValue2;
		private System.Windows.Forms.TextBox txtPreheatValue1;
		private System.Windows.Forms.Label lblAutoPreheat0;
		private System.Windows.Forms.Label lblAutoPreheat4;
		private System.Windows.Forms.Label lblAutoPreheat3;
		private System.Windows.Forms.Label lblAutoPreheat2;
		private System.Windows.Forms.Label lblAutoPreheat1;
		private System.Windows.Forms.Label lblPreheat4Unit;
		private System.Windows.Forms.Label lblPreheat3Unit;
		private System.Windows.Forms.Label lblPreheat2Unit;
		private System.Windows.Forms.Label lblPreheat1Unit;
		private System.Windows.Forms.Label lblPreheat0Unit;
		private System.Windows.Forms.Button btnPrevDay;
		private System.Windows.Forms.Button btnNextDay;
		/// <summary>
		/// Floating temperature editor, hidden at design time; a txtPreheatValueN_Enter handler
		/// moves it beside the chosen row and shows it, and btnAcceptPreheat_Click hides it again
		/// once a value is accepted.
		/// </summary>
		private System.Windows.Forms.Panel pnlEditPreheat;
		private System.Windows.Forms.Button btnAcceptPreheat;
		private System.Windows.Forms.CheckBox cbOvenOff;
		private System.Windows.Forms.Label lblPreheatUnit;
		/// <summary>
		/// Spin box for the temperature in the display unit, limited by the designer to 0..600; any
		/// Value assigned to it must stay within that range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudPreheatValue;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Oven configuration given by the caller and edited in place: every handler writes
		/// directly into its AutoPreheatTimer entries, and this form keeps no other copy of the
		/// schedule.
		/// </summary>
		private MC_OVEN_CONFIGURATION clsOven;
		/// <summary>
		/// Language name, used as the column name in the UI_Languages lookups and passed to
		/// Module1.szGetMessageText for message boxes.
		/// </summary>
		private string szLanguage;
		/// <summary>
		/// Folder of the running executable with its trailing backslash; set in vInitialization and
		/// passed along with szLanguage to every Module1.szGetMessageText call.
		/// </summary>
		private string szApplicationPath;

		private short[] arswPreheatValue;

		/// <summary>
		/// Connection to MC_Language.mdb, open only while vSetLanguage runs its lookups.
		/// </summary>
		private System.Data.OleDb.OleDbConnection LanguageDBConnection;
		private System.Data.OleDb.OleDbConnection OvensDBConnection;
		/// <summary>
		/// Rebuilt by each szGetText call with the requested language column and object id.
		/// </summary>
		private System.Data.OleDb.OleDbCommand OLEDBCommand;
		/// <summary>
		/// A Label despite its prefix; shows the name of the day selected by nCurrentDay.
		/// </summary>
		private System.Windows.Forms.Label txtCurrentDay;
		/// <summary>
		/// Holds the reader from the latest szGetText call so vSetLanguage can close it once all
		/// lookups are done.
		/// </summary>
		private System.Data.OleDb.OleDbDataReader OLEDBReader;

		//Array that display the days in the Oven Time settings
		private string[] arszDaysOfWeek;
		/// <summary>
		/// Localized texts shown instead of a number: index 0 for a stored temperature of 0, index
		/// 1 for 6969.
		/// </summary>
		private string[] arszAutoTemp;
		/// <summary>
		/// Localized unit texts: index 0 from TempUnitsC, index 1 from TempUnitsF; vInitialization
		/// picks one for every unit label.
		/// </summary>
		private string[] arszTempUnits;
		/// <summary>
		/// Index 0..6 into both arszDaysOfWeek and clsOven.AutoPreheatTimer; the day buttons keep
		/// it in range without wrapping.
		/// </summary>
		private int nCurrentDay;
		/// <summary>
		/// Design-size source images that vUiDpiScale resizes into lstAppIcons.
		/// </summary>
		private System.Windows.Forms.ImageList lstAppIconsBuff;
		/// <summary>
		/// Setpoint index 0..4 of the row whose editor was last opened; btnAcceptPreheat_Click
		/// writes the temperature into this slot of the current day.
		/// </summary>
		private int nCurrentPreheat = 0;

		/// <summary>
		/// Builds the controls first, then stores the language and the oven object before
		/// vInitialization, because vSetLanguage reads szLanguage and clsOven.OvenModel and the
		/// first redraw reads clsOven.AutoPreheatTimer.
		/// </summary>
		public MC_frmEditAutoPreheats(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.szLanguage = szViewLanguage;
			this.clsOven = _clsOven;

			// All database, scaling and drawing work happens here, so the form is fully populated
			// when the constructor returns.
			vInitialization();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// An explicit dispose releases the designer's components container; the base call then
			// disposes the form and its child controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditAutoPreheats));
			this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
			this.pnlEditPreheat = new System.Windows.Forms.Panel();
			this.cbOvenOff = new System.Windows.Forms.CheckBox();
			this.lblPreheatUnit = new System.Windows.Forms.Label();
			this.nudPreheatValue = new System.Windows.Forms.NumericUpDown();
			this.btnAcceptPreheat = new System.Windows.Forms.Button();
			this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
			this.gbOvenAutoPreheat = new MenuConnect.ImageGroupBox();
			this.txtCurrentDay = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrevDay = new System.Windows.Forms.Button();
			this.btnNextDay = new System.Windows.Forms.Button();
			this.cbTimerEnabled = new System.Windows.Forms.CheckBox();
			this.gbTimers = new System.Windows.Forms.GroupBox();
			this.lblPreheat4Unit = new System.Windows.Forms.Label();
			this.lblPreheat3Unit = new System.Windows.Forms.Label();
			this.lblPreheat2Unit = new System.Windows.Forms.Label();
			this.lblPreheat1Unit = new System.Windows.Forms.Label();
			this.lblPreheat0Unit = new System.Windows.Forms.Label();
			this.lblAutoPreheat4 = new System.Windows.Forms.Label();
			this.lblAutoPreheat3 = new System.Windows.Forms.Label();
			this.lblAutoPreheat2 = new System.Windows.Forms.Label();
			this.lblAutoPreheat1 = new System.Windows.Forms.Label();
			this.lblAutoPreheat0 = new System.Windows.Forms.Label();
			this.txtPreheatValue4 = new System.Windows.Forms.TextBox();
			this.txtPreheatValue3 = new System.Windows.Forms.TextBox();
			this.txtPreheatValue2 = new System.Windows.Forms.TextBox();
			this.txtPreheatValue1 = new System.Windows.Forms.TextBox();
			this.btnClear4 = new System.Windows.Forms.Button();
			this.btnClear3 = new System.Windows.Forms.Button();
			this.btnClear2 = new System.Windows.Forms.Button();
			this.btnClear1 = new System.Windows.Forms.Button();
			this.btnClear0 = new System.Windows.Forms.Button();
			this.txtPreheatValue0 = new System.Windows.Forms.TextBox();
			this.dtpTime4 = new System.Windows.Forms.DateTimePicker();
			this.dtpTime3 = new System.Windows.Forms.DateTimePicker();
			this.dtpTime0 = new System.Windows.Forms.DateTimePicker();
			this.dtpTime2 = new System.Windows.Forms.DateTimePicker();
			this.dtpTime1 = new System.Windows.Forms.DateTimePicker();
			this.pnlEditPreheat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPreheatValue)).BeginInit();
			this.gbOvenAutoPreheat.SuspendLayout();
			this.gbTimers.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstAppIcons
			// 
			this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lstAppIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlEditPreheat
			// 
			this.pnlEditPreheat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlEditPreheat.Controls.Add(this.cbOvenOff);
			this.pnlEditPreheat.Controls.Add(this.lblPreheatUnit);
			this.pnlEditPreheat.Controls.Add(this.nudPreheatValue);
			this.pnlEditPreheat.Controls.Add(this.btnAcceptPreheat);
			this.pnlEditPreheat.Location = new System.Drawing.Point(148, 291);
			this.pnlEditPreheat.Name = "pnlEditPreheat";
			this.pnlEditPreheat.Size = new System.Drawing.Size(144, 93);
			this.pnlEditPreheat.TabIndex = 1;
			this.pnlEditPreheat.Visible = false;
			// 
			// cbOvenOff
			// 
			this.cbOvenOff.AutoSize = true;
			this.cbOvenOff.Location = new System.Drawing.Point(3, 36);
			this.cbOvenOff.Name = "cbOvenOff";
			this.cbOvenOff.Size = new System.Drawing.Size(71, 17);
			this.cbOvenOff.TabIndex = 1;
			this.cbOvenOff.Text = "Oven Off";
			this.cbOvenOff.UseVisualStyleBackColor = true;
			this.cbOvenOff.CheckedChanged += new System.EventHandler(this.cbOvenOff_CheckedChanged);
			// 
			// lblPreheatUnit
			// 
			this.lblPreheatUnit.AutoSize = true;
			this.lblPreheatUnit.Location = new System.Drawing.Point(101, 10);
			this.lblPreheatUnit.Name = "lblPreheatUnit";
			this.lblPreheatUnit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheatUnit.TabIndex = 3;
			this.lblPreheatUnit.Text = "°C";
			// 
			// nudPreheatValue
			// 
			this.nudPreheatValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudPreheatValue.Location = new System.Drawing.Point(3, 3);
			this.nudPreheatValue.Maximum = new System.Decimal(new int[] {
																			600,
																			0,
																			0,
																			0});
			this.nudPreheatValue.Name = "nudPreheatValue";
			this.nudPreheatValue.Size = new System.Drawing.Size(92, 27);
			this.nudPreheatValue.TabIndex = 0;
			this.nudPreheatValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnAcceptPreheat
			// 
			this.btnAcceptPreheat.BackColor = System.Drawing.Color.White;
			this.btnAcceptPreheat.Location = new System.Drawing.Point(21, 59);
			this.btnAcceptPreheat.Name = "btnAcceptPreheat";
			this.btnAcceptPreheat.Size = new System.Drawing.Size(57, 29);
			this.btnAcceptPreheat.TabIndex = 2;
			this.btnAcceptPreheat.Text = "OK";
			this.btnAcceptPreheat.UseVisualStyleBackColor = false;
			this.btnAcceptPreheat.Click += new System.EventHandler(this.btnAcceptPreheat_Click);
			// 
			// lstAppIconsBuff
			// 
			this.lstAppIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstAppIconsBuff.ImageStream")));
			this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstAppIconsBuff.Images.SetKeyName(0, "SmallPreheat.png");
			// 
			// gbOvenAutoPreheat
			// 
			this.gbOvenAutoPreheat.Controls.Add(this.txtCurrentDay);
			this.gbOvenAutoPreheat.Controls.Add(this.btnCancel);
			this.gbOvenAutoPreheat.Controls.Add(this.btnPrevDay);
			this.gbOvenAutoPreheat.Controls.Add(this.btnNextDay);
			this.gbOvenAutoPreheat.Controls.Add(this.cbTimerEnabled);
			this.gbOvenAutoPreheat.Controls.Add(this.gbTimers);
			this.gbOvenAutoPreheat.Image = null;
			this.gbOvenAutoPreheat.Location = new System.Drawing.Point(12, 12);
			this.gbOvenAutoPreheat.Name = "gbOvenAutoPreheat";
			this.gbOvenAutoPreheat.Size = new System.Drawing.Size(372, 356);
			this.gbOvenAutoPreheat.TabIndex = 0;
			this.gbOvenAutoPreheat.TabStop = false;
			this.gbOvenAutoPreheat.Text = "Oven AutoPreheats";
			// 
			// txtCurrentDay
			// 
			this.txtCurrentDay.Location = new System.Drawing.Point(117, 31);
			this.txtCurrentDay.Name = "txtCurrentDay";
			// Taller than the 13 px text: Mono draws nothing in a label whose height only equals its font's.
			this.txtCurrentDay.Size = new System.Drawing.Size(97, 16);
			this.txtCurrentDay.TabIndex = 1;
			this.txtCurrentDay.Text = "SUNDAY";
			this.txtCurrentDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(6, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 46);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPrevDay
			// 
			this.btnPrevDay.BackColor = System.Drawing.Color.White;
			this.btnPrevDay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrevDay.BackgroundImage")));
			this.btnPrevDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPrevDay.Location = new System.Drawing.Point(256, 304);
			this.btnPrevDay.Name = "btnPrevDay";
			this.btnPrevDay.Size = new System.Drawing.Size(52, 46);
			this.btnPrevDay.TabIndex = 2;
			this.btnPrevDay.UseVisualStyleBackColor = false;
			this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
			// 
			// btnNextDay
			// 
			this.btnNextDay.BackColor = System.Drawing.Color.White;
			this.btnNextDay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextDay.BackgroundImage")));
			this.btnNextDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnNextDay.Location = new System.Drawing.Point(314, 304);
			this.btnNextDay.Name = "btnNextDay";
			this.btnNextDay.Size = new System.Drawing.Size(52, 46);
			this.btnNextDay.TabIndex = 3;
			this.btnNextDay.UseVisualStyleBackColor = false;
			this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
			// 
			// cbTimerEnabled
			// 
			this.cbTimerEnabled.AutoSize = true;
			this.cbTimerEnabled.Location = new System.Drawing.Point(120, 55);
			this.cbTimerEnabled.Name = "cbTimerEnabled";
			this.cbTimerEnabled.Size = new System.Drawing.Size(93, 17);
			this.cbTimerEnabled.TabIndex = 0;
			this.cbTimerEnabled.Text = "Timer Enabled";
			this.cbTimerEnabled.UseVisualStyleBackColor = true;
			this.cbTimerEnabled.CheckedChanged += new System.EventHandler(this.cbTimerEnabled_CheckedChanged);
			// 
			// gbTimers
			// 
			this.gbTimers.Controls.Add(this.lblPreheat4Unit);
			this.gbTimers.Controls.Add(this.lblPreheat3Unit);
			this.gbTimers.Controls.Add(this.lblPreheat2Unit);
			this.gbTimers.Controls.Add(this.lblPreheat1Unit);
			this.gbTimers.Controls.Add(this.lblPreheat0Unit);
			this.gbTimers.Controls.Add(this.lblAutoPreheat4);
			this.gbTimers.Controls.Add(this.lblAutoPreheat3);
			this.gbTimers.Controls.Add(this.lblAutoPreheat2);
			this.gbTimers.Controls.Add(this.lblAutoPreheat1);
			this.gbTimers.Controls.Add(this.lblAutoPreheat0);
			this.gbTimers.Controls.Add(this.txtPreheatValue4);
			this.gbTimers.Controls.Add(this.txtPreheatValue3);
			this.gbTimers.Controls.Add(this.txtPreheatValue2);
			this.gbTimers.Controls.Add(this.txtPreheatValue1);
			this.gbTimers.Controls.Add(this.btnClear4);
			this.gbTimers.Controls.Add(this.btnClear3);
			this.gbTimers.Controls.Add(this.btnClear2);
			this.gbTimers.Controls.Add(this.btnClear1);
			this.gbTimers.Controls.Add(this.btnClear0);
			this.gbTimers.Controls.Add(this.txtPreheatValue0);
			this.gbTimers.Controls.Add(this.dtpTime4);
			this.gbTimers.Controls.Add(this.dtpTime3);
			this.gbTimers.Controls.Add(this.dtpTime0);
			this.gbTimers.Controls.Add(this.dtpTime2);
			this.gbTimers.Controls.Add(this.dtpTime1);
			this.gbTimers.Location = new System.Drawing.Point(6, 78);
			this.gbTimers.Name = "gbTimers";
			this.gbTimers.Size = new System.Drawing.Size(360, 220);
			this.gbTimers.TabIndex = 0;
			this.gbTimers.TabStop = false;
			// 
			// lblPreheat4Unit
			// 
			this.lblPreheat4Unit.AutoSize = true;
			this.lblPreheat4Unit.Location = new System.Drawing.Point(297, 187);
			this.lblPreheat4Unit.Name = "lblPreheat4Unit";
			this.lblPreheat4Unit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheat4Unit.TabIndex = 19;
			this.lblPreheat4Unit.Text = "°C";
			this.lblPreheat4Unit.Visible = false;
			// 
			// lblPreheat3Unit
			// 
			this.lblPreheat3Unit.AutoSize = true;
			this.lblPreheat3Unit.Location = new System.Drawing.Point(297, 145);
			this.lblPreheat3Unit.Name = "lblPreheat3Unit";
			this.lblPreheat3Unit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheat3Unit.TabIndex = 18;
			this.lblPreheat3Unit.Text = "°C";
			this.lblPreheat3Unit.Visible = false;
			// 
			// lblPreheat2Unit
			// 
			this.lblPreheat2Unit.AutoSize = true;
			this.lblPreheat2Unit.Location = new System.Drawing.Point(297, 104);
			this.lblPreheat2Unit.Name = "lblPreheat2Unit";
			this.lblPreheat2Unit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheat2Unit.TabIndex = 17;
			this.lblPreheat2Unit.Text = "°C";
			this.lblPreheat2Unit.Visible = false;
			// 
			// lblPreheat1Unit
			// 
			this.lblPreheat1Unit.AutoSize = true;
			this.lblPreheat1Unit.Location = new System.Drawing.Point(297, 63);
			this.lblPreheat1Unit.Name = "lblPreheat1Unit";
			this.lblPreheat1Unit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheat1Unit.TabIndex = 16;
			this.lblPreheat1Unit.Text = "°C";
			this.lblPreheat1Unit.Visible = false;
			// 
			// lblPreheat0Unit
			// 
			this.lblPreheat0Unit.AutoSize = true;
			this.lblPreheat0Unit.Location = new System.Drawing.Point(297, 22);
			this.lblPreheat0Unit.Name = "lblPreheat0Unit";
			this.lblPreheat0Unit.Size = new System.Drawing.Size(19, 13);
			this.lblPreheat0Unit.TabIndex = 15;
			this.lblPreheat0Unit.Text = "°C";
			this.lblPreheat0Unit.Visible = false;
			// 
			// lblAutoPreheat4
			// 
			this.lblAutoPreheat4.AutoSize = true;
			this.lblAutoPreheat4.Location = new System.Drawing.Point(23, 187);
			this.lblAutoPreheat4.Name = "lblAutoPreheat4";
			this.lblAutoPreheat4.Size = new System.Drawing.Size(13, 13);
			this.lblAutoPreheat4.TabIndex = 76;
			this.lblAutoPreheat4.Text = "5";
			// 
			// lblAutoPreheat3
			// 
			this.lblAutoPreheat3.AutoSize = true;
			this.lblAutoPreheat3.Location = new System.Drawing.Point(23, 145);
			this.lblAutoPreheat3.Name = "lblAutoPreheat3";
			this.lblAutoPreheat3.Size = new System.Drawing.Size(13, 13);
			this.lblAutoPreheat3.TabIndex = 75;
			this.lblAutoPreheat3.Text = "4";
			// 
			// lblAutoPreheat2
			// 
			this.lblAutoPreheat2.AutoSize = true;
			this.lblAutoPreheat2.Location = new System.Drawing.Point(23, 104);
			this.lblAutoPreheat2.Name = "lblAutoPreheat2";
			this.lblAutoPreheat2.Size = new System.Drawing.Size(13, 13);
			this.lblAutoPreheat2.TabIndex = 74;
			this.lblAutoPreheat2.Text = "3";
			// 
			// lblAutoPreheat1
			// 
			this.lblAutoPreheat1.AutoSize = true;
			this.lblAutoPreheat1.Location = new System.Drawing.Point(23, 63);
			this.lblAutoPreheat1.Name = "lblAutoPreheat1";
			this.lblAutoPreheat1.Size = new System.Drawing.Size(13, 13);
			this.lblAutoPreheat1.TabIndex = 73;
			this.lblAutoPreheat1.Text = "2";
			// 
			// lblAutoPreheat0
			// 
			this.lblAutoPreheat0.AutoSize = true;
			this.lblAutoPreheat0.Location = new System.Drawing.Point(23, 22);
			this.lblAutoPreheat0.Name = "lblAutoPreheat0";
			this.lblAutoPreheat0.Size = new System.Drawing.Size(13, 13);
			this.lblAutoPreheat0.TabIndex = 72;
			this.lblAutoPreheat0.Text = "1";
			// 
			// txtPreheatValue4
			// 
			this.txtPreheatValue4.Location = new System.Drawing.Point(211, 184);
			this.txtPreheatValue4.Name = "txtPreheatValue4";
			this.txtPreheatValue4.Size = new System.Drawing.Size(80, 20);
			this.txtPreheatValue4.TabIndex = 14;
			this.txtPreheatValue4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPreheatValue4.Enter += new System.EventHandler(this.txtPreheatValue4_Enter);
			// 
			// txtPreheatValue3
			// 
			this.txtPreheatValue3.Location = new System.Drawing.Point(211, 142);
			this.txtPreheatValue3.Name = "txtPreheatValue3";
			this.txtPreheatValue3.Size = new System.Drawing.Size(80, 20);
			this.txtPreheatValue3.TabIndex = 11;
			this.txtPreheatValue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPreheatValue3.Enter += new System.EventHandler(this.txtPreheatValue3_Enter);
			// 
			// txtPreheatValue2
			// 
			this.txtPreheatValue2.Location = new System.Drawing.Point(211, 101);
			this.txtPreheatValue2.Name = "txtPreheatValue2";
			this.txtPreheatValue2.Size = new System.Drawing.Size(80, 20);
			this.txtPreheatValue2.TabIndex = 8;
			this.txtPreheatValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPreheatValue2.Enter += new System.EventHandler(this.txtPreheatValue2_Enter);
			// 
			// txtPreheatValue1
			// 
			this.txtPreheatValue1.Location = new System.Drawing.Point(211, 60);
			this.txtPreheatValue1.Name = "txtPreheatValue1";
			this.txtPreheatValue1.Size = new System.Drawing.Size(80, 20);
			this.txtPreheatValue1.TabIndex = 5;
			this.txtPreheatValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPreheatValue1.Enter += new System.EventHandler(this.txtPreheatValue1_Enter);
			// 
			// btnClear4
			// 
			this.btnClear4.BackColor = System.Drawing.Color.White;
			this.btnClear4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear4.BackgroundImage")));
			this.btnClear4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClear4.Location = new System.Drawing.Point(150, 179);
			this.btnClear4.Name = "btnClear4";
			this.btnClear4.Size = new System.Drawing.Size(37, 35);
			this.btnClear4.TabIndex = 13;
			this.btnClear4.UseVisualStyleBackColor = false;
			this.btnClear4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClear4_MouseDown);
			// 
			// btnClear3
			// 
			this.btnClear3.BackColor = System.Drawing.Color.White;
			this.btnClear3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear3.BackgroundImage")));
			this.btnClear3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClear3.Location = new System.Drawing.Point(150, 137);
			this.btnClear3.Name = "btnClear3";
			this.btnClear3.Size = new System.Drawing.Size(37, 35);
			this.btnClear3.TabIndex = 10;
			this.btnClear3.UseVisualStyleBackColor = false;
			this.btnClear3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClear3_MouseDown);
			// 
			// btnClear2
			// 
			this.btnClear2.BackColor = System.Drawing.Color.White;
			this.btnClear2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear2.BackgroundImage")));
			this.btnClear2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClear2.Location = new System.Drawing.Point(150, 96);
			this.btnClear2.Name = "btnClear2";
			this.btnClear2.Size = new System.Drawing.Size(37, 35);
			this.btnClear2.TabIndex = 7;
			this.btnClear2.UseVisualStyleBackColor = false;
			this.btnClear2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClear2_MouseDown);
			// 
			// btnClear1
			// 
			this.btnClear1.BackColor = System.Drawing.Color.White;
			this.btnClear1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear1.BackgroundImage")));
			this.btnClear1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClear1.Location = new System.Drawing.Point(150, 55);
			this.btnClear1.Name = "btnClear1";
			this.btnClear1.Size = new System.Drawing.Size(37, 35);
			this.btnClear1.TabIndex = 4;
			this.btnClear1.UseVisualStyleBackColor = false;
			this.btnClear1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClear1_MouseDown);
			// 
			// btnClear0
			// 
			this.btnClear0.BackColor = System.Drawing.Color.White;
			this.btnClear0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear0.BackgroundImage")));
			this.btnClear0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnClear0.Location = new System.Drawing.Point(150, 14);
			this.btnClear0.Name = "btnClear0";
			this.btnClear0.Size = new System.Drawing.Size(37, 35);
			this.btnClear0.TabIndex = 1;
			this.btnClear0.UseVisualStyleBackColor = false;
			this.btnClear0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClear0_MouseDown);
			// 
			// txtPreheatValue0
			// 
			this.txtPreheatValue0.Location = new System.Drawing.Point(211, 19);
			this.txtPreheatValue0.Name = "txtPreheatValue0";
			this.txtPreheatValue0.Size = new System.Drawing.Size(80, 20);
			this.txtPreheatValue0.TabIndex = 2;
			this.txtPreheatValue0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtPreheatValue0.Enter += new System.EventHandler(this.txtPreheatValue0_Enter);
			// 
			// dtpTime4
			// 
			this.dtpTime4.CustomFormat = "hh:mm";
			this.dtpTime4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime4.Location = new System.Drawing.Point(69, 184);
			this.dtpTime4.Name = "dtpTime4";
			this.dtpTime4.ShowUpDown = true;
			this.dtpTime4.Size = new System.Drawing.Size(59, 20);
			this.dtpTime4.TabIndex = 12;
			this.dtpTime4.TabStop = false;
			this.dtpTime4.Leave += new System.EventHandler(this.dtpTime4_Leave);
			this.dtpTime4.Enter += new System.EventHandler(this.dtpTime4_Enter);
			// 
			// dtpTime3
			// 
			this.dtpTime3.CustomFormat = "hh:mm";
			this.dtpTime3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime3.Location = new System.Drawing.Point(69, 142);
			this.dtpTime3.Name = "dtpTime3";
			this.dtpTime3.ShowUpDown = true;
			this.dtpTime3.Size = new System.Drawing.Size(59, 20);
			this.dtpTime3.TabIndex = 9;
			this.dtpTime3.TabStop = false;
			this.dtpTime3.Leave += new System.EventHandler(this.dtpTime3_Leave);
			this.dtpTime3.Enter += new System.EventHandler(this.dtpTime3_Enter);
			// 
			// dtpTime0
			// 
			this.dtpTime0.CustomFormat = "HH:mm";
			this.dtpTime0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime0.Location = new System.Drawing.Point(69, 19);
			this.dtpTime0.Name = "dtpTime0";
			this.dtpTime0.ShowUpDown = true;
			this.dtpTime0.Size = new System.Drawing.Size(59, 20);
			this.dtpTime0.TabIndex = 0;
			this.dtpTime0.TabStop = false;
			this.dtpTime0.Value = new System.DateTime(2010, 2, 2, 13, 5, 0, 0);
			this.dtpTime0.Leave += new System.EventHandler(this.dtpTime0_Leave);
			this.dtpTime0.Enter += new System.EventHandler(this.dtpTime0_Enter);
			// 
			// dtpTime2
			// 
			this.dtpTime2.CustomFormat = "HH:mm";
			this.dtpTime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime2.Location = new System.Drawing.Point(69, 101);
			this.dtpTime2.Name = "dtpTime2";
			this.dtpTime2.ShowUpDown = true;
			this.dtpTime2.Size = new System.Drawing.Size(59, 20);
			this.dtpTime2.TabIndex = 6;
			this.dtpTime2.TabStop = false;
			this.dtpTime2.Leave += new System.EventHandler(this.dtpTime2_Leave);
			this.dtpTime2.Enter += new System.EventHandler(this.dtpTime2_Enter);
			// 
			// dtpTime1
			// 
			this.dtpTime1.CustomFormat = "HH:mm";
			this.dtpTime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTime1.Location = new System.Drawing.Point(69, 60);
			this.dtpTime1.Name = "dtpTime1";
			this.dtpTime1.ShowUpDown = true;
			this.dtpTime1.Size = new System.Drawing.Size(59, 20);
			this.dtpTime1.TabIndex = 3;
			this.dtpTime1.TabStop = false;
			this.dtpTime1.Leave += new System.EventHandler(this.dtpTime1_Leave);
			this.dtpTime1.Enter += new System.EventHandler(this.dtpTime1_Enter);
			// 
			// MC_frmEditAutoPreheats
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(396, 380);
			this.Controls.Add(this.pnlEditPreheat);
			this.Controls.Add(this.gbOvenAutoPreheat);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmEditAutoPreheats";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MC_frmEditAutoPreheats";
			this.pnlEditPreheat.ResumeLayout(false);
			this.pnlEditPreheat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPreheatValue)).EndInit();
			this.gbOvenAutoPreheat.ResumeLayout(false);
			this.gbOvenAutoPreheat.PerformLayout();
			this.gbTimers.ResumeLayout(false);
			this.gbTimers.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/*-----------------------------------------------------------------------*/
		/** 	Method to initialize the dialog										**/
		/*-----------------------------------------------------------------------*/
		private void vInitialization()
		{
			string szUnit;

			szApplicationPath = Application.ExecutablePath;
			// ExecutablePath ends with the file name; cutting the string just after its last
			// backslash leaves the folder with a trailing separator, which the database path below
			// appends to directly.
			szApplicationPath = szApplicationPath.Remove(szApplicationPath.LastIndexOf('\\') + 1);
			// Jet 4.0 provider pointing at MC_Language.mdb in the MC\AppDatabase folder under the
			// application folder; the connection is only created here and is opened inside
			// vSetLanguage.
			LanguageDBConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb");

			// The three text arrays must exist before vSetLanguage fills them: seven day names,
			// two unit texts and two auto-temperature texts.
			arszDaysOfWeek = new string[7];
			arszTempUnits = new string[2];
			arszAutoTemp = new string[2];
			vSetLanguage();

			// Values are shown in Celsius (index 0) when TempUnit is false, as in MC_frmEditPreheats.
			szUnit = clsOven.TempUnit ? arszTempUnits[1] : arszTempUnits[0];
			lblPreheatUnit.Text = szUnit;
			lblPreheat0Unit.Text = szUnit;
			lblPreheat1Unit.Text = szUnit;
			lblPreheat2Unit.Text = szUnit;
			lblPreheat3Unit.Text = szUnit;
			lblPreheat4Unit.Text = szUnit;

			// Without visual styles, the form, the cancel button and the outer group box switch
			// from the designer's white to the system control color.
			if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
			{
				BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
				gbOvenAutoPreheat.BackColor = SystemColors.Control;
			}
			// Runs once here because it multiplies the current sizes and locations; a second call
			// would scale the already scaled values again.
			vUiDpiScale();
			// lstAppIcons is filled by vUiDpiScale.
			gbOvenAutoPreheat.imgImage = lstAppIcons.Images[0];

			// The schedule opens on index 0, whose name comes from the DaysOfWeekSunday text, and
			// the first redraw fills all five rows for that day.
			nCurrentDay = 0;
			txtCurrentDay.Text = arszDaysOfWeek[nCurrentDay];
			vUpdateAutoPreheatView();
		}//End vInitialization


		/*-----------------------------------------------------------------------*/
		/** 	Method to set language of dialog										**/
		/*-----------------------------------------------------------------------*/
		private void vSetLanguage()
		{

			string szText = null;
			Exception err = null;

			szText = null;

			// A failed open only shows its message; each lookup below then fails inside szGetText
			// and falls back to its object id, so every control still gets some text.
			try
			{
				LanguageDBConnection.Open();
			}
			catch (Exception e1)
			{
				err = e1;
				MessageBox.Show(err.Message);
			}
	
			// The form's caption is looked up by the form's Name and used for the window title at
			// the end of this method.
			szText = szGetText(szLanguage, Name);

			// Each caption is keyed by its control's Name, so renaming a control changes which
			// database row supplies its text.
			gbOvenAutoPreheat.Text = szGetText(szLanguage, gbOvenAutoPreheat.Name);
			cbTimerEnabled.Text = szGetText(szLanguage, cbTimerEnabled.Name);
			cbOvenOff.Text = szGetText(szLanguage, cbOvenOff.Name);
			btnAcceptPreheat.Text = szGetText(szLanguage, btnAcceptPreheat.Name);
			lblAutoPreheat0.Text = szGetText(szLanguage, lblAutoPreheat0.Name);
			lblAutoPreheat1.Text = szGetText(szLanguage, lblAutoPreheat1.Name);
			lblAutoPreheat2.Text = szGetText(szLanguage, lblAutoPreheat2.Name);
			lblAutoPreheat3.Text = szGetText(szLanguage, lblAutoPreheat3.Name);
			lblAutoPreheat4.Text = szGetText(szLanguage, lblAutoPreheat4.Name);


			//Set the correct string for each day of the week
			arszDaysOfWeek[0] = szGetText(szLanguage, "DaysOfWeekSunday");
			// These keys are matched verbatim against ObjectId rows, so their spelling here must
			// match the database exactly; array order follows the day index used by nCurrentDay.
			arszDaysOfWeek[1] = szGetText(szLanguage, "DaysOfWeekMonday");
			arszDaysOfWeek[2] = szGetText(szLanguage, "DaysOfWeekTuseday");
			arszDaysOfWeek[3] = szGetText(szLanguage, "DaysOfWeekWednesday");
			arszDaysOfWeek[4] = szGetText(szLanguage, "DaysOfWeekThursday");
			arszDaysOfWeek[5] = szGetText(szLanguage, "DaysOfWeekFriday");
			arszDaysOfWeek[6] = szGetText(szLanguage, "DaysOfWeekSatarday");

			// Units go into fixed slots: 0 for the Celsius text, 1 for the Fahrenheit text,
			// matching the TempUnit choice in vInitialization.
			arszTempUnits[0] = szGetText(szLanguage, "TempUnitsC");
			arszTempUnits[1] = szGetText(szLanguage, "TempUnitsF");

			arszAutoTemp[0] = szGetText(szLanguage, "AutoTempHeatOff");
			arszAutoTemp[1] = szGetText(szLanguage, "AutoTempOvenOff");

			// Only the last reader opened by szGetText is held in the field; it is closed before
			// its connection.
			if((OLEDBReader != null) && (!OLEDBReader.IsClosed))
				OLEDBReader.Close();

			// Closing a connection that never opened has no effect, so this line is reached safely
			// in both the success and the failure case of the open above.
			LanguageDBConnection.Close();
			// Window title is the oven model, a dash, then the localized form caption.
			Text = clsOven.OvenModel + " - " + szText;

		}//End vSetLanguage

		/*-----------------------------------------------------------------------*/
		/** 	Return Text	to default language				**/
		/*-----------------------------------------------------------------------*/
		private string szGetText(string szLanguage, string szTextId)
		{
			string szText = null;

			try
			{
				// The language name becomes a bracketed column identifier with any ] doubled so it
				// cannot end the brackets early, while the object id goes in as a positional ?
				// parameter, where OleDb uses order and ignores the parameter name.
				OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "]]") + "] FROM "
					+ "UI_Languages" + " WHERE (" + "ObjectId"
					+ "= ?)", LanguageDBConnection);
				// Ids are stored with a 7: prefix, so asking for cbOvenOff looks up the row
				// 7:cbOvenOff.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "7:" + szTextId);

				OLEDBReader = OLEDBCommand.ExecuteReader();

				// Read's result is not checked: with no matching row or a null cell, GetString
				// throws and the catch returns the id itself.
				OLEDBReader.Read();

				szText = OLEDBReader.GetString(0);

			}
			catch (Exception)
			{
				// Fallback: the caller shows the raw id, such as DaysOfWeekMonday, instead of
				// failing.
				szText = szTextId;
			}

			return szText;
		}//End szGetText

		/*-----------------------------------------------------------------------*/
		/** Method to update the view in the UI with teh current Preheat data	**/
		/*-----------------------------------------------------------------------*/
		private void vUpdateAutoPreheatView()
		{
			int Min = 0;
			int Hr = 0;
			System.DateTime dtAuxTimer;
			Exception e1=null;
			Exception e2=null;
			Exception e3=null;
			Exception e4=null;
			Exception e5=null;
			short swValueToShow;

			//Enabled check box
			if(clsOven.AutoPreheatTimer[nCurrentDay].isEnabled)
				cbTimerEnabled.Checked = true;
			else
				cbTimerEnabled.Checked = false;

			// Rows 1 to 4 start disabled; row N+1 is re-enabled below only when row N has both a
			// time and a temperature, so rows fill top to bottom, while row 0 is never disabled
			// here. Setting cbTimerEnabled above also raises its CheckedChanged handler, which
			// writes the same flag back.
			dtpTime1.Enabled = false;
			txtPreheatValue1.Enabled = false;
			dtpTime2.Enabled = false;
			txtPreheatValue2.Enabled = false;
			dtpTime3.Enabled = false;
			txtPreheatValue3.Enabled = false;
			dtpTime3.Enabled = false;
			txtPreheatValue3.Enabled = false;
			dtpTime4.Enabled = false;
			txtPreheatValue4.Enabled = false;

			// A time of -1 marks an unused slot; such a row shows blank fields and never unlocks
			// the row after it.
			if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time)
			{
				// Blank rows use the quoted-space format, which prints a space in place of the
				// time, so the real format is restored before a time is shown.
				dtpTime0.CustomFormat = "HH:mm";
				//Preheat control value
				if(0 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp)
				{
					lblPreheat0Unit.Visible = false;
					txtPreheatValue0.Text = arszAutoTemp[0];
				}
				else if(6969 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp)
				{
					lblPreheat0Unit.Visible = false;
					txtPreheatValue0.Text = arszAutoTemp[1];
				}
				else if(-1 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp)
				{
					lblPreheat0Unit.Visible = false;
					txtPreheatValue0.Text = "";
				}
				else if(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp <= (clsOven.MaxTemp)
					&& clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp >= clsOven.MinFan)
				{

					// Plain temperatures are accepted only between clsOven.MinFan and
					// clsOven.MaxTemp inclusive, compared in the stored unit; the value is shown
					// converted with Module1.nLibUtilConvertToCelsius when TempUnit is false and
					// as stored otherwise.
					lblPreheat0Unit.Visible = true;
					if(!clsOven.TempUnit)
						swValueToShow = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp);
					else
						swValueToShow = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp;
					txtPreheatValue0.Text = System.Convert.ToString(swValueToShow);
				}
				else //ERROR!!!!!
				{
					// A temperature outside every known case is reset to -1 in the oven data
					// itself, so just viewing a day can change it; the time is kept and checked
					// below.
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp = -1;
					lblPreheat0Unit.Visible = false;
					txtPreheatValue0.Text = "";
				}

				//Now set time
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 3600;
				// Integer division splits the seconds: 27000 gives Hr 7 and Min 450 % 60 = 30,
				// shown as 07:30; any leftover seconds are dropped.
				Min = (clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 60);
				Min = Min % 60;

				// Catches times of a day or more and negatives other than -1: 86400 gives Hr 24,
				// and -60 gives Hr 0 but Min -1, because C# division and remainder keep the sign.
				if(Hr < 24 && Hr >= 0
					&& Min < 60
					&& Min >= 0 )
				{
					try
					{
						// Only the time of day matters; today's date is used because the picker
						// needs a full DateTime.
						dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day, Hr, Min, 0);
						dtpTime0.Value = dtAuxTimer;
						
					}
					catch(Exception e)
					{
						e1 = e;
						System.Windows.Forms.MessageBox.Show(e1.Message);
					}
				}
				else //ERROR!!!!
				{
					// An impossible time clears the whole slot to -1 in the oven data and reports
					// MSG_TIME_VALUE_ERROR; the empty slot stays where it is, since
					// vRearrangeTimer is only called by the clear buttons.
					txtPreheatValue0.Text = "";
					dtpTime0.CustomFormat = "' '";
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp = -1;
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time=-1;
					MessageBox.Show(Module1.szGetMessageText("MSG_TIME_VALUE_ERROR",szLanguage,szApplicationPath));
				}

				// The next row unlocks only when this slot still has a temperature after the
				// checks above; the sentinels 0 and 6969 count as set.
				if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp)
				{
					dtpTime1.Enabled = true;
					txtPreheatValue1.Enabled = true;
				}

			}
			else
			{
				// Unused slot: no temperature text, no unit label and a blank time.
				lblPreheat0Unit.Visible = false;
				txtPreheatValue0.Text = "";
				dtpTime0.CustomFormat = "' '";
			}

			// Row 1 repeats the row 0 logic for setpoint 1: time check, temperature
			// classification, time range check and unlocking of the next row.
			if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time)
			{
				dtpTime1.CustomFormat = "HH:mm";
				//Preheat control value
				if(0 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp)
				{
					lblPreheat1Unit.Visible = false;
					txtPreheatValue1.Text = arszAutoTemp[0];
				}
				else if(6969 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp)
				{
					lblPreheat1Unit.Visible = false;
					txtPreheatValue1.Text = arszAutoTemp[1];
				}
				else if(-1 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp)
				{
					lblPreheat1Unit.Visible = false;
					txtPreheatValue1.Text = "";
				}
				else if(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp <= (clsOven.MaxTemp)
					&& clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp >= clsOven.MinFan)
				{

					lblPreheat1Unit.Visible = true;
					if(!clsOven.TempUnit)
						swValueToShow = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp);
					else
						swValueToShow = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp;
					txtPreheatValue1.Text = System.Convert.ToString(swValueToShow);
				}
				else //ERROR!!!!!
				{
					// Same in-place reset to -1 as row 0, so the unlock test below fails for this
					// row.
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp = -1;
					lblPreheat1Unit.Visible = false;
					txtPreheatValue1.Text = "";
				}

				//Now set time
				Hr = (int)(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 3600);
				Min = (int)(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 60);
				Min = Min % 60;

				if(Hr < 24 && Hr >= 0
					&& Min < 60
					&& Min >= 0 )
				{
					try
					{
						dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day, Hr, Min, 0);
						dtpTime1.Value = dtAuxTimer;
					}
					catch(Exception e)
					{
						e2 = e;
						System.Windows.Forms.MessageBox.Show(e2.Message);
					}
				}
				else //ERROR!!!!
				{
					txtPreheatValue1.Text = "";
					dtpTime1.CustomFormat = "' '";
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp = -1;
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time=-1;
					MessageBox.Show(Module1.szGetMessageText("MSG_TIME_VALUE_ERROR",szLanguage,szApplicationPath));
				}

				// Row 2's controls were disabled at the top of this method; this is the only place
				// they are turned back on.
				if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp)
				{
					dtpTime2.Enabled = true;
					txtPreheatValue2.Enabled = true;
				}

			}
			else
			{
				lblPreheat1Unit.Visible = false;
				txtPreheatValue1.Text = "";
				dtpTime1.CustomFormat = "' '";
			}

			// Row 2 follows the same steps for setpoint 2.
			if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time)
			{
				dtpTime2.CustomFormat = "HH:mm";
				//Preheat control value
				if(0 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp)
				{
					lblPreheat2Unit.Visible = false;
					txtPreheatValue2.Text = arszAutoTemp[0];
				}
				else if(6969 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp)
				{
					lblPreheat2Unit.Visible = false;
					txtPreheatValue2.Text = arszAutoTemp[1];
				}
				else if(-1 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp)
				{
					lblPreheat2Unit.Visible = false;
					txtPreheatValue2.Text = "";
				}
				else if(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp <= (clsOven.MaxTemp)
					&& clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp >= clsOven.MinFan)
				{

					lblPreheat2Unit.Visible = true;
					if(!clsOven.TempUnit)
						swValueToShow = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp);
					else
						swValueToShow = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp;
					txtPreheatValue2.Text = System.Convert.ToString(swValueToShow);
				}
				else //ERROR!!!!!
				{
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp = -1;
					lblPreheat2Unit.Visible = false;
					txtPreheatValue2.Text = "";
				}

				//Now set time
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 60;
				Min = Min % 60;

				if(Hr < 24 && Hr >= 0
					&& Min < 60
					&& Min >= 0 )
				{
					try
					{
						dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day, Hr, Min, 0);
						dtpTime2.Value = dtAuxTimer;
					}
					catch(Exception e)
					{
						e3 = e;
						System.Windows.Forms.MessageBox.Show(e3.Message);
					}
				}
				else //ERROR!!!!
				{
					txtPreheatValue2.Text = "";
					dtpTime2.CustomFormat = "' '";
					// Both fields go to -1, making this slot count as unused on the next redraw.
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp = -1;
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time=-1;
					MessageBox.Show(Module1.szGetMessageText("MSG_TIME_VALUE_ERROR",szLanguage,szApplicationPath));
				}

				// Unlocks row 3 only when setpoint 2 is complete.
				if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp)
				{
					dtpTime3.Enabled = true;
					txtPreheatValue3.Enabled = true;
				}

			}
			else
			{
				lblPreheat2Unit.Visible = false;
				txtPreheatValue2.Text = "";
				dtpTime2.CustomFormat = "' '";
			}

			// Row 3 follows the same steps for setpoint 3.
			if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time)
			{
				dtpTime3.CustomFormat = "HH:mm";
				//Preheat control value
				if(0 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp)
				{
					lblPreheat3Unit.Visible = false;
					txtPreheatValue3.Text = arszAutoTemp[0];
				}
				else if(6969 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp)
				{
					lblPreheat3Unit.Visible = false;
					txtPreheatValue3.Text = arszAutoTemp[1];
				}
				else if(-1 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp)
				{
					lblPreheat3Unit.Visible = false;
					txtPreheatValue3.Text = "";
				}
				else if(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp <= (clsOven.MaxTemp)
					&& clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp >= clsOven.MinFan)
				{

					lblPreheat3Unit.Visible = true;
					if(!clsOven.TempUnit)
						swValueToShow = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp);
					else
						swValueToShow = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp;
					txtPreheatValue3.Text = System.Convert.ToString(swValueToShow);
				}
				else //ERROR!!!!!
				{
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp = -1;
					lblPreheat3Unit.Visible = false;
					txtPreheatValue3.Text = "";
				}
				//Now set time
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 60;
				Min = Min % 60;

				if(Hr < 24 && Hr >= 0
					&& Min < 60
					&& Min >= 0 )
				{
					try
					{
						dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day, Hr, Min, 0);
						dtpTime3.Value = dtAuxTimer;
					}
					catch(Exception e)
					{
						e4 = e;
						System.Windows.Forms.MessageBox.Show(e4.Message);
					}
				}
				else //ERROR!!!!
				{
					txtPreheatValue3.Text = "";
					dtpTime3.CustomFormat = "' '";
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp = -1;
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time=-1;
					MessageBox.Show(Module1.szGetMessageText("MSG_TIME_VALUE_ERROR",szLanguage,szApplicationPath));
				}

				// Unlocks row 4, the last row, only when setpoint 3 is complete.
				if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp)
				{
					dtpTime4.Enabled = true;
					txtPreheatValue4.Enabled = true;
				}

			}
			else
			{
				lblPreheat3Unit.Visible = false;
				txtPreheatValue3.Text = "";
				dtpTime3.CustomFormat = "' '";
			}

			// Row 4 is the last slot, so unlike the rows above it unlocks nothing after its
			// checks.
			if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time)
			{
				dtpTime4.CustomFormat = "HH:mm";
				//Preheat control value
				if(0 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp)
				{
					lblPreheat4Unit.Visible = false;
					txtPreheatValue4.Text = arszAutoTemp[0];
				}
				else if(6969 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp)
				{
					lblPreheat4Unit.Visible = false;
					txtPreheatValue4.Text = arszAutoTemp[1];
				}
				else if(-1 ==clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp)
				{
					lblPreheat4Unit.Visible = false;
					txtPreheatValue4.Text = "";
				}
				else if(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp <= (clsOven.MaxTemp)
					&& clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp >= clsOven.MinFan)
				{

					lblPreheat4Unit.Visible = true;
					if(!clsOven.TempUnit)
						swValueToShow = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp);
					else
						swValueToShow = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp;
					txtPreheatValue4.Text = System.Convert.ToString(swValueToShow);
				}
				else //ERROR!!!!!
				{
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp = -1;
					lblPreheat4Unit.Visible = false;
					txtPreheatValue4.Text = "";
				}

				//Now set time
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 60;
				Min = Min % 60;

				if(Hr < 24 && Hr >= 0
					&& Min < 60
					&& Min >= 0 )
				{
					try
					{
						dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day, Hr, Min, 0);
						dtpTime4.Value = dtAuxTimer;
					}
					catch(Exception e)
					{
						e5 = e;
						System.Windows.Forms.MessageBox.Show(e5.Message);
					}
				}
				else //ERROR!!!!
				{
					txtPreheatValue4.Text = "";
					dtpTime4.CustomFormat = "' '";
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp = -1;
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time=-1;
					MessageBox.Show(Module1.szGetMessageText("MSG_TIME_VALUE_ERROR",szLanguage,szApplicationPath));
				}

			}
			else
			{
				lblPreheat4Unit.Visible = false;
				txtPreheatValue4.Text = "";
				dtpTime4.CustomFormat = "' '";
			}

		}//End vUpdateAutoPreheatView

		/*-----------------------------------------------------------------------*/
		/** Method to check for duplicated time values							**/
		/*-----------------------------------------------------------------------*/
		private bool bIsTimeDuplicated (int lTime, int nIndex)
		{
			int i = 0;
			string szMessage = null;

			// Returns true when lTime is free and false, after showing a message, when another
			// slot of the current day already holds it; the slot at nIndex is skipped, so leaving
			// a picker with its own unchanged time passes.
			for(i = 0; i < 5; i++)
			{
				// Callers pass a time computed from a picker, which is never -1, so unused slots
				// cannot match. Example: slot 2 holds 25200 (07:00) and picker 0 is left at 07:00,
				// so i = 2 matches and false is returned.
				if ((lTime == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].time)&&(i!=nIndex))
				{
					szMessage = Module1.szGetMessageText("MSG_VALUE_IS_DUPLICATED",szLanguage,szApplicationPath);
					// A null from Module1.szGetMessageText falls back to the English text below.
					if(null == szMessage)
						szMessage = "Value is duplicated"; //Default valid
					MessageBox.Show(szMessage);
					return false;
				}
			}

			return true;

		}//bIsTimeDuplicated

		/*-----------------------------------------------------------------------*/
		/** Method to move the used time settings ahead of the unused ones		**/
		/*-----------------------------------------------------------------------*/
		private void vRearrangeTimer ()
		{
			int i = 0;
			int j = 0;
			int nTempTime;
			short swTempAutoTemp;

			// Moves used slots forward while keeping their relative order; it does not sort them
			// by time, and each time travels with its temperature. Example: [A, -1, B, -1, C]
			// becomes [A, B, -1, -1, C] at i = 1 and [A, B, C, -1, -1] at i = 2, and i = 3 finds
			// nothing later. Afterwards the used slots are contiguous from index 0, which the row
			// unlocking in vUpdateAutoPreheatView relies on.
			for (i=0;i<4;i++)
			{
				//If current time setting is invalid, find a valid one and swap
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].time)
				{
					//Find a a time setting that is valid
					for(j = i+1; j < 5; j++)
					{
						// Swapping with the first later used slot keeps the order, because every
						// slot between i and j is unused.
						if(-1 != clsOven.AutoPreheatTimer[nCurrentDay].setpoint[j].time)
						{
							nTempTime = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].time;
							clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].time = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[j].time;
							clsOven.AutoPreheatTimer[nCurrentDay].setpoint[j].time = nTempTime;

							swTempAutoTemp = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].temp;
							clsOven.AutoPreheatTimer[nCurrentDay].setpoint[i].temp = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[j].temp;
							clsOven.AutoPreheatTimer[nCurrentDay].setpoint[j].temp = swTempAutoTemp;
							// Stop at the first match; the remaining used slots move up on later
							// values of i.
							break;
						}
					} //End for
				} //End if current is invalid
			} //End for main

		}//vRearrangeTimer

		/*-----------------------------------------------------------------------*/
		/**	MAIN FORM FUNCTION USED TO SCALE THE CONTROLS TO EACH RESOLUTION **/
		/*-----------------------------------------------------------------------*/
		private void vUiDpiScale()
		{
	
			float fDpiScaleFactorY;
			float fDpiScaleFactorX;

			System.Drawing.Size UserSize = new Size();
			System.Drawing.Point UserLocation = new Point();

	
			// Get the horizontal and vertical scaling factors
			fDpiScaleFactorX = Module1.fGetHorizontalScale();
			// Module1 supplies separate X and Y factors; every size and location below is
			// multiplied by them and truncated by the int cast.
			fDpiScaleFactorY = Module1.fGetVerticalScale();
			
			//Form
			UserSize.Width = (int)(this.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.Size.Height* fDpiScaleFactorY);
			this.Size = UserSize;
			
			//Cancel button
			UserSize.Width = (int)(this.btnCancel.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnCancel.Size.Height * fDpiScaleFactorY);
			this.btnCancel.Size = UserSize;
			// The image is replaced by a resized copy, so its pixel size grows along with the
			// button instead of staying at design size.
			UserSize.Width = (int)(this.btnCancel.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnCancel.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnCancel.BackgroundImage = Module1.imgResizeImage(this.btnCancel.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnCancel.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnCancel.Location.Y * fDpiScaleFactorY);
			this.btnCancel.Location = UserLocation;
			
			//Clear Button 0
			UserSize.Width = (int)(this.btnClear0.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear0.Size.Height * fDpiScaleFactorY);
			this.btnClear0.Size = UserSize;
			UserSize.Width = (int)(this.btnClear0.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear0.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnClear0.BackgroundImage = Module1.imgResizeImage(this.btnClear0.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnClear0.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnClear0.Location.Y * fDpiScaleFactorY);
			this.btnClear0.Location = UserLocation;

			//Clear button1
			UserSize.Width = (int)(this.btnClear1.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear1.Size.Height * fDpiScaleFactorY);
			this.btnClear1.Size = UserSize;
			UserSize.Width = (int)(this.btnClear1.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear1.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnClear1.BackgroundImage = Module1.imgResizeImage(this.btnClear1.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnClear1.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnClear1.Location.Y * fDpiScaleFactorY);
			this.btnClear1.Location = UserLocation;

			//btnClear2
			UserSize.Width = (int)(this.btnClear2.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear2.Size.Height * fDpiScaleFactorY);
			this.btnClear2.Size = UserSize;
			UserSize.Width = (int)(this.btnClear2.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear2.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnClear2.BackgroundImage = Module1.imgResizeImage(this.btnClear2.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnClear2.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnClear2.Location.Y * fDpiScaleFactorY);
			this.btnClear2.Location = UserLocation;

			//btnClear3
			UserSize.Width = (int)(this.btnClear3.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear3.Size.Height * fDpiScaleFactorY);
			this.btnClear3.Size = UserSize;
			UserSize.Width = (int)(this.btnClear3.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear3.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnClear3.BackgroundImage = Module1.imgResizeImage(this.btnClear3.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnClear3.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnClear3.Location.Y * fDpiScaleFactorY);
			this.btnClear3.Location = UserLocation;

			//btnClear4
			UserSize.Width = (int)(this.btnClear4.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear4.Size.Height * fDpiScaleFactorY);
			this.btnClear4.Size = UserSize;
			UserSize.Width = (int)(this.btnClear4.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnClear4.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnClear4.BackgroundImage = Module1.imgResizeImage(this.btnClear4.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnClear4.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnClear4.Location.Y * fDpiScaleFactorY);
			this.btnClear4.Location = UserLocation;

			//btnNextDay
			UserSize.Width = (int)(this.btnNextDay.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnNextDay.Size.Height * fDpiScaleFactorY);
			this.btnNextDay.Size = UserSize;
			UserSize.Width = (int)(this.btnNextDay.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnNextDay.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnNextDay.BackgroundImage = Module1.imgResizeImage(this.btnNextDay.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnNextDay.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnNextDay.Location.Y * fDpiScaleFactorY);
			this.btnNextDay.Location = UserLocation;

			//btnPrevDay
			UserSize.Width = (int)(this.btnPrevDay.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnPrevDay.Size.Height * fDpiScaleFactorY);
			this.btnPrevDay.Size = UserSize;
			UserSize.Width = (int)(this.btnPrevDay.BackgroundImage.Width* fDpiScaleFactorX);
			UserSize.Height = (int)(this.btnPrevDay.BackgroundImage.Height * fDpiScaleFactorY);
			this.btnPrevDay.BackgroundImage = Module1.imgResizeImage(this.btnPrevDay.BackgroundImage, UserSize.Width, UserSize.Height);
			UserLocation.X = (int)(this.btnPrevDay.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.btnPrevDay.Location.Y * fDpiScaleFactorY);
			this.btnPrevDay.Location = UserLocation;

			//lblAutoPreheat0
			UserSize.Width = (int)(this.lblAutoPreheat0.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblAutoPreheat0.Size.Height * fDpiScaleFactorY);
			this.lblAutoPreheat0.Size = UserSize;
			UserLocation.X = (int)(this.lblAutoPreheat0.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblAutoPreheat0.Location.Y * fDpiScaleFactorY);
			this.lblAutoPreheat0.Location = UserLocation;

			//lblAutoPreheat1
			UserSize.Width = (int)(this.lblAutoPreheat1.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblAutoPreheat1.Size.Height * fDpiScaleFactorY);
			this.lblAutoPreheat1.Size = UserSize;
			UserLocation.X = (int)(this.lblAutoPreheat1.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblAutoPreheat1.Location.Y * fDpiScaleFactorY);
			this.lblAutoPreheat1.Location = UserLocation;
			
			//lblAutoPreheat2
			UserSize.Width = (int)(this.lblAutoPreheat2.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblAutoPreheat2.Size.Height * fDpiScaleFactorY);
			this.lblAutoPreheat2.Size = UserSize;
			UserLocation.X = (int)(this.lblAutoPreheat2.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblAutoPreheat2.Location.Y * fDpiScaleFactorY);
			this.lblAutoPreheat2.Location = UserLocation;

			//lblAutoPreheat3
			UserSize.Width = (int)(this.lblAutoPreheat3.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblAutoPreheat3.Size.Height * fDpiScaleFactorY);
			this.lblAutoPreheat3.Size = UserSize;
			UserLocation.X = (int)(this.lblAutoPreheat3.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblAutoPreheat3.Location.Y * fDpiScaleFactorY);
			this.lblAutoPreheat3.Location = UserLocation;

			//lblAutoPreheat4
			UserSize.Width = (int)(this.lblAutoPreheat4.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblAutoPreheat4.Size.Height * fDpiScaleFactorY);
			this.lblAutoPreheat4.Size = UserSize;
			UserLocation.X = (int)(this.lblAutoPreheat4.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblAutoPreheat4.Location.Y * fDpiScaleFactorY);
			this.lblAutoPreheat4.Location = UserLocation;

			//lblPreheat0Unit
			UserSize.Width = (int)(this.lblPreheat0Unit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheat0Unit.Size.Height * fDpiScaleFactorY);
			this.lblPreheat0Unit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheat0Unit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheat0Unit.Location.Y * fDpiScaleFactorY);
			this.lblPreheat0Unit.Location = UserLocation;

			//lblPreheat1Unit
			UserSize.Width = (int)(this.lblPreheat1Unit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheat1Unit.Size.Height * fDpiScaleFactorY);
			this.lblPreheat1Unit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheat1Unit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheat1Unit.Location.Y * fDpiScaleFactorY);
			this.lblPreheat1Unit.Location = UserLocation; 

			//lblPreheat2Unit
			UserSize.Width = (int)(this.lblPreheat2Unit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheat2Unit.Size.Height * fDpiScaleFactorY);
			this.lblPreheat2Unit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheat2Unit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheat2Unit.Location.Y * fDpiScaleFactorY);
			this.lblPreheat2Unit.Location = UserLocation; 

			//lblPreheat3Unit
			UserSize.Width = (int)(this.lblPreheat3Unit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheat3Unit.Size.Height * fDpiScaleFactorY);
			this.lblPreheat3Unit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheat3Unit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheat3Unit.Location.Y * fDpiScaleFactorY);
			this.lblPreheat3Unit.Location = UserLocation; 

			//lblPreheat4Unit
			UserSize.Width = (int)(this.lblPreheat4Unit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheat4Unit.Size.Height * fDpiScaleFactorY);
			this.lblPreheat4Unit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheat4Unit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheat4Unit.Location.Y * fDpiScaleFactorY);
			this.lblPreheat4Unit.Location = UserLocation; 

			//lblPreheatUnit
			UserSize.Width = (int)(this.lblPreheatUnit.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lblPreheatUnit.Size.Height * fDpiScaleFactorY);
			this.lblPreheatUnit.Size = UserSize;
			UserLocation.X = (int)(this.lblPreheatUnit.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.lblPreheatUnit.Location.Y * fDpiScaleFactorY);
			this.lblPreheatUnit.Location = UserLocation;

			//cbOvenOff
			UserLocation.X = (int)(this.cbOvenOff.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.cbOvenOff.Location.Y * fDpiScaleFactorY);
			this.cbOvenOff.Location = UserLocation;

			//cbTimerEnabled
			UserLocation.X = (int)(this.cbTimerEnabled.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.cbTimerEnabled.Location.Y * fDpiScaleFactorY);
			this.cbTimerEnabled.Location = UserLocation;

			//pnlEditPreheat
			UserSize.Width = (int)(this.pnlEditPreheat.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.pnlEditPreheat.Size.Height * fDpiScaleFactorY);
			this.pnlEditPreheat.Size = UserSize;

			//dtpTime0				
			UserSize.Width = (int)(this.dtpTime0.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.dtpTime0.Size.Height * fDpiScaleFactorY);
			this.dtpTime0.Size = UserSize;
			UserLocation.X = (int)(this.dtpTime0.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.dtpTime0.Location.Y * fDpiScaleFactorY);
			this.dtpTime0.Location = UserLocation;

			//dtpTime1
			UserSize.Width = (int)(this.dtpTime1.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.dtpTime1.Size.Height * fDpiScaleFactorY);
			this.dtpTime1.Size = UserSize;
			UserLocation.X = (int)(this.dtpTime1.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.dtpTime1.Location.Y * fDpiScaleFactorY);
			this.dtpTime1.Location = UserLocation;

			//dtpTime2
			UserSize.Width = (int)(this.dtpTime2.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.dtpTime2.Size.Height * fDpiScaleFactorY);
			this.dtpTime2.Size = UserSize;
			UserLocation.X = (int)(this.dtpTime2.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.dtpTime2.Location.Y * fDpiScaleFactorY);
			this.dtpTime2.Location = UserLocation;

			//dtpTime3
			UserSize.Width = (int)(this.dtpTime3.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.dtpTime3.Size.Height * fDpiScaleFactorY);
			this.dtpTime3.Size = UserSize;
			UserLocation.X = (int)(this.dtpTime3.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.dtpTime3.Location.Y * fDpiScaleFactorY);
			this.dtpTime3.Location = UserLocation;

			//dtpTime4
			UserSize.Width = (int)(this.dtpTime4.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.dtpTime4.Size.Height * fDpiScaleFactorY);
			this.dtpTime4.Size = UserSize;
			UserLocation.X = (int)(this.dtpTime4.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.dtpTime4.Location.Y * fDpiScaleFactorY);
			this.dtpTime4.Location = UserLocation;

			//txtCurrentDay
			UserSize.Width = (int)(this.txtCurrentDay.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtCurrentDay.Size.Height * fDpiScaleFactorY);
			this.txtCurrentDay.Size = UserSize;
			UserLocation.X = (int)(this.txtCurrentDay.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtCurrentDay.Location.Y * fDpiScaleFactorY);
			this.txtCurrentDay.Location = UserLocation;

			//txtPreheatValue0
			UserSize.Width = (int)(this.txtPreheatValue0.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtPreheatValue0.Size.Height * fDpiScaleFactorY);
			this.txtPreheatValue0.Size = UserSize;
			UserLocation.X = (int)(this.txtPreheatValue0.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtPreheatValue0.Location.Y * fDpiScaleFactorY);
			this.txtPreheatValue0.Location = UserLocation;

			//txtPreheatValue1
			UserSize.Width = (int)(this.txtPreheatValue1.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtPreheatValue1.Size.Height * fDpiScaleFactorY);
			this.txtPreheatValue1.Size = UserSize;
			UserLocation.X = (int)(this.txtPreheatValue1.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtPreheatValue1.Location.Y * fDpiScaleFactorY);
			this.txtPreheatValue1.Location = UserLocation;

			//txtPreheatValue2
			UserSize.Width = (int)(this.txtPreheatValue2.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtPreheatValue2.Size.Height * fDpiScaleFactorY);
			this.txtPreheatValue2.Size = UserSize;
			UserLocation.X = (int)(this.txtPreheatValue2.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtPreheatValue2.Location.Y * fDpiScaleFactorY);
			this.txtPreheatValue2.Location = UserLocation;

			//txtPreheatValue3
			UserSize.Width = (int)(this.txtPreheatValue3.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtPreheatValue3.Size.Height * fDpiScaleFactorY);
			this.txtPreheatValue3.Size = UserSize;
			UserLocation.X = (int)(this.txtPreheatValue3.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtPreheatValue3.Location.Y * fDpiScaleFactorY);
			this.txtPreheatValue3.Location = UserLocation;

			//txtPreheatValue4
			UserSize.Width = (int)(this.txtPreheatValue4.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.txtPreheatValue4.Size.Height * fDpiScaleFactorY);
			this.txtPreheatValue4.Size = UserSize;
			UserLocation.X = (int)(this.txtPreheatValue4.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.txtPreheatValue4.Location.Y * fDpiScaleFactorY);
			this.txtPreheatValue4.Location = UserLocation;

			//gbOvenAutoPreheat
			UserSize.Width = (int)(this.gbOvenAutoPreheat.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.gbOvenAutoPreheat.Size.Height * fDpiScaleFactorY);
			this.gbOvenAutoPreheat.Size = UserSize;
			UserLocation.X = (int)(this.gbOvenAutoPreheat.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.gbOvenAutoPreheat.Location.Y * fDpiScaleFactorY);
			this.gbOvenAutoPreheat.Location = UserLocation;
			
			//gbTimers
			UserSize.Width = (int)(this.gbTimers.Size.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.gbTimers.Size.Height * fDpiScaleFactorY);
			this.gbTimers.Size = UserSize;
			UserLocation.X = (int)(this.gbTimers.Location.X * fDpiScaleFactorX);
			UserLocation.Y = (int)(this.gbTimers.Location.Y * fDpiScaleFactorY);
			this.gbTimers.Location = UserLocation;

			//lstAppIcons
			UserSize.Width = (int)(this.lstAppIcons.ImageSize.Width * fDpiScaleFactorX);
			UserSize.Height = (int)(this.lstAppIcons.ImageSize.Height * fDpiScaleFactorY);
			this.lstAppIcons.ImageSize = UserSize;

			// Copies every buffered image in order, so indices match lstAppIconsBuff; index 0
			// becomes the group box image in vInitialization.
			for(int i = 0; i < this.lstAppIconsBuff.Images.Count; i++)
			{
				lstAppIcons.Images.Add(Module1.imgResizeImage(lstAppIconsBuff.Images[i],UserSize.Width,UserSize.Height));
			}

			//btnAcceptPreheat
			//No rescale or reposition needed because auto adjust feature
			//nudPreheatValue
			//No rescale or reposition needed because auto adjust feature

		}//End vUiDpiScale

		/*-----------------------------------------------------------------------*/
		/**	Event that processing the clicking of the NEXT DAY button * */
		/*-----------------------------------------------------------------------*/
		private void btnNextDay_Click(object sender, System.EventArgs e)
		{
			// No wrap-around: on the last day the click does nothing. These buttons sit inside
			// gbOvenAutoPreheat, which is disabled while the editor panel is open, so the day
			// cannot change in the middle of an edit.
			if(nCurrentDay < arszDaysOfWeek.Length-1)
			{
				nCurrentDay++;
				txtCurrentDay.Text = arszDaysOfWeek[nCurrentDay];
				// The redraw reads the new day's slots and may reset invalid stored values of that
				// day to -1.
				vUpdateAutoPreheatView();
			}
		}//End btnNextDay_Click

		/*-----------------------------------------------------------------------*/
		/**	Event that processing the clicking of the PREVIOUS DAY button * */
		/*-----------------------------------------------------------------------*/
		private void btnPrevDay_Click(object sender, System.EventArgs e)
		{
			// Stops at index 0, again without wrap-around.
			if(nCurrentDay > 0)
			{
				nCurrentDay--;
				txtCurrentDay.Text = arszDaysOfWeek[nCurrentDay];
				vUpdateAutoPreheatView();

			}		
		}//End btnPrevDay_Click

		/*-----------------------------------------------------------------------*/
		/** Event that gets called when the user press the clear button	  **/
		/*-----------------------------------------------------------------------*/
		private void btnClear0_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The matching dtpTime0_Leave returns early while this button has focus, so pressing
			// clear on a row being edited discards the picker's value instead of
			// duplicate-checking or storing it.
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp = -1;
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time = -1;

			// Compacting pulls later setpoints up; clearing slot 1 of [A, B, C, -1, -1] leaves [A,
			// C, -1, -1, -1].
			vRearrangeTimer();

			// Redraw after compaction so every row's text, format and enabled state match the new
			// slot order.
			vUpdateAutoPreheatView();
		}

		/*-----------------------------------------------------------------------*/
		/** Event that gets called when the user press the clear button	  **/
		/*-----------------------------------------------------------------------*/
		private void btnClear1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same as btnClear0 for setpoint 1; any later used slots shift up by one.
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp = -1 ;
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time = -1 ;

			vRearrangeTimer();

			vUpdateAutoPreheatView();
		}

		/*-----------------------------------------------------------------------*/
		/** Event that gets called when the user press the clear button	  **/
		/*-----------------------------------------------------------------------*/
		private void btnClear2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same clear-and-compact steps for setpoint 2.
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp = -1 ;
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time = -1 ;

			vRearrangeTimer();

			vUpdateAutoPreheatView();
		}

		/*-----------------------------------------------------------------------*/
		/** Event that gets called when the user press the clear button	  **/
		/*-----------------------------------------------------------------------*/
		private void btnClear3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same clear-and-compact steps for setpoint 3.
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp = -1 ;
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time = -1 ;

			vRearrangeTimer();

			vUpdateAutoPreheatView();
		}

		/*-----------------------------------------------------------------------*/
		/** Event that gets called when the user press the clear button	  **/
		/*-----------------------------------------------------------------------*/
		private void btnClear4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Setpoint 4 is the last slot, so compaction after clearing it moves nothing.
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp = -1 ;
			clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time = -1 ;

			vRearrangeTimer();

			vUpdateAutoPreheatView();
		}

		/*-----------------------------------------------------------------------*/
		/** To limit the temperature value 										**/
		/*-----------------------------------------------------------------------*/
		private void txtPreheatValue0_Enter(object sender, System.EventArgs e)
		{
			bool bTempUnit = true;
			short swTempToSave = 0;

			//Don't open the editor if the value is not used
			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time)
			{
				// Moving focus to the group box takes it off the text box, so pnlEditPreheat does
				// not open for a slot with no time.
				gbOvenAutoPreheat.Focus();
			}
			else
			{	
				// Remembers the slot for btnAcceptPreheat_Click.
				nCurrentPreheat = 0;
				System.Drawing.Point UserLocation = new Point();

				//Placing the edit panel window
				UserLocation.X = txtPreheatValue0.Location.X ;
				// Y adds both group box offsets because the text box sits inside gbTimers inside
				// gbOvenAutoPreheat while the panel is a direct child of the form; X uses only the
				// text box's own X. At design size row 0 gives Y = 19 + 12 + 78 = 109.
				UserLocation.Y = txtPreheatValue0.Location.Y + gbOvenAutoPreheat.Location.Y + gbTimers.Location.Y;

				pnlEditPreheat.Location = UserLocation;
				pnlEditPreheat.Visible = true;

				// Disabling the outer group leaves only the panel usable; its OK button is the
				// only control that enables the group again.
				gbOvenAutoPreheat.Enabled = false;

				if(6969 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp)
				{
					// Oven-off slot: checking the box also disables the spin box through
					// cbOvenOff_CheckedChanged, and the spin box shows 0.
					cbOvenOff.Checked = true;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = false;
				}
				else if(0 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp ||
					-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp
					)
				{
					// Stored 0 and -1 both open with 0 in the spin box, so accepting without a
					// change stores 0.
					cbOvenOff.Checked = false;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = true;
				}
				else
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Enabled = true;
					// Any other stored value is shown in the display unit; bTempUnit is always
					// true, so the else-if branch is simply the TempUnit true case. The shown
					// value must fit the spin box's 0..600 range.
					if(!clsOven.TempUnit)			
						nudPreheatValue.Value = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp);
					else if(bTempUnit == clsOven.TempUnit)
						nudPreheatValue.Value = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].temp;
				}
			}

		}//txtPreheatValue0_Enter

		/*-----------------------------------------------------------------------*/
		/** To limit the temperature value 										**/
		/*-----------------------------------------------------------------------*/
		private void txtPreheatValue1_Enter(object sender, System.EventArgs e)
		{
			bool bTempUnit = true; 
			short swTempToSave = 0;

			//Don't open the editor if the value is not used
			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time)
			{
				gbOvenAutoPreheat.Focus();
			}
			else
			{
				// Same editor flow as txtPreheatValue0_Enter, for setpoint 1.
				nCurrentPreheat = 1;
				System.Drawing.Point UserLocation = new Point();

				//Placing the edit panel window
				UserLocation.X = txtPreheatValue1.Location.X ;
				// At design size row 1 gives Y = 60 + 12 + 78 = 150.
				UserLocation.Y = txtPreheatValue1.Location.Y + gbOvenAutoPreheat.Location.Y + gbTimers.Location.Y;

				pnlEditPreheat.Location = UserLocation;
				pnlEditPreheat.Visible = true;

				gbOvenAutoPreheat.Enabled = false;

				if(6969 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp)
				{
					cbOvenOff.Checked = true;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = false;
				}
				else if(0 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp ||
					-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp
					)
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = true;
				}
				else
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Enabled = true;
					if(!clsOven.TempUnit)			
						nudPreheatValue.Value = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp);
					else if(bTempUnit == clsOven.TempUnit)
						nudPreheatValue.Value = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].temp;
				}
			}
		}//txtPreheatValue1_Enter

		/*-----------------------------------------------------------------------*/
		/** To limit the temperature value 										**/
		/*-----------------------------------------------------------------------*/
		private void txtPreheatValue2_Enter(object sender, System.EventArgs e)
		{
			bool bTempUnit = true;
			short swTempToSave = 0;

			//Don't open the editor if the value is not used
			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time)
			{
				gbOvenAutoPreheat.Focus();
			}
			else
			{
				// Same editor flow, for setpoint 2.
				nCurrentPreheat = 2;
				System.Drawing.Point UserLocation = new Point();

				//Placing the edit panel window
				UserLocation.X = txtPreheatValue2.Location.X ;
				// At design size row 2 gives Y = 101 + 90 = 191.
				UserLocation.Y = txtPreheatValue2.Location.Y + gbOvenAutoPreheat.Location.Y + gbTimers.Location.Y;

				pnlEditPreheat.Location = UserLocation;
				pnlEditPreheat.Visible = true;

				gbOvenAutoPreheat.Enabled = false;

				if(6969 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp)
				{
					cbOvenOff.Checked = true;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = false;
				}
				else if(0 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp ||
					-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp
					)
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = true;
				}
				else
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Enabled = true;
					if(!clsOven.TempUnit)			
						nudPreheatValue.Value = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp);
					else if(bTempUnit == clsOven.TempUnit)
						nudPreheatValue.Value = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].temp;
				}
			}
		}//txtPreheatValue2_Enter

		/*-----------------------------------------------------------------------*/
		/** To limit the temperature value 										**/
		/*-----------------------------------------------------------------------*/
		private void txtPreheatValue3_Enter(object sender, System.EventArgs e)
		{
			bool bTempUnit = true;
			short swTempToSave = 0;

			//Don't open the editor if the value is not used
			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time)
			{
				gbOvenAutoPreheat.Focus();
			}
			else
			{
				// Same editor flow, for setpoint 3.
				nCurrentPreheat = 3;
				System.Drawing.Point UserLocation = new Point();

				//Placing the edit panel window
				UserLocation.X = txtPreheatValue3.Location.X ;
				// At design size row 3 gives Y = 142 + 90 = 232.
				UserLocation.Y = txtPreheatValue3.Location.Y + gbOvenAutoPreheat.Location.Y + gbTimers.Location.Y;

				pnlEditPreheat.Location = UserLocation;
				pnlEditPreheat.Visible = true;

				gbOvenAutoPreheat.Enabled = false;

				if(6969 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp)
				{
					cbOvenOff.Checked = true;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = false;
				}
				else if(0 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp ||
					-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp
					)
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = true;
				}
				else
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Enabled = true;
					if(!clsOven.TempUnit)			
						nudPreheatValue.Value = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp);
					else if(bTempUnit == clsOven.TempUnit)
						nudPreheatValue.Value = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].temp;
				}
			}
		}//txtPreheatValue3_Enter

		/*-----------------------------------------------------------------------*/
		/** To limit the temperature value 										**/
		/*-----------------------------------------------------------------------*/
		private void txtPreheatValue4_Enter(object sender, System.EventArgs e)
		{
			bool bTempUnit = true;
			short swTempToSave = 0;

			//Don't open the editor if the value is not used
			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time)
			{
				gbOvenAutoPreheat.Focus();
			}
			else
			{
				// Same editor flow, for setpoint 4.
				nCurrentPreheat = 4;
				System.Drawing.Point UserLocation = new Point();

				//Placing the edit panel window
				UserLocation.X = txtPreheatValue4.Location.X ;
				// At design size row 4 gives Y = 184 + 90 = 274.
				UserLocation.Y = txtPreheatValue4.Location.Y + gbOvenAutoPreheat.Location.Y + gbTimers.Location.Y;

				pnlEditPreheat.Location = UserLocation;
				pnlEditPreheat.Visible = true;

				gbOvenAutoPreheat.Enabled = false;

				if(6969 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp)
				{
					cbOvenOff.Checked = true;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = false;
				}
				else if(0 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp ||
					-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp
					)
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Value = swTempToSave;
					nudPreheatValue.Enabled = true;
				}
				else
				{
					cbOvenOff.Checked = false;
					nudPreheatValue.Enabled = true;
					if(!clsOven.TempUnit)			
						nudPreheatValue.Value = (short)Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp);
					else if(bTempUnit == clsOven.TempUnit)
						nudPreheatValue.Value = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].temp;
				}
			}
		}//txtPreheatValue4_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes when the Timer control has the focus		**/
		/**		in order to capture the user input only					        **/
		/*-----------------------------------------------------------------------*/
		private void dtpTime0_Enter(object sender, System.EventArgs e)
		{
			// Switching to the real format first makes a blank picker show a time as soon as it
			// gets focus.
			dtpTime0.CustomFormat = "HH:mm";
			int Min; 
			System.DateTime dtAuxTimer;
			int Hr;

			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time)
			{
				// An unused slot starts the picker at 00:00 on today's date; nothing is stored
				// until the picker loses focus.
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,0,0,0);
				dtpTime0.Value = dtAuxTimer;
			}
			else
			{
				// A used slot reloads its stored seconds, so 47100 gives 13:05; the value here
				// either passed the range check in vUpdateAutoPreheatView or came from a picker.
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 60;
				Min = Min % 60;
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
				dtpTime0.Value = dtAuxTimer;
			}

		}//dtpTime0_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes when the Timer control has the focus		**/
		/**		in order to capture the user input only					        **/
		/*-----------------------------------------------------------------------*/
		private void dtpTime1_Enter(object sender, System.EventArgs e)
		{
			// Same load step for picker 1 and setpoint 1.
			dtpTime1.CustomFormat = "HH:mm";
			int Min; 
			System.DateTime dtAuxTimer;
			int Hr;

			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time)
			{
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,0,0,0);
				dtpTime1.Value = dtAuxTimer;
			}
			else
			{
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 60;
				Min = Min % 60;
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
				dtpTime1.Value = dtAuxTimer;
			}

		}//dtpTime1_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes when the Timer control has the focus		**/
		/**		in order to capture the user input only					        **/
		/*-----------------------------------------------------------------------*/
		private void dtpTime2_Enter(object sender, System.EventArgs e)
		{
			// Same load step for picker 2 and setpoint 2.
			dtpTime2.CustomFormat = "HH:mm";
			int Min; 
			System.DateTime dtAuxTimer;
			int Hr;

			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time)
			{
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,0,0,0);
				dtpTime2.Value = dtAuxTimer;
			}
			else
			{
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 60;
				Min = Min % 60;
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
				dtpTime2.Value = dtAuxTimer;
			}

		}//dtpTime2_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes when the Timer control has the focus		**/
		/**		in order to capture the user input only					        **/
		/*-----------------------------------------------------------------------*/
		private void dtpTime3_Enter(object sender, System.EventArgs e)
		{
			// Same load step for picker 3 and setpoint 3.
			dtpTime3.CustomFormat = "HH:mm";
			int Min; 
			System.DateTime dtAuxTimer;
			int Hr;

			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time)
			{
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,0,0,0);
				dtpTime3.Value = dtAuxTimer;
			}
			else
			{
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 60;
				Min = Min % 60;
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
				dtpTime3.Value = dtAuxTimer;
			}

		}//dtpTime3_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes when the Timer control has the focus		**/
		/**		in order to capture the user input only					        **/
		/*-----------------------------------------------------------------------*/
		private void dtpTime4_Enter(object sender, System.EventArgs e)
		{
			// Same load step for picker 4 and setpoint 4.
			dtpTime4.CustomFormat = "HH:mm";
			int Min; 
			System.DateTime dtAuxTimer;
			int Hr;

			if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time)
			{
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,0,0,0);
				dtpTime4.Value = dtAuxTimer;
			}
			else
			{
				Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 3600;
				Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 60;
				Min = Min % 60;
				dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
				dtpTime4.Value = dtAuxTimer;
			}
		}//dtpTime4_Enter

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes focus events							**/
		/*-----------------------------------------------------------------------*/
		private void dtpTime0_Leave(object sender, System.EventArgs e)
		{
			int Seconds = 0;
			int Min=0;
			int Hr= 0;
			System.DateTime dtAuxTimer;

			//we need this or it will not let the user to leave the control
			if(btnClear0.Focused)
				return;

			// Seconds after midnight from the picker's hour and minute: 13:05 gives 13*3600 + 5*60
			// = 47100; the picker's seconds are ignored.
			Seconds = dtpTime0.Value.Hour*60*60+dtpTime0.Value.Minute*60;

			//Check for duplicated time
			if(!bIsTimeDuplicated(Seconds,0))
			{
				// On a duplicate nothing is stored: an unused slot goes back to blank and a used
				// one shows its stored time again.
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time)
				{
					dtpTime0.CustomFormat = "' '";
				}
				else
				{
					Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 3600;
					Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time / 60;
					Min = Min % 60;
					dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
					dtpTime0.Value = dtAuxTimer;
				}
			}
			else
			{
				// A new time is stored at once; for a slot that was unused its temperature stays
				// -1, so the next row stays locked until a temperature is accepted and the view is
				// redrawn.
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[0].time = Seconds;

			}

		}//dtpTime0_Leave

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes focus events							**/
		/*-----------------------------------------------------------------------*/
		private void dtpTime1_Leave(object sender, System.EventArgs e)
		{
			int Seconds = 0;
			int Min=0;
			int Hr= 0;
			System.DateTime dtAuxTimer;

			//we need this or it will not let the user to leave the control
			if(btnClear1.Focused)
				return;

			// Same store step for setpoint 1; the duplicate check skips index 1 itself.
			Seconds = dtpTime1.Value.Hour*60*60+dtpTime1.Value.Minute*60;

			//Check for duplicated time
			if(!bIsTimeDuplicated(Seconds,1))
			{
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time)
				{
					dtpTime1.CustomFormat = "' '";
				}
				else
				{
					Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 3600;
					Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time / 60;
					Min = Min % 60;
					dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
					dtpTime1.Value = dtAuxTimer;
				}
			}
			else
			{
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[1].time = Seconds;
			}

		}//dtpTime1_Leave

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes focus events							**/
		/*-----------------------------------------------------------------------*/
		private void dtpTime2_Leave(object sender, System.EventArgs e)
		{
			int Seconds = 0;
			int Min=0;
			int Hr= 0;
			System.DateTime dtAuxTimer;

			//we need this or it will not let the user to leave the control
			if(btnClear2.Focused)
				return;

			// Same store step for setpoint 2.
			Seconds = dtpTime2.Value.Hour*60*60+dtpTime2.Value.Minute*60;

			//Check for duplicated time
			if(!bIsTimeDuplicated(Seconds,2))
			{
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time)
				{
					dtpTime2.CustomFormat = "' '";
				}
				else
				{
					Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 3600;
					Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time / 60;
					Min = Min % 60;
					dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
					dtpTime2.Value = dtAuxTimer;
				}
			}
			else
			{
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[2].time = Seconds;
			}

		}//dtpTime2_Leave

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes focus events							**/
		/*-----------------------------------------------------------------------*/
		private void dtpTime3_Leave(object sender, System.EventArgs e)
		{
			int Seconds = 0;
			int Min=0;
			int Hr= 0;
			System.DateTime dtAuxTimer;

			//we need this or it will not let the user to leave the control
			if(btnClear3.Focused)
				return;

			// Same store step for setpoint 3.
			Seconds = dtpTime3.Value.Hour*60*60+dtpTime3.Value.Minute*60;

			//Check for duplicated time
			if(!bIsTimeDuplicated(Seconds,3))
			{
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time)
				{
					dtpTime3.CustomFormat = "' '";
				}
				else
				{
					Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 3600;
					Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time / 60;
					Min = Min % 60;
					dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
					dtpTime3.Value = dtAuxTimer;
				}
			}
			else
			{
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[3].time = Seconds;
			}

		}//dtpTime3_Leave

		/*-----------------------------------------------------------------------*/
		/** MAIN event that processes focus events							**/
		/*-----------------------------------------------------------------------*/
		private void dtpTime4_Leave(object sender, System.EventArgs e)
		{
			int Seconds = 0;
			int Min=0;
			int Hr= 0;
			System.DateTime dtAuxTimer;

			//we need this or it will not let the user to leave the control
			if(btnClear4.Focused)
				return;

			// Same store step for setpoint 4.
			Seconds = dtpTime4.Value.Hour*60*60+dtpTime4.Value.Minute*60;

			//Check for duplicated time
			if(!bIsTimeDuplicated(Seconds,4))
			{
				if(-1 == clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time)
				{
					dtpTime4.CustomFormat = "' '";
				}
				else
				{
					Hr = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 3600;
					Min = clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time / 60;
					Min = Min % 60;
					dtAuxTimer = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,Hr,Min,0);
					dtpTime4.Value = dtAuxTimer;
				}
			}
			else
			{
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[4].time = Seconds;
			}
		}//dtpTime4_Leave

		/*-----------------------------------------------------------------------*/
		/**	Event that checkes for the enabled checkbox to change its value * */
		/*-----------------------------------------------------------------------*/
		private void cbTimerEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes straight to the current day; the assignment in vUpdateAutoPreheatView also
			// raises this handler, which then only writes back the value it just read.
			clsOven.AutoPreheatTimer[nCurrentDay].isEnabled = cbTimerEnabled.Checked;
		}//End cbTimerEnabled_CheckedChanged

		/*-----------------------------------------------------------------------*/
		/**	Event that prcesses clicking of accept button					* */
		/*-----------------------------------------------------------------------*/
		private void btnAcceptPreheat_Click(object sender, System.EventArgs e)
		{
			short swTempUpperLimit = 0, swTempDownLimit = 0;
			bool bTempUnit = true;
			System.String szErrorMessage = null;

			bool bSwCheck = false;

			if(!clsOven.TempUnit)
			{
				// Limits are compared in the display unit, so with TempUnit false MaxTemp and
				// MinTemp are converted to Celsius first.
				swTempUpperLimit=(short) Module1.nLibUtilConvertToCelsius(clsOven.MaxTemp);
				swTempDownLimit=(short)Module1.nLibUtilConvertToCelsius(clsOven.MinTemp);
			}
			else if(bTempUnit == clsOven.TempUnit)
			{
				swTempUpperLimit=clsOven.MaxTemp;
				swTempDownLimit=clsOven.MinTemp;
			}

			if(cbOvenOff.Checked)
			{
				// Oven off is stored as the 6969 sentinel whatever the spin box holds.
				clsOven.AutoPreheatTimer[nCurrentDay].setpoint[nCurrentPreheat].temp = 6969;
				bSwCheck = true;
			}
			else
			{
				//If nuc value is higher than max temp but not zero
				if((short)nudPreheatValue.Value > swTempUpperLimit && 0 != (short)nudPreheatValue.Value ){
					// Reaching here means a nonzero value above the upper limit; with limits
					// 150..500, 520 lands here, 100 takes the next branch, and both 0 and 300 pass
					// the checks.
					szErrorMessage = Module1.szGetMessageText("MSG_VALUE_IS_HIGH",szLanguage,szApplicationPath);
					if(null == szErrorMessage)
						szErrorMessage = "Value is high"; //Default valid
					// bSwCheck stays false, so the panel stays open and the outer group stays
					// disabled until a valid value is accepted.
					MessageBox.Show(szErrorMessage);
				}//If nuc value is lower than min temp but not zero
				else if((short)nudPreheatValue.Value < swTempDownLimit && 0 != (short)nudPreheatValue.Value ){
					szErrorMessage = Module1.szGetMessageText("MSG_VALUE_IS_LOW",szLanguage,szApplicationPath);
					if(null == szErrorMessage)
						szErrorMessage = "Value is low"; //Default valid
					MessageBox.Show(szErrorMessage);
				}
				//If heat off, don't convert
				else if(0 != (short)nudPreheatValue.Value)
				{

					// Celsius input is stored converted with Module1.nLibUtilConvertToFahrenheit,
					// the counterpart of the Celsius conversion used for display.
					if(!clsOven.TempUnit)			
						clsOven.AutoPreheatTimer[nCurrentDay].setpoint[nCurrentPreheat].temp=(short)Module1.nLibUtilConvertToFahrenheit((short)nudPreheatValue.Value);
					else if(bTempUnit == clsOven.TempUnit)
						clsOven.AutoPreheatTimer[nCurrentDay].setpoint[nCurrentPreheat].temp=(short)nudPreheatValue.Value;
						
					bSwCheck = true;
				}
				else
				{
					// Zero is stored without conversion and is shown later with the first
					// auto-temperature text.
					clsOven.AutoPreheatTimer[nCurrentDay].setpoint[nCurrentPreheat].temp=(short)nudPreheatValue.Value;
					bSwCheck = true;
				}
			}
	
			// Only an accepted value redraws, hides the panel and enables the outer group again;
			// focus then moves off the text box, so entering it again opens the editor again.
			if(bSwCheck)
			{

				vUpdateAutoPreheatView();
				pnlEditPreheat.Visible = false;
				gbOvenAutoPreheat.Enabled = true;
				gbOvenAutoPreheat.Focus();
			}

		}//End btnAccepPreheat_Click

		/*-----------------------------------------------------------------------*/
		/**	Event that prcesses when the OVEN OFF check box is changed		* */
		/*-----------------------------------------------------------------------*/
		private void cbOvenOff_CheckedChanged(object sender, System.EventArgs e)
		{
			// Oven off and a typed temperature exclude each other: checking the box disables the
			// spin box and unchecking enables it.
			if(cbOvenOff.Checked == false)
				nudPreheatValue.Enabled=true;
			else
				nudPreheatValue.Enabled=false;
		}

		/*-----------------------------------------------------------------------*/
		/**	Event that prcesses when CANCEL button is pressed				* */
		/*-----------------------------------------------------------------------*/
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer gives this button DialogResult.Cancel, which WinForms applies before
			// raising Click; this handler then replaces it with OK, so a modal caller sees OK.
			// Edits were already written to clsOven as they were made.
			this.DialogResult = DialogResult.OK;

		}//End btnCancel_Click

	}
}
