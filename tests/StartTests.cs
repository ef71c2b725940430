/*
 * xUnit tests that drive the startup forms through FormDriver helpers instead of user input. One
 * test clicks each of the splash screen's six links and checks that the dialog closes with OK and
 * records that link's position. Another checks the window type built for each index, and the last
 * compares the first splash screen's scale with the display DPI.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MenuConnect;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashScreenOffersSixApplicationsAndReturnsTheChosenOne()
	{
		string[] arszLabels = { "lblTorreViaOven", "lblSmoothieMachine", "lblZenneNiaLegacyProducts", "lblDalvobexFryer", "lblBelranorHoldingCabinit", "lblVisualHoldingCabinit" };
		for (int nIndex = 0; nIndex < arszLabels.Length; nIndex++)
		{
			// Each link gets a new splash, so a DialogResult left by an earlier click can't
			// satisfy the check.
			using (frmSplashScreen clsSplash = new frmSplashScreen())
			{
				clsSplash.Show();
				LinkLabel clsLabel = (LinkLabel)FormDriver.Field(clsSplash, arszLabels[nIndex]);
				Assert.True(clsLabel.Visible && clsLabel.Text.Length > 0);
				// OnLinkClicked is protected, so FormDriver raises it with the label's first link.
				FormDriver.Raise(clsLabel, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(clsLabel.Links[0]));
				Assert.Equal(DialogResult.OK, clsSplash.DialogResult);
				Assert.Equal(nIndex, clsSplash.nApplicationIndex);
			}
		}
	}

	[Fact]
	public void EachChoiceOpensItsMainWindow()
	{
		// Position n holds the type expected from clsGetMainWindow(n).
		Type[] arclsWindows = { typeof(MC_frmMdiParent), typeof(ES_frmMain), typeof(MK_frmMdiParent), typeof(FM_frmProductSettings), typeof(PHU_MenuConnect.frmMainWindow), typeof(AllaRel.frmMain) };
		for (int nIndex = 0; nIndex < arclsWindows.Length; nIndex++)
		{
			// The blender editor asks for its target display first: the user picks the first one.
			Form clsWindow = FormDriver.Answer(() => Program.clsGetMainWindow(nIndex), f =>
			{
				((ListView)FormDriver.Field(f, "lstBICTypes")).Items[0].Selected = true;
				((Button)FormDriver.Field(f, "btnSelect")).PerformClick();
			});
			Assert.IsType(arclsWindows[nIndex], clsWindow);
			clsWindow.Show();
			clsWindow.Dispose();
		}
	}

	[Fact]
	public void FirstSplashScreenScalesByTheDisplayDpi()
	{
		using (frmFirstSpalshScreen clsSplash = new frmFirstSpalshScreen())
		{
			// 96 logical pixels per inch is a scale of 1, so 144 DPI gives 1.5.
			float fExpected = Module1.GetDeviceCaps(IntPtr.Zero, Module1.LOGPIXELSX) / 96.0f;
			Assert.True(fExpected > 0);
			Assert.Equal(fExpected, Module1.fGetHorizontalScale());
		}
	}
}
