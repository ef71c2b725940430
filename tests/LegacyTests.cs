/*
 * Drives the legacy MDI parent and its editors through reflection on their private handlers and
 * fields. Each test starts by emptying its temp folder, pointing FTCSPI_KEY_FILE at a key file
 * there and showing a new parent. Jobs that open modal forms go through Run: message boxes are
 * recorded into lstMessages and answered with one chosen result, and any other dialog goes to the
 * test's own callback. New and Close build on Run, and the grid helpers read and write editor
 * cells by row. The tests then check editor types, cell text, the recorded messages and bytes of
 * the key buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MenuConnect;
using Xunit;

/// <summary>
/// Legacy ovens (splash choice 2): MK_frmMdiParent, its editors and dialogs, driven through their own handlers. The menu
/// key is the SPI adapter stand-in's file, kept in the test's own folder.
/// </summary>
public class LegacyTests : IDisposable
{
	/// <summary>
	/// Every instance uses the same folder; this is sound only because the tests run one at a time.
	/// </summary>
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "LegacyTests");
	/// <summary>
	/// Message texts in the order they were answered; tests compare exact sequences and counts,
	/// which works because xUnit builds a new instance, and so an empty list, for each test.
	/// </summary>
	private readonly List<string> lstMessages = new List<string>();
	private readonly MK_frmMdiParent clsParent = new MK_frmMdiParent();

	public LegacyTests()
	{
		// Removes files left by an earlier test so saved files and the key file start absent.
		if (Directory.Exists(szDir))
			Directory.Delete(szDir, true);
		Directory.CreateDirectory(szDir);
		Environment.SetEnvironmentVariable("FTCSPI_KEY_FILE", Path.Combine(szDir, "menukey.bin"));
		// Environment variables are process-wide, so the "1" set by the no-adapter test is cleared
		// here for the next test.
		Environment.SetEnvironmentVariable("FTCSPI_NO_DEVICE", null);
		clsParent.Show();
	}

	public void Dispose()
	{
		clsParent.Dispose();
	}

	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		// GetMethod with a name alone throws if the name is overloaded, and a missing name gives a
		// NullReferenceException; exceptions from the handler come back wrapped in
		// TargetInvocationException.
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	private static void Press(Form clsForm, string szButton)
	{
		Get<Button>(clsForm, szButton).PerformClick();
	}

	/// <summary>Runs a job: its own dialogs go to answer, each message box is noted and answered eMessage.</summary>
	private void Run(Action job, Action<Form> answer = null, DialogResult eMessage = DialogResult.OK)
	{
		FormDriver.Answer<object>(() => { job(); return null; }, f =>
		{
			// The callback is called on every idle while a modal form is visible, so a form
			// already answered but not yet closed is skipped; without this a message would be
			// recorded twice.
			if (f.DialogResult != DialogResult.None)
				return;
			// Mono's message box is recognised by its type name; its text comes from the private
			// msgbox_text field, or the form's title when that field is absent.
			if (f.GetType().Name == "MessageBoxForm")
			{
				FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				lstMessages.Add(clsText == null ? f.Text : (string)clsText.GetValue(f));
				f.DialogResult = eMessage;
			}
			else if (answer != null)
				answer(f);
		});
	}

	/// <summary>File › New with oven type nIndex; the configuration dialog is set by configure, then accepted.</summary>
	private Form New(int nIndex, Action<Form> configure = null)
	{
		// Every dialog File › New opens gets btnAccept: the oven type list first gets item nIndex
		// selected, and every other dialog goes to configure first.
		Run(() => Call(clsParent, "vCreatNewMenu"), f =>
		{
			if (f is MK_frmSelectOvenType)
				((MK_frmSelectOvenType)f).lstOvenTypes.Items[nIndex].Selected = true;
			else if (configure != null)
				configure(f);
			Press(f, "btnAccept");
		});
		// Null when nothing was opened, for example after a refused configuration.
		return clsParent.MdiChildren.FirstOrDefault();
	}

	private void Close(Form clsEditor, DialogResult eAnswer = DialogResult.No)
	{
		// The close prompt ("Save File?") gets eAnswer; the default No closes the editor without
		// saving.
		Run(() => clsEditor.Close(), null, eAnswer);
	}

	/// <summary>Accepts a print or file dialog with what was set before: Mono's take it only through their own button.</summary>
	private static void DialogOk(Control clsDialog)
	{
		// Searches depth first and clicks every button captioned OK or Open, at any depth.
		foreach (Control clsControl in clsDialog.Controls)
		{
			if (clsControl is Button && (clsControl.Text == "OK" || clsControl.Text == "Open"))
				((Button)clsControl).PerformClick();
			else
				DialogOk(clsControl);
		}
	}

	private static DataGridView Grid(Form clsEditor)
	{
		// MenuKey2 editors hold dgvMenuKey2 and MenuKey one editors dgvMenuKeyOne; Find searches
		// all descendants, and First throws when neither exists.
		return (DataGridView)clsEditor.Controls.Find("dgvMenuKey2", true).Concat(clsEditor.Controls.Find("dgvMenuKeyOne", true)).First();
	}

	private static void SetRow(Form clsEditor, int nRow, params string[] arszCells)
	{
		// Values start at column 1: arszCells[0] goes to column 1, and column 0 is never written.
		for (int i = 0; i < arszCells.Length; i++)
			Grid(clsEditor).Rows[nRow].Cells[i + 1].Value = arszCells[i];
	}

	private static void AssertRow(Form clsEditor, int nRow, params string[] arszCells)
	{
		// Convert.ToString turns a null cell into "", and Trim drops padding before the
		// comparison.
		for (int i = 0; i < arszCells.Length; i++)
			Assert.Equal(arszCells[i], Convert.ToString(Grid(clsEditor).Rows[nRow].Cells[i + 1].Value).Trim());
	}

	[Fact]
	public void NewFileOfEachOvenTypeOpensItsEditorAfterItsConfiguration()
	{
		// Position in this array matches position in the oven type list; positions 2 and 3 both
		// open the 400/500 editor.
		Type[] arclsEditors = { typeof(MK_frm402S1GDataEntry), typeof(MK_frm402S2GDataEntry), typeof(MK_frm400_500DataEntry), typeof(MK_frm400_500DataEntry), typeof(MK_frmMicrocookHDDataEntry), typeof(MK_frm500ThDataEntry), typeof(MK_frm504NGODataEntry) };
		for (int nIndex = 0; nIndex < arclsEditors.Length; nIndex++)
		{
			Form clsEditor = New(nIndex);
			Assert.Equal(arclsEditors[nIndex], clsEditor.GetType());
			// New File stays disabled while an editor is open and is enabled again once it closes.
			Assert.False(Get<ToolStripMenuItem>(clsParent, "msiNewFile").Enabled);
			Close(clsEditor);
			Assert.Empty(clsParent.MdiChildren);
			Assert.True(Get<ToolStripMenuItem>(clsParent, "msiNewFile").Enabled);
		}
		// Cancel in the configuration dialog opens nothing.
		Run(() => Call(clsParent, "vCreatNewMenu"), f =>
		{
			// Type 4 is accepted, and the configuration dialog that follows is cancelled.
			if (f is MK_frmSelectOvenType)
			{
				((MK_frmSelectOvenType)f).lstOvenTypes.Items[4].Selected = true;
				Press(f, "btnAccept");
			}
			else
				Press(f, "btnCancel");
		});
		Assert.Empty(clsParent.MdiChildren);
	}

	[Fact]
	public void SaveThenOpenGivesBackTheProgramsInTheEditorOfTheKeysType()
	{
		string szFile = Path.Combine(szDir, "402s.hex");
		Form clsEditor = New(0);
		SetRow(clsEditor, 3, "PIZZA", "350°F", "01:30", "50%", "100%");
		// The save goes to this path, and the same path is read back below.
		clsParent.szHexFileName = szFile;
		Assert.True(clsParent.bSaveFile());
		Close(clsEditor);
		// The editor opened depends on the type stored in the file: the check that follows expects
		// the 402S first-generation editor.
		Call(clsParent, "vReadHexFile", szFile);
		Assert.IsType<MK_frm402S1GDataEntry>(clsParent.MdiChildren[0]);
		AssertRow(clsParent.MdiChildren[0], 3, "PIZZA", "350°F", "01:30", "50%", "100%");
		Close(clsParent.MdiChildren[0]);

		// A MenuKey one: the 500 series in °C.
		szFile = Path.Combine(szDir, "500.hex");
		// The configure callback selects Celsius on the configuration dialog before it is
		// accepted.
		clsEditor = New(2, f => Get<RadioButton>(f, "rbTempC").Checked = true);
		SetRow(clsEditor, 5, "02:00", "50%", "204");
		clsParent.szHexFileName = szFile;
		Assert.True(clsParent.bSaveFile());
		Close(clsEditor);
		Call(clsParent, "vReadHexFile", szFile);
		Assert.IsType<MK_frm400_500DataEntry>(clsParent.MdiChildren[0]);
		AssertRow(clsParent.MdiChildren[0], 5, "02:00", "50%", "204");
	}

	[Fact]
	public void KeyWrittenThroughTheAdapterIsReadBackIntoANewEditor()
	{
		Form clsEditor = New(6);
		SetRow(clsEditor, 7, "425°F", "02:30", "80%");
		// Writing and reading the key go through the file named by FTCSPI_KEY_FILE.
		Run(() => Call(clsParent, "vWriteKeyData"));
		Close(clsEditor);
		Run(() => Call(clsParent, "vReadKeyData"));
		Assert.IsType<MK_frm504NGODataEntry>(clsParent.MdiChildren[0]);
		AssertRow(clsParent.MdiChildren[0], 7, "425°F", "02:30", "80%");
		Close(clsParent.MdiChildren[0]);

		// A MenuKey one (Microcook HD) written over it reads back as such.
		clsEditor = New(4);
		SetRow(clsEditor, 2, "01:00", "50%", "00:00", "STIR");
		Run(() => Call(clsParent, "vWriteKeyData"));
		Close(clsEditor);
		Run(() => Call(clsParent, "vReadKeyData"));
		Assert.IsType<MK_frmMicrocookHDDataEntry>(clsParent.MdiChildren[0]);
		AssertRow(clsParent.MdiChildren[0], 2, "01:00", "50%", "00:00", "STIR");
		// One completion message for each of the two writes.
		Assert.Equal(2, lstMessages.Count(m => m == "MenuKey Write Complete"));
	}

	[Fact]
	public void WithNoAdapterTheAdaptersErrorShowsAndNothingOpens()
	{
		// With this variable set the adapter reports no device; the exact list shows that only one
		// message box appeared.
		Environment.SetEnvironmentVariable("FTCSPI_NO_DEVICE", "1");
		Run(() => Call(clsParent, "vReadKeyData"));
		Assert.Equal(new[] { "MenuKey adapter error: Device not found" }, lstMessages);
		Assert.Empty(clsParent.MdiChildren);
	}

	[Fact]
	public void EachFirmwareEntryWritesItsFileToTheKey()
	{
		// The firmware entries are the items of each submenu under Firmware Update, flattened.
		ToolStripMenuItem[] arclsEntries = Get<ToolStripMenuItem>(clsParent, "msiFirmwareUpdate").DropDownItems.Cast<ToolStripMenuItem>()
			.SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()).ToArray();
		Assert.Equal(8, arclsEntries.Length);
		foreach (ToolStripMenuItem clsEntry in arclsEntries)
		{
			// Before each entry the key file is reset to zeros of the MenuKey2 size, so the 0xFF
			// check shows that this entry wrote it.
			File.WriteAllBytes(Environment.GetEnvironmentVariable("FTCSPI_KEY_FILE"), new byte[Module1.MK_MK2_KEY_SIZE]);
			Run(() => clsEntry.PerformClick());
			// The placeholders are blank: the key comes out erased.
			Assert.All(File.ReadAllBytes(Environment.GetEnvironmentVariable("FTCSPI_KEY_FILE")), b => Assert.Equal(0xFF, b));
		}
		Assert.Equal(Enumerable.Repeat("Firmware Update Complete", 8), lstMessages);
	}

	[Fact]
	public void PrintPutsAllProgramsOnPages()
	{
		// Oven indexes paired with expected page counts: 12 pages for type 0, one for type 4.
		int[] arnIndexes = { 0, 4 };
		int[] arnPages = { 12, 1 };
		for (int i = 0; i < arnIndexes.Length; i++)
		{
			Form clsEditor = New(arnIndexes[i]);
			// A PreviewPrintController draws the pages in memory, and GetPreviewPageInfo gives one
			// entry per page.
			PreviewPrintController clsPreview = new PreviewPrintController();
			Get<PrintDocument>(clsEditor, "objPrintDocument").PrintController = clsPreview;
			Run(() => Call(clsParent, "vPrintMenuKey"), f => DialogOk(f));
			Assert.Equal(arnPages[i], clsPreview.GetPreviewPageInfo().Length);
			Close(clsEditor);
		}
	}

	[Fact]
	public void ClosingAndExitAskToSaveAndAboutShowsTheVersion()
	{
		Form clsEditor = New(4);
		// Cancel on the prompt keeps the editor open, and No then closes it; each prompt is
		// recorded.
		Close(clsEditor, DialogResult.Cancel);
		Assert.Single(clsParent.MdiChildren);
		Close(clsEditor, DialogResult.No);
		Assert.Empty(clsParent.MdiChildren);
		Assert.Equal(new[] { "Save File?", "Save File?" }, lstMessages);

		string szVersion = null;
		// The About form is read and then closed directly, since it isn't a message box.
		Run(() => Call(clsParent, "msiAbout_Click", null, EventArgs.Empty), f => { szVersion = Get<Label>(f, "lblVersion").Text; f.Close(); });
		Assert.Equal("Version " + ES_VERSION.getVersion(), szVersion);

		// File › Exit asks for the open editor too, then ends with the main window.
		New(4);
		// Exit prompts for the open editor, the third recorded message, and then hides the parent.
		Run(() => Call(clsParent, "msiExit_Click", null, EventArgs.Empty), null, DialogResult.No);
		Assert.Equal(3, lstMessages.Count);
		Assert.False(clsParent.Visible);
	}

	[Fact]
	public void StageTimesStopAtTenMinutesAndNamesTakeOnlyTheOvensCharacters()
	{
		Form clsEditor = New(0);
		DataGridView clsGrid = Grid(clsEditor);
		// Making a time cell current shows the DateTimePicker editor checked next.
		clsGrid.CurrentCell = clsGrid.Rows[0].Cells[3];
		DateTimePicker clsTime = Get<DateTimePicker>(clsEditor, "timeEditItem");
		Assert.True(clsTime.Visible);
		// 10:01 is 601 seconds, one over the limit; leaving the editor gives "Value is High" and
		// sets it to 600 seconds.
		clsTime.Value = DateTime.Parse("00:10:01");
		Run(() => Call(clsEditor, "timeEditItem_Leave", null, EventArgs.Empty));
		Assert.Equal(new[] { "Value is High" }, lstMessages);
		Assert.Equal(600, clsTime.Value.Minute * 60 + clsTime.Value.Second);

		KeyPressEventArgs clsLower = new KeyPressEventArgs('a'), clsUpper = new KeyPressEventArgs('A');
		// The lowercase key goes through Run because it shows a message box; the uppercase one is
		// called directly and must show none, or only FormDriver's one-minute watchdog would close
		// it.
		Run(() => Call(clsEditor, "txtEditItem_KeyPress", null, clsLower));
		Call(clsEditor, "txtEditItem_KeyPress", null, clsUpper);
		Assert.True(clsLower.Handled);
		Assert.False(clsUpper.Handled);
		Assert.Equal(2, lstMessages.Count);
	}

	[Fact]
	public unsafe void ConfigurationPutsTheSplashLogoOfAOneBitBitmapOnTheKey()
	{
		// 140 x 32, one bit a pixel: white, the top left 8 x 8 black.
		string szBmp = Path.Combine(szDir, "logo.bmp");
		using (BinaryWriter clsWriter = new BinaryWriter(File.Create(szBmp)))
		{
			// Header fields: magic "BM", file size 62 + 640, reserved, pixel offset 62 (14 + 40 +
			// two 4-byte palette entries), header size 40, width 140, height 32, planes and bit
			// count as 2-byte values at positions 26 and 28, no compression, image size 640,
			// resolution, two colours, then palette black and white.
			foreach (int n in new[] { 0x4D42, 62 + 640, 0, 62, 40, 140, 32, 1, 1, 0, 640, 2835, 2835, 2, 2, 0, 0xFFFFFF })
			{
				if (n == 0x4D42 || clsWriter.BaseStream.Position == 26 || clsWriter.BaseStream.Position == 28)
					clsWriter.Write((ushort)n);
				else
					clsWriter.Write(n);
			}
			// A row of 140 bits is padded to 20 bytes (640 = 20 × 32), and rows are stored bottom
			// up, so y from 31 down to 0 puts y < 8 at the top; byte 0x00 in column 0 makes 8
			// black pixels.
			for (int y = 31; y >= 0; y--)
				for (int x = 0; x < 20; x++)
					clsWriter.Write((byte)((y < 8 && x == 0) ? 0x00 : 0xFF));
		}
		// Keeps the image from being chosen again if the configuration dialog is handed in a
		// second time.
		bool bAsked = false;
		Run(() => Call(clsParent, "vCreatNewMenu"), f =>
		{
			if (f is MK_frmSelectOvenType)
				((MK_frmSelectOvenType)f).lstOvenTypes.Items[0].Selected = true;
			else if (f is MK_frm402SConfiguration && !bAsked)
			{
				bAsked = true;
				Get<OpenFileDialog>(f, "dlgOpenFile").FileName = szBmp;
				// The click opens dlgOpenFile modally; that dialog reaches this callback as
				// another form and DialogOk accepts it with the preset FileName, and then the
				// configuration is accepted.
				Call(f, "btnNewImage_Click", null, EventArgs.Empty);
			}
			else if (!(f is MK_frm402SConfiguration))
			{
				DialogOk(f);
				return;
			}
			Press(f, "btnAccept");
		});
		// The sampled bytes check the logo as stored in the key buffer; an empty message list
		// shows the bitmap was accepted.
		byte* pucKey = Module1.pucMkAppGetKeyBuff();
		Assert.Equal(new byte[] { 0xFF, 0, 0, 0, 0xFF, 0 }, new[] { pucKey[0], pucKey[1], pucKey[3], pucKey[31], pucKey[28], pucKey[32] });
		Assert.Empty(lstMessages);
	}

	[Fact]
	public void RefusedStageTimeGoesBackIntoItsOwnCellWhenTheGridHasMovedOn()
	{
		Form clsEditor = New(4);
		DataGridView clsGrid = Grid(clsEditor);
		// Row 1 column 1 is a stage time; 15:00 exceeds the 10-minute limit.
		clsGrid.CurrentCell = clsGrid.Rows[1].Cells[1];
		Get<DateTimePicker>(clsEditor, "timeEditItem").Value = DateTime.Parse("00:15:00");
		// Under Mono the grid selects the clicked power cell, and opens its editor, before the time editor is left.
		Run(() => clsGrid.CurrentCell = clsGrid.Rows[3].Cells[2]);
		Run(() => Call(clsEditor, "timeEditItem_Leave", null, EventArgs.Empty));
		// These further leave calls run outside Run, so they must show no message box; every
		// recorded message is "Value is High", and the capped 10:00 lands in row 1, not row 3.
		Call(clsEditor, "timeEditItem_Leave", null, EventArgs.Empty);
		Call(clsEditor, "comEditItem_Leave", null, EventArgs.Empty);
		Assert.Equal("Value is High", lstMessages.Distinct().Single());
		AssertRow(clsEditor, 1, "10:00", "100%");
		AssertRow(clsEditor, 3, "00:00", "100%");
	}

	[Fact]
	public void HarborRoastPreheatComesBackFromTheFileAndTheKey()
	{
		string szFile = Path.Combine(szDir, "harbor.hex");
		// Opens the editor's configuration dialog, reads the preheat text and cancels.
		Func<Form, string> Preheat = clsEditor =>
		{
			string szPreheat = null;
			Run(() => Call(clsEditor, "vEditConfiguration"), f => { szPreheat = Get<ComboBox>(f, "comPreheat").Text; Press(f, "btnCancel"); });
			return szPreheat;
		};
		// Harbor Roast with preheat item 2, then saved to both the file and the key.
		Form clsEditor = New(5, f => Get<ComboBox>(f, "comPreheat").SelectedIndex = 2);
		clsParent.szHexFileName = szFile;
		Assert.True(clsParent.bSaveFile());
		Run(() => Call(clsParent, "vWriteKeyData"));
		Close(clsEditor);
		// A new editor shows the default "0", so the "125" seen later comes from what was read.
		Assert.Equal("0", Preheat(New(5)));
		Close(clsParent.MdiChildren[0]);
		Call(clsParent, "vReadHexFile", szFile);
		Assert.Equal("125", Preheat(clsParent.MdiChildren[0]));
		Close(clsParent.MdiChildren[0]);
		// A Microcook HD editor is opened and closed before the key is read back.
		New(4);
		Close(clsParent.MdiChildren[0]);
		Run(() => Call(clsParent, "vReadKeyData"));
		Assert.Equal("125", Preheat(clsParent.MdiChildren[0]));
		Close(clsParent.MdiChildren[0]);

		// A stored key code of 10 shows as "0a": Save (Microcook HD, Harbor Roast) asks for 1 to 99 and puts back 01.
		foreach (int nIndex in new[] { 4, 5 })
		{
			bool bShown = false;
			// Only the first pass types "0a"; after the refusal the dialog holds 01 again, so the
			// next btnAccept goes through and an editor opens.
			New(nIndex, f => { if (!bShown) Get<TextBox>(f, "txtKeyCode").Text = "0a"; bShown = true; });
			Assert.Equal("Key code allows entry from 1 to 99", lstMessages.Last());
			Close(clsParent.MdiChildren.Single());
		}
	}

	[Fact]
	public void ConfigurationChangesUnitThroughTheSensorScaleAndGeneration()
	{
		// Round trips through the sensor value are exact over these whole ranges.
		for (short sw = 212; sw <= 525; sw++)
			Assert.Equal(sw, Module1.swMkAppAdcToFahrenheit(Module1.swMkAppFahrenheitToAdc(sw)));
		for (short sw = 100; sw <= 275; sw++)
			Assert.Equal(sw, Module1.swMkAppAdcToCelsius(Module1.swMkAppCelsiusToAdc(sw)));

		Form clsEditor = New(0);
		SetRow(clsEditor, 0, "PIZZA", "350°F");
		Run(() => Call(clsEditor, "vEditConfiguration"), f => { Get<RadioButton>(f, "rbTempC").Checked = true; Press(f, "btnAccept"); });
		// The expected Celsius text goes through the same conversions, not a fixed value.
		string szCelsius = Module1.swMkAppAdcToCelsius(Module1.swMkAppFahrenheitToAdc(350)) + "°C";
		AssertRow(clsEditor, 0, "PIZZA", szCelsius);
		Run(() => Call(clsEditor, "vEditConfiguration"), f => { Get<RadioButton>(f, "rbTempF").Checked = true; Press(f, "btnAccept"); });
		// Going to Celsius and back may shift the value, so 350 ± 2 is accepted.
		Assert.InRange(Convert.ToInt32(Convert.ToString(Grid(clsEditor).Rows[0].Cells[2].Value).Replace("°F", "")), 348, 352);

		// A change of generation reopens the key in the other editor.
		Run(() => Call(clsEditor, "vEditConfiguration"), f => { Get<RadioButton>(f, "rbOvenType2ndGen").Checked = true; Press(f, "btnAccept"); });
		// Switching the generation replaces the editor with the second-generation one and keeps
		// the program's name.
		Assert.IsType<MK_frm402S2GDataEntry>(clsParent.MdiChildren.Single());
		AssertRow(clsParent.MdiChildren[0], 0, "PIZZA");
	}

	[Fact]
	public unsafe void MenuKey2ChecksumIsTheWeightedSumOverItsAreas()
	{
		byte* pucKey = Module1.pucMkAppGetKeyBuff();
		// Clears the whole key so that only the bytes set below count.
		System.Runtime.InteropServices.Marshal.Copy(new byte[Module1.MK_MK2_KEY_SIZE], 0, (IntPtr)pucKey, Module1.MK_MK2_KEY_SIZE);
		pucKey[100] = 2;
		pucKey[612] = 1;
		pucKey[600] = 9;	// outside the summed areas
		Module1.vMkAppMk2SetChecksum();
		// The four checksum bytes sit at 608 to 611; byte 600 lies outside the summed areas and
		// doesn't change them.
		Assert.Equal(new byte[] { 0, 3, 2, 0xC }, new[] { pucKey[608], pucKey[609], pucKey[610], pucKey[611] });
		Assert.True(Module1.bMkAppMk2ChecksumValid());
		// Byte 31505 lies inside a summed area, so changing it breaks the stored checksum.
		pucKey[31505] = 1;
		Assert.False(Module1.bMkAppMk2ChecksumValid());
	}

	[Fact]
	public void HexFileWithABadRecordChecksumIsRefused()
	{
		string szFile = Path.Combine(szDir, "bad.hex");
		Module1.vMkAppMkOneCreateBlank(1);
		Module1.vMkAppWriteHexFile(szFile, 0);
		string[] arszLines = File.ReadAllLines(szFile);
		// In an Intel HEX record, characters 9 and 10 are the first data byte; replacing them with
		// 01 leaves the line's own checksum stale unless that byte was already 01.
		arszLines[2] = arszLines[2].Substring(0, 9) + "01" + arszLines[2].Substring(11);
		File.WriteAllLines(szFile, arszLines);
		Run(() => Call(clsParent, "vReadHexFile", szFile));
		Assert.Equal(new[] { "Invalid MenuKey File" }, lstMessages);
		Assert.Empty(clsParent.MdiChildren);
	}
}
