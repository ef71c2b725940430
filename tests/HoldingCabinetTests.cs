/*
 * Drives the holding-cabinet editor the way a user would: a real main window is shown, and its
 * private click handlers are invoked through reflection. Run wraps each action in
 * FormDriver.Answer. Every message box that opens is recorded in lstMessages and answered with one
 * fixed result, and any other dialog goes to a callback chosen for that call. NewFile, Enter and
 * Setpoints build on Run: they create a menu file through its unit dialog, type a setpoint into a
 * selected grid cell, and read a day part's grid back as text. xUnit makes a new instance for each
 * test, so the window and the message list start fresh, while the temp folder is shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PHU_MenuConnect;
using Xunit;

/// <summary>
/// MHCFA holding cabinets (splash choice 4): the main window frmMainWindow and its menu file windows, driven
/// through their own handlers and dialogs.
/// </summary>
public class HoldingCabinetTests : IDisposable
{
	/// <summary>
	/// Shared by all tests in this class; a test deletes its own file first, so a file left from an
	/// earlier run cannot satisfy an assertion.
	/// </summary>
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "HoldingCabinetTests");
	/// <summary>
	/// Texts of the message boxes seen during Run, in order; tests compare the whole list, so one
	/// extra box fails them.
	/// </summary>
	private readonly List<string> lstMessages = new List<string>();
	/// <summary>
	/// Menu files open as MDI children of this window, and NewFile reads the new one back through
	/// ActiveMdiChild.
	/// </summary>
	private readonly frmMainWindow clsMain = new frmMainWindow();

	public HoldingCabinetTests()
	{
		Directory.CreateDirectory(szDir);
		// Shown before any handler runs, so the handlers act on a visible MDI parent as they would
		// after a real click.
		clsMain.Show();
	}

	public void Dispose()
	{
		// Runs after each test, so no window carries over into the next test.
		clsMain.Dispose();
	}

	/// <summary>
	/// Looks the method up by name on the runtime type, public or not; an overloaded name makes
	/// GetMethod throw, and exceptions from the handler come back wrapped in
	/// TargetInvocationException.
	/// </summary>
	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		// The cast throws InvalidCastException when the field holds another type.
		return (T)FormDriver.Field(clsObject, szName);
	}

	private static void Click(object clsForm, string szHandler)
	{
		// The sender is null and the arguments are EventArgs.Empty, so only handlers that ignore
		// their sender can be driven this way.
		Call(clsForm, szHandler, null, EventArgs.Empty);
	}

	/// <summary>Answers a file dialog with the name set before: Mono's dialog takes it only through its own button.</summary>
	private static void FileOk(Control clsDialog)
	{
		// Walks the control tree depth first; any button captioned Save or Open is clicked, and
		// every other control is searched for such buttons.
		foreach (Control clsControl in clsDialog.Controls)
		{
			if (clsControl is Button && (clsControl.Text == "Save" || clsControl.Text == "Open"))
				((Button)clsControl).PerformClick();
			else
				FileOk(clsControl);
		}
	}

	/// <summary>Runs a job: its own dialogs go to answer, each message box is noted and answered eMessage.</summary>
	private void Run(Action job, Action<Form> answer = null, DialogResult eMessage = DialogResult.OK)
	{
		// Answer expects a function, so the job is wrapped to return null.
		FormDriver.Answer<object>(() => { job(); return null; }, f =>
		{
			// A form that already has a result has been answered, and skipping it keeps its text
			// from being recorded twice.
			if (f.DialogResult != DialogResult.None)
				return;
			// Message boxes are told apart by type name; their text comes from the private
			// msgbox_text field, or from the caption when that field does not exist.
			if (f.GetType().Name == "MessageBoxForm")
			{
				FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				lstMessages.Add(clsText == null ? f.Text : (string)clsText.GetValue(f));
				// This is OK by default; tests pass No, Yes or Cancel to choose how a save
				// question is answered.
				f.DialogResult = eMessage;
			}
			else
				answer(f);
		});
	}

	/// <summary>Answers the unit configuration with a model (list position) and unit (0 °F, 1 °C).</summary>
	private static Action<Form> Unit(int nModel, int nUnit)
	{
		return f =>
		{
			// Both values are list positions; for example, NewFile(4, 1) gives a window titled
			// "MHCFA44-BK - " whose setpoints read in °C.
			Get<ComboBox>(f, "cboModel").SelectedIndex = nModel;
			Get<ComboBox>(f, "cboTempUnit").SelectedIndex = nUnit;
			Click(f, "btnOK_Click");
			// The OK handler runs first so it can take the choice, and the explicit OK result then
			// ends the modal dialog.
			f.DialogResult = DialogResult.OK;
		};
	}

	private frmMenuFile NewFile(int nModel, int nUnit)
	{
		// msiNew opens the unit dialog first, and only a confirmed choice leaves a new active
		// child to return.
		Run(() => Click(clsMain, "msiNew_Click"), Unit(nModel, nUnit));
		return (frmMenuFile)clsMain.ActiveMdiChild;
	}

	private static DataGridView Grid(frmMenuFile clsFile, int nDayPart)
	{
		// Day parts are counted from 0 while the grids are numbered from 1, so day part 2 is
		// dgvDayPart3.
		return Get<DataGridView>(clsFile, "dgvDayPart" + (nDayPart + 1));
	}

	private static string[] Setpoints(frmMenuFile clsFile, int nDayPart)
	{
		// Column 1 holds the setpoint as display text with its unit, such as "225°F", or "OFF".
		return Grid(clsFile, nDayPart).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
	}

	/// <summary>Selects a zone's setpoint on a day part tab, types the value and leaves the box.</summary>
	private void Enter(frmMenuFile clsFile, int nDayPart, int nZone, int nValue)
	{
		Get<TabControl>(clsFile, "tabDayParts").SelectedIndex = nDayPart;
		// Clearing first leaves the chosen zone's cell as the only selected cell.
		Grid(clsFile, nDayPart).ClearSelection();
		Grid(clsFile, nDayPart).Rows[nZone].Cells[1].Selected = true;
		Get<NumericUpDown>(clsFile, "nudEditTemp").Value = nValue;
		// The leave handler stores or refuses the value; running it through Run records any "Value
		// is high" or "Value is low" box.
		Run(() => Click(clsFile, "nudEditTemp_Leave"));
	}

	[Fact]
	public void NewMenuFileAsksForTheUnitFirstAndCancelOpensNothing()
	{
		frmMenuFile clsFile = NewFile(4, 1);
		Assert.Equal("MHCFA44-BK - ", clsFile.Text);
		// Day part 2 of a new °C file holds eight zones, each at 107°C.
		Assert.Equal(Enumerable.Repeat("107°C", 8), Setpoints(clsFile, 2));

		// Cancelling the unit dialog opens no second file.
		Run(() => Click(clsMain, "msiNew_Click"), f => f.DialogResult = DialogResult.Cancel);
		Assert.Single(clsMain.MdiChildren);
	}

	[Fact]
	public void SavedFileOpensWithModelUnitAndAllSetpoints()
	{
		string szFile = Path.Combine(szDir, "cabinet.phu");
		File.Delete(szFile);
		frmMenuFile clsFile = NewFile(6, 0);
		Enter(clsFile, 0, 0, 250);
		// An entered 0 is stored as "OFF", as the reopened file shows.
		Enter(clsFile, 1, 9, 0);
		Enter(clsFile, 2, 4, 130);
		Get<SaveFileDialog>(clsMain, "dlgSaveFile").FileName = szFile;
		Run(() => Click(clsMain, "msiSaveAs_Click"), FileOk);
		Assert.Equal(szFile, clsFile.menuFileName);
		// The close asks whether to save, and answering No leaves the saved file as it is; that
		// question is the first entry checked at the end.
		Run(() => clsFile.Close(), null, DialogResult.No);
		Assert.Empty(clsMain.MdiChildren);

		Get<OpenFileDialog>(clsMain, "dlgOpenFile").FileName = szFile;
		Run(() => Click(clsMain, "msiOpen_Click"), FileOk);
		clsFile = (frmMenuFile)clsMain.MdiChildren.Single();
		Assert.Equal("MHCFA54-BK - cabinet.phu", clsFile.Text);
		Assert.Equal("250°F", Setpoints(clsFile, 0)[0]);
		Assert.Equal("OFF", Setpoints(clsFile, 1)[9]);
		// Zones next to the edited one keep the default 225°F.
		Assert.Equal(new[] { "225°F", "130°F", "225°F" }, Setpoints(clsFile, 2).Skip(3).Take(3));

		// A file that is not a menu file opens no window.
		File.WriteAllBytes(Path.Combine(szDir, "bad.phu"), new byte[] { 6, 0, 1 });
		// A missing file and a short foreign file both report "File read error" and open no
		// window.
		Run(() => Call(clsMain, "openMenuFile", Path.Combine(szDir, "missing.phu")));
		Run(() => Call(clsMain, "openMenuFile", Path.Combine(szDir, "bad.phu")));
		Assert.Equal(new[] { "Save file\"" + szFile + "\"?", "File read error", "File read error" }, lstMessages);
		Assert.Single(clsMain.MdiChildren);
	}

	[Fact]
	public void SetpointsOutOfRangeInEitherUnitAreRefusedAndBlockTabChangeAndClose()
	{
		frmMenuFile clsFile = NewFile(2, 0);
		// 271 is above the 270 °F limit, so the box is set back to 270 and a "Value is high" box
		// is recorded.
		Enter(clsFile, 0, 1, 271);
		Assert.Equal(270, Get<NumericUpDown>(clsFile, "nudEditTemp").Value);
		Get<TabControl>(clsFile, "tabDayParts").SelectedIndex = 2;
		// After the refused entry, choosing day part 3 leaves the tab on day part 1.
		Assert.Equal(0, Get<TabControl>(clsFile, "tabDayParts").SelectedIndex);
		Get<NumericUpDown>(clsFile, "nudEditTemp").Value = 300;
		FormClosingEventArgs clsClosing = new FormClosingEventArgs(CloseReason.UserClosing, false);
		// With the box at 300, the closing handler cancels the close and reports "Value is high"
		// once more.
		Run(() => Call(clsFile, "frmMenuFile_FormClosing", clsFile, clsClosing));
		Assert.True(clsClosing.Cancel);
		Enter(clsFile, 0, 1, 119);
		// 119 is below the 120 °F limit, so the box goes back to 120.
		Assert.Equal(120, Get<NumericUpDown>(clsFile, "nudEditTemp").Value);
		Enter(clsFile, 0, 1, 270);
		Assert.Equal(new[] { "225°F", "270°F", "225°F", "225°F" }, Setpoints(clsFile, 0));

		// In °C the limits are the same 120 °F and 270 °F: 48 °C is too low, 49 °C and 132 °C are in range.
		Run(() => Click(clsFile, "btnConfiguration_Click"), Unit(2, 1));
		Enter(clsFile, 1, 0, 48);
		// 48 °C is 118.4 °F and is refused; the box is set to 49, which is 120.2 °F.
		Assert.Equal(49, Get<NumericUpDown>(clsFile, "nudEditTemp").Value);
		// 133 °C is 271.4 °F, so it is refused; 132 °C is 269.6 °F and is accepted.
		Enter(clsFile, 1, 0, 133);
		Enter(clsFile, 1, 0, 132);
		Enter(clsFile, 1, 3, 49);
		// The five boxes come from 271, the close at 300, 119, 48 and 133, in that order.
		Assert.Equal(new[] { "Value is high", "Value is high", "Value is low", "Value is low", "Value is high" }, lstMessages);
		Assert.Equal(new[] { "132°C", "107°C", "107°C", "49°C" }, Setpoints(clsFile, 1));
		Run(() => Click(clsFile, "btnConfiguration_Click"), Unit(2, 0));
		// Switching back to °F converts the stored values: 132°C reads 269°F and 49°C reads 120°F.
		Assert.Equal(new[] { "269°F", "225°F", "225°F", "120°F" }, Setpoints(clsFile, 1));
	}

	[Fact]
	public void UnitConfigurationShowsTheModelsZonesInItsUnit()
	{
		frmMenuFile clsFile = NewFile(2, 0);
		// Zone count for each model position, 0 to 7; odd positions are chosen with °C.
		int[] arnZones = { 2, 4, 4, 6, 8, 5, 10, 4 };
		for (int nModel = 0; nModel < arnZones.Length; nModel++)
		{
			Run(() => Click(clsFile, "btnConfiguration_Click"), Unit(nModel, nModel % 2));
			Assert.Equal(arnZones[nModel], Setpoints(clsFile, 0).Length);
			Assert.Equal(nModel % 2 == 1 ? "107°C" : "225°F", Setpoints(clsFile, 0)[0]);
		}
		Assert.StartsWith("MHCFA42-BK - ", clsFile.Text);
		Run(() => Click(clsFile, "btnConfiguration_Click"), f => f.DialogResult = DialogResult.Cancel);
		// A cancelled configuration keeps the zone count of the last model chosen.
		Assert.Equal(4, Setpoints(clsFile, 0).Length);

		// Conversions work in tenths of a degree: 2250 (225.0 °F) gives 1072 (107.2 °C), and 1070
		// gives 2246.
		Assert.Equal(1072, Module1.UTILITY_convertToCelsius(2250));
		Assert.Equal(2246, Module1.UTILITY_convertToFahrenheit(1070));
		// 0 °F is −17.78 °C; the result −177 shows that the fraction is dropped rather than
		// rounded.
		Assert.Equal(-177, Module1.UTILITY_convertToCelsius(0));
		Assert.Equal(320, Module1.UTILITY_convertToFahrenheit(0));
	}

	[Fact]
	public void ClosingAsksToSaveAndYesSavesAnUntitledFileUnderTheChosenName()
	{
		string szFile = Path.Combine(szDir, "closed.phu");
		File.Delete(szFile);
		frmMenuFile clsFile = NewFile(0, 0);
		// Cancel on the save question keeps the window open, and an unsaved file is named
		// "Untitled" in the question.
		Run(() => clsFile.Close(), null, DialogResult.Cancel);
		Assert.Equal(new[] { "Save file\"Untitled\"?" }, lstMessages);
		Assert.Single(clsMain.MdiChildren);

		Enter(clsFile, 0, 0, 200);
		Get<SaveFileDialog>(clsMain, "dlgSaveFile").FileName = szFile;
		// Exit asks about the open file; Yes leads to the save dialog, which FileOk answers with
		// the name set just before.
		Run(() => Click(clsMain, "msiExit_Click"), FileOk, DialogResult.Yes);
		Assert.Empty(clsMain.MdiChildren);
		// Bytes 2 and 3 of the file hold the first zone of day part 1 in tenths of a degree, so
		// 200 °F reads 2000.
		Assert.Equal(2000, BitConverter.ToInt16(File.ReadAllBytes(szFile), 2));
	}
}
