/*
 * Shows a borderless 800x600 launcher form that fades in and offers six link labels, each standing
 * for one MenuConnect application. The constructor builds the controls, appends version suffixes
 * to the label texts, then scales the form, the label positions and the exit button by factors
 * from Module1. On Load a 10 ms timer raises the opacity from 0 until it reaches 1. Clicking a
 * label stores an index from 0 to 5 in nApplicationIndex and sets DialogResult to OK for the
 * caller to read. The exit control is drawn by hand and exits the whole application instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	/// <summary>
	/// Form to display intent to launch and banners.
	/// </summary>
	public class frmSplashScreen : System.Windows.Forms.Form
	{
		#region Form components
		/// <summary>
		/// A plain UserControl acting as a button; its whole look comes from btnExit_Paint and its
		/// action from btnExit_Click.
		/// </summary>
		private System.Windows.Forms.UserControl btnExit;
		private System.Windows.Forms.LinkLabel lblSmoothieMachine;
		private System.Windows.Forms.LinkLabel lblTorreViaOven;
		private System.Windows.Forms.Timer tmrFormRising;
		private LinkLabel lblZenneNiaLegacyProducts;
		private LinkLabel lblDalvobexFryer;
		private LinkLabel lblBelranorHoldingCabinit;
		private LinkLabel lblVisualHoldingCabinit;
		private System.ComponentModel.IContainer components;
		#endregion
		#region Global Variables
		/// <summary>
		/// Static, so the pressed state is shared by every instance of this form; btnExit_Paint
		/// reads it to pick the pen colour.
		/// </summary>
		private static bool bIsPressed = false;			//exit button is does/doesn't get pressed.
		private string szWorkingDirectory;				//Current Working directory
		/// <summary>
		/// Set to 0 through 5 by the link handlers. It only means something when the form ends with
		/// DialogResult.OK, because its initial 0 is also the first label's value.
		/// </summary>
		public int nApplicationIndex;					//Index of the selected application

		#endregion

		#region Constructor

		public frmSplashScreen()
		{
			InitializeComponent();
			// Must follow InitializeComponent, since it reads the designer sizes, locations and
			// texts and changes them.
			vInitialization();
		}

		#endregion

		#region Disposal of window
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				// Sits in finally so the base form is disposed even if disposing the container
				// throws.
				base.Dispose(disposing);
			}
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplashScreen));
			this.btnExit = new System.Windows.Forms.UserControl();
			this.lblSmoothieMachine = new System.Windows.Forms.LinkLabel();
			this.lblTorreViaOven = new System.Windows.Forms.LinkLabel();
			this.tmrFormRising = new System.Windows.Forms.Timer(this.components);
			this.lblZenneNiaLegacyProducts = new System.Windows.Forms.LinkLabel();
			this.lblDalvobexFryer = new System.Windows.Forms.LinkLabel();
			this.lblBelranorHoldingCabinit = new System.Windows.Forms.LinkLabel();
			this.lblVisualHoldingCabinit = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExit.Location = new System.Drawing.Point(768, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(20, 20);
			this.btnExit.TabIndex = 7;
			this.btnExit.Paint += new System.Windows.Forms.PaintEventHandler(this.btnExit_Paint);
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			this.btnExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnExit_MouseDown);
			this.btnExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnExit_MouseUp);
			// 
			// lblSmoothieMachine
			// 
			this.lblSmoothieMachine.AutoSize = true;
			this.lblSmoothieMachine.BackColor = System.Drawing.Color.Transparent;
			this.lblSmoothieMachine.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSmoothieMachine.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblSmoothieMachine.LinkColor = System.Drawing.Color.Black;
			this.lblSmoothieMachine.Location = new System.Drawing.Point(62, 180);
			this.lblSmoothieMachine.Name = "lblSmoothieMachine";
			this.lblSmoothieMachine.Size = new System.Drawing.Size(352, 39);
			this.lblSmoothieMachine.TabIndex = 6;
			this.lblSmoothieMachine.TabStop = true;
			this.lblSmoothieMachine.Tag = "";
			this.lblSmoothieMachine.Text = "Smoothie MenuConnect";
			this.lblSmoothieMachine.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSmoothieMachine_LinkClicked);
			// 
			// lblTorreViaOven
			// 
			this.lblTorreViaOven.AutoSize = true;
			this.lblTorreViaOven.BackColor = System.Drawing.Color.Transparent;
			this.lblTorreViaOven.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTorreViaOven.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblTorreViaOven.LinkColor = System.Drawing.Color.Black;
			this.lblTorreViaOven.Location = new System.Drawing.Point(62, 62);
			this.lblTorreViaOven.Name = "lblTorreViaOven";
			this.lblTorreViaOven.Size = new System.Drawing.Size(457, 39);
			this.lblTorreViaOven.TabIndex = 5;
			this.lblTorreViaOven.TabStop = true;
			this.lblTorreViaOven.Tag = "";
			this.lblTorreViaOven.Text = "Zennenia eikon MenuConnect ";
			this.lblTorreViaOven.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTorreViaOven_LinkClicked);
			// 
			// tmrFormRising
			// 
			this.tmrFormRising.Interval = 10;
			this.tmrFormRising.Tick += new System.EventHandler(this.tmrFormRising_Tick);
			// 
			// lblZenneNiaLegacyProducts
			// 
			this.lblZenneNiaLegacyProducts.AutoSize = true;
			this.lblZenneNiaLegacyProducts.BackColor = System.Drawing.Color.Transparent;
			this.lblZenneNiaLegacyProducts.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblZenneNiaLegacyProducts.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblZenneNiaLegacyProducts.LinkColor = System.Drawing.Color.Black;
			this.lblZenneNiaLegacyProducts.Location = new System.Drawing.Point(62, 121);
			this.lblZenneNiaLegacyProducts.Name = "lblZenneNiaLegacyProducts";
			this.lblZenneNiaLegacyProducts.Size = new System.Drawing.Size(481, 39);
			this.lblZenneNiaLegacyProducts.TabIndex = 8;
			this.lblZenneNiaLegacyProducts.TabStop = true;
			this.lblZenneNiaLegacyProducts.Tag = "";
			this.lblZenneNiaLegacyProducts.Text = "Zennenia Legacy MenuConnect ";
			this.lblZenneNiaLegacyProducts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblZenneNiaLegacyProducts_LinkClicked);
			// 
			// lblDalvobexFryer
			// 
			this.lblDalvobexFryer.AutoSize = true;
			this.lblDalvobexFryer.BackColor = System.Drawing.Color.Transparent;
			this.lblDalvobexFryer.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDalvobexFryer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblDalvobexFryer.LinkColor = System.Drawing.Color.Black;
			this.lblDalvobexFryer.Location = new System.Drawing.Point(62, 239);
			this.lblDalvobexFryer.Name = "lblDalvobexFryer";
			this.lblDalvobexFryer.Size = new System.Drawing.Size(363, 39);
			this.lblDalvobexFryer.TabIndex = 9;
			this.lblDalvobexFryer.TabStop = true;
			this.lblDalvobexFryer.Tag = "";
			this.lblDalvobexFryer.Text = "Dalvobex MenuConnect";
			this.lblDalvobexFryer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDalvobexFryer_LinkClicked);
			// 
			// lblBelranorHoldingCabinit
			// 
			this.lblBelranorHoldingCabinit.AutoSize = true;
			this.lblBelranorHoldingCabinit.BackColor = System.Drawing.Color.Transparent;
			this.lblBelranorHoldingCabinit.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBelranorHoldingCabinit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblBelranorHoldingCabinit.LinkColor = System.Drawing.Color.Black;
			this.lblBelranorHoldingCabinit.Location = new System.Drawing.Point(62, 298);
			this.lblBelranorHoldingCabinit.Name = "lblBelranorHoldingCabinit";
			this.lblBelranorHoldingCabinit.Size = new System.Drawing.Size(322, 39);
			this.lblBelranorHoldingCabinit.TabIndex = 10;
			this.lblBelranorHoldingCabinit.TabStop = true;
			this.lblBelranorHoldingCabinit.Tag = "";
			this.lblBelranorHoldingCabinit.Text = "MHCFA MenuConnect";
			this.lblBelranorHoldingCabinit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBelranorHoldingCabinit_LinkClicked);
			// 
			// lblVisualHoldingCabinit
			// 
			this.lblVisualHoldingCabinit.AutoSize = true;
			this.lblVisualHoldingCabinit.BackColor = System.Drawing.Color.Transparent;
			this.lblVisualHoldingCabinit.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVisualHoldingCabinit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblVisualHoldingCabinit.LinkColor = System.Drawing.Color.Black;
			this.lblVisualHoldingCabinit.Location = new System.Drawing.Point(62, 364);
			this.lblVisualHoldingCabinit.Name = "lblVisualHoldingCabinit";
			this.lblVisualHoldingCabinit.Size = new System.Drawing.Size(280, 39);
			this.lblVisualHoldingCabinit.TabIndex = 11;
			this.lblVisualHoldingCabinit.TabStop = true;
			this.lblVisualHoldingCabinit.Tag = "";
			this.lblVisualHoldingCabinit.Text = "SOLROVO MenuConnect";
			this.lblVisualHoldingCabinit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblVisualHoldingCabinit_LinkClicked);
			// 
			// frmSplashScreen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.ControlBox = false;
			this.Controls.Add(this.lblVisualHoldingCabinit);
			this.Controls.Add(this.lblBelranorHoldingCabinit);
			this.Controls.Add(this.lblDalvobexFryer);
			this.Controls.Add(this.lblZenneNiaLegacyProducts);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblSmoothieMachine);
			this.Controls.Add(this.lblTorreViaOven);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSplashScreen";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MenuConnect";
			this.Load += new System.EventHandler(this.frmSplashScreen_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Initialization

		/// <summary>
		/// The cast to int truncates. With a horizontal factor of 1.5 and a vertical factor of
		/// 1.25, the form goes from 800x600 to 1200x750, and the Dalvobex label moves from (62,239)
		/// to (93,298), since 298.75 truncates. Label fonts are not scaled, so the AutoSize labels
		/// keep their size.
		/// </summary>
		private void vInitialization()
		{
			Size sSize;
			Point pPosition;
			float eHorizontalScaleFactor, eVerticalScaleFactor;

			// Point and Size are structs, so assigning them to Location or Size copies the value,
			// and reusing these two locals for each control is fine.
			sSize = new Size();
			pPosition = new Point();

			// Version suffixes are appended to the designer text, so each label reads like
			// "Dalvobex MenuConnect v(0.0.7)".
			lblTorreViaOven.Text += " v(" + "0.0.93" + ")";
			lblSmoothieMachine.Text += " v(" + "0.0.64" + ")";
			lblZenneNiaLegacyProducts.Text += " v(" + "0.0.16" + ")";
			lblDalvobexFryer.Text += " v(" + "0.0.7" + ")";
			lblBelranorHoldingCabinit.Text += " v(" + "0.1.1" + ")";
			lblVisualHoldingCabinit.Text += " v(" + "0.4.2" + ")";

			// The horizontal factor applies to X and width, the vertical factor to Y and height.
			eHorizontalScaleFactor = Module1.fGetHorizontalScale();
			eVerticalScaleFactor = Module1.fGetVerticalScale();

			sSize.Width = (int)(this.Size.Width * eHorizontalScaleFactor);
			sSize.Height = (int)(this.Size.Height * eVerticalScaleFactor);
			this.Size = sSize;

			pPosition.X = (int)(lblTorreViaOven.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblTorreViaOven.Location.Y * eVerticalScaleFactor);
			lblTorreViaOven.Location = pPosition;

			pPosition.X = (int)(lblSmoothieMachine.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblSmoothieMachine.Location.Y * eVerticalScaleFactor);
			lblSmoothieMachine.Location = pPosition;

			pPosition.X = (int)(lblZenneNiaLegacyProducts.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblZenneNiaLegacyProducts.Location.Y * eVerticalScaleFactor);
			lblZenneNiaLegacyProducts.Location = pPosition;

			pPosition.X = (int)(lblDalvobexFryer.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblDalvobexFryer.Location.Y * eVerticalScaleFactor);
			lblDalvobexFryer.Location = pPosition;

			pPosition.X = (int)(lblBelranorHoldingCabinit.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblBelranorHoldingCabinit.Location.Y * eVerticalScaleFactor);
			lblBelranorHoldingCabinit.Location = pPosition;

			pPosition.X = (int)(lblVisualHoldingCabinit.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(lblVisualHoldingCabinit.Location.Y * eVerticalScaleFactor);
			lblVisualHoldingCabinit.Location = pPosition;

			pPosition.X = (int)(btnExit.Location.X * eHorizontalScaleFactor);
			pPosition.Y = (int)(btnExit.Location.Y * eVerticalScaleFactor);
			btnExit.Location = pPosition;

			// Unlike the labels, the exit button is resized too, e.g. 20x20 becomes 30x25 with the
			// factors above.
			sSize.Width = (int)(btnExit.Size.Width * eHorizontalScaleFactor);
			sSize.Height = (int)(btnExit.Size.Height * eVerticalScaleFactor);
			btnExit.Size = sSize;
		}
		#endregion

		#region Form Events
		/// <summary>
		/// Raised when this form is loaded.
		/// </summary>
		/// <remarks>Causes the timer tick events to be raised</remarks>
		private void frmSplashScreen_Load(object sender, System.EventArgs e)
		{
			// The designer sets Opacity to 0, so the form stays invisible until the timer ticks.
			this.tmrFormRising.Start();
		}

		/// <summary>
		/// This function causes the Form to fade into view one step at a time by increasing its opacity.<br />
		/// Upon raising, timer is disabled and the function exits.
		/// </summary>
		/// <remarks>This function is the form rising transition point.</remarks>
		private void tmrFormRising_Tick(object sender, System.EventArgs e)
		{
			// At 0.05 per tick the fade takes about 20 ticks, nominally 200 ms at the 10 ms
			// interval.
			this.Opacity += 0.05;
			if (Opacity >= 1)
				this.tmrFormRising.Stop();
		}
		#endregion

		#region Closing event
		/// <summary>
		/// Raised when btnExit is clicked; exits the application.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Ends the message loop rather than closing with a DialogResult, so the caller does
			// not receive OK.
			Application.Exit();
		}
		#endregion

		#region Painting events
		private void btnExit_Paint(object sender, PaintEventArgs e)
		{
			Pen p;
			Graphics g = null;
			PointF vertical1, vertical2 ,hor1, hor2;


			// The pen width follows the horizontal scale, and the end points are pulled in by that
			// width so the lines stay inside the control. At scale 1 on 20x20 the cross runs
			// (0,0)-(19,19) and (19,0)-(0,19).
			float fScalingFactor = Module1.fGetHorizontalScale();
			g = btnExit.CreateGraphics();
			p = new Pen(Color.Blue, (float)(1 * fScalingFactor));

			vertical1 = new PointF(0,0);
			vertical2 = new PointF(btnExit.Bounds.Width - p.Width, btnExit.Bounds.Height - p.Width);
			hor1 = new PointF(btnExit.Bounds.Width - p.Width,0);
			hor2 = new PointF(0,btnExit.Bounds.Height - p.Width);

			// Red while the mouse is held down, blue otherwise.
			if (bIsPressed)
			{
				Color bRedColour = Color.Red;
				p.Color = bRedColour;
			}

			// Turns off the designer's FixedSingle border on the first paint, so only the drawn
			// rectangle shows.
			btnExit.BorderStyle = BorderStyle.None;
			//Fill entire rectangle with transparent brush.
			g.FillRectangle(Brushes.Transparent, 0, 0, btnExit.Bounds.Width, btnExit.Bounds.Height);
			//Draw border
			g.DrawRectangle(p, 0, 0, btnExit.Bounds.Width - (int)p.Width, btnExit.Bounds.Height - (int)p.Width);
			//Draw cross on rectangle
			g.DrawLine(p, vertical1, vertical2);
			g.DrawLine(p, hor1, hor2);
		}
		#endregion

		#region Mouse action events

		/// <summary>
		/// Raised when mouse button is pressed down on btnExit.
		/// </summary>
		/// <remarks>
		/// Disables retaining default border style after forcebly changing window style on btnExit_Paint function. 
		/// updates btnExit style so that paint fucntion will enforce a new border style.
		/// </remarks>
		private void btnExit_MouseDown(object sender, MouseEventArgs e)
		{
			// The next paint, forced by Refresh, picks up this flag.
			bIsPressed = true;
			btnExit.Refresh();		//force update immediately so pen colour and style change is shown on pressed only.
		}


		/// <summary>
		/// Raised when mouse button is released on btnExit.
		/// </summary>
		private void btnExit_MouseUp(object sender, MouseEventArgs e)
		{
			bIsPressed = false;
			btnExit.Refresh();		//force update immediately so pen colour and style change is shown on pressed only.
		}


		#endregion

		private void lblTorreViaOven_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Indexes do not follow screen order: this top label is 0, Smoothie (Y 180) is 1 and
			// Legacy (Y 121) is 2.
			nApplicationIndex = 0;
			// Setting DialogResult on a modally shown form closes it and makes ShowDialog return
			// OK.
			DialogResult = DialogResult.OK;
		}

		private void lblSmoothieMachine_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nApplicationIndex = 1;
			DialogResult = DialogResult.OK;
		}

		private void lblZenneNiaLegacyProducts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nApplicationIndex = 2;
			DialogResult = DialogResult.OK;
		}

		private void lblDalvobexFryer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nApplicationIndex = 3;
			DialogResult = DialogResult.OK;
		}

		private void lblBelranorHoldingCabinit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nApplicationIndex = 4;
			DialogResult = DialogResult.OK;
		}

		private void lblVisualHoldingCabinit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			nApplicationIndex = 5;
			DialogResult = DialogResult.OK;
		}
	}
	/// EoF frmSplashScreen.cs
}
