/*
 * Drives the menu-editing forms the way a user would, by calling their private event handlers
 * through reflection while Drive answers every modal dialog and message box they open. Each
 * scenario builds a menu in a window created by NewFile, then usually saves it to a .cbr file in a
 * temporary folder and reopens it, so the assertions check what the file keeps and not only what
 * the window holds. Message-box texts are collected in arszMessages so the tests can assert on
 * them. All tests share one static MDI parent window, and each test closes the windows it opens.
 * The constructor also points the per-user data folder into the temporary folder, which keeps the
 * icons library tests away from real user data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MenuConnect;
using Xunit;

/// <summary>
/// Eikon ovens, part 2: editing a menu window, icons library, drag and drop, language, print and
/// memory stick, through the forms' own handlers and checked through the .cbr save and open.
/// </summary>
public class EikonEditingTests
{
	/// <summary>
	/// Text of every message box Drive has answered, in order; xUnit builds a new instance for each
	/// test, so the list starts empty per test.
	/// </summary>
	private readonly List<string> arszMessages = new List<string>();
	/// <summary>
	/// Handlers of the Drive calls in progress, with the innermost on top; only the top one acts on
	/// a form.
	/// </summary>
	private readonly Stack<Action<Form>> stkHandlers = new Stack<Action<Form>>();
	/// <summary>
	/// Forms whose answer callback is running right now, so a form that reappears while it is being
	/// answered is not answered a second time.
	/// </summary>
	private readonly HashSet<Form> setBusy = new HashSet<Form>();
	/// <summary>
	/// Files are overwritten by name and the folder is never emptied, so each test uses its own
	/// file names.
	/// </summary>
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "EikonEditingTests");

	/// <summary>
	/// Static so that every test shares one main window, created and shown once.
	/// </summary>
	private static MC_frmMdiParent clsParent;

	public EikonEditingTests()
	{
		if (clsParent == null)
		{
			clsParent = new MC_frmMdiParent();
			clsParent.Show();
		}
		Directory.CreateDirectory(szDir);
		// Set before any form reads it, so the icons library is created under szDir/data, where
		// IconsLibraryAddMoveDeleteKeptAndRebuilt expects it.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(szDir, "data"));
	}

	/// <summary>
	/// Answers message boxes with nAnswer (keeping their text) and hands other forms to answer;
	/// only the innermost Drive answers, so a dialog's own dialogs go to the Drive around them.
	/// </summary>
	private T Drive<T>(Func<T> job, Action<Form> answer, DialogResult nAnswer = DialogResult.Yes)
	{
		// Each form is answered at most once per Drive call, even when the handler sees it again.
		HashSet<Form> setAnswered = new HashSet<Form>();
		Action<Form> handler = null;
		handler = f =>
		{
			// The handler does nothing when a nested Drive is active, when the form is already
			// being answered, or when this call has already answered the form.
			if (stkHandlers.Peek() != handler || setBusy.Contains(f) || !setAnswered.Add(f))
				return;
			// Message boxes are recognised by their private msgbox_text field; any form without
			// that field goes to the answer callback instead.
			FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (clsText == null)
			{
				setBusy.Add(f);
				// If the callback throws, the form is closed so its modal loop ends, and the
				// exception is rethrown to fail the test.
				try { answer(f); } catch { f.Close(); throw; }
				finally { setBusy.Remove(f); }
				return;
			}
			arszMessages.Add((string)clsText.GetValue(f));
			// Setting DialogResult on a modal form closes it with that result, e.g. No when Close
			// answers "Save File?".
			f.DialogResult = nAnswer;
		};
		stkHandlers.Push(handler);
		// Popping in finally returns control to the enclosing Drive even when the job throws.
		try { return FormDriver.Answer(job, handler); }
		finally { stkHandlers.Pop(); }
	}

	private void Run(object clsForm, string szHandler, Action<Form> answer = null, DialogResult nAnswer = DialogResult.Yes)
	{
		// Without an answer callback, every non-message dialog the handler opens is simply closed,
		// which cancels it.
		Drive(() => Call(clsForm, szHandler, null, EventArgs.Empty), answer ?? (f => f.Close()), nAnswer);
	}

	private void DoubleClick(object clsForm, string szHandler, Action<Form> answer)
	{
		// Handlers are called directly with a null sender, and the event arguments describe a left
		// double-click at (0, 0).
		Drive(() => Call(clsForm, szHandler, null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), answer);
	}

	private static void Tab(MC_frmCBRFile clsFile, string szTab)
	{
		// Selects the page as a user would before its list and buttons are used.
		Get<TabControl>(clsFile, "tabCBRFile").SelectedTab = Get<TabPage>(clsFile, szTab);
	}

	/// <summary>Picks icon nIcon in MC_frmSelectCBRIcon, opened from the recipe or category editor f.</summary>
	private void PickIcon(Form f, int nIcon)
	{
		// This nested Drive answers the icon picker opened by the editor, so the outer Drive keeps
		// answering only the editor itself.
		Drive(() => Call(f, "btnNewImage_Click", null, EventArgs.Empty), s =>
		{
			((MC_frmSelectCBRIcon)s).lstViewIcons.Items[nIcon].Selected = true;
			// OK closes the picker as accepted, so the selected icon is applied to the editor.
			s.DialogResult = DialogResult.OK;
		});
	}

	/// <summary>Double-clicks the first category and adds recipe nRecipe to it in MC_frmCBRCategoryList.</summary>
	private void Assign(MC_frmCBRFile clsFile, int nRecipe)
	{
		Tab(clsFile, "tabCBRCategories");
		Select(Get<ListView>(clsFile, "lstViewCBRCategories"), 0);
		DoubleClick(clsFile, "lstViewCBRCategories_MouseDoubleClick", f =>
		{
			Select(Get<ListView>(f, "lstViewAppRecipes"), nRecipe);
			Call(f, "btnAdd_Click", null, EventArgs.Empty);
			f.Close();
		});
	}

	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		// The method is looked up by name alone, so a missing name fails on the null result and an
		// overloaded name throws AmbiguousMatchException.
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	/// <summary>File › New of the given model with the oven configuration accepted as it comes.</summary>
	private MC_frmCBRFile NewFile(string szModel = "eikon e4")
	{
		// The MC_frmCBRFile constructor opens its own dialogs, so construction itself runs inside
		// Drive: the oven type is picked by its list text, the oven configuration is accepted
		// unchanged, and any other dialog is closed.
		MC_frmCBRFile clsFile = Drive(() => new MC_frmCBRFile("English", null), f =>
		{
			if (f is MC_frmSelectOvenType)
			{
				ListView lstTypes = ((MC_frmSelectOvenType)f).lstOvenTypes;
				// First throws when szModel is not in the list, which fails the test early.
				lstTypes.Items.Cast<ListViewItem>().First(i => i.Text == szModel).Selected = true;
				Call(f, "btnSelect_Click", null, EventArgs.Empty);
			}
			else if (f is MC_frmOvenConfiguration)
				Call(f, "btnAccept_Click", null, EventArgs.Empty);
			else
				f.Close();
		});
		// Setting MdiParent before Show opens the window inside the shared main window, as the
		// application does.
		clsFile.MdiParent = clsParent;
		clsFile.Show();
		return clsFile;
	}

	private MC_frmCBRFile SaveAndOpen(MC_frmCBRFile clsFile, string szName)
	{
		string szFile = Path.Combine(szDir, szName + ".cbr");
		// The save method reports failure through its return value, so it is asserted rather than
		// ignored.
		Assert.True(clsFile.bSaveCBRFile(szFile));
		Close(clsFile);
		// Opening with a path still runs inside Drive because the constructor may show dialogs;
		// bOvenInitialized then confirms that the file loaded.
		MC_frmCBRFile clsOpened = Drive(() => new MC_frmCBRFile("English", szFile), f => f.Close());
		Assert.True(clsOpened.bOvenInitialized);
		clsOpened.MdiParent = clsParent;
		clsOpened.Show();
		return clsOpened;
	}

	/// <summary>Closes a menu window, answering No to its "Save File?".</summary>
	private void Close(Form clsForm)
	{
		// Drive needs a result, hence the dummy 0; answering No to "Save File?" closes the window
		// without writing anything.
		Drive(() => { clsForm.Close(); return 0; }, f => f.Close(), DialogResult.No);
	}

	/// <summary>Fills the recipe editor's name and stage 1 as a user does, then saves.</summary>
	private void EditRecipe(Form f, string szName, string szTemp, string szTime)
	{
		DataGridView dgvName = Get<DataGridView>(f, "dgvRecipeName");
		DataGridView dgvData = Get<DataGridView>(f, "dgvRecipeData");
		if (szName != null)
		{
			dgvName.ClearSelection();
			// Selects the name cell so that the accepted text is written into it, as a click on
			// that cell would.
			dgvName.Rows[0].Cells[1].Selected = true;
			Get<CustomTextBox>(f, "txtEditName").vSetText(szName);
			Call(f, "btnAcceptName_Click", null, EventArgs.Empty);
		}
		// Rows 0 and 1 of the data grid hold stage 1's temperature and time.
		dgvData.Rows[0].Cells[1].Value = szTemp;
		dgvData.Rows[1].Cells[1].Value = szTime;
		Call(f, "btnSaveRecipe_Click", null, EventArgs.Empty);
		// A refused save, such as the empty name in RecipesNewEditDeleteMoveSavedAndOpened, leaves
		// the editor open with no result, so it is closed here to end its modal loop.
		if (f.Visible && f.DialogResult == DialogResult.None)
			f.Close();
	}

	private void NewRecipe(MC_frmCBRFile clsFile, string szName, string szTemp = "200", string szTime = "01:30")
	{
		Run(clsFile, "btnCBRNewRecipe_Click", f => EditRecipe(f, szName, szTemp, szTime));
	}

	private static MC_RECIPE RecipeAt(MC_frmCBRFile clsFile, int nOrder)
	{
		// arswRecipeOrder maps a display position to an index in arclsCBRRecipes, so this returns
		// the recipe shown at position nOrder.
		return Get<MC_RECIPE[]>(clsFile, "arclsCBRRecipes")[Get<short[]>(clsFile, "arswRecipeOrder")[nOrder]];
	}

	private static string[] RecipeNames(MC_frmCBRFile clsFile)
	{
		MC_MENU_COUNT clsCount = Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount");
		// Name[0] is the first language slot; only the first NumRecipes display positions are
		// read.
		return Enumerable.Range(0, clsCount.NumRecipes).Select(i => RecipeAt(clsFile, i).Name[0]).ToArray();
	}

	private static void Select(ListView lstView, params int[] arnItems)
	{
		lstView.SelectedItems.Clear();
		foreach (int i in arnItems)
			lstView.Items[i].Selected = true;
	}

	[Fact]
	public void RecipesNewEditDeleteMoveSavedAndOpened()
	{
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, null);
		// A null name skips the name entry, so the save is refused with this message and no recipe
		// is added.
		Assert.Contains("Recipe name is empty", arszMessages);
		NewRecipe(clsFile, "Pizza", "220", "01:30");
		NewRecipe(clsFile, "Toast");
		NewRecipe(clsFile, "Bagel");
		// Each new recipe is placed first: Pizza, then Toast, then Bagel gives Bagel, Toast,
		// Pizza.
		Assert.Equal(new[] { "Bagel", "Toast", "Pizza" }, RecipeNames(clsFile));

		ListView lstRecipes = Get<ListView>(clsFile, "lstViewCBRRecipes");
		Tab(clsFile, "tabCBRRecipes");
		// Position 2 is Pizza; moving it up swaps it with Toast, giving Bagel, Pizza, Toast.
		Select(lstRecipes, 2);
		Run(clsFile, "btnMoveUp_Click");
		Assert.Equal(new[] { "Bagel", "Pizza", "Toast" }, RecipeNames(clsFile));
		Select(lstRecipes, 1);
		// Position 1 is now Pizza; its name is kept while stage 1 becomes 180 and 00:45.
		Run(clsFile, "btnCBREditRecipe_Click", f => EditRecipe(f, null, "180", "00:45"));
		Select(lstRecipes, 0);
		// Deleting position 0 removes Bagel, leaving Pizza, Toast.
		Run(clsFile, "btnCBRDeleteRecipe_Click");
		Assert.Equal(new[] { "Pizza", "Toast" }, RecipeNames(clsFile));

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "recipes");
		Assert.Equal(new[] { "Pizza", "Toast" }, RecipeNames(clsOpened));
		MC_RECIPE clsPizza = RecipeAt(clsOpened, 0);
		Assert.Equal(1, clsPizza.StageCount);
		// 180 × 9/5 + 32 = 356, and the entered 00:45 is stored as 45.
		Assert.Equal(356, clsPizza.Stage[0].Temp);	// 180 °C, kept in °F
		Assert.Equal(45, clsPizza.Stage[0].Time);
		Close(clsOpened);

		// On an e2 with radiant, a stage whose radiant is left blank is not complete: nothing is saved.
		MC_frmCBRFile clsE2 = NewFile("eikon e2");
		// Turns radiant on for this oven directly, without going through the oven configuration
		// dialog.
		clsE2.clsOven.udwRadiantInstalled = 2;
		Run(clsE2, "btnCBRNewRecipe_Click", f =>
		{
			// Row 4 is blanked before EditRecipe fills rows 0 and 1, so the save is refused and
			// the recipe list stays empty.
			Get<DataGridView>(f, "dgvRecipeData").Rows[4].Cells[1].Value = "";
			EditRecipe(f, "Bagel", "200", "01:30");
		});
		Assert.Empty(RecipeNames(clsE2));
		Close(clsE2);
	}

	[Fact]
	public void RecipePagesAndMovesKeepCategoriesOnTheirRecipes()
	{
		MC_frmCBRFile clsFile = NewFile();
		// Twelve recipes, newest first: R11 is at position 0 and R0 at position 11.
		for (int i = 0; i < 12; i++)
			NewRecipe(clsFile, "R" + i);
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Snacks", 1));
		// Puts the recipe shown first, R11, into the Snacks category.
		Assign(clsFile, 0);
		MC_CATEGORY clsSnacks = Get<MC_CATEGORY[]>(clsFile, "arclsCBRCategories")[0];
		Tab(clsFile, "tabCBRRecipes");
		ListViewNF lstRecipes = (ListViewNF)Get<ListView>(clsFile, "lstViewCBRRecipes");
		Select(lstRecipes, 0);
		Run(clsFile, "btnMoveDown_Click");
		// After R11 moves down to position 1, the category's entry must follow it rather than keep
		// pointing at position 0.
		Assert.Equal("R11", RecipeAt(clsFile, clsSnacks.RecipesIndex[0]).Name[0]);

		int nPerPage = Get<int>(clsFile, "nItemsPerPage");
		Run(clsFile, "btnPageDown_Click");
		// The second page must list the names from position nPerPage on, in order.
		Assert.Equal(RecipeNames(clsFile).Skip(nPerPage), lstRecipes.DisplayText.Take(lstRecipes.Items.Count));
		string szMoved = RecipeNames(clsFile)[nPerPage];
		Select(lstRecipes, 0);
		// Moving the first item of page 2 up carries it onto page 1: the view returns to page 0
		// and the item appears in that page's last slot.
		Run(clsFile, "btnMoveUp_Click");
		Assert.Equal(0, Get<int>(clsFile, "nRecipesPageIndex"));
		Assert.Equal(szMoved, lstRecipes.DisplayText[nPerPage - 1]);
		Close(clsFile);
	}

	/// <summary>Names the category and picks its icon through MC_frmSelectCBRIcon, then saves.</summary>
	private void EditCategory(Form f, string szName, int nIcon)
	{
		PickIcon(f, nIcon);
		DataGridView dgvName = Get<DataGridView>(f, "dgvCategoryName");
		dgvName.ClearSelection();
		dgvName.Rows[0].Cells[1].Selected = true;
		Get<CustomTextBox>(f, "txtEditName").vSetText(szName);
		Call(f, "btnAcceptName_Click", null, EventArgs.Empty);
		Call(f, "btnSaveCategory_Click", null, EventArgs.Empty);
		if (f.DialogResult == DialogResult.None)
			f.Close();
	}

	private static string[] CategoryNames(MC_frmCBRFile clsFile)
	{
		MC_MENU_COUNT clsCount = Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount");
		return Get<MC_CATEGORY[]>(clsFile, "arclsCBRCategories").Take(clsCount.NumCategories).Select(c => c.Name[0]).ToArray();
	}

	[Fact]
	public void CategoriesNewEditAssignDeleteSavedAndOpened()
	{
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza");
		NewRecipe(clsFile, "Toast");
		ListView lstCategories = Get<ListView>(clsFile, "lstViewCBRCategories");
		Tab(clsFile, "tabCBRCategories");
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Snacks", 1));
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Snacks", 0));
		// A second category with an existing name is refused with this message, so only one Snacks
		// remains.
		Assert.Contains("Name is duplicated", arszMessages);
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Drinks", 0));
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Old", 0));
		Assert.Equal(new[] { "Snacks", "Drinks", "Old" }, CategoryNames(clsFile));

		Select(lstCategories, 1);
		// Position 1 is Drinks; it becomes Pastry with icon 1. Position 2, Old, is then deleted.
		Run(clsFile, "btnCBREditCategory_Click", f => EditCategory(f, "Pastry", 1));
		Select(lstCategories, 2);
		Run(clsFile, "btnCBRDeleteCategory_Click");
		// Recipes are newest first, Toast then Pizza, so position 1 puts Pizza into Snacks.
		Assign(clsFile, 1);

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "categories");
		Assert.Equal(new[] { "Snacks", "Pastry" }, CategoryNames(clsOpened));
		MC_CATEGORY clsSnacks = Get<MC_CATEGORY[]>(clsOpened, "arclsCBRCategories")[0];
		// Snacks keeps icon 1 and counts exactly one item after the reopen.
		Assert.Equal(new short[] { 1, 1 }, new[] { clsSnacks.IconIndex, clsSnacks.ItemsCounts });
		Assert.Equal("Pizza", RecipeAt(clsOpened, clsSnacks.RecipesIndex[0]).Name[0]);
		Close(clsOpened);
	}

	[Fact]
	public void PressNGoEditListMoveDoubleClickSavedAndOpened()
	{
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza");
		NewRecipe(clsFile, "Toast");
		NewRecipe(clsFile, "Bagel");
		Run(clsFile, "btnCBRPressNGoEditList_Click", f =>
		{
			// The app list follows the recipe order Bagel, Toast, Pizza, so positions 2 and 0 add
			// Pizza and then Bagel.
			foreach (int i in new[] { 2, 0 })
			{
				Select(Get<ListView>(f, "lstViewAppRecipes"), i);
				Call(f, "btnAdd_Click", null, EventArgs.Empty);
			}
			f.Close();
		});
		ListView lstPressNGo = Get<ListView>(clsFile, "lstViewCBRPressNGo");
		Tab(clsFile, "tabCBRPressNGo");
		Assert.Equal(new[] { "Pizza", "Bagel" }, ((ListViewNF)lstPressNGo).DisplayText.Take(lstPressNGo.Items.Count));
		// Moving Bagel up gives Bagel, Pizza; the double-click then edits Bagel and renames it
		// Bun.
		Select(lstPressNGo, 1);
		Run(clsFile, "btnMoveUp_Click");
		Select(lstPressNGo, 0);
		DoubleClick(clsFile, "lstViewCBRPressNGo_MouseDoubleClick", f => EditRecipe(f, "Bun", "200", "02:00"));

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "pressngo");
		short[] arswPressNGo = Get<short[]>(clsOpened, "arswCBRPressNGo");
		// The saved Press-n-Go list ends at its first negative entry.
		Assert.Equal(new[] { "Bun", "Pizza" }, arswPressNGo.TakeWhile(i => i >= 0).Select(i => RecipeAt(clsOpened, i).Name[0]));
		Close(clsOpened);
	}

	/// <summary>Answers Mono's file dialog of dlgFile as a user does: types the path and presses Open.</summary>
	private static void PickFile(FileDialog dlgFile, string szPath)
	{
		// Reads private fields of the managed FileDialog implementation to fill in the name box
		// and press its Open button.
		Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlgFile);
		((ComboBox)field("fileNameComboBox")).Text = szPath;
		((Button)field("openSaveButton")).PerformClick();
	}

	private string NewImage(string szName, Color clrFill)
	{
		string szPath = Path.Combine(szDir, szName);
		// A 90×60 solid image saved as JPEG; the .img extension is only a name.
		using (Bitmap bmpImage = new Bitmap(90, 60))
		{
			using (Graphics g = Graphics.FromImage(bmpImage))
				g.Clear(clrFill);
			bmpImage.Save(szPath, System.Drawing.Imaging.ImageFormat.Jpeg);
		}
		return szPath;
	}

	[Fact]
	public void IconsAddDeleteInUseRefusedSavedAndOpened()
	{
		MC_frmCBRFile clsFile = NewFile();
		FileDialog dlgFile = Get<FileDialog>(clsFile, "dlgOpenFile");
		Run(clsFile, "btnAddIcon_Click", f => PickFile(dlgFile, NewImage("red.img", Color.Red)));
		Run(clsFile, "btnAddIcon_Click", f => PickFile(dlgFile, NewImage("blue.img", Color.Blue)));
		Bitmap[] arimgIcons = Get<Bitmap[]>(clsFile, "arimgCBRIcons");
		// A new file starts with two icons, so the red and blue ones land at indices 2 and 3,
		// making four.
		Assert.Equal(4, Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount").NumIcons);
		// Added icons are scaled to 43×43.
		Assert.Equal(new Size(43, 43), arimgIcons[2].Size);

		Run(clsFile, "btnCBRNewRecipe_Click", f =>
		{
			// Index 3 is the blue icon added above.
			PickIcon(f, 3);
			EditRecipe(f, "Blue", "200", "01:00");
		});
		Assert.Equal(3, RecipeAt(clsFile, 0).IconIndex);
		ListView lstIcons = Get<ListView>(clsFile, "lstViewCBRIcons");
		Tab(clsFile, "tabCBRIcons");
		Select(lstIcons, 3);
		// Icon 3 is used by the recipe, so deletion is refused with "Icon is used".
		Run(clsFile, "btnCBRDeleteIcon_Click");
		Assert.Equal("Icon is used", arszMessages.Last());
		Select(lstIcons, 2);
		Run(clsFile, "btnCBRDeleteIcon_Click");
		// Deleting unused icon 2 (red) shifts the blue icon down, and the recipe's index follows
		// from 3 to 2.
		Assert.Equal(2, RecipeAt(clsFile, 0).IconIndex);

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "icons");
		Assert.Equal(3, Get<MC_MENU_COUNT>(clsOpened, "clsCBRMembersCount").NumIcons);
		Color clrBlue = Get<Bitmap[]>(clsOpened, "arimgCBRIcons")[RecipeAt(clsOpened, 0).IconIndex].GetPixel(20, 20);
		// JPEG compression alters colours slightly, so the test checks ranges rather than exact
		// pure blue.
		Assert.True(clrBlue.B > 200 && clrBlue.R < 50, clrBlue.ToString());
		Close(clsOpened);
	}

	private MC_frmAppDatabase OpenLibrary()
	{
		// Cleared so that the following emptiness check covers only opening the library.
		arszMessages.Clear();
		Run(clsParent, "msiViewAppDataBaseItems_Click");
		Assert.Empty(arszMessages);
		// Single requires exactly one library window, which is why every test closes the one it
		// opens.
		return clsParent.MdiChildren.OfType<MC_frmAppDatabase>().Single();
	}

	private static string[] LibraryOrder(MC_frmAppDatabase clsLibrary)
	{
		// The array can be longer than the count, so only the first nIconsCount names are in use.
		return Get<string[]>(clsLibrary, "arszLibIcons").Take(Get<int>(clsLibrary, "nIconsCount")).ToArray();
	}

	[Fact]
	public void IconsLibraryAddMoveDeleteKeptAndRebuilt()
	{
		string szLib = Path.Combine(szDir, "data", "Fenvinix", "MC");
		// Removing the library folder makes opening rebuild it from the defaults, which the first
		// assertions check.
		if (Directory.Exists(szLib))
			Directory.Delete(szLib, true);
		MC_frmAppDatabase clsLibrary = OpenLibrary();
		string[] arszDefaults = LibraryOrder(clsLibrary);
		Assert.NotEmpty(arszDefaults);
		Assert.True(File.Exists(Path.Combine(szLib, "IconsLib", "0.bmp")));

		Run(clsLibrary, "btnAddIcon_Click", f => PickFile(Get<FileDialog>(clsLibrary, "dlgOpenFile"), NewImage("green.img", Color.Green)));
		// The added file is named after the previous count: with N default icons it is "N.bmp",
		// shown last.
		string szAdded = arszDefaults.Length + ".bmp";
		Assert.Equal(szAdded, LibraryOrder(clsLibrary).Last());
		ListView lstIcons = Get<ListView>(clsLibrary, "lstViewDatabaseIcons");
		// Pages hold 30 icons, so the added icon, at index N, is at slot N % 30 of the page being
		// shown.
		Select(lstIcons, arszDefaults.Length % 30);
		Run(clsLibrary, "btnMoveUp_Click");
		Run(clsLibrary, "btnPageUp_Click");
		int nFirst = Get<int>(clsLibrary, "nIconPageIndex") * 30;
		// After the move up and one page up, the shown page is the one before the added icon's
		// page. For example, with N = 45, slot 15 on page 1 moves up to index 44, and paging up
		// shows page 0.
		Assert.Equal(arszDefaults.Length / 30 - 1, nFirst / 30);
		string szGone = LibraryOrder(clsLibrary)[nFirst];
		Select(lstIcons, 0);
		Run(clsLibrary, "btnDeleteIcon_Click");
		string[] arszOrder = LibraryOrder(clsLibrary);
		// One icon before it is deleted, so the added icon moves from index N − 1 of N + 1 entries
		// to index N − 2 of N entries.
		Assert.Equal(szAdded, arszOrder[arszOrder.Length - 2]);
		Assert.DoesNotContain(szGone, arszOrder);
		clsLibrary.Close();

		clsLibrary = OpenLibrary();
		// The changed order persists when the library is reopened.
		Assert.Equal(arszOrder, LibraryOrder(clsLibrary));
		clsLibrary.Close();
		// Without IconsOrders.ini, reopening rebuilds the default order and removes the added
		// file.
		File.Delete(Path.Combine(szLib, "IconsOrders.ini"));
		clsLibrary = OpenLibrary();
		Assert.Equal(arszDefaults, LibraryOrder(clsLibrary));
		Assert.False(File.Exists(Path.Combine(szLib, "IconsLib", szAdded)));
		clsLibrary.Close();
	}

	[Fact]
	public void IconsListAddsFromLibraryAndRefusesUsedIcons()
	{
		MC_frmAppDatabase clsLibrary = OpenLibrary();
		Run(clsLibrary, "btnAddIcon_Click", f => PickFile(Get<FileDialog>(clsLibrary, "dlgOpenFile"), NewImage("yellow.img", Color.Yellow)));
		clsLibrary.Close();
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza");
		Run(clsFile, "btnCBRIconsEditList_Click", f =>
		{
			// Fifty page-downs are enough to reach the library's last page, where the yellow icon
			// is last.
			for (int i = 0; i < 50; i++)
				Call(f, "btnAppPageDown_Click", null, EventArgs.Empty);
			ListView lstLibrary = Get<ListView>(f, "lstViewAppIcons");
			Select(lstLibrary, lstLibrary.Items.Count - 1);
			Call(f, "btnAdd_Click", null, EventArgs.Empty);
			Select(Get<ListView>(f, "lstViewCBRIcons"), 0);
			Call(f, "btnRemove_Click", null, EventArgs.Empty);
			f.Close();
		});
		// One icon is added and icon 0 is removed, so the file keeps two default icons plus the
		// yellow one.
		Assert.Equal(3, Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount").NumIcons);
		Assert.Empty(arszMessages);
		// Makes the recipe use icon 2 so that removing that icon in the next step is refused.
		RecipeAt(clsFile, 0).IconIndex = 2;
		Run(clsFile, "btnCBRIconsEditList_Click", f =>
		{
			Select(Get<ListView>(f, "lstViewCBRIcons"), 2);
			Call(f, "btnRemove_Click", null, EventArgs.Empty);
			f.Close();
		});
		Assert.Equal(new[] { "Icon is used" }, arszMessages);
		Close(clsFile);
	}

	[Fact]
	public void MemoryStickJobsSayTheStickIsNotConnected()
	{
		Run(clsParent, "msiFormatStick_Click");
		Run(clsParent, "msiEnableAutoUpdate_Click");
		// Both stick jobs show the same message, since no stick is present.
		Assert.Equal(new[] { "USB-stick not connected", "USB-stick not connected" }, arszMessages);
	}

	/// <summary>Drops on clsTarget's list what a drag from clsSource's list puts on the clipboard and in the drag text.</summary>
	private DragDropEffects Drop(MC_frmCBRFile clsSource, string szList, string szKind, object clsData, MC_frmCBRFile clsTarget)
	{
		MC_OVEN_CONFIGURATION clsOven = clsSource.clsOven;
		// Drag text holds the source model, the item kind, the hash code of the source list, the
		// radiant flag, and then one entry per oven language.
		string szText = clsOven.OvenModel + "," + szKind + "," + Get<ListView>(clsSource, szList).GetHashCode() + "," + clsOven.udwRadiantInstalled;
		for (int i = 0; i < clsOven.LanguageCount; i++)
			szText += "," + clsOven.Fonts[i].Language;
		// The dragged objects travel on the clipboard under the Serializable format; the drag data
		// itself carries only the text.
		Clipboard.SetDataObject(new DataObject(DataFormats.Serializable, clsData));
		ListView lstTarget = Get<ListView>(clsTarget, szList);
		DragEventArgs clsArgs = new DragEventArgs(new DataObject(DataFormats.Text, szText), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
		// DragEnter sets Effect, and DragDrop is called only when DragEnter accepted, as a real
		// drop would be.
		Call(clsTarget, szList + "_DragEnter", lstTarget, clsArgs);
		if (clsArgs.Effect != DragDropEffects.None)
			Drive(() => Call(clsTarget, szList + "_DragDrop", lstTarget, clsArgs), f => f.Close());
		return clsArgs.Effect;
	}

	[Fact]
	public void DragRecipesCategoriesAndLibraryIconsBetweenModels()
	{
		MC_frmCBRFile clsE4 = NewFile("eikon e4");
		FileDialog dlgFile = Get<FileDialog>(clsE4, "dlgOpenFile");
		Run(clsE4, "btnAddIcon_Click", f => PickFile(dlgFile, NewImage("cyan.img", Color.Cyan)));
		Run(clsE4, "btnCBRNewRecipe_Click", f =>
		{
			PickIcon(f, 2);
			EditRecipe(f, "Pizza", "200", "01:00");
		});
		Run(clsE4, "btnCBRNewCategory_Click", f => EditCategory(f, "Snacks", 2));
		Assign(clsE4, 0);
		MC_CATEGORY clsSnacks = Get<MC_CATEGORY[]>(clsE4, "arclsCBRCategories")[0];
		MC_DRAG_RECIPE clsDragged = new MC_DRAG_RECIPE { clsRecipe = RecipeAt(clsE4, 0), imgRecipeIcon = Get<Bitmap[]>(clsE4, "arimgCBRIcons")[2] };

		MC_frmCBRFile clsE5 = NewFile("eikon e5");
		// An e5 refuses an e4 recipe, while an e4s accepts it as a copy.
		Assert.Equal(DragDropEffects.None, Drop(clsE4, "lstViewCBRRecipes", "CBRRECIPE", new[] { clsDragged }, clsE5));
		MC_frmCBRFile clsE4s = NewFile("eikon e4s");
		Assert.Equal(DragDropEffects.Copy, Drop(clsE4, "lstViewCBRRecipes", "CBRRECIPE", new[] { clsDragged }, clsE4s));
		// Icons dragged from the icon list carry no radiant field; the recipe list refuses them.
		DragEventArgs clsIconArgs = new DragEventArgs(new DataObject(DataFormats.Text, "eikon e4,CBRICON," + Get<ListView>(clsE4, "lstViewCBRIcons").GetHashCode()), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		Call(clsE4s, "lstViewCBRRecipes_DragEnter", Get<ListView>(clsE4s, "lstViewCBRRecipes"), clsIconArgs);
		Assert.Equal(DragDropEffects.None, clsIconArgs.Effect);
		Assert.Equal(new[] { "Pizza" }, RecipeNames(clsE4s));
		// The target holds a separate copy of the recipe, not the source object.
		Assert.NotSame(RecipeAt(clsE4, 0), RecipeAt(clsE4s, 0));

		MC_DRAG_CATEGORY clsDragCategory = new MC_DRAG_CATEGORY { clsCategory = clsSnacks, imgIcon = clsDragged.imgRecipeIcon, arclsDragRecipe = new[] { clsDragged } };
		// The target shows Spanish first and English second: the names move to its English slot.
		MC_frmCBRFile clsE4b = NewFile("eikon e4");
		// The target's languages are set directly: slot 0 Spanish and slot 1 English.
		clsE4b.clsOven.LanguageCount = 2;
		clsE4b.clsOven.Fonts[1].Language = "English";
		clsE4b.clsOven.Fonts[0].Language = "Spanish";
		Drop(clsE4, "lstViewCBRCategories", "CBRCATEGORY", clsDragCategory, clsE4b);
		MC_CATEGORY clsDropped = Get<MC_CATEGORY[]>(clsE4b, "arclsCBRCategories")[0];
		// The English name lands in slot 1 and the Spanish slot 0 stays null, for the category and
		// its recipe alike.
		Assert.Equal(new[] { null, "Snacks" }, clsDropped.Name.Take(2));
		Assert.Equal(new[] { null, "Pizza" }, RecipeAt(clsE4b, clsDropped.RecipesIndex[0]).Name.Take(2));
		// The source category is left unchanged by the drop.
		Assert.Equal("Snacks", clsSnacks.Name[0]);

		MC_frmAppDatabase clsLibrary = OpenLibrary();
		Run(clsLibrary, "btnAddIcon_Click", f => PickFile(Get<FileDialog>(clsLibrary, "dlgOpenFile"), NewImage("pink.img", Color.Pink)));
		string szIcon = LibraryOrder(clsLibrary).Last();
		clsLibrary.Close();
		ListView lstIcons = Get<ListView>(clsE5, "lstViewCBRIcons");
		// A library icon is dropped by its file name under the ICON kind; DragDrop is called
		// without DragEnter, and the file's icons go from 2 to 3.
		DragEventArgs clsArgs = new DragEventArgs(new DataObject(DataFormats.Text, "eikon e4,ICON," + szIcon), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
		Call(clsE5, "lstViewCBRIcons_DragDrop", lstIcons, clsArgs);
		Assert.Equal(3, Get<MC_MENU_COUNT>(clsE5, "clsCBRMembersCount").NumIcons);
		foreach (Form clsForm in new[] { clsE4, clsE4b, clsE4s, clsE5 })
			Close(clsForm);
	}

	private void SelectLanguage(string szName)
	{
		Run(clsParent, "msiSelectLanguage_Click", f =>
		{
			ListView lstLanguages = Get<ListView>(f, "lstLanguages");
			lstLanguages.Items.Cast<ListViewItem>().First(i => i.Text == szName).Selected = true;
			Call(f, "btnSelect_Click", null, EventArgs.Empty);
			// OK closes the language dialog once its selection has been made.
			f.DialogResult = DialogResult.OK;
		});
	}

	[Fact]
	public void LanguageRecaptionsTheMainWindowAndItsChildren()
	{
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza");
		MC_frmAppDatabase clsLibrary = OpenLibrary();
		// The finally block restores English, because the shared main window keeps the language
		// for later tests.
		try
		{
			SelectLanguage("ESPAÑOL");
			Assert.Equal("&Archivo", Get<ToolStripMenuItem>(clsParent, "msiFile").Text);
			Assert.Equal("Biblioteca de iconos", clsLibrary.Text);
			Tab(clsFile, "tabCBRRecipes");
			Select(Get<ListView>(clsFile, "lstViewCBRRecipes"), 0);
			// Answering No keeps the recipe; the captured question is in Spanish, which the
			// assertion after the finally block relies on.
			Run(clsFile, "btnCBRDeleteRecipe_Click", null, DialogResult.No);
			Run(clsFile, "btnCBRNewRecipe_Click", f => { Assert.Equal("Guardar receta", Get<Button>(f, "btnSaveRecipe").Text); f.Close(); });
		}
		finally
		{
			SelectLanguage("ENGLISH");
		}
		Assert.Equal("&File", Get<ToolStripMenuItem>(clsParent, "msiFile").Text);
		Assert.NotEqual("Are you sure you want to delete Recipe?", arszMessages.Single());
		clsLibrary.Close();
		Close(clsFile);
	}

	/// <summary>Prints through szHandler on the default printer (cups-pdf) and returns the text of the PDF it writes.</summary>
	private string Print(MC_frmCBRFile clsFile, string szHandler, Action<Form> select = null)
	{
		// Printed PDFs are looked for in $HOME/PDF; dtLast is the newest file already there, so
		// only a newer file counts.
		DirectoryInfo clsOut = new DirectoryInfo(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
		DateTime dtLast = clsOut.Exists ? clsOut.GetFiles("*.pdf").Max(f => (DateTime?)f.LastWriteTimeUtc) ?? DateTime.MinValue : DateTime.MinValue;
		Run(clsFile, szHandler, f => { if (f is MC_frmSelectPrintLanguages) select(f); else f.DialogResult = DialogResult.OK; });
		// Polls every 200 ms, up to 300 times (60 s), until a new PDF exists and no process named
		// gs is still running.
		for (int i = 0; i < 300; i++)
		{
			System.Threading.Thread.Sleep(200);
			clsOut.Refresh();
			FileInfo clsPdf = clsOut.Exists ? clsOut.GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTimeUtc > dtLast) : null;
			if (clsPdf != null && System.Diagnostics.Process.GetProcessesByName("gs").Length == 0)
			{
				// The "-" argument makes pdftotext write the text to standard output, which is
				// read whole.
				System.Diagnostics.Process clsText = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + clsPdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
				return clsText.StandardOutput.ReadToEnd();
			}
		}
		// An empty result on timeout makes the Contains assertions fail.
		return "";
	}

	[Fact]
	public void PrintRecipesAndCategoriesInTwoLanguagesReachThePrinter()
	{
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza", "220", "01:30");
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Snacks", 1));
		Assign(clsFile, 0);
		string szRecipes = Print(clsFile, "btnPrintRecipes_Click");
		Assert.Contains("All Recipes", szRecipes);
		Assert.Contains("Pizza", szRecipes);
		Assert.Contains("01:30", szRecipes);

		// A second oven language (as the oven languages dialog sets it) makes print ask which ones.
		clsFile.clsOven.LanguageCount = 2;
		clsFile.clsOven.Fonts[1].Language = "Spanish";
		clsFile.clsOven.Fonts[1].LanguageName = "ESPAÑOL";
		Get<MC_CATEGORY[]>(clsFile, "arclsCBRCategories")[0].Name[1] = "Bocadillos";
		RecipeAt(clsFile, 0).Name[1] = "Pizza";
		string szCategories = Print(clsFile, "btnPrintCategories_Click", f =>
		{
			MC_frmSelectPrintLanguages clsSelect = (MC_frmSelectPrintLanguages)f;
			// Both languages are ticked, so both the English and the Spanish names are printed.
			clsSelect.cbLanguage0.Checked = clsSelect.cbLanguage1.Checked = true;
			Call(f, "btnSelect_Click", null, EventArgs.Empty);
		});
		Assert.Contains("Snacks", szCategories);
		Assert.Contains("Bocadillos", szCategories);
		Assert.Contains("Etapa 1", szCategories);
		Assert.Empty(arszMessages);
		Close(clsFile);
	}

	[Fact]
	public void E2sStarSubCategoriesSavedAndOpened()
	{
		// New does not offer the e2s star; its menus come from files, so one is made from an e2s.
		MC_frmCBRFile clsFile = NewFile("eikon e2s");
		// The model is renamed and the categories array is replaced with 72 slots through
		// reflection before saving, so the reopened file must keep the 72.
		clsFile.clsOven.OvenModel = "eikon e2s star";
		typeof(MC_frmCBRFile).GetField("arclsCBRCategories", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clsFile, new MC_CATEGORY[72]);
		clsFile = SaveAndOpen(clsFile, "star");
		Assert.Equal(72, Get<MC_CATEGORY[]>(clsFile, "arclsCBRCategories").Length);
		NewRecipe(clsFile, "Pizza");
		Tab(clsFile, "tabCBRCategories");
		Run(clsFile, "btnCBRNewCategory_Click", f => EditCategory(f, "Main", 1));
		Select(Get<ListView>(clsFile, "lstViewCBRCategories"), 0);
		DoubleClick(clsFile, "lstViewCBRCategories_MouseDoubleClick", f =>
		{
			// Nested Drive calls answer the sub-category editor and the recipe list opened from
			// inside the category window.
			Drive(() => Call(f, "btnCBRNewCategory_Click", null, EventArgs.Empty), c => EditCategory(c, "Sub", 0));
			Select(Get<ListView>(f, "lstViewCBRCategories"), 0);
			Drive(() => Call(f, "lstViewCBRCategories_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), l =>
			{
				Select(Get<ListView>(l, "lstViewAppRecipes"), 0);
				Call(l, "btnAdd_Click", null, EventArgs.Empty);
				l.Close();
			});
			// Cancel closes the category window; the saved file must still hold the sub-category
			// and its recipe.
			Call(f, "btnCancel_Click", null, EventArgs.Empty);
		});

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "star");
		MC_CATEGORY[] arclsCategories = Get<MC_CATEGORY[]>(clsOpened, "arclsCBRCategories");
		// arswMainGroupOrder lists the main groups; a super group's RecipesIndex points at
		// categories, not recipes.
		MC_CATEGORY clsMain = arclsCategories[Get<short[]>(clsOpened, "arswMainGroupOrder")[0]];
		Assert.True(clsMain.isSuperGroup);
		MC_CATEGORY clsSub = arclsCategories[clsMain.RecipesIndex[0]];
		Assert.Equal(new[] { "Main", "Sub" }, new[] { clsMain.Name[0], clsSub.Name[0] });
		Assert.Equal("Pizza", RecipeAt(clsOpened, clsSub.RecipesIndex[0]).Name[0]);
		Close(clsOpened);
	}

	[Fact]
	public void FullRepositoriesGiveTheCodesMessages()
	{
		MC_frmCBRFile clsFile = NewFile();
		MC_MENU_COUNT clsCount = Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount");
		// Counts are pushed to their limits, 1024 recipes and 256 icons, and every category slot
		// is filled, so each New or Add is refused with its message.
		clsCount.NumRecipes = 1024;
		Run(clsFile, "btnCBRNewRecipe_Click");
		clsCount.NumIcons = 256;
		Run(clsFile, "btnAddIcon_Click");
		MC_CATEGORY[] arclsCategories = Get<MC_CATEGORY[]>(clsFile, "arclsCBRCategories");
		for (int i = 0; i < arclsCategories.Length; i++)
			arclsCategories[i] = new MC_CATEGORY();
		Run(clsFile, "btnCBRNewCategory_Click");
		Assert.Equal(new[] { "Recipes repository is full", "Icons repository is full", "Categories repository is full" }, arszMessages);
		Close(clsFile);
	}

	[Fact]
	public void MoveDownRepaintsTheNamesInTheirNewOrder()
	{
		Application.EnableVisualStyles();	// as Program.Main
		MC_frmCBRFile clsFile = NewFile();
		NewRecipe(clsFile, "Pizza");
		NewRecipe(clsFile, "Cake");
		Tab(clsFile, "tabCBRRecipes");
		ListViewNF lstRecipes = (ListViewNF)Get<ListView>(clsFile, "lstViewCBRRecipes");
		Select(lstRecipes, 0);
		Rectangle rcRepainted = Rectangle.Empty;
		// Collects the union of every area invalidated during the move.
		lstRecipes.Invalidated += (s, e) => rcRepainted = Rectangle.Union(rcRepainted, e.InvalidRect);
		Run(clsFile, "btnMoveDown_Click");
		Assert.Equal(new[] { "Pizza", "Cake" }, lstRecipes.DisplayText.Take(2));
		foreach (ListViewItem clsItem in lstRecipes.Items)
			Assert.True(rcRepainted.Contains(clsItem.Bounds.X + 46, clsItem.Bounds.Y + 70), "name " + clsItem.Index + " not repainted");
		Close(clsFile);
	}

	/// <summary>Each tile of the full page lies inside the list, where a click on its icon picks it.</summary>
	private static void AssertTilesFit(ListView lstView, int nTiles)
	{
		Assert.Equal(nTiles, lstView.Items.Count);
		foreach (ListViewItem clsItem in lstView.Items)
		{
			// The whole tile, from its location at the list's TileSize, must fit inside the client
			// area.
			Assert.True(lstView.ClientRectangle.Contains(new Rectangle(clsItem.Bounds.Location, ((ListViewNF)lstView).TileSize)), clsItem.Index + " " + clsItem.Bounds);
			// A hit test at (30, 30) from the tile's corner must return that same item.
			Assert.Same(clsItem, lstView.GetItemAt(clsItem.Bounds.X + 30, clsItem.Bounds.Y + 30));
		}
	}

	[Fact]
	public void EveryTileOfAFullPageIsSeenAndPicked()
	{
		Application.EnableVisualStyles();	// as Program.Main
		MC_frmAppDatabase clsLibrary = OpenLibrary();
		AssertTilesFit(Get<ListView>(clsLibrary, "lstViewDatabaseIcons"), 30);
		clsLibrary.Close();
		foreach (string szModel in new[] { "eikon e4", "eikon e3" })
		{
			MC_frmCBRFile clsFile = NewFile(szModel);
			for (int i = 0; i < Get<int>(clsFile, "nItemsPerPage"); i++)
				NewRecipe(clsFile, "R" + i);
			Tab(clsFile, "tabCBRRecipes");
			AssertTilesFit(Get<ListView>(clsFile, "lstViewCBRRecipes"), Get<int>(clsFile, "nItemsPerPage"));
			// Fills one full page of icons by copying icon 0 into slots 2 onward, then refreshes
			// the icon view.
			Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount").NumIcons = (short)Get<int>(clsFile, "nIconsPerPage");
			Bitmap[] arimgIcons = Get<Bitmap[]>(clsFile, "arimgCBRIcons");
			for (int i = 2; i < Get<int>(clsFile, "nIconsPerPage"); i++)
				arimgIcons[i] = arimgIcons[0];
			Call(clsFile, "vUpdateViewCBRIcons");
			AssertTilesFit(Get<ListView>(clsFile, "lstViewCBRIcons"), Get<int>(clsFile, "nIconsPerPage"));
			Close(clsFile);
		}
	}
}
