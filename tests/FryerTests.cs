/*
 * Exercises the product settings window for one fryer family by calling its private event handlers
 * and fields through reflection, so no mouse or keyboard input is needed. Each test builds a fresh
 * window, edits it through helpers that copy what a user does, and checks the window's menu,
 * library and configuration state afterwards. Any job that opens modal dialogs runs through Run,
 * which answers message boxes with one fixed result and records their texts, and hands every other
 * dialog to a test-supplied callback. Files, the product library and the language choice live
 * under a per-test temporary folder, so tests see none of each other's saved state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MenuConnect;
using Xunit;

/// <summary>
/// Dalvobex fryers (splash choice 3): FM_frmProductSettings and its dialogs, driven through their own handlers.
/// </summary>
public class FryerTests : IDisposable
{
	/// <summary>
	/// Wiped and recreated for every test; the saved menus, the library, and the print output and
	/// its page images are all written here.
	/// </summary>
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "FryerTests");
	/// <summary>
	/// Texts of every message box answered by Run, in order; tests compare the whole list, so an
	/// extra or missing prompt fails them.
	/// </summary>
	private readonly List<string> lstMessages = new List<string>();

	public FryerTests()
	{
		// The product library and the chosen language are kept under the user's local application data.
		if (Directory.Exists(szDir))
			Directory.Delete(szDir, true);
		// Deleting first means each test starts with no saved library or language, even if an
		// earlier run left files behind.
		Directory.CreateDirectory(szDir);
		// Mono takes the local application data folder from XDG_DATA_HOME, so this redirects the
		// program's saved library and language into szDir.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", szDir);
	}

	/// <summary>
	/// Windows left open by a test are disposed so that they do not stay in Application.OpenForms
	/// for the next test.
	/// </summary>
	public void Dispose()
	{
		foreach (Form clsForm in Application.OpenForms.OfType<FM_frmProductSettings>().ToArray())
			clsForm.Dispose();
	}

	/// <summary>
	/// Looks the method up by name alone among instance members of any visibility, so it needs a
	/// name with no overloads, or GetMethod throws.
	/// </summary>
	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	/// <summary>
	/// The cast throws if the field holds another type, which catches a test that names the wrong
	/// control.
	/// </summary>
	private static T Get<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	private static void Click(object clsForm, string szHandler)
	{
		// Event handlers get a null sender and empty arguments, which is enough for handlers that
		// do not read them.
		Call(clsForm, szHandler, null, EventArgs.Empty);
	}

	/// <summary>Answers a file or print dialog with what was set before: Mono's dialogs take it only through their own button.</summary>
	private static void FileOk(Control clsDialog)
	{
		// Searches the whole control tree, because the confirming button sits inside nested
		// panels; every matching button found is clicked.
		foreach (Control clsControl in clsDialog.Controls)
		{
			if (clsControl is Button && (clsControl.Text == "Save" || clsControl.Text == "Open" || clsControl.Text == "OK"))
				((Button)clsControl).PerformClick();
			else
				FileOk(clsControl);
		}
	}

	/// <summary>Runs a job: its own dialogs go to answer, each message box is noted and answered eMessage.</summary>
	private void Run(Action job, Action<Form> answer = null, DialogResult eMessage = DialogResult.OK)
	{
		FormDriver.Answer<object>(() => { job(); return null; }, f =>
		{
			// A form whose result is already set is waiting to close; skipping it keeps the same
			// dialog from being answered, or its message recorded, twice on later idles.
			if (f.DialogResult != DialogResult.None)
				return;
			// Mono's message box form; its text is read from a private field, falling back to the
			// caption if the field is absent.
			if (f.GetType().Name == "MessageBoxForm")
			{
				FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				lstMessages.Add(clsText == null ? f.Text : (string)clsText.GetValue(f));
				// The same answer is given to every message box the job opens, e.g. No to both
				// "Save File?" and a following error.
				f.DialogResult = eMessage;
			}
			else
				answer(f);
		});
	}

	private static FM_frmProductSettings NewWindow()
	{
		FM_frmProductSettings clsWindow = new FM_frmProductSettings();
		// Showing the window creates its controls' handles, so handlers that draw or select rows
		// act on a real, visible form.
		clsWindow.Show();
		return clsWindow;
	}

	private static FM_PRODUCT_MENU Menu(FM_frmProductSettings clsWindow)
	{
		// The menu currently shown: the menu array indexed by the window's current menu index.
		return Get<FM_PRODUCT_MENU[]>(clsWindow, "arstProductMenu")[Get<int>(clsWindow, "nMenuIndex")];
	}

	private static FM_PRODUCT_MENU Library(FM_frmProductSettings clsWindow)
	{
		return Get<FM_PRODUCT_MENU>(clsWindow, "stMenuLibrary");
	}

	/// <summary>Clicks a value label, gives its editor the text or value and leaves it, as the user does.</summary>
	private static void Edit(Form clsForm, string szLabel, object clsValue)
	{
		// The label itself is passed as the sender, which is how the handler knows which value the
		// editor will change.
		Call(clsForm, "txtEditWindow_Click", Get<Label>(clsForm, szLabel), EventArgs.Empty);
		// The value's type picks the editor: a string goes to the text box, an int to the number
		// box, and an int pair to minutes and seconds.
		if (clsValue is string)
		{
			Get<TextBox>(clsForm, "txtEditValue2").Text = (string)clsValue;
			Click(clsForm, "txtEditValue2_Leave");
		}
		else if (clsValue is int)
		{
			Get<NumericUpDown>(clsForm, "nudEditValue").Value = (int)clsValue;
			Click(clsForm, "nudEditValue_Leave");
		}
		else
		{
			int[] arnTime = (int[])clsValue;
			// Both parts are written with two digits, so {4, 15} enters "04" and "15".
			Get<TextBox>(clsForm, "txtMinute").Text = arnTime[0].ToString("00");
			Get<TextBox>(clsForm, "txtSecond").Text = arnTime[1].ToString("00");
			Click(clsForm, "pEditTime_Leave");
		}
	}

	private static void SelectButton(FM_frmProductSettings clsWindow, int nRow)
	{
		DataGridView clsGrid = Get<DataGridView>(clsWindow, "dgvMenuItems");
		// Clearing first leaves exactly one selected row, the one the handlers then act on.
		clsGrid.ClearSelection();
		clsGrid.Rows[nRow].Selected = true;
	}

	private static void RenameButton(FM_frmProductSettings clsWindow, int nRow, string szName)
	{
		SelectButton(clsWindow, nRow);
		// A double click on the grid opens the name editor for the selected row.
		Call(clsWindow, "dgvMenuItems_MouseDoubleClick", null, null);
		Get<TextBox>(clsWindow, "txtEditValue").Text = szName;
		Click(clsWindow, "txtEditValue_Leave");
	}

	/// <summary>Opens the library dialog; inside it, drops library product nProduct onto button nButton, then answer.</summary>
	private void Library(FM_frmProductSettings clsWindow, int nProduct, int nButton, Action<Form> answer)
	{
		Run(() => Call(clsWindow, "lblMenuItemLib_LinkClicked", null, null), f =>
		{
			DataGridView clsLibrary = Get<DataGridView>(f, "dgvMenuLibrary");
			DataGridView clsButtons = Get<DataGridView>(f, "dgvProductButtons");
			FM_PRODUCT_MENU stLibrary = Get<FM_PRODUCT_MENU>(f, "stMenuLibrary");
			// Builds the payload the library grid would put in a drag; the grid's hash code marks
			// where the drag came from.
			FM_DRAG_PRODUCT stDrag = new FM_DRAG_PRODUCT();
			stDrag.HashCode = clsLibrary.GetHashCode();
			stDrag.ButtonName = stLibrary.ButtonNames[nProduct];
			stDrag.Product = stLibrary.Products[nProduct];
			// Drag events carry screen coordinates; the point lies 40 pixels in and 5 below the
			// top of row nButton, so with rows 20 pixels high, button 2 is hit at y = 45.
			Point clsAt = clsButtons.PointToScreen(new Point(40, nButton * clsButtons.Rows[0].Height + 5));
			// The drop is raised directly on the button grid, skipping the mouse drag that would
			// start it.
			FormDriver.Raise(clsButtons, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Serializable, stDrag), 0, clsAt.X, clsAt.Y, DragDropEffects.Copy, DragDropEffects.Copy));
			answer(f);
		});
	}

	[Fact]
	public void SavedFileOpensWithItsMenusButtonsProductsAndConfiguration()
	{
		string szFile = Path.Combine(szDir, "menu.cbr");
		FM_frmProductSettings clsWindow = NewWindow();
		Edit(clsWindow, "txtNewMenuName", "LUNCH");
		RenameButton(clsWindow, 3, "FRIES");
		// Assigns library product 7 to button 3, so the edits made next while button 3 is selected
		// reach product 7.
		Menu(clsWindow).ButtonAssignments[3] = 7;
		SelectButton(clsWindow, 3);
		Edit(clsWindow, "txtCookTemp", 375);
		Edit(clsWindow, "txtCookTime", new[] { 4, 15 });
		Get<ComboBox>(clsWindow, "comVats").SelectedIndex = 2;
		Get<ComboBox>(clsWindow, "icbControllerType").SelectedIndex = 1;

		Get<SaveFileDialog>(clsWindow, "dlgSaveFile").FileName = szFile;
		// The dialog's file name was set above, so FileOk only confirms it; the caption then ends
		// with the file's name.
		Run(() => Click(clsWindow, "msiSaveAs_Click"), FileOk);
		Assert.EndsWith(" - menu.cbr", clsWindow.Text);
		SelectButton(clsWindow, 3);
		// An unsaved change made after saving, so the New below asks to save and No throws it
		// away.
		Edit(clsWindow, "txtCookTemp", 200);
		Run(() => Click(clsWindow, "msiNew_Click"), null, DialogResult.No);
		Assert.Equal("", Menu(clsWindow).MenuName);

		Get<OpenFileDialog>(clsWindow, "dlgOpenFile").FileName = szFile;
		Run(() => Click(clsWindow, "msiOpen_Click"), FileOk);
		// Only one prompt was seen: after New the window is unchanged, so Open does not ask to
		// save again.
		Assert.Equal(new[] { "Save File?" }, lstMessages);
		FM_PRODUCT_MENU stMenu = Menu(clsWindow);
		Assert.Equal("LUNCH", stMenu.MenuName);
		Assert.Equal("FRIES", stMenu.ButtonNames[3]);
		Assert.Equal(7, stMenu.ButtonAssignments[3]);
		Assert.Equal(3, stMenu.UiPosId);
		Assert.Equal(1, Get<FM_FRYER_CONFIG>(clsWindow, "stConfiguration").ControllerType);
		Assert.Equal(375, Library(clsWindow).Products[7].Segments[0].CookTemp);
		// The time entered as 04:15 is kept in seconds: 4 × 60 + 15 = 255.
		Assert.Equal(255, stMenu.Products[7].Segments[0].CookTime);
		// The test expects product 7 to keep its default name, which counts from 1.
		Assert.Equal("PROD 8", stMenu.Products[7].LongName);
		Assert.Equal(new[] { "SHAKE", "STIR" }, stMenu.AlertNames);
		SelectButton(clsWindow, 3);
		// Reselecting the button redraws its labels from the loaded product, showing the time as
		// minutes and seconds again.
		Assert.Equal("04:15", Get<Label>(clsWindow, "txtCookTime").Text);
	}

	[Fact]
	public void ChangedFileAsksToSaveBeforeNewAndClose()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		Edit(clsWindow, "txtNewMenuName", "LUNCH");
		// Cancel on the save prompt stops New, so the menu keeps its name.
		Run(() => Click(clsWindow, "msiNew_Click"), null, DialogResult.Cancel);
		Assert.Equal(new[] { "Save File?" }, lstMessages);
		Assert.Equal("LUNCH", Menu(clsWindow).MenuName);

		FormClosingEventArgs clsClosing = new FormClosingEventArgs(CloseReason.UserClosing, false);
		// The handler is called with the window as sender; Cancel on the prompt must set the
		// closing arguments' Cancel flag so the window stays open.
		Run(() => Call(clsWindow, "FM_frmProductSettings_FormClosing", clsWindow, clsClosing), null, DialogResult.Cancel);
		Assert.True(clsClosing.Cancel);
		Run(() => Click(clsWindow, "msiNew_Click"), null, DialogResult.No);
		Assert.Equal("", Menu(clsWindow).MenuName);
		// After New with No, the window counts as unchanged, so later actions will not prompt.
		Assert.False(Get<bool>(clsWindow, "bIsFileModified"));
	}

	[Fact]
	public void MalformedFileIsRefusedAndTheMenusStay()
	{
		string szFile = Path.Combine(szDir, "bad.cbr");
		FM_frmProductSettings clsWindow = NewWindow();
		Edit(clsWindow, "txtNewMenuName", "LUNCH");
		Get<SaveFileDialog>(clsWindow, "dlgSaveFile").FileName = szFile;
		Run(() => Click(clsWindow, "msiSaveAs_Click"), FileOk);
		string[] arszLines = File.ReadAllLines(szFile);
		// Breaks the third line by removing the opening brace of the block that starts "{20=", so
		// the file no longer parses.
		arszLines[2] = arszLines[2].Replace("{20=", "20=");
		File.WriteAllLines(szFile, arszLines);
		Edit(clsWindow, "txtNewMenuName", "DINNER");

		Get<OpenFileDialog>(clsWindow, "dlgOpenFile").FileName = szFile;
		// No answers both the save prompt and the read error; the failed load must leave the
		// unsaved DINNER menu and its modified flag untouched.
		Run(() => Click(clsWindow, "msiOpen_Click"), FileOk, DialogResult.No);
		Assert.Equal(new[] { "Save File?", "File read error" }, lstMessages);
		Assert.Equal("DINNER", Menu(clsWindow).MenuName);
		Assert.True(Get<bool>(clsWindow, "bIsFileModified"));

		// Blocks the reader refuses: an index past its array, an unknown tag, a field before the first product.
		FM_PRODUCT_MENU stMenu = Menu(clsWindow);
		// The string is read: the empty block and the block with index 19 do not stop it, and the
		// test expects the <4:1> form to set segment 4 of product 0.
		Assert.True(Module1.bFmAppCbrReadProductMenu("2[6]{1=\"4\"}{6<4:1>=\"350\"}{}{21<19>=\"X\"}", stMenu));
		Assert.Equal(350, stMenu.Products[0].Segments[4].CookTemp);
		// The same tag with index 20 is refused, where index 19 was accepted above.
		Assert.False(Module1.bFmAppCbrReadProductMenu("2[6]{21<20>=\"X\"}", stMenu));
		// Tag 40 is not one the reader accepts.
		Assert.False(Module1.bFmAppCbrReadProductMenu("2[6]{40=\"X\"}", stMenu));
		Assert.False(Module1.bFmAppCbrReadProductMenu("2[6]{3=\"9\"}", Get<FM_PRODUCT_MENU[]>(clsWindow, "arstProductMenu")[5]));
		// Without the leading header, the field comes before any product.
		Assert.False(Module1.bFmAppCbrReadProductMenu("{1=\"4\"}", stMenu));
	}

	[Fact]
	public void NewMenusTakeFreeSlotsUpToSixAndBrowseSwitchesBetweenThem()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		Run(() => Click(clsWindow, "btnNewMenu_Click"));
		// Creating a menu with an empty name is refused with a message before any name is typed.
		Assert.Equal(new[] { "Menu name is empty" }, lstMessages);
		string[] arszNames = { "A", "B", "C", "D", "E", "F" };
		foreach (string szName in arszNames)
		{
			Edit(clsWindow, "txtNewMenuName", szName);
			Run(() => Click(clsWindow, "btnNewMenu_Click"));
		}
		// Of the six creations only one is refused for lack of room, and the empty-name message is
		// not repeated.
		Assert.Equal(new[] { "Menu name is empty", "The maximum number of menus is reached" }, lstMessages);
		// The picture for the sixth menu slot is shown once six menus exist.
		Assert.True(Get<PictureBox>(clsWindow, "pbMenu5").Visible);

		Run(() => Click(clsWindow, "btnBrowseMenu_Click"), f =>
		{
			// The browse dialog lists the menus in slot order, so the six names come back as
			// typed.
			Assert.Equal(arszNames, Get<ListView>(f, "lstViewMenus").Items.Cast<ListViewItem>().Select(i => i.Text));
			Get<ListView>(f, "lstViewMenus").Items[2].Selected = true;
			f.DialogResult = DialogResult.OK;
		});
		// Picking the third item and answering OK makes menu 2 the current one, and its name fills
		// the label.
		Assert.Equal(2, Get<int>(clsWindow, "nMenuIndex"));
		Assert.Equal("C", Get<Label>(clsWindow, "txtNewMenuName").Text);
	}

	[Fact]
	public void ProductEditsKeepTheLimitsAndTheControllerSetsTheButtons()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		SelectButton(clsWindow, 0);
		Edit(clsWindow, "txtCookTemp", 300);
		// Button 0 has no product yet, so the edit is not shown in the cook temperature label.
		Assert.Equal("", Get<Label>(clsWindow, "txtCookTemp").Text);
		Menu(clsWindow).ButtonAssignments[0] = 2;
		SelectButton(clsWindow, 0);
		FM_PRODUCT stProduct = Library(clsWindow).Products[2];

		Run(() => Edit(clsWindow, "txtCookTemp", 150));
		// The test expects the number editor left at 0 after a value below the range and at 400
		// after one above it.
		Assert.Equal(0, Get<NumericUpDown>(clsWindow, "nudEditValue").Value);
		Run(() => Edit(clsWindow, "txtCookTemp", 450));
		Assert.Equal(400, Get<NumericUpDown>(clsWindow, "nudEditValue").Value);
		Run(() => Edit(clsWindow, "txtSensitivity", 12));
		Run(() => Edit(clsWindow, "txtFilterPromptProduct", 100));
		Run(() => Edit(clsWindow, "txtInstantOnTime", 61));
		Run(() => Edit(clsWindow, "txtHoldTime", new[] { 1, 1 }));
		Run(() => Edit(clsWindow, "txtShakeTime", new[] { 99, 1 }));
		// One value below range (150) and six above it (450, 12, 100, 61, 01:01, 99:01) give one
		// "Value is low" then six "Value is high".
		Assert.Equal(Enumerable.Repeat("Value is high", 6).Prepend("Value is low"), lstMessages);
		// Rejected edits leave the product at its default values.
		Assert.Equal(350, stProduct.Segments[0].CookTemp);
		Assert.Equal(0, stProduct.HoldTime);

		Edit(clsWindow, "txtCookTemp", 0);
		Edit(clsWindow, "txtHoldTime", new[] { 1, 0 });
		Edit(clsWindow, "txtShakeTime", new[] { 99, 0 });
		Edit(clsWindow, "txtSensitivity", 9);
		Edit(clsWindow, "txtNewItemName", "WINGS");
		// Times are stored in seconds: 01:00 gives 60 and 99:00 gives 99 × 60 = 5940; the
		// temperature edit of 0 is taken.
		Assert.Equal(new object[] { (short)0, (byte)60, (short)5940, (byte)9, "WINGS" },
		             new object[] { stProduct.Segments[0].CookTemp, stProduct.HoldTime, stProduct.Alerts[0].Time, stProduct.Segments[0].Sensitivity, stProduct.LongName });

		// Names take only characters the fryer can show: Latin letters with accents only in Spanish.
		KeyPressEventArgs clsKey = new KeyPressEventArgs('é');
		// The key handler marks the key handled, which keeps the character out of the name.
		Call(clsWindow, "txtEditValue2_KeyPress", null, clsKey);
		Assert.True(clsKey.Handled);
		Assert.True(Module1.bFmAppIsCharMapped("es-MX", 'é'));
		Assert.False(Module1.bFmAppIsCharMapped("es-MX", '€'));

		Get<ComboBox>(clsWindow, "icbControllerType").SelectedIndex = 1;
		DataGridView clsGrid = Get<DataGridView>(clsWindow, "dgvMenuItems");
		// The controller type decides how many button rows the grid shows: 12 for type 1 and 20
		// for type 0.
		Assert.Equal(12, clsGrid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible));
		Get<ComboBox>(clsWindow, "icbControllerType").SelectedIndex = 0;
		Assert.Equal(20, clsGrid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible));
	}

	[Fact]
	public void LibraryDropAssignsAProductAndSaveKeepsTheLibraryForTheNextStart()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		// The default library holds 40 products, each with its own name.
		Assert.Equal(40, Library(clsWindow).Products.Select(p => p.LongName).Distinct().Count());
		// A drop followed by Cancel leaves button 2 unassigned, which the menu marks as 255.
		Library(clsWindow, 5, 2, f => Call(f, "btnCancel_Click", null, null));
		Assert.Equal(255, Menu(clsWindow).ButtonAssignments[2]);

		Library(clsWindow, 5, 2, f =>
		{
			// Sets the cook temperature label directly; the test expects Save to take 390 from it
			// into product 0.
			Get<Label>(f, "txtCookTemp").Text = "390";
			// A library cell without a name is not picked: the product shown stays.
			DataGridView clsLibrary = Get<DataGridView>(f, "dgvMenuLibrary");
			clsLibrary.Rows[19].Cells[1].Value = "";
			clsLibrary.CurrentCell = clsLibrary.Rows[19].Cells[1];
			// Save keeps the drop and the edited temperature; the setup link then returns to the
			// main window.
			Call(f, "btnSave_Click", null, null);
			Call(f, "lblProductSetUp_LinkClicked", null, null);
		});
		Assert.Equal(5, Menu(clsWindow).ButtonAssignments[2]);
		Assert.Equal(390, Menu(clsWindow).Products[0].Segments[0].CookTemp);
		// The dropped product's name becomes the button's name.
		Assert.Equal("PRODUCT 6", Menu(clsWindow).ButtonNames[2]);
		Assert.True(Get<bool>(clsWindow, "bIsFileModified"));

		// A second window reads the library back from the local data folder, so product 0 keeps
		// 390 while product 1 keeps its default 350.
		FM_frmProductSettings clsNext = NewWindow();
		Assert.Equal(390, Library(clsNext).Products[0].Segments[0].CookTemp);
		Assert.Equal(350, Library(clsNext).Products[1].Segments[0].CookTemp);
	}

	[Fact]
	public void SegmentedCookingSavesFiveSegmentsAndCancelKeepsThem()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		Menu(clsWindow).ButtonAssignments[0] = 4;
		Action<Form> editSegment5 = f =>
		{
			Call(f, "lblSeg5TempEdit_Click", null, null);
			Get<NumericUpDown>(f, "nudSegTempEdit").Value = 300;
			Call(f, "nudSegTempEdit_Leave", null, null);
		};
		// Cancel discards the edit of segment 5 of product 4, leaving its temperature at 0.
		Run(() => Call(clsWindow, "lblSegmentedCooking_LinkClicked", null, null), f => { editSegment5(f); Call(f, "btnCancel_Click", null, null); });
		Assert.Equal(0, Library(clsWindow).Products[4].Segments[4].CookTemp);
		Run(() => Call(clsWindow, "lblSegmentedCooking_LinkClicked", null, null), f => { editSegment5(f); Call(f, "btnSave_Click", null, null); });
		Assert.Equal(300, Library(clsWindow).Products[4].Segments[4].CookTemp);
		// Save changes only the edited segment; segment 0 keeps its default 350.
		Assert.Equal(350, Library(clsWindow).Products[4].Segments[0].CookTemp);
	}

	[Fact]
	public void SegmentedCookingSavesIntoTheProductOfTheRowShown()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		Menu(clsWindow).ButtonAssignments[0] = 4;
		Menu(clsWindow).ButtonAssignments[1] = 5;
		Library(clsWindow).Products[5].Segments[0].CookTemp = 375;
		Action<Form, int, string> edit = (f, nRow, szSegment) =>
		{
			DataGridView clsGrid = Get<DataGridView>(f, "dgvMenuItems");
			// Moving the current cell changes which button's product the segment labels edit.
			clsGrid.CurrentCell = clsGrid.Rows[nRow].Cells[0];
			Call(f, "lbl" + szSegment + "TempEdit_Click", null, null);
			Get<NumericUpDown>(f, "nudSegTempEdit").Value = 300;
			Call(f, "nudSegTempEdit_Leave", null, null);
		};
		// Button 2's edits are kept by the change to button 1 and by Save while button 2 is shown.
		Run(() => Call(clsWindow, "lblSegmentedCooking_LinkClicked", null, null), f =>
		{
			// Rows 0 and 1 hold products 4 and 5, so 300 goes to segment 2 of product 5, then
			// segment 5 of product 4, then segment 3 of product 5.
			edit(f, 1, "Seg2");
			edit(f, 0, "Seg5");
			edit(f, 1, "Seg3");
			Call(f, "btnSave_Click", null, null);
		});
		FM_PRODUCT[] arstProducts = Library(clsWindow).Products;
		// Product 4 gets only its segment 5 edit, while product 5 gets both of its edits, with
		// segment 0 still 375.
		Assert.Equal(new[] { 350, 0, 0, 0, 300 }, arstProducts[4].Segments.Select(s => (int)s.CookTemp));
		Assert.Equal(new[] { 375, 300, 300, 0, 0 }, arstProducts[5].Segments.Select(s => (int)s.CookTemp));

		// Button 2's edit is kept by the change to button 3, which has no product, and by Save while it is shown.
		Run(() => Call(clsWindow, "lblSegmentedCooking_LinkClicked", null, null), f =>
		{
			edit(f, 1, "Seg4");
			// Row 2's button has no product; moving there and saving while it is shown must still
			// keep the segment 4 edit on product 5.
			Get<DataGridView>(f, "dgvMenuItems").CurrentCell = Get<DataGridView>(f, "dgvMenuItems").Rows[2].Cells[0];
			Call(f, "btnSave_Click", null, null);
		});
		Assert.Equal(new[] { 375, 300, 300, 300, 0 }, arstProducts[5].Segments.Select(s => (int)s.CookTemp));
	}

	[Fact]
	public void LanguageChoiceRecaptionsTheWindowAndIsKept()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		Assert.Equal("Cook Time", Get<Label>(clsWindow, "lblCookTime").Text);
		// Choosing the second language recaptions the labels at once and stores the choice.
		Get<ComboBox>(clsWindow, "comSelection").SelectedIndex = 1;
		Assert.NotEqual("Cook Time", Get<Label>(clsWindow, "lblCookTime").Text);
		Assert.Equal("es-MX", Module1.szAppMenuReadLanguage());
		// A new window reads the stored language and shows it in its list.
		Assert.Equal("es-MX", Get<ComboBox>(NewWindow(), "comSelection").Text);
	}

	[Fact]
	public void LinkLabelsShowTheirWholeTextAndAreClickedOnIt()
	{
		// The link's blue ink spans its whole text, and the link is found at both ends of the ink.
		Action<Form, string> check = (f, szLabel) =>
		{
			LinkLabel clsLabel = Get<LinkLabel>(f, szLabel);
			Bitmap clsImage = new Bitmap(clsLabel.Width, clsLabel.Height);
			clsLabel.DrawToBitmap(clsImage, new Rectangle(Point.Empty, clsLabel.Size));
			List<Point> lstInk = new List<Point>();
			for (int y = 0; y < clsImage.Height; y++)
				for (int x = 0; x < clsImage.Width; x++)
					if (clsImage.GetPixel(x, y).R < 64 && clsImage.GetPixel(x, y).B > 128)
						lstInk.Add(new Point(x, y));
			// nMiddle is the vertical middle of the ink, used to test both horizontal ends of the
			// link.
			int nLeft = lstInk.Min(p => p.X), nRight = lstInk.Max(p => p.X), nMiddle = (lstInk.Min(p => p.Y) + lstInk.Max(p => p.Y)) / 2;
			// The ink must span over 80% of the text's measured width, so a clipped link text
			// fails.
			Assert.True(nRight - nLeft > TextRenderer.MeasureText(clsLabel.Text, clsLabel.Font).Width * 0.8, clsLabel.Text);
			// The label's private hit test, asked at both ends of the ink; a non-null result means
			// a link is found there.
			MethodInfo clsPointInLink = typeof(LinkLabel).GetMethod("PointInLink", BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.NotNull(clsPointInLink.Invoke(clsLabel, new object[] { nLeft, nMiddle }));
			Assert.NotNull(clsPointInLink.Invoke(clsLabel, new object[] { nRight, nMiddle }));
		};
		FM_frmProductSettings clsWindow = NewWindow();
		check(clsWindow, "lblMenuItemLib");
		check(clsWindow, "lblSegmentedCooking");
		Get<ComboBox>(clsWindow, "comSelection").SelectedIndex = 1;
		check(clsWindow, "lblMenuItemLib");
		Run(() => Call(clsWindow, "lblMenuItemLib_LinkClicked", null, null), f =>
		{
			check(f, "lblSegmentedCooking");
			check(f, "lblProductSetUp");
			Call(f, "btnCancel_Click", null, null);
		});
	}

	[Fact]
	public void LanguageAndVatListsShowTheirItemsWhenOpened()
	{
		// Each row of the open list is drawn as the combo draws it, in a row of the combo's item height.
		FM_frmProductSettings clsWindow = NewWindow();
		foreach (string szCombo in new[] { "comSelection", "comVats" })
		{
			ComboBox clsCombo = Get<ComboBox>(clsWindow, szCombo);
			for (int i = 0; i < clsCombo.Items.Count; i++)
			{
				Bitmap clsImage = new Bitmap(clsCombo.Width, clsCombo.ItemHeight);
				using (Graphics clsGraphics = Graphics.FromImage(clsImage))
					Call(clsCombo, "HandleDrawItem", new DrawItemEventArgs(clsGraphics, clsCombo.Font, new Rectangle(Point.Empty, clsImage.Size), i, DrawItemState.None));
				// Some pixel with brightness under 0.3 means the item's text was drawn; n is
				// mapped to column n % width and row n / width.
				Assert.Contains(Enumerable.Range(0, clsImage.Width * clsImage.Height), n => clsImage.GetPixel(n % clsImage.Width, n / clsImage.Width).GetBrightness() < 0.3f);
			}
		}
	}

	[Fact]
	public void AboutShowsTheFryerVersion()
	{
		Form clsAbout = null;
		// The About dialog is captured and closed with Cancel; its version label is checked
		// afterwards.
		Run(() => Click(NewWindow(), "msiAbout_Click"), f => { clsAbout = f; f.DialogResult = DialogResult.Cancel; });
		Assert.IsType<FM_frmAbout>(clsAbout);
		Assert.Equal("Version 0.0.7", Get<Label>(clsAbout, "lblVersion").Text);
	}

	[Fact]
	public void MenuStripsPrintTheButtonNamesOnTheirRows()
	{
		FM_frmProductSettings clsWindow = NewWindow();
		RenameButton(clsWindow, 0, "FRIES");
		RenameButton(clsWindow, 4, "ITEM5");
		RenameButton(clsWindow, 6, "WINGS");
		// The printer's own pages (the PostScript that goes to CUPS), drawn by Ghostscript.
		string szFile = Path.Combine(szDir, "strips.ps");
		PrintDocument clsDocument = Get<PrintDocument>(clsWindow, "objPrintDocument");
		clsDocument.BeginPrint += (s, e) =>
		{
			// Set when printing begins, after the print dialog has been answered, so the pages go
			// to szFile without a progress dialog.
			clsDocument.PrintController = new StandardPrintController();
			clsDocument.PrinterSettings.PrintToFile = true;
			clsDocument.PrinterSettings.PrintFileName = szFile;
		};
		Run(() => Click(clsWindow, "btnPrintMenuStrip_Click"), FileOk);
		// gs renders each PostScript page as a grayscale PNG at 100 dpi, named page1.png,
		// page2.png and so on.
		System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("gs", "-q -sDEVICE=pnggray -r100 -o \"" + szDir + "/page%d.png\" \"" + szFile + "\"") { UseShellExecute = false }).WaitForExit();
		string[] arszPages = Directory.GetFiles(szDir, "page*.png").OrderBy(s => s).ToArray();
		// Button rows are printed five to a page, so 20 buttons make 4 pages.
		Assert.Equal(4, arszPages.Length);

		// Each strip row is 0.75 inch high; its name is written in the upper 0.55 inch.
		Func<int, int, int> inkInRow = (nPage, nRow) =>
		{
			Bitmap clsPage = new Bitmap(arszPages[nPage]);
			// Pixels per inch, derived from the rendered page height, turn the inch offsets below
			// into pixel rows.
			float fDpi = clsPage.Height / 5.36f;
			int nInk = 0;
			// Scans from 0.1 to 0.45 inch inside the row, so row 1 covers 0.85 to 1.2 inches down
			// the page.
			for (int y = (int)((0.75f * nRow + 0.1f) * fDpi); y < (int)((0.75f * nRow + 0.45f) * fDpi); y++)
				for (int x = 0; x < clsPage.Width; x++)
					nInk += clsPage.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
			return nInk;
		};
		// Page 0 row 0 holds FRIES and row 4 ITEM5; the unnamed button 1 between them prints no
		// ink.
		Assert.True(inkInRow(0, 0) > 50);
		Assert.Equal(0, inkInRow(0, 1));
		Assert.True(inkInRow(0, 4) > 50);
		// Button 6 falls on the second page's second row (6 = 5 + 1), and that page's first row is
		// empty.
		Assert.True(inkInRow(1, 1) > 50);
		Assert.Equal(0, inkInRow(1, 0));

		// Only the 20-button controller has strips.
		Get<ComboBox>(clsWindow, "icbControllerType").SelectedIndex = 1;
		// Any dialog opened here fails the test, since this controller type prints no strips.
		Run(() => Click(clsWindow, "btnPrintMenuStrip_Click"), f => throw new Exception("no print dialog expected"));
	}
}
