/*
 * Drives the smoothie-blender editor window ES_frmMain through reflection. F reads private fields,
 * Call invokes private handlers, and each modal form a handler opens is passed to a callback
 * through FormDriver.Answer. clsNewMenu builds a shown main window after answering its display
 * dialog. clsSampleMenu writes one of every kind of entry straight into that window's arrays and
 * counts. The tests then save and reload menus and compare them with arGetMenu and vSame, or run
 * editor handlers whose dialog answers change the menu, and check the menu's fields and lists
 * afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MenuConnect;
using Xunit;

/// <summary>
/// Smoothie blenders (splash choice 1): ES_frmMain and its forms.
/// </summary>
public class SmoothieTests
{
	/// <summary>
	/// Reads a field by name through FormDriver.Field and casts it to T, so a wrong type argument
	/// fails at this cast instead of later in the test.
	/// </summary>
	private static T F<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	/// <summary>
	/// Takes the first method with this name and this parameter count, so overloads with the same
	/// count are not told apart. Exceptions thrown by the method arrive wrapped in
	/// TargetInvocationException.
	/// </summary>
	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		return clsObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
			.First(m => m.Name == szName && m.GetParameters().Length == arArgs.Length).Invoke(clsObject, arArgs);
	}

	private static void Click(Form clsForm, string szButton)
	{
		// PerformClick runs the button's Click handlers as a user click would.
		F<Button>(clsForm, szButton).PerformClick();
	}

	/// <summary>The main window after its target display choice (0 Quarter VGA, 1 Full VGA).</summary>
	private static ES_frmMain clsNewMenu(int nUiType)
	{
		// The first modal form the constructor opens is cast to ES_frmSelectTargetBIC, so any
		// other first form fails the cast. Selecting item nUiType and setting DialogResult to OK
		// accepts that choice.
		ES_frmMain clsMain = FormDriver.Answer(() => new ES_frmMain(), f =>
		{
			((ES_frmSelectTargetBIC)f).lstBICTypes.Items[nUiType].Selected = true;
			f.DialogResult = DialogResult.OK;
		});
		// Shown, so that its lists keep a selection.
		clsMain.Show();
		return clsMain;
	}

	private static string[] arszNames(string szName)
	{
		// Four name slots: English in slot 0, French in slot 1 and the last two null, matching the
		// two languages set up in clsSampleMenu.
		return new string[] { szName, szName + " FR", null, null };
	}

	/// <summary>A menu holding one of everything, in English and French, filled as the editors fill it.</summary>
	private static ES_frmMain clsSampleMenu(int nUiType)
	{
		ES_frmMain clsMain = clsNewMenu(nUiType);
		ES_MENU_COUNT stCounts = F<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts");
		ES_CONFIGURATION stConfig = F<ES_CONFIGURATION>(clsMain, "stCBRConfig");
		// Icons are 43 pixels square for Quarter VGA and 86 for Full VGA, the widths the
		// display-change test expects.
		int nSide = (nUiType == 0) ? 43 : 86;

		stConfig.Fonts[1].Language = "French";
		stConfig.Fonts[1].LanguageName = Module1.szGetLanguageName("French");
		stConfig.LanguageCount = 2;
		stConfig.CurrentLanguage = 1;
		stConfig.UnitsIsEnglish = false;
		stConfig.RinseTime = 25;
		stConfig.zone1CleaningOption = 1;
		stConfig.CleaningOptions.ClothColor = 2;
		stConfig.CleaningOptions.PersonalProtection = 1;
		stConfig.CleaningOptions.PostSanitationRinse = true;
		stConfig.CleaningOptions.DrainCleaning = true;
		// True only for Quarter VGA, so the two cases of the round-trip theory cover both values
		// of this flag.
		stConfig.CleaningOptions.UShapedRinseNozzle = (nUiType == 0);

		for (int i = 0; i < 2; i++)
		{
			Bitmap bmpIcon = new Bitmap(nSide, nSide);
			// Each icon gets one distinct pixel (x = i, blue 30 + i), so a load that swaps or
			// blanks icons fails vSame's pixel-by-pixel check.
			bmpIcon.SetPixel(i, 2, Color.FromArgb(200, 10, 20, 30 + i));
			F<Bitmap[]>(clsMain, "arimgCBRIcons")[i] = bmpIcon;
		}
		stCounts.NumIcons = 2;

		// ItemsIndex holds 32 entries preset to -1, with the used entries at the front; Drinks
		// lists sub-category 0 only.
		ES_CATEGORY stCategory = new ES_CATEGORY { IconIndex = 1, Name = arszNames("Drinks"), ItemsIndex = Enumerable.Repeat((short)-1, 32).ToArray(), ItemsCounts = 1 };
		stCategory.ItemsIndex[0] = 0;
		F<ES_CATEGORY[]>(clsMain, "arstCBRSuperCategories")[0] = stCategory;
		stCategory = new ES_CATEGORY { IconIndex = 0, Name = arszNames("Fruit"), ItemsIndex = Enumerable.Repeat((short)-1, 32).ToArray(), ItemsCounts = 2 };
		// Fruit lists index 1 before index 0, so its items are not in ascending order.
		stCategory.ItemsIndex[0] = 1;
		stCategory.ItemsIndex[1] = 0;
		F<ES_CATEGORY[]>(clsMain, "arstCBRSubCategories")[0] = stCategory;
		stCounts.NumSuperCategories = 1;
		stCounts.NumSubCategories = 1;

		// Recipe slots are sparse; the order table lists slot 5, then slot 2.
		for (int i = 0; i < 2; i++)
		{
			ES_RECIPE stRecipe = new ES_RECIPE();
			// The editor's own initializer runs first, and the fields below then overwrite part of
			// what it set.
			Call(clsMain, "vInitializeRecipe", stRecipe);
			stRecipe.Name = arszNames("Berry " + i);
			stRecipe.IconIndex = (short)i;
			stRecipe.Flavors[0] = 3;
			stRecipe.SelectedMixins[0] = 4;
			stRecipe.Program[1].Mixins[0] = 4;
			ES_PROGRAM stProgram = stRecipe.Program[1].Program[2];
			stProgram.CupSize = 1;
			// 284 for the first recipe and 285 for the second, so the two recipes are not
			// identical.
			stProgram.FlavorQty[0] = (ushort)(284 + i);
			stProgram.WaterQty = 709;
			stProgram.IceQty = 1133;
			stProgram.IcePause = 70;
			stProgram.MixinQty[0] = "1.5";
			stProgram.BlendPF.MixM = 127;
			stProgram.MixPF.DwellM = 12;
			stProgram.ExtendedBlendPF = 3;
			// i = 0 puts the recipe in slot 5 and i = 1 in slot 2, and the order table gets 5,
			// then 2.
			F<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[5 - 3 * i] = stRecipe;
			F<short[]>(clsMain, "arswRecipeOrder")[i] = (short)(5 - 3 * i);
		}
		stCounts.NumRecipes = 2;

		// Ids 3 (flavor), 4 (mixin) and 1 (cup) match what the recipes above use, so each entry is
		// in use; the delete tests depend on this.
		F<ES_FLAVOR[]>(clsMain, "arstCBRFlavors")[0] = new ES_FLAVOR { Id = 3, IconIndex = 0, Name = arszNames("Mango"), ProductLife = 5, FlavorDelay = 40, InitialWeight = 1500 };
		F<ES_MIXIN[]>(clsMain, "arstCBRMixins")[0] = new ES_MIXIN { Id = 4, IconIndex = 1, Name = arszNames("Oats"), Type = 1, Units = new string[] { "oz", "once", null, null } };
		F<ES_CUPS[]>(clsMain, "arstCBRCups")[0] = new ES_CUPS { Id = 1, IconIndex = 0, Name = arszNames("Small"), Volume = 3550, Height = 127 };
		stCounts.NumFlavors = 1;
		stCounts.NumMixins = 1;
		stCounts.NumCups = 1;

		for (int i = 0; i < 3; i++)
		{
			// Ids 3, 4 and 5. All 21 steps get distinct values even though stepsCount is 2, and
			// vSame compares every one of them.
			ES_EXTENDED_BLEND_PROFILE stProfile = new ES_EXTENDED_BLEND_PROFILE { Id = (byte)(3 + i), cupId = 1, name = "Slow " + i, stepsCount = 2, steps = new ES_EXTENDED_BLEND_STEP[21] };
			for (int j = 0; j < 21; j++)
				stProfile.steps[j] = new ES_EXTENDED_BLEND_STEP { position = (ushort)(500 + j), period = 20, dwell = (ushort)j, speed = 9 };
			// The first two profiles fill row 0 of the blend table, and the third fills [0, 0] of
			// the mix table.
			if (i < 2) F<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, i] = stProfile;
			else F<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRMixProfiles")[0, 0] = stProfile;
		}
		return clsMain;
	}

	/// <summary>Asserts that two editor values hold the same, field by field (icons pixel by pixel).</summary>
	private static void vSame(object a, object b, string szPath)
	{
		if (a == null || b == null)
		{
			// Both must be null; one null against a non-null value fails.
			Assert.True(a == b, szPath);
		}
		else if (a is Bitmap)
		{
			Bitmap bmpA = (Bitmap)a, bmpB = (Bitmap)b;
			// Sizes are compared first, so the pixel loop never reads outside bmpB.
			Assert.True(bmpA.Size == bmpB.Size, szPath);
			for (int x = 0; x < bmpA.Width; x++)
				for (int y = 0; y < bmpA.Height; y++)
					Assert.True(bmpA.GetPixel(x, y) == bmpB.GetPixel(x, y), szPath + " pixel " + x + "," + y);
		}
		else if (a is Array)
		{
			// Arrays of any rank are flattened in storage order, so the index in a path is the
			// flat position, even for the two-dimensional profile tables.
			object[] arA = ((Array)a).Cast<object>().ToArray(), arB = ((Array)b).Cast<object>().ToArray();
			Assert.True(arA.Length == arB.Length, szPath);
			for (int i = 0; i < arA.Length; i++)
				vSame(arA[i], arB[i], szPath + "[" + i + "]");
		}
		else if (a.GetType().IsPrimitive || a is string)
		{
			// Boxed values are compared with Equals, so numbers of different types never match,
			// even when they hold the same value.
			Assert.True(a.Equals(b), szPath + ": " + a + " != " + b);
		}
		else
		{
			// Any other value is compared through its public instance fields only. b is read with
			// a's fields, so it has to be of the same type.
			foreach (FieldInfo clsField in a.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				vSame(clsField.GetValue(a), clsField.GetValue(b), szPath + "." + clsField.Name);
		}
	}

	private static object[] arGetMenu(ES_frmMain clsMain)
	{
		short[] arswOrder = F<short[]>(clsMain, "arswRecipeOrder");
		ES_RECIPE[] arstRecipes = F<ES_RECIPE[]>(clsMain, "arstCBRRecipes");
		// Recipes are gathered in order-table order and negative entries are skipped. For the
		// sample menu, order [5, 2] gives arstCBRRecipes[5] then [2], so a load that places
		// recipes in other slots still matches.
		return new object[] { F<object>(clsMain, "stCBRConfig"), F<object>(clsMain, "stCBRMenuCounts"), F<object>(clsMain, "arimgCBRIcons"),
			F<object>(clsMain, "arstCBRSuperCategories"), F<object>(clsMain, "arstCBRSubCategories"),
			arswOrder.Where(s => s >= 0).Select(s => arstRecipes[s]).ToArray(), F<object>(clsMain, "arstCBRFlavors"),
			F<object>(clsMain, "arstCBRMixins"), F<object>(clsMain, "arstCBRCups"),
			F<object>(clsMain, "arstCBRBlendProfiles"), F<object>(clsMain, "arstCBRMixProfiles") };
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void SavedMenuFileOpensAsItWasSaved(int nUiType)
	{
		// GetTempFileName creates an empty file, which the save overwrites.
		string szFile = Path.GetTempFileName();
		using (ES_frmMain clsSaved = clsSampleMenu(nUiType))
		using (ES_frmMain clsOpened = clsNewMenu(1 - nUiType))
		{
			Assert.True((bool)Call(clsSaved, "bSaveCBRFile", szFile));
			Assert.True((bool)Call(clsOpened, "bLoadCBRFile", szFile));
			vSame(arGetMenu(clsSaved), arGetMenu(clsOpened), "menu");
		}
		File.Delete(szFile);
	}

	/// <summary>Runs a handler of the main window; answer gets each modal form it opens once.</summary>
	private static void Run(ES_frmMain clsMain, string szHandler, Action<Form> answer, object clsArgs = null)
	{
		System.Collections.Generic.HashSet<Form> clsAnswered = new System.Collections.Generic.HashSet<Form>();
		// A handler is invoked with a null sender and clsArgs, or EventArgs.Empty if none is
		// given. clsAnswered.Add returns false for a form already seen, so a form reported more
		// than once is answered only the first time.
		FormDriver.Answer(() => Call(clsMain, szHandler, null, clsArgs ?? EventArgs.Empty), f => { if (clsAnswered.Add(f)) answer(f); });
	}

	/// <summary>Shows the tab page of a list of the form and selects one item of it, as a click does.</summary>
	private static ListView lstSelect(Form clsForm, string szList, int nItem)
	{
		ListView lstView = F<ListView>(clsForm, szList);
		// Walks up through every parent and brings each enclosing TabPage to the front, so a list
		// inside nested tabs also becomes visible.
		for (Control c = lstView; c.Parent != null; c = c.Parent)
		{
			if (c is TabPage)
				((TabControl)c.Parent).SelectedTab = (TabPage)c;
		}
		foreach (ListViewItem clsItem in lstView.Items)
			clsItem.Selected = (clsItem.Index == nItem);
		return lstView;
	}

	private static Control[] arAll(Control clsControl)
	{
		// Depth first, with each control listed before its children.
		return clsControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(arAll(c))).ToArray();
	}

	private static bool bIsMessage(Form clsForm)
	{
		// The message box form is recognized by its type name only.
		return clsForm.GetType().Name == "MessageBoxForm";
	}

	/// <summary>Types a file name into Mono's file dialog and presses its Open/Save button.</summary>
	private static void vChooseFile(Form clsDialog, string szFile)
	{
		Control[] arControls = arAll(clsDialog);
		// Takes the first editable drop-down whose type is exactly ComboBox, leaving out
		// subclasses, and types the full path into it.
		arControls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = szFile;
		arControls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
	}

	[Fact]
	public void OpeningAFileThatIsNotAMenuLeavesAnEmptyMenuOfTheSameDisplay()
	{
		string szFile = Path.GetTempFileName();
		// Any content the loader cannot read as a menu will do.
		File.WriteAllText(szFile, "not a menu file");
		int nMessages = 0;
		using (ES_frmMain clsMain = clsNewMenu(1))
		{
			// The list of a page keeps the focus while the pages are rebuilt.
			clsMain.ActiveControl = F<ListView>(clsMain, "lstViewCBRSuperCategories");
			// Message boxes are counted and accepted; any other modal form is taken to be the file
			// dialog.
			Run(clsMain, "msiOpenCBRFile_Click", f => { if (bIsMessage(f)) { nMessages++; f.DialogResult = DialogResult.OK; } else vChooseFile(f, szFile); });
			Assert.Equal(1, nMessages);
			// The display type stays 1 (Full VGA), the value the window had before the failed
			// open.
			Assert.Equal(1, F<ES_CONFIGURATION>(clsMain, "stCBRConfig").SmoothieUiType);
			Assert.Null(F<string>(clsMain, "szCBRFileName"));
		}
		File.Delete(szFile);
	}

	[Fact]
	public void MenuFileWithADamagedRecordIsRefused()
	{
		string szFile = Path.GetTempFileName();
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			Assert.True((bool)Call(clsMain, "bSaveCBRFile", szFile));
			byte[] arubFile = File.ReadAllBytes(szFile);
			// XOR with 0x55 always changes the middle byte (0x00 becomes 0x55), so the load has to
			// detect the damage and return false.
			arubFile[arubFile.Length / 2] ^= 0x55;
			File.WriteAllBytes(szFile, arubFile);
			Assert.False((bool)Call(clsMain, "bLoadCBRFile", szFile));
		}
		File.Delete(szFile);
	}

	[Fact]
	public void ClosingAChangedMenuAsksToSaveAndCancelKeepsItOpen()
	{
		int nMessages = 0;
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			clsMain.Show();
			// Answer needs a function result, so Close is wrapped in a lambda that returns 0.
			// Cancel on the save prompt has to leave the window open.
			FormDriver.Answer(() => { clsMain.Close(); return 0; }, f => { nMessages++; f.DialogResult = DialogResult.Cancel; });
			Assert.Equal(1, nMessages);
			Assert.True(clsMain.Visible);
		}
	}

	[Fact]
	public void ChangingTheDisplayResizesIconsAndShowsProfilesOnlyForFullVga()
	{
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			TabControl tabFile = F<TabControl>(clsMain, "tabCBRFile");
			// Goes to Full VGA (1) first and then back to Quarter VGA (0). Each change should
			// rescale icon 1 to 86 or 43 pixels and add or remove the profiles tab.
			for (int nType = 1; nType >= 0; nType--)
			{
				Run(clsMain, "msiChangeBICType_Click", f => { ((ES_frmSelectTargetBIC)f).lstBICTypes.Items[nType].Selected = true; f.DialogResult = DialogResult.OK; });
				Assert.Equal(nType == 1 ? 86 : 43, F<Bitmap[]>(clsMain, "arimgCBRIcons")[1].Width);
				Assert.Equal(nType == 1, tabFile.TabPages.Contains(F<TabPage>(clsMain, "tabCBRBlendMixProfiles")));
			}
		}
	}

	[Fact]
	public void ConfigurationDropsALanguageAndMovesTheOtherNamesToItsSlot()
	{
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			Run(clsMain, "btnCBRConfiguration_Click", f =>
			{
				// Message boxes raised along the way are accepted, and the lambda returns so they
				// do not reach the configuration controls.
				if (bIsMessage(f)) { f.DialogResult = DialogResult.OK; return; }
				CheckedListBox lstLanguages = F<CheckedListBox>(f, "lstLanguages");
				F<RadioButton>(f, "rbMetric").Checked = false;
				F<RadioButton>(f, "rbEnglish").Checked = true;
				// Unchecking language 0 (English) removes it. French then moves to slot 0 and
				// every name shifts down with it, so "Drinks FR" ends up in slot 0 and the other
				// slots become null.
				lstLanguages.SetItemChecked(0, false);
				lstLanguages.SetSelected(0, true);
				Click(f, "btnAccept");
			});
			ES_CONFIGURATION stConfig = F<ES_CONFIGURATION>(clsMain, "stCBRConfig");
			Assert.True(stConfig.UnitsIsEnglish);
			Assert.Equal(1, stConfig.LanguageCount);
			Assert.Equal("French", stConfig.Fonts[0].Language);
			Assert.Equal(new string[] { "Drinks FR", null, null, null }, F<ES_CATEGORY[]>(clsMain, "arstCBRSuperCategories")[0].Name);
			Assert.Equal("Mango FR", F<ListView>(clsMain, "lstViewCBRFlavors").Items[0].Text);
		}
	}

	[Fact]
	public void CleaningOptionsAreAcceptedIntoTheMenu()
	{
		// A new, empty menu, so both values come from the dialog alone.
		using (ES_frmMain clsMain = clsNewMenu(0))
		{
			Run(clsMain, "btnCleaningOptions_Click", f =>
			{
				F<RadioButton>(f, "rbWhipCreamDoorYes").Checked = true;
				F<NumericUpDown>(f, "nudRinseTime").Value = 33;
				Click(f, "btnAccept");
			});
			ES_CONFIGURATION stConfig = F<ES_CONFIGURATION>(clsMain, "stCBRConfig");
			Assert.True(stConfig.CleaningOptions.WhipCreamDoorEnabled);
			Assert.Equal(33, stConfig.RinseTime);
		}
	}

	[Fact]
	public void SuperCategoriesAreAddedWithAChosenIconUpToEightAndDeleted()
	{
		int nMessages = 0;
		using (ES_frmMain clsMain = clsNewMenu(0))
		{
			ES_MENU_COUNT stCounts = F<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts");
			F<Bitmap[]>(clsMain, "arimgCBRIcons")[0] = new Bitmap(43, 43);
			stCounts.NumIcons = 1;
			// Nine attempts: eight are accepted and the ninth is refused with a single message.
			// btnNewImage opens the icon picker, which is answered with icon 0.
			for (int i = 0; i < 9; i++)
			{
				Run(clsMain, "btnCBRAddSuperCategory_Click", f =>
				{
					// i is read while Run is still executing, so each category gets the number of
					// its own pass.
					if (bIsMessage(f)) { nMessages++; f.DialogResult = DialogResult.OK; }
					else if (f is ES_frmGetCBRIcon) { ((ES_frmGetCBRIcon)f).lstViewIcons.Items[0].Selected = true; f.DialogResult = DialogResult.OK; }
					else { F<TextBox>(f, "txtCategoryName").Text = "Cat " + i; Click(f, "btnNewImage"); Click(f, "btnSaveCategory"); }
				});
			}
			Assert.Equal(8, stCounts.NumSuperCategories);
			Assert.Equal(1, nMessages);
			Assert.Equal("Cat 7", F<ES_CATEGORY[]>(clsMain, "arstCBRSuperCategories")[7].Name[0]);

			// Deleting item 1 ("Cat 1") shifts the later categories down, so slot 1 then holds
			// "Cat 2".
			lstSelect(clsMain, "lstViewCBRSuperCategories", 1);
			Run(clsMain, "btnCBRDeleteSuperCategory_Click", f => f.DialogResult = DialogResult.Yes);
			Assert.Equal(7, stCounts.NumSuperCategories);
			Assert.Equal("Cat 2", F<ES_CATEGORY[]>(clsMain, "arstCBRSuperCategories")[1].Name[0]);
		}
	}

	[Fact]
	public void DeletingASubCategoryRenumbersTheSuperCategoryItems()
	{
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			ES_CATEGORY[] arstSubs = F<ES_CATEGORY[]>(clsMain, "arstCBRSubCategories");
			arstSubs[1] = new ES_CATEGORY { IconIndex = 0, Name = arszNames("Veg"), ItemsIndex = new short[32] };
			arstSubs[2] = new ES_CATEGORY { IconIndex = 0, Name = arszNames("Nuts"), ItemsIndex = new short[32] };
			F<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts").NumSubCategories = 3;
			ES_CATEGORY stSuper = F<ES_CATEGORY[]>(clsMain, "arstCBRSuperCategories")[0];
			// The super-category now lists sub-categories 0, 2, 1.
			stSuper.ItemsIndex[1] = 2;
			stSuper.ItemsIndex[2] = 1;
			stSuper.ItemsCounts = 3;
			// Rebuilds the lists from the arrays so the added sub-categories show before one is
			// selected.
			Call(clsMain, "vSetMainTabPageView");
			lstSelect(clsMain, "lstViewCBRSubCategories", 1);
			Run(clsMain, "btnCBRDeleteSubCategory_Click", f => f.DialogResult = DialogResult.Yes);
			Assert.Equal(2, stSuper.ItemsCounts);
			// Removing sub-category 1 takes it out of the list, and entries above it drop by one:
			// {0, 2, 1} becomes {0, 2}, then {0, 1}, with -1 after.
			Assert.Equal(new short[] { 0, 1, -1 }, stSuper.ItemsIndex.Take(3));
		}
	}

	[Fact]
	public void SubCategoryListRemovesARecipe()
	{
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			Call(clsMain, "vSetMainTabPageView");
			lstSelect(clsMain, "lstViewCBRSubCategories", 0);
			Run(clsMain, "lstViewCBRSubCategories_MouseDoubleClick", f =>
			{
				lstSelect(f, "lstViewSubCategoryRecipes", 0);
				Click(f, "btnRemove");
				// The removal has to stay in the menu even though the form is closed with Cancel.
				Click(f, "btnCancel");
			}, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			ES_CATEGORY stSub = F<ES_CATEGORY[]>(clsMain, "arstCBRSubCategories")[0];
			Assert.Equal(1, stSub.ItemsCounts);
			// Fruit listed {1, 0}; removing the first entry leaves {0, -1} with a count of 1.
			Assert.Equal(new short[] { 0, -1 }, stSub.ItemsIndex.Take(2));
		}
	}

	[Theory]
	[InlineData("Flavor")]
	[InlineData("Mixin")]
	[InlineData("Cup")]
	public void FlavorMixinOrCupInUseIsKeptAndUnusedIsDeleted(string szKind)
	{
		int nMessages = 0;
		using (ES_frmMain clsMain = clsSampleMenu(0))
		{
			Call(clsMain, "vSetMainTabPageView");
			ListView lstView = lstSelect(clsMain, "lstViewCBR" + szKind + "s", 0);
			// Every entry of the sample menu is used by a recipe, so the first delete is refused
			// with a message and the list keeps its item.
			Run(clsMain, "btnCBRDelete" + szKind + "_Click", f => { nMessages++; f.DialogResult = DialogResult.OK; });
			Assert.Equal(1, nMessages);
			Assert.Single(lstView.Items);

			// Recipe slots are sparse, so empty slots are skipped.
			foreach (ES_RECIPE stRecipe in F<ES_RECIPE[]>(clsMain, "arstCBRRecipes").Where(r => r != null))
			{
				stRecipe.Flavors[0] = (byte)FLAVOR_DEFS.FLAVOR_HIDDEN;
				stRecipe.SelectedMixins[0] = stRecipe.Program[1].Mixins[0] = (byte)MIXIN_DEFS.MIXIN_HIDDEN;
				// Hidden flavor and mixin values and cup size 255 detach every recipe, so the
				// second delete goes through without another message.
				stRecipe.Program[1].Program[2].CupSize = 255;
			}
			lstSelect(clsMain, "lstViewCBR" + szKind + "s", 0);
			Run(clsMain, "btnCBRDelete" + szKind + "_Click", f => { nMessages++; f.DialogResult = DialogResult.OK; });
			Assert.Equal(1, nMessages);
			Assert.Empty(lstView.Items);
		}
	}

	[Fact]
	public void IconsAreAddedFromAnImageFileAndAnIconInUseIsKept()
	{
		string szFile = Path.GetTempFileName() + ".png";
		// A 64 by 32 image; the added icon is expected to become 86 by 86, the Full VGA size of
		// the sample menu.
		new Bitmap(64, 32).Save(szFile, System.Drawing.Imaging.ImageFormat.Png);
		int nMessages = 0;
		using (ES_frmMain clsMain = clsSampleMenu(1))
		{
			Call(clsMain, "vSetMainTabPageView");
			Run(clsMain, "btnCBRAddIcon_Click", f => vChooseFile(f, szFile));
			Assert.Equal(3, F<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts").NumIcons);
			Assert.Equal(new Size(86, 86), F<Bitmap[]>(clsMain, "arimgCBRIcons")[2].Size);

			ListView lstView = F<ListView>(clsMain, "lstViewCBRIcons");
			// Deletes icon 2 (new and unused) first, then icon 0, which the sample menu uses. Only
			// the second delete raises a message, so two icons remain.
			for (int i = 2; i >= 0; i -= 2)
			{
				lstSelect(clsMain, "lstViewCBRIcons", i);
				Run(clsMain, "btnCBRDeleteIcon_Click", f => { nMessages++; f.DialogResult = DialogResult.OK; });
			}
			Assert.Equal(1, nMessages);
			Assert.Equal(2, lstView.Items.Count);
		}
		File.Delete(szFile);
	}

	[Fact]
	public void SetLanguageRecaptionsTheEditor()
	{
		using (ES_frmMain clsMain = clsNewMenu(0))
		{
			ToolStripMenuItem msiFile = F<ToolStripMenuItem>(clsMain, "msiFile");
			string szEnglish = msiFile.Text;
			Run(clsMain, "setLanguageToolStripMenuItem_Click", f =>
			{
				// Spanish is found by its position in the form's language table and not by a fixed
				// index.
				int nIndex = Array.IndexOf(F<string[]>(f, "arszLanguages"), "Spanish");
				F<ListView>(f, "lstLanguages").Items[nIndex].Selected = true;
				Click(f, "btnSelect");
			});
			Assert.Equal("Spanish", F<string>(clsMain, "szLanguage"));
			Assert.NotEqual(szEnglish, msiFile.Text);
		}
	}

	[Fact]
	public void AboutShowsTheVersionAndTheTutorialIsShipped()
	{
		string szVersion = null;
		using (ES_frmMain clsMain = clsNewMenu(0))
		{
			Run(clsMain, "msiAbout_Click", f => { szVersion = F<Label>(f, "lblVersion").Text; f.DialogResult = DialogResult.OK; });
			Assert.EndsWith("0.0.64", szVersion);
			string szTutorial = Path.Combine(Path.GetDirectoryName(typeof(ES_frmMain).Assembly.Location), "ES", "Teltalin Tutorial.pdf");
			// A PDF file starts with the bytes "%PDF".
			Assert.StartsWith("%PDF", File.ReadAllText(szTutorial));
		}
	}
}
