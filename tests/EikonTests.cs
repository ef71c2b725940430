/*
 * Tests that drive the Eikon part of the program the way a user would, through reflection on its
 * private handlers and fields. Each test opens a main window with NewMain and then calls a handler
 * inside Run, which passes every form shown meanwhile to a callback. Message boxes are answered
 * with one fixed result and their text is noted in lstMessages, in order. Other forms go to an
 * answer callback built by NewAnswer, ByType or FileOk. Every test starts with an empty temporary
 * folder and leaves its windows to Dispose, which closes the "MC_" forms.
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
/// Eikon ovens, part 1 (splash choice 0): the main window's new, open (.cbr and .hex menu key image),
/// save, close, exit and about, and the oven configuration with its dialogs.
/// </summary>
public class EikonTests : IDisposable
{
	/// <summary>
	/// Shared by the tests that run one after another; the constructor deletes the files in it, but
	/// not its subfolders, before each test.
	/// </summary>
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "EikonTests");
	/// <summary>
	/// Many asserts compare this list whole, so any message box a test does not expect makes it
	/// fail.
	/// </summary>
	private readonly List<string> lstMessages = new List<string>();

	public EikonTests()
	{
		// xUnit builds a new instance for each test, so this cleanup runs before every one of
		// them.
		Directory.CreateDirectory(szDir);
		foreach (string szFile in Directory.GetFiles(szDir))
			File.Delete(szFile);
		// On Mono, LocalApplicationData follows XDG_DATA_HOME, so the Language.ini that the last
		// test reads lies inside the temporary folder.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(szDir, "data"));
		// The Fenvinix/MC folder is made here so that a file written into it already has its
		// folder.
		Directory.CreateDirectory(Path.Combine(szDir, "data", "Fenvinix", "MC"));
	}

	public void Dispose()
	{
		// ToArray takes a copy first, because disposing a form removes it from OpenForms while the
		// loop would still be reading that collection.
		foreach (Form clsForm in Application.OpenForms.Cast<Form>().Where(f => f.Name.StartsWith("MC_")).ToArray())
			clsForm.Dispose();
	}

	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		// Finds the method among public and non-public instance members. An overloaded name throws
		// AmbiguousMatchException, and a missing one leaves null and throws on Invoke. An
		// exception thrown inside the method arrives wrapped in a TargetInvocationException.
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static void Click(object clsForm, string szHandler)
	{
		// Event handlers take (sender, EventArgs), so this passes a null sender and
		// EventArgs.Empty.
		Call(clsForm, szHandler, null, EventArgs.Empty);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		// The cast must match the stored type exactly; for a value type such as int, a boxed short
		// throws InvalidCastException.
		return (T)FormDriver.Field(clsObject, szName);
	}

	/// <summary>Answers a file dialog with the name set before: Mono's dialogs take it only through their own button.</summary>
	private static void FileOk(Control clsDialog)
	{
		// Walks the whole control tree and clicks every button labelled Save or Open at any depth;
		// it looks inside every other control, buttons included.
		foreach (Control clsControl in clsDialog.Controls)
		{
			if (clsControl is Button && (clsControl.Text == "Save" || clsControl.Text == "Open"))
				((Button)clsControl).PerformClick();
			else
				FileOk(clsControl);
		}
	}

	/// <summary>Runs a job: each message box is noted and answered eMessage, other forms go to answer.</summary>
	private void Run(Action job, Action<Form> answer = null, DialogResult eMessage = DialogResult.OK)
	{
		// The job returns null only because Answer is generic. The first check skips a form that
		// already has a result, so a form is not answered a second time, except Mono's file dialog
		// form.
		FormDriver.Answer<object>(() => { job(); return null; }, f =>
		{
			// Mono's file dialog form keeps its last result when it is shown again.
			if (f.DialogResult != DialogResult.None && f.GetType().Name != "DialogForm")
				return;
			if (f.GetType().Name == "MessageBoxForm")
			{
				// Mono's MessageBoxForm keeps its text in the private field msgbox_text. Setting
				// DialogResult on a modal form closes it, and the box returns that result.
				lstMessages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
				f.DialogResult = eMessage;
			}
			else if (answer != null)
				answer(f);
			else
				f.Close();
		});
	}

	/// <summary>Answers File › New: the model at nModel, then the oven configuration, given to config before Save.</summary>
	private static Action<Form> NewAnswer(int nModel, Action<MC_frmOvenConfiguration> config = null)
	{
		// The configuration form reaches config before Accept; the first test uses this to read
		// the form's title while it is still open.
		return f =>
		{
			// Selecting the list item and then calling btnSelect_Click copies what a user does on
			// the model list.
			if (f is MC_frmSelectOvenType)
			{
				((MC_frmSelectOvenType)f).lstOvenTypes.Items[nModel].Selected = true;
				Click(f, "btnSelect_Click");
			}
			else if (f is MC_frmOvenConfiguration)
			{
				if (config != null)
					config((MC_frmOvenConfiguration)f);
				Click(f, "btnAccept_Click");
			}
			else
				f.Close();
		};
	}

	private MC_frmMdiParent NewMain()
	{
		MC_frmMdiParent clsMain = new MC_frmMdiParent();
		// Show rather than ShowDialog, so the test goes on running; the window stays open until
		// Dispose.
		clsMain.Show();
		return clsMain;
	}

	private MC_frmCBRFile NewWindow(MC_frmMdiParent clsMain, int nModel, Action<MC_frmOvenConfiguration> config = null)
	{
		// The new file window becomes the active MDI child. If none was made, the cast returns
		// null and the caller fails on it.
		Run(() => Click(clsMain, "msiNewCBRFile_Click"), NewAnswer(nModel, config));
		return (MC_frmCBRFile)clsMain.ActiveMdiChild;
	}

	private void SaveAs(MC_frmMdiParent clsMain, string szFile)
	{
		// Setting the name on the dialog field ahead means FileOk only has to press Save. Any
		// message box during the save is answered Yes.
		Get<SaveFileDialog>(clsMain, "dlgSaveFile").FileName = szFile;
		Run(() => Click(clsMain, "msiSaveCBRFileAs_Click"), FileOk, DialogResult.Yes);
	}

	private MC_frmCBRFile Open(MC_frmMdiParent clsMain, string szFile)
	{
		Form clsBefore = clsMain.ActiveMdiChild;
		// As File › Open does with the name its dialog returns.
		Run(() => Call(clsMain, "vOpenCBRFile", szFile));
		// When no new window became active, for instance because the file was refused, this
		// returns null, which the tests assert.
		return clsMain.ActiveMdiChild == clsBefore ? null : (MC_frmCBRFile)clsMain.ActiveMdiChild;
	}

	/// <summary>Answers each dialog once, by its type; the configuration dialog's own dialogs are answered the same way.</summary>
	private static Action<Form> ByType(Dictionary<Type, Action<Form>> dicAnswers)
	{
		// Stays alive across all the calls of one Run.
		HashSet<Form> setAnswered = new HashSet<Form>();
		return f =>
		{
			// A form seen before is ignored, so the configuration dialog, still open while its own
			// dialogs run, is not answered again.
			if (!setAnswered.Add(f))
				return;
			// A form of any other type is closed unanswered.
			if (dicAnswers.ContainsKey(f.GetType()))
				dicAnswers[f.GetType()](f);
			else
				f.Close();
		};
	}

	[Fact]
	public void NewFileOfEachModelTakesItsLimitsAndLayout()
	{
		// The list order follows the model list; the last two entries are both "eikon e6".
		string[] arszModels = { "eikon e1s", "eikon e2", "eikon e2s", "eikon e3", "eikon e4", "eikon e4s", "eikon e5", "eikon e6", "eikon e6" };
		MC_frmMdiParent clsMain = NewMain();
		for (int nModel = 0; nModel < arszModels.Length; nModel++)
		{
			string szTitle = null;
			// The title is read while the configuration form is open, before btnAccept_Click.
			MC_frmCBRFile clsWindow = NewWindow(clsMain, nModel, f => szTitle = f.Text);
			MC_OVEN_CONFIGURATION clsOven = clsWindow.clsOven;
			Assert.Equal(arszModels[nModel], clsOven.OvenModel);
			Assert.Equal(arszModels[nModel] + " - Oven Configuration", szTitle);
			Assert.True(clsOven.MinTemp > 0 && clsOven.MaxTemp > clsOven.MinTemp && clsOven.MaxMicrowave > 0 && clsOven.MaxFan > 0);
			Assert.Equal("English", clsOven.Fonts[0].Language);
			// Only index 3, "eikon e3", gives 9 items per page; every other model gives 8.
			Assert.Equal(nModel == 3 ? 9 : 8, Get<int>(clsWindow, "nItemsPerPage"));
			Assert.Equal(2, Get<MC_MENU_COUNT>(clsWindow, "clsCBRMembersCount").NumIcons);
			Assert.Equal(4, Get<TabControl>(clsWindow, "tabCBRFile").TabPages.Count);
		}
		// One window is made for each of the nine passes, and none of them shows a message.
		Assert.Equal(9, clsMain.MdiChildren.Length);
		Assert.Empty(lstMessages);
	}

	[Fact]
	public void SavedFileOpensWithEverythingItHeld()
	{
		string szFile = Path.Combine(szDir, "menu.cbr");
		MC_frmMdiParent clsMain = NewMain();
		// Index 5 is "eikon e4s" in the list of the first test.
		MC_frmCBRFile clsWindow = NewWindow(clsMain, 5);
		MC_OVEN_CONFIGURATION clsOven = clsWindow.clsOven;
		// These fields are set straight on the configuration, without its dialogs, so the round
		// trip covers each of them.
		clsOven.ServeMode = 1;
		clsOven.LanguageCount = 2;
		clsOven.CurrentLanguage = 1;
		clsOven.Fonts[1].Language = "French";
		clsOven.Fonts[1].LanguageName = "FRANÇAIS";
		clsOven.AllowQSEscape = clsOven.ShowFavorites = clsOven.ShowAllRecipes = clsOven.ManualMode = true;
		clsOven.ClickSound = clsOven.EnableGlobe = clsOven.EnergySaving = clsOven.MagnetronEnergiseDelay = true;
		clsOven.TempUnit = true;
		clsOven.SettingsPW = "1234";
		clsOven.ServicePW = "9876";
		clsOven.OvenPreheat.PreHeatCount = 2;
		clsOven.OvenPreheat.Settings[0] = 400;
		// The -1 comes back as it is, and the four unused settings read back as 0.
		clsOven.OvenPreheat.Settings[1] = -1;
		clsOven.OvenPreheat.Label[0, 0] = "Pizza";
		clsOven.OvenPreheat.Label[0, 1] = "Pizza FR";
		clsOven.VolumeControl = 75;
		clsOven.SoundFrequency = 2;
		clsOven.szConfigName = "My menu";
		clsOven.AutoPreheatTimer[2].isEnabled = true;
		clsOven.AutoPreheatTimer[2].setpoint[0].time = 23400;
		clsOven.AutoPreheatTimer[2].setpoint[0].temp = 400;
		clsOven.TempBand = Module1.pswGetTempBands()[2];
		clsOven.ScreenSaverSecs = 60;
		clsOven.bmpScreenSaver = new Bitmap(123, 57);
		clsOven.bmpScreenSaver.SetPixel(5, 6, Color.FromArgb(255, 0, 0));

		// Name holds four language slots, of which only two are used here.
		MC_RECIPE clsPizza = new MC_RECIPE { IconIndex = 2, StageCount = 2, Name = new[] { "Pizza", "Pizza FR", null, null } };
		clsPizza.Stage[0].Temp = 400; clsPizza.Stage[0].Time = 90; clsPizza.Stage[0].Microwave = 50; clsPizza.Stage[0].FanSpeed = 80;
		clsPizza.Stage[0].Instruct[0] = "Cut"; clsPizza.Stage[0].Instruct[1] = "Couper";
		clsPizza.Stage[1].Temp = 450; clsPizza.Stage[1].Time = 30; clsPizza.Stage[1].FanSpeed = 100;
		Get<MC_RECIPE[]>(clsWindow, "arclsCBRRecipes")[0] = clsPizza;
		Get<MC_RECIPE[]>(clsWindow, "arclsCBRRecipes")[1] = new MC_RECIPE { StageCount = 1, Name = new[] { "Toast", "Toast FR", null, null } };
		// The order puts Toast (index 1) before Pizza (index 0), and the read-back at 478 expects
		// that order to hold.
		Get<short[]>(clsWindow, "arswRecipeOrder")[0] = 1;
		Get<short[]>(clsWindow, "arswRecipeOrder")[1] = 0;
		MC_CATEGORY clsLunch = new MC_CATEGORY { IconIndex = 2, ItemsCounts = 2, Name = new[] { "Lunch", "Dejeuner", null, null } };
		clsLunch.RecipesIndex[0] = 1;
		clsLunch.RecipesIndex[1] = 0;
		Get<MC_CATEGORY[]>(clsWindow, "arclsCBRCategories")[0] = clsLunch;
		Get<short[]>(clsWindow, "arswCBRPressNGo")[0] = 1;
		Bitmap bmpIcon = new Bitmap(43, 43);
		bmpIcon.SetPixel(1, 2, Color.FromArgb(0, 0, 255));
		Get<Bitmap[]>(clsWindow, "arimgCBRIcons")[2] = bmpIcon;
		// The counts are set to match the arrays filled in by hand; they are read back as 3, 2, 1.
		MC_MENU_COUNT clsCount = Get<MC_MENU_COUNT>(clsWindow, "clsCBRMembersCount");
		clsCount.NumIcons = 3;
		clsCount.NumRecipes = 2;
		clsCount.NumCategories = 1;

		SaveAs(clsMain, szFile);
		// This path has no backslash, so LastIndexOf gives -1, Substring(0) keeps the whole path,
		// and the title must end with the model and the full path.
		Assert.EndsWith("eikon e4s - " + szFile.Substring(szFile.LastIndexOf('\\') + 1), clsWindow.Text);
		// Answering No to "Save File?" lets the window close and be disposed.
		Run(() => clsWindow.Close(), null, DialogResult.No);
		Assert.True(clsWindow.IsDisposed);
		MC_frmCBRFile clsOpened = Open(clsMain, szFile);

		MC_OVEN_CONFIGURATION clsRead = clsOpened.clsOven;
		Assert.Equal("eikon e4s", clsRead.OvenModel);
		// Assert.Equal compares the boxed elements with Equals, so each expected value must have
		// the exact type: (short)1 would not equal an int 1.
		Assert.Equal(new object[] { (short)1, (sbyte)2, (sbyte)1, "English", "French", null },
			new object[] { clsRead.ServeMode, clsRead.LanguageCount, clsRead.CurrentLanguage, clsRead.Fonts[0].Language, clsRead.Fonts[1].Language, clsRead.Fonts[2].Language });
		Assert.True(clsRead.AllowQSEscape && clsRead.ShowFavorites && clsRead.ShowAllRecipes && clsRead.ManualMode && clsRead.TempUnit);
		Assert.True(clsRead.ClickSound && clsRead.EnableGlobe && clsRead.EnergySaving && clsRead.MagnetronEnergiseDelay);
		Assert.Equal(new object[] { "1234", "9876", "My menu", (short)75, (short)2, (short)60, clsOven.TempBand },
			new object[] { clsRead.SettingsPW, clsRead.ServicePW, clsRead.szConfigName, clsRead.VolumeControl, clsRead.SoundFrequency, clsRead.ScreenSaverSecs, clsRead.TempBand });
		Assert.Equal(new short[] { 400, -1, 0, 0, 0, 0 }, clsRead.OvenPreheat.Settings);
		Assert.Equal(new[] { "Pizza", "Pizza FR" }, new[] { clsRead.OvenPreheat.Label[0, 0], clsRead.OvenPreheat.Label[0, 1] });
		Assert.True(clsRead.AutoPreheatTimer[2].isEnabled);
		Assert.Equal(new[] { 23400, 400, -1 }, new[] { clsRead.AutoPreheatTimer[2].setpoint[0].time, clsRead.AutoPreheatTimer[2].setpoint[0].temp, clsRead.AutoPreheatTimer[2].setpoint[1].time });
		Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), clsRead.bmpScreenSaver.GetPixel(5, 6).ToArgb());

		MC_RECIPE[] arclsRecipes = Get<MC_RECIPE[]>(clsOpened, "arclsCBRRecipes");
		short[] arswOrder = Get<short[]>(clsOpened, "arswRecipeOrder");
		Assert.Equal(new[] { "Toast", "Pizza" }, new[] { arclsRecipes[arswOrder[0]].Name[0], arclsRecipes[arswOrder[1]].Name[0] });
		MC_RECIPE clsRecipe = arclsRecipes[arswOrder[1]];
		Assert.Equal(new object[] { (short)2, (sbyte)2, "Pizza FR", "Cut", "Couper" },
			new object[] { clsRecipe.IconIndex, clsRecipe.StageCount, clsRecipe.Name[1], clsRecipe.Stage[0].Instruct[0], clsRecipe.Stage[0].Instruct[1] });
		Assert.Equal(new object[] { (short)400, (short)90, (sbyte)50, (sbyte)80, (short)450, (short)30, (sbyte)0, (sbyte)100 },
			new object[] { clsRecipe.Stage[0].Temp, clsRecipe.Stage[0].Time, clsRecipe.Stage[0].Microwave, clsRecipe.Stage[0].FanSpeed,
				clsRecipe.Stage[1].Temp, clsRecipe.Stage[1].Time, clsRecipe.Stage[1].Microwave, clsRecipe.Stage[1].FanSpeed });
		MC_CATEGORY clsCategory = Get<MC_CATEGORY[]>(clsOpened, "arclsCBRCategories")[0];
		Assert.Equal(new object[] { "Lunch", "Dejeuner", (short)2, (short)2, (short)1, (short)0, (short)-1 },
			new object[] { clsCategory.Name[0], clsCategory.Name[1], clsCategory.IconIndex, clsCategory.ItemsCounts, clsCategory.RecipesIndex[0], clsCategory.RecipesIndex[1], clsCategory.RecipesIndex[2] });
		// Only the first press&go slot was set; the next one reads back as -1.
		Assert.Equal(new short[] { 1, -1 }, Get<short[]>(clsOpened, "arswCBRPressNGo").Take(2));
		MC_MENU_COUNT clsReadCount = Get<MC_MENU_COUNT>(clsOpened, "clsCBRMembersCount");
		Assert.Equal(new[] { 3, 2, 1 }, new[] { (int)clsReadCount.NumIcons, clsReadCount.NumRecipes, clsReadCount.NumCategories });
		Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), Get<Bitmap[]>(clsOpened, "arimgCBRIcons")[2].GetPixel(1, 2).ToArgb());
		// Quick serve (ServeMode 1) has no press&go page.
		Assert.Equal(3, Get<TabControl>(clsOpened, "tabCBRFile").TabPages.Count);
		Assert.Equal(2, Get<ListView>(clsOpened, "lstViewCBRRecipes").Items.Count);
		// The close at 458 gives the only message in this test.
		Assert.Equal(new[] { "Save File?" }, lstMessages);
	}

	[Fact]
	public void OpenRefusesWhatIsNotAMenuFileAndSaveRefusesAFileAnotherWindowHolds()
	{
		// The first file has the .cbr extension but not the content; the second is an empty .txt
		// file.
		string szCorrupt = Path.Combine(szDir, "corrupt.cbr"), szText = Path.Combine(szDir, "menu.txt"), szHeld = Path.Combine(szDir, "held.cbr");
		File.WriteAllText(szCorrupt, "not a menu file");
		File.WriteAllText(szText, "");
		MC_frmMdiParent clsMain = NewMain();
		Assert.Null(Open(clsMain, szCorrupt));
		Assert.Null(Open(clsMain, szText));
		// The messages come in the order of the two opens: first the corrupt content, then the
		// unsupported extension.
		Assert.Equal(new[] { "File is corrupted", "File format is not supported" }, lstMessages);
		Assert.Empty(clsMain.MdiChildren);

		// Index 4 is "eikon e4"; the second window below is index 6, "eikon e5".
		MC_frmCBRFile clsFirst = NewWindow(clsMain, 4);
		SaveAs(clsMain, szHeld);
		DateTime dtSaved = File.GetLastWriteTimeUtc(szHeld);
		NewWindow(clsMain, 6);
		// The second save aims at the file the first window holds. The test expects a refusal, an
		// unchanged write time, and the first window still naming the file.
		SaveAs(clsMain, szHeld);
		Assert.Equal("The file is opened by the application and could not be replaced", lstMessages.Last());
		Assert.Equal(dtSaved, File.GetLastWriteTimeUtc(szHeld));
		Assert.Equal(szHeld, clsFirst.szCBRFileName);
	}

	/// <summary>A MenuKey2 image as the legacy part writes it: controller type, name, profile, programs, categories, quick keys.</summary>
	private unsafe string MenuKeyFile(byte ucOven)
	{
		string szFile = Path.Combine(szDir, "key" + ucOven + ".hex");
		// The test fills the buffer this call returns, then has vMkAppWriteHexFile write the file.
		byte* pucKey = Module1.pucMkAppGetKeyBuff();
		// Writes exactly 20 bytes from nAt: the name's characters cast to bytes, then spaces. A
		// longer name is cut at 20, and a character above 255 loses its high bits.
		Action<int, string> name = (nAt, szName) => { for (int i = 0; i < 20; i++) pucKey[nAt + i] = (byte)(i < szName.Length ? szName[i] : ' '); };
		// The buffer is reused by each MenuKeyFile call, three times in the next test, so it is
		// zeroed first and nothing from an earlier key is left.
		for (int i = 0; i < Module1.MK_MK2_KEY_SIZE; i++)
			pucKey[i] = 0;
		name(561, "TEST KEY");
		pucKey[31504] = 1;				// Celsius
		pucKey[31505] = 1;				// not manual
		pucKey[31510] = ucOven;
		pucKey[31513] = 1;				// serve quick keys
		// Entries are 58 bytes apart with the name 38 bytes in; every name is first set to spaces.
		for (int i = 0; i < 256; i++)
			name(626 + 58 * i + 38, "");
		for (int i = 0; i < 16; i++)
			name(15474 + 58 * i + 38, "");
		// Program 0 and 17 (category 2), 533 ADC = 200 C, stage 1: 90 s, power 50, fan 80.
		foreach (int nProgram in new[] { 0, 17 })
		{
			byte* pucProgram = pucKey + 626 + 58 * nProgram;
			// High byte first: 533 >> 8 is 2 and 533 & 0xFF is 21.
			pucProgram[0] = 533 >> 8; pucProgram[1] = 533 & 0xFF;
			pucProgram[3] = 90; pucProgram[4] = 50; pucProgram[5] = 80;
			name(626 + 58 * nProgram + 38, nProgram == 0 ? "PIZZA" : "BREAD");
		}
		name(15474 + 38, "MAIN");
		name(15474 + 58 + 38, "BAKERY");
		// The first two bytes of four entries are set to 0xFF; the first entry is then given 533.
		for (int i = 0; i < 4; i++)
			pucKey[16403 + 58 * i] = pucKey[16404 + 58 * i] = 0xFF;
		pucKey[16403] = 533 >> 8; pucKey[16404] = 533 & 0xFF;
		name(16403 + 38, "QUICK 1");
		Module1.vMkAppWriteHexFile(szFile, 1);
		return szFile;
	}

	[Fact]
	public void MenuKeyImageOfTheLegacyPartOpensAsEikonMenu()
	{
		MC_frmMdiParent clsMain = NewMain();
		// Oven byte 1 opens as an "eikon e4" menu.
		MC_frmCBRFile clsWindow = Open(clsMain, MenuKeyFile(1));
		MC_OVEN_CONFIGURATION clsOven = clsWindow.clsOven;
		Assert.Equal(new object[] { "eikon e4", "TEST KEY", false, false, "English", (sbyte)1 },
			new object[] { clsOven.OvenModel, clsOven.szConfigName, clsOven.TempUnit, clsOven.ManualMode, clsOven.Fonts[0].Language, clsOven.LanguageCount });
		// Quick key temperatures are kept in F like every preheat: 200 C.
		Assert.Equal(new short[] { 392, 0 }, clsOven.OvenPreheat.Settings.Take(2));
		Assert.Equal("QUICK 1", clsOven.OvenPreheat.Label[0, 0]);
		MC_RECIPE[] arclsRecipes = Get<MC_RECIPE[]>(clsWindow, "arclsCBRRecipes");
		// The two programs come out packed as recipes 0 and 1, so program 17 becomes recipe 1, as
		// the category check below expects.
		Assert.Equal(new[] { "PIZZA", "BREAD" }, arclsRecipes.Take(2).Select(r => r.Name[0]));
		Assert.Equal(new object[] { (sbyte)1, (short)392, (short)90, (sbyte)50, (sbyte)80 },
			new object[] { arclsRecipes[0].StageCount, arclsRecipes[0].Stage[0].Temp, arclsRecipes[0].Stage[0].Time, arclsRecipes[0].Stage[0].Microwave, arclsRecipes[0].Stage[0].FanSpeed });
		MC_CATEGORY[] arclsCategories = Get<MC_CATEGORY[]>(clsWindow, "arclsCBRCategories");
		Assert.Equal(new[] { "MAIN", "BAKERY" }, arclsCategories.Take(2).Select(c => c.Name[0]));
		Assert.Equal(new short[] { 0, 1 }, new[] { arclsCategories[0].RecipesIndex[0], arclsCategories[1].RecipesIndex[0] });

		// Oven byte 3 gives "eikon e5", and byte 2 is refused with the two messages checked next.
		Assert.Equal("eikon e5", Open(clsMain, MenuKeyFile(3)).clsOven.OvenModel);
		Assert.Null(Open(clsMain, MenuKeyFile(2)));
		Assert.Equal(new[] { "DEATHSTAR NOT SUPPORTED YET.", "File is corrupted" }, lstMessages);
	}

	/// <summary>Every dialog of the oven configuration, each changed as a user does and closed with its button.</summary>
	private static Dictionary<Type, Action<Form>> ConfigAnswers(bool bSave)
	{
		Dictionary<Type, Action<Form>> dicAnswers = new Dictionary<Type, Action<Form>>();
		dicAnswers[typeof(MC_frmOvenConfiguration)] = f =>
		{
			// Each button opens one of the dialogs answered below, in this order.
			foreach (string szButton in new[] { "btnNavigation", "btnLanguages", "btnPreheats", "btnVolume", "btnTempBand", "btnPasswords", "btnAutoPreheatTimers", "btnScreenSaver" })
				Click(f, szButton + "_Click");
			Get<TextBox>(f, "txtFileDescription").Text = "My menu";
			Get<CheckBox>(f, "cbEnergySaving").Checked = true;
			// Given true, the configuration is accepted; given false, it is cancelled through its
			// own button.
			if (bSave)
				Click(f, "btnAccept_Click");
			else
				Get<Button>(f, "btnCancel").PerformClick();
		};
		// Each sub-dialog is closed with its btnCancel_Click handler. The test expects its changes
		// to hold when the configuration is then accepted, and to be lost when it is cancelled.
		dicAnswers[typeof(MC_frmEditNavigation)] = f => { Get<RadioButton>(f, "rbQuikServeMode").Checked = true; Get<CheckBox>(f, "cbManualMode").Checked = true; Click(f, "btnCancel_Click"); };
		dicAnswers[typeof(MC_frmEditOvenLanguages)] = f =>
		{
			CheckedListBox lstLanguages = Get<CheckedListBox>(f, "lstLanguages");
			// A click checks the item and selects it.
			lstLanguages.SetItemChecked(lstLanguages.Items.IndexOf("FRANÇAIS"), true);
			lstLanguages.SelectedIndex = lstLanguages.Items.IndexOf("FRANÇAIS");
			Click(f, "btnCancel_Click");
		};
		// 200 C is expected to be kept as 392 F, as checked at 634.
		dicAnswers[typeof(MC_frmEditPreheats)] = f => { Get<NumericUpDown>(f, "nudPreheat1").Value = 200; Get<TextBox>(f, "txtPreheat1").Text = "Pizza"; Click(f, "btnCancel_Click"); };
		// The test expects slider position 3 to give a VolumeControl of 75.
		dicAnswers[typeof(MC_frmEditVolume)] = f => { Get<TrackBar>(f, "tbVolume").Value = 3; Get<ComboBox>(f, "cmbSoundFrequency").SelectedIndex = 2; Get<CheckBox>(f, "cbClickSound").Checked = true; Click(f, "btnCancel_Click"); };
		dicAnswers[typeof(MC_frmEditTempBand)] = f => { Get<RadioButton>(f, "rbTempBand2").Checked = true; Click(f, "btnCancel_Click"); };
		dicAnswers[typeof(MC_frmEditPasswords)] = f => { Get<TextBox>(f, "txtSettingsPW").Text = "1234"; Get<TextBox>(f, "txtServicePW").Text = "9876"; Click(f, "btnCancel_Click"); };
		dicAnswers[typeof(MC_frmEditAutoPreheats)] = f =>
		{
			Click(f, "btnNextDay_Click");
			// One press from the starting day gives Monday, and the asserts then expect
			// AutoPreheatTimer[1] to be enabled.
			Assert.Equal("Monday", Get<Label>(f, "txtCurrentDay").Text);
			Get<CheckBox>(f, "cbTimerEnabled").Checked = true;
			Click(f, "btnCancel_Click");
		};
		dicAnswers[typeof(MC_frmEditScreenSaver)] = f => { Get<NumericUpDown>(f, "nudScreenSaverSecs").Value = 60; Click(f, "btnCancel_Click"); };
		return dicAnswers;
	}

	[Fact]
	public void OvenConfigurationKeepsWhatItsDialogsChangeOnSaveAndDropsItOnCancel()
	{
		MC_frmMdiParent clsMain = NewMain();
		MC_frmCBRFile clsWindow = NewWindow(clsMain, 5);
		MC_OVEN_CONFIGURATION clsOven = clsWindow.clsOven;
		Run(() => Click(clsWindow, "btnOvenConfig_Click"), ByType(ConfigAnswers(false)));
		// After the cancelled run every field still has its starting value.
		Assert.Equal(new object[] { (short)0, false, (sbyte)1, null, (short)0, null, (short)50, false, "", false },
			new object[] { clsOven.ServeMode, clsOven.ManualMode, clsOven.LanguageCount, clsOven.Fonts[1].Language, clsOven.OvenPreheat.Settings[0], clsOven.SettingsPW,
				clsOven.VolumeControl, clsOven.AutoPreheatTimer[1].isEnabled, clsOven.szConfigName, clsOven.EnergySaving });

		Run(() => Click(clsWindow, "btnOvenConfig_Click"), ByType(ConfigAnswers(true)));
		Assert.Equal(new object[] { (short)1, true, (sbyte)2, "French", "1234", "9876", (short)75, (short)2, true, Module1.pswGetTempBands()[2], true, (short)60, "My menu", true },
			new object[] { clsOven.ServeMode, clsOven.ManualMode, clsOven.LanguageCount, clsOven.Fonts[1].Language, clsOven.SettingsPW, clsOven.ServicePW,
				clsOven.VolumeControl, clsOven.SoundFrequency, clsOven.ClickSound, clsOven.TempBand, clsOven.AutoPreheatTimer[1].isEnabled, clsOven.ScreenSaverSecs, clsOven.szConfigName, clsOven.EnergySaving });
		// Preheats are kept in F and shown in C.
		Assert.Equal(new object[] { (short)392, "Pizza" }, new object[] { clsOven.OvenPreheat.Settings[0], clsOven.OvenPreheat.Label[0, 0] });
		Assert.Equal(3, Get<TabControl>(clsWindow, "tabCBRFile").TabPages.Count);
		// The warning about French names is shown twice over the two runs.
		Assert.Equal(Enumerable.Repeat("Recipes/Groups names in FRANÇAIS Will be blank", 2), lstMessages);

		// An ovens database that cannot be opened is reported, and Save still keeps the configuration.
		string szModel = clsOven.OvenModel, szCwd = Environment.CurrentDirectory;
		// OleDbConnection.Open takes a relative Data Source from the working folder when the file
		// exists there. Its cache is keyed by full path, so these copies are read afresh, and the
		// ovens text fails when run as SQL.
		Directory.CreateDirectory(Path.Combine(szDir, "MC", "AppDatabase"));
		File.WriteAllText(Path.Combine(szDir, "MC", "AppDatabase", "MC_Ovens.mdb"), "not a database");
		File.Copy(Path.Combine("MC", "AppDatabase", "MC_Language.mdb"), Path.Combine(szDir, "MC", "AppDatabase", "MC_Language.mdb"), true);
		Environment.CurrentDirectory = szDir;
		// The callback puts back the working folder before Accept, and finally does so if the job
		// throws.
		try { Run(() => Click(clsWindow, "btnOvenConfig_Click"), f => { Environment.CurrentDirectory = szCwd; Click(f, "btnAccept_Click"); }); }
		finally { Environment.CurrentDirectory = szCwd; }
		// The third message is the report of the database that could not be opened.
		Assert.Equal(new object[] { szModel, "My menu", true, 3 }, new object[] { clsOven.OvenModel, clsOven.szConfigName, clsOven.EnergySaving, lstMessages.Count });
	}

	[Fact]
	public void OutOfRangePreheatGetsTheCodesMessageAndIsCleared()
	{
		// Limits are in F: 50 C is 122 F, below 212; 300 C is 572 F, above 520; 200 C is 392 F,
		// within range.
		MC_OVEN_CONFIGURATION clsOven = new MC_OVEN_CONFIGURATION { OvenModel = "eikon e4", MinTemp = 212, MaxTemp = 520 };
		clsOven.Fonts[0].Language = "English";
		MC_frmEditPreheats clsPreheats = new MC_frmEditPreheats("English", clsOven);
		NumericUpDown nudPreheat = Get<NumericUpDown>(clsPreheats, "nudPreheat1");
		foreach (int nCelsius in new[] { 50, 300, 200 })
		{
			nudPreheat.Value = nCelsius;
			// The Validated handler is called directly, as leaving the field would call it.
			Run(() => Call(clsPreheats, "nudPreheat1_Validated", null, EventArgs.Empty));
		}
		Assert.Equal(new[] { "Value is low", "Value is high" }, lstMessages);
		// Only the last, in-range value is kept.
		Assert.Equal(392, clsOven.OvenPreheat.Settings[0]);

		MC_frmEditAutoPreheats clsTimers = new MC_frmEditAutoPreheats("English", clsOven);
		clsOven.AutoPreheatTimer[0].setpoint[0].time = 3600;
		Call(clsTimers, "txtPreheatValue0_Enter", null, EventArgs.Empty);
		Get<NumericUpDown>(clsTimers, "nudPreheatValue").Value = 300;
		Run(() => Click(clsTimers, "btnAcceptPreheat_Click"));
		Assert.Equal("Value is high", lstMessages.Last());
		// 300 C is above the limit, so the setpoint's temperature is cleared to -1.
		Assert.Equal(-1, clsOven.AutoPreheatTimer[0].setpoint[0].temp);
	}

	[Fact]
	public void ClosingAsksToSaveExitEndsTheProgramAndAboutShowsTheVersion()
	{
		MC_frmMdiParent clsMain = NewMain();
		MC_frmCBRFile clsWindow = NewWindow(clsMain, 4);
		// Cancel on "Save File?" keeps the window open.
		Run(() => clsWindow.Close(), null, DialogResult.Cancel);
		Assert.False(clsWindow.IsDisposed);
		string szAbout = null;
		Run(() => Click(clsMain, "msiAbout_Click"), f => { szAbout = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); });
		// The About form's control texts are joined, so the version may sit in any of them.
		Assert.Contains("0.0.93", szAbout);

		// Exit asks once more, and No lets the program end.
		Run(() => Click(clsMain, "msiExit_Click"), null, DialogResult.No);
		Assert.Equal(new[] { "Save File?", "Save File?" }, lstMessages);
		Assert.True(clsMain.IsDisposed || !clsMain.Visible);
		// After exit the language file is expected to hold "English".
		Assert.Equal("English", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Fenvinix", "MC", "Language.ini")).Trim());
	}
}
