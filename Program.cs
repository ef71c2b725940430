using System;
using System.Windows.Forms;

namespace MenuConnect
{
	/// <summary>
	/// Start of the program: the first splash screen, then the choice of one of the six applications.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The first splash screen reads the display's DPI, which every later form scales by.
			new frmFirstSpalshScreen().ShowDialog();
			frmSplashScreen clsSplashScreen = new frmSplashScreen();
			if (clsSplashScreen.ShowDialog() != DialogResult.OK)
				return;

			Application.Run(clsGetMainWindow(clsSplashScreen.nApplicationIndex));
		}

		/// <summary>
		/// The main window of the application chosen on the splash screen.
		/// </summary>
		internal static Form clsGetMainWindow(int nApplicationIndex)
		{
			switch (nApplicationIndex)
			{
				case 0: return new MC_frmMdiParent();
				case 1: return new ES_frmMain();
				case 2: return new MK_frmMdiParent();
				case 3: return new FM_frmProductSettings();
				case 4: return new PHU_MenuConnect.frmMainWindow();
				default: return new AllaRel.frmMain();
			}
		}
	}
}
