using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MenuConnect
{
	public class frmFirstSpalshScreen : Form
	{


		/// <summary>
		/// Variable use to count elaspsed time
		/// </summary>
		private int nTimeElapsed;


		/// <summary>
		/// If initialization throws, the form is disposed in the finally block and the exception
		/// still reaches the caller.
		/// </summary>
		public frmFirstSpalshScreen()
		{
			//Prevents unlmited recursion if loading messes up
			bool bSuccess = false;

			try
			{
				//This method handles initialization of form controls
				InitializeComponent();

				//Do your initialization stuff here.
				vInitialization();
				bSuccess = true;
			}
			finally
			{
				if (!bSuccess)
				{
					//Initialization failed so make sure resources are destroyed.
					Dispose();
				}
			}

		} //End constructor

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>

        private void Dispose_old()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFirstSpalshScreen));
            this.tmrFormRising = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrFormRising
            // 
            this.tmrFormRising.Interval = 10;
            this.tmrFormRising.Tick += new System.EventHandler(this.tmrFormRising_Tick);
            // 
            // frmFirstSpalshScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirstSpalshScreen";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFirstSpalshScreen";
            this.Load += new System.EventHandler(this.frmFirstSpalshScreen_Load);
            this.ResumeLayout(false);

        }
		

		/// <summary>
		/// Method to initialize any passed arguments from readings from an ini file or defualt settings.
		/// </summary>
		private void vInitialization()
		{
			//This method was created to handle initialization of form controls so that if autoscaling is used
			//it does not affect the initialized values.
			System.Drawing.Size formsize;

			formsize = new System.Drawing.Size();

			//get system settings
			System.Drawing.Graphics clsGraphics = this.CreateGraphics();
			Module1.vReadSystemDPI(clsGraphics.GetHdc());
			clsGraphics.ReleaseHdc();

            System.Drawing.Size oSize = this.Size;
            // The form is resized by the system scale, so 800 by 600 at a scale of 1.25 becomes
            // 1000 by 750.
            formsize.Width = (int)((float)(oSize.Width)* Module1.fGetHorizontalScale());
            oSize = Size;
            formsize.Height = (int)((float)(oSize.Height)* Module1.fGetVerticalScale());

			Size = formsize;

		} //End function vInitialization




		/// <summary>
		/// Miscellaneous startup and initialization routines
		/// </summary>
		private void frmFirstSpalshScreen_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			nTimeElapsed = 0;
			// The counter is reset before the timer starts, so every showing of the form runs the
			// full fade.
			tmrFormRising.Start();

		}//End Function frmFirstSpalshScreen_Load

		/// <summary>
		/// Function that causes the intro form to rise over the background
		/// _after_ the first form has popped up.
		/// </summary>
		private void tmrFormRising_Tick(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (this.Opacity < 1)
			{
				Opacity = Opacity + .05;
			}

			nTimeElapsed = nTimeElapsed + 1;

			if (nTimeElapsed >= 250)
			{
				tmrFormRising.Stop();
				//Close this form and return ok
				this.DialogResult = DialogResult.OK;
			}

		}//end of function frmFirstSpalshScreen_tmrFormRising_Tick

        private System.Windows.Forms.Timer tmrFormRising;
        private System.ComponentModel.IContainer components;
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Dispose_old releases the timer container. base.Dispose still runs in the
                    // finally block even if that throws.
                    Dispose_old();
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
    } //End of class frmFirstSpalshScreen
}
