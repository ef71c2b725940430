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
			Form clsMainWindow = null;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The first splash screen reads the display's DPI, which every later form scales by.
			new frmFirstSpalshScreen().ShowDialog();
			frmSplashScreen clsSplashScreen = new frmSplashScreen();
			if (clsSplashScreen.ShowDialog() != DialogResult.OK)
				return;

			switch (clsSplashScreen.nApplicationIndex)
			{
				case 0: clsMainWindow = new MC_frmMdiParent(); break;
				case 1: clsMainWindow = new ES_frmMain(); break;
				case 2: clsMainWindow = new MK_frmMdiParent(); break;
				case 3: clsMainWindow = new FM_frmProductSettings(); break;
				case 4: clsMainWindow = new PHU_MenuConnect.frmMainWindow(); break;
				case 5: clsMainWindow = new AllaRel.frmMain(); break;
			}
			Application.Run(clsMainWindow);
		}
	}
}
