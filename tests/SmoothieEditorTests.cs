/*
 * Exercises the smoothie recipe and profile editors through the main window's and the editors'
 * private handlers. NewMain builds an ES_frmMain by answering its target dialog, then writes one
 * icon and one cup straight into its private arrays. OpenRecipe then builds a recipe editor over
 * those same arrays, so a save or cancel in the editor shows up directly in the main window's
 * recipe. Drive routes each form opened during a job. It answers message boxes Yes and records
 * their text, and it passes every other form once to the test's callback. The constructor
 * redirects the template folder and deletes both template files, so each test starts without
 * templates.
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
/// Smoothie blenders, part 2: recipe editor, mixin programs, program templates, visual profiles and
/// profile templates, driven through ES_frmMain and the editors' own handlers.
/// </summary>
public class SmoothieEditorTests
{
	public SmoothieEditorTests()
	{
		// Templates live under the local application data; keep them in a folder of the tests.
		string szHome = Path.Combine(Path.GetTempPath(), "SmoothieEditorTests");
		// On Mono the local application data folder follows XDG_DATA_HOME, and the template files
		// are then deleted; File.Delete does nothing when a file is absent.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", szHome);
		foreach (string szFile in new[] { "CUPTEMPLATES.dat", "PROFILETEMPLATES.dat" })
			File.Delete(Module1.szEsGetTemplateFile(szFile));
	}

	/// <summary>
	/// Message box texts in the order they appeared.
	/// </summary>
	private readonly List<string> arszMessages = new List<string>();
	/// <summary>
	/// HashSet.Add returns false for a form already seen, so each form is handled only once even if
	/// the driver offers it again.
	/// </summary>
	private readonly HashSet<Form> setAnswered = new HashSet<Form>();

	/// <summary>FormDriver.Answer that answers message boxes Yes (keeping their text) and hands other forms to answer.</summary>
	private T Drive<T>(Func<T> job, Action<Form> answer)
	{
		return FormDriver.Answer(job, f =>
		{
			if (!setAnswered.Add(f))
				return;
			// Only message boxes have the private msgbox_text field, which is how they are told
			// apart from dialogs.
			FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (clsText == null)
			{
				// A failed check inside a dialog closes it, so that the next test starts without it.
				try { answer(f); } catch { f.Close(); throw; }
				return;
			}
			arszMessages.Add((string)clsText.GetValue(f));
			// Every message box gets Yes, including confirmation questions such as deleting a
			// profile.
			f.DialogResult = DialogResult.Yes;
		});
	}

	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		// Invokes a method found by name, public or not; errors from the method arrive wrapped in
		// TargetInvocationException.
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		// Reads a field by name through FormDriver, and the cast fails if the field holds another
		// type.
		return (T)FormDriver.Field(clsObject, szName);
	}

	/// <summary>A new Full VGA file with one icon and one cup, as the main window's own add jobs leave it.</summary>
	private ES_frmMain NewMain()
	{
		ES_frmMain clsMain = Drive(() => new ES_frmMain(), f =>
		{
			// Any form other than the target choice is closed unanswered.
			if (!(f is ES_frmSelectTargetBIC)) { f.Close(); return; }
			((ES_frmSelectTargetBIC)f).lstBICTypes.Items[1].Selected = true;
			f.DialogResult = DialogResult.OK;
		});
		clsMain.Show();
		// One blank 86×86 bitmap in icon slot 0, which recipes reference through IconIndex 0.
		Get<Bitmap[]>(clsMain, "arimgCBRIcons")[0] = new Bitmap(86, 86);
		// ES_MENU_COUNT is a reference type (counts are assigned through a fetched value later
		// on), so setting NumIcons and NumCups here changes the window's own counts.
		ES_MENU_COUNT stCounts = Get<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts");
		stCounts.NumIcons = 1;
		ES_CUPS stCup = new ES_CUPS();
		// Recipe programs refer to the cup by this id through CupSize, so it comes from the
		// window's own method.
		stCup.Id = (byte)Call(clsMain, "ucGetNewCupId");
		stCup.Name = new[] { "Medium", "", "", "" };
		stCup.Volume = 160;
		stCup.Height = 60;
		Get<ES_CUPS[]>(clsMain, "arstCBRCups")[0] = stCup;
		stCounts.NumCups = 1;
		Call(clsMain, "vUpdateBlendMixProfiles");
		return clsMain;
	}

	/// <summary>A recipe in slot nIndex with the file's cup and icon, opened in the editor as the main window opens it.</summary>
	private static ES_frmEditRecipe OpenRecipe(ES_frmMain clsMain, int nIndex, string szName)
	{
		ES_RECIPE[] arstRecipes = Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes");
		arstRecipes[nIndex] = new ES_RECIPE();
		// Starts the recipe with the window's own defaults before the name, icon and cups are set.
		Call(clsMain, "vInitializeRecipe", arstRecipes[nIndex]);
		arstRecipes[nIndex].Name[0] = szName;
		arstRecipes[nIndex].IconIndex = 0;
		// Each of the 16 programs gets the file's cup in its first entry.
		for (int i = 0; i < 16; i++)
			arstRecipes[nIndex].Program[i].Program[0].CupSize = Get<ES_CUPS[]>(clsMain, "arstCBRCups")[0].Id;
		// The editor receives the window's own arrays, so edits land in arstCBRRecipes without
		// copying.
		ES_frmEditRecipe clsEditor = new ES_frmEditRecipe(nIndex, arstRecipes, Get<ES_FLAVOR[]>(clsMain, "arstCBRFlavors"), Get<ES_MIXIN[]>(clsMain, "arstCBRMixins"),
			Get<ES_CUPS[]>(clsMain, "arstCBRCups"), Get<Bitmap[]>(clsMain, "arimgCBRIcons"), Get<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts"), Get<ES_CONFIGURATION>(clsMain, "stCBRConfig"),
			Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles"), Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRMixProfiles"), "English");
		clsEditor.Show();
		return clsEditor;
	}

	/// <summary>Adds a blend profile of the first cup through the main window and its editor.</summary>
	private ES_EXTENDED_BLEND_PROFILE AddBlendProfile(ES_frmMain clsMain, string szName)
	{
		Drive(() => Call(clsMain, "vAddBlendProfile"), f =>
		{
			Get<TextBox>(f, "txtProfileName").Text = szName;
			Call(f, "btnAccept_Click", null, EventArgs.Empty);
		});
		// Slot [0, 0] of the window's blend profile table, where the first profile added in these
		// tests lands.
		return Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, 0];
	}

	[Fact]
	public void AddRecipeFromMainSavesNameIconAndCupProgram()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			// Adding a recipe opens the editor, and inside it the cups list dialog opens as a
			// second nested form.
			Drive(() => Call(clsMain, "btnCBRAddRecipe_Click", null, EventArgs.Empty), f =>
			{
				if (f is ES_frmEditCupsList)
				{
					// The cup of the file becomes the recipe's cup through the cups list, as a user picks it.
					Get<ListView>(f, "lstViewCBRCups").Items[0].Selected = true;
					Call(f, "btnAdd_Click", null, EventArgs.Empty);
					f.Close();
					return;
				}
				Call(f, "btnEditCupsList_Click", null, EventArgs.Empty);
				Get<TextBox>(f, "txtRecipeName").Text = "Berry";
				// The icon is set on the main window's recipe array directly, not through the
				// editor.
				Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[0].IconIndex = 0;
				Get<NumericUpDown>(f, "nudP0WaterQty").Value = 3.0m;
				Call(f, "btnSaveRecipe_Click", null, EventArgs.Empty);
			});
			ES_RECIPE stRecipe = Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[0];
			Assert.Equal(1, Get<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts").NumRecipes);
			Assert.Equal("Berry", stRecipe.Name[0]);
			Assert.Equal(Get<ES_CUPS[]>(clsMain, "arstCBRCups")[0].Id, stRecipe.Program[0].Program[0].CupSize);
			// Water typed in ounces is stored in tenths of a gram, rounded: 3 oz becomes
			// ounces-to-grams of 3.0 times 10.
			Assert.Equal((ushort)Math.Round(Module1.dLibUtilOzToGram(3.0) * 10), stRecipe.Program[0].Program[0].WaterQty);
		}
	}

	[Fact]
	public void CancelRestoresTheRecipe()
	{
		using (ES_frmMain clsMain = NewMain())
		using (ES_frmEditRecipe clsEditor = OpenRecipe(clsMain, 0, "Berry"))
		{
			ES_RECIPE stRecipe = Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[0];
			ushort usWater = stRecipe.Program[0].Program[0].WaterQty;
			byte ubBlend = stRecipe.Program[0].Program[0].hasBlendProfile;
			Get<TextBox>(clsEditor, "txtRecipeName").Text = "Other";
			Get<NumericUpDown>(clsEditor, "nudP0WaterQty").Value = 4.0m;
			Get<CheckBox>(clsEditor, "cbP0EnableBlend").Checked = !Get<CheckBox>(clsEditor, "cbP0EnableBlend").Checked;
			// An added mixin program is among the changes that cancel has to undo.
			Call(clsEditor, "btnAddMixinProg_Click", null, EventArgs.Empty);
			Call(clsEditor, "btnCancel_Click", null, EventArgs.Empty);
			Assert.Equal("Berry", stRecipe.Name[0]);
			Assert.Equal(usWater, stRecipe.Program[0].Program[0].WaterQty);
			Assert.Equal(ubBlend, stRecipe.Program[0].Program[0].hasBlendProfile);
			// After cancel, the second program's first mixin is still 255, the same value it shows
			// once every added program has been deleted.
			Assert.Equal(255, stRecipe.Program[1].Mixins[0]);
		}
	}

	[Fact]
	public void MixinProgramsAreAddedAndDeletedAndADuplicatedCombinationIsNotSaved()
	{
		using (ES_frmMain clsMain = NewMain())
		using (ES_frmEditRecipe clsEditor = OpenRecipe(clsMain, 0, "Berry"))
		{
			ListView lstPrograms = Get<ListView>(clsEditor, "lstMixinPrograms");
			for (int i = 0; i < 17; i++)
				Call(clsEditor, "btnAddMixinProg_Click", null, EventArgs.Empty);
			Assert.Equal(16, lstPrograms.Items.Count);
			// Programs without mixins all hold the same (empty) combination.
			Drive(() => Call(clsEditor, "btnSaveRecipe_Click", null, EventArgs.Empty), f => f.Close());
			// The save is refused, and the one recorded message is the duplicate warning.
			Assert.NotEqual(DialogResult.OK, clsEditor.DialogResult);
			Assert.Single(arszMessages);
			Assert.Equal(true, Call(clsEditor, "bIsMixinsCombDuplicated"));
			while (lstPrograms.Items.Count > 1)
			{
				lstPrograms.Items[lstPrograms.Items.Count - 1].Selected = true;
				Call(clsEditor, "btnDeleteMixinProg_Click", null, EventArgs.Empty);
			}
			// One more delete, with nothing selected, keeps the single remaining program.
			Call(clsEditor, "btnDeleteMixinProg_Click", null, EventArgs.Empty);
			Assert.Single(lstPrograms.Items.Cast<ListViewItem>());
			Assert.Equal(255, Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[0].Program[1].Mixins[0]);
			Call(clsEditor, "btnSaveRecipe_Click", null, EventArgs.Empty);
			// With one program left there is no duplicate, so the save succeeds.
			Assert.Equal(DialogResult.OK, clsEditor.DialogResult);
		}
	}

	[Fact]
	public void ProgramTemplateSavedFromOneRecipeIsAppliedToAnother()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			ES_EXTENDED_BLEND_PROFILE stProfile = AddBlendProfile(clsMain, "Smooth");
			using (ES_frmEditRecipe clsFirst = OpenRecipe(clsMain, 0, "Berry"))
			{
				Get<NumericUpDown>(clsFirst, "nudP0WaterQty").Value = 3.0m;
				// The extended profile tab must be selected for the chosen profile to enter the
				// template.
				Get<TabControl>(clsFirst, "tabP0BlendProfile").SelectedTab = Get<TabPage>(clsFirst, "tabP0BlendProfileExtended");
				Get<ComboBox>(clsFirst, "comboP0BlendPorfile").SelectedIndex = 0;
				Drive(() => Call(clsFirst, "btnSaveTemplate_Click", null, EventArgs.Empty), f =>
				{
					((ES_frmSaveProfileTemplate)f).txtTemplateName.Text = "Large";
					f.DialogResult = DialogResult.OK;
				});
				Assert.Empty(arszMessages);
				// After saving, the program group box is titled with the template name.
				Assert.Equal("Large", Get<GroupBox>(clsFirst, "gbPrograms").Text);
			}
			using (ES_frmEditRecipe clsSecond = OpenRecipe(clsMain, 1, "Mango"))
			{
				// The template chooser is answered OK, taking its default selection.
				Drive(() => Call(clsSecond, "btnSelectTemplate_Click", null, EventArgs.Empty), f => f.DialogResult = DialogResult.OK);
				ES_PROGRAM stProgram = Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes")[1].Program[0].Program[0];
				Assert.Equal(3.0m, Get<NumericUpDown>(clsSecond, "nudP0WaterQty").Value);
				// The applied template copies the water amount, the profile id and the cup.
				Assert.Equal(stProfile.Id, stProgram.ExtendedBlendPF);
				Assert.Equal(Get<ES_CUPS[]>(clsMain, "arstCBRCups")[0].Id, stProgram.CupSize);
				Assert.Equal("Large", Get<GroupBox>(clsSecond, "gbPrograms").Text);
			}
			Assert.Equal(new[] { "Large" }, Module1.arszEsGetRecipeTemplateNames());
		}
	}

	[Fact]
	public void ProgramTemplateWithABadChecksumIsNotApplied()
	{
		using (ES_frmMain clsMain = NewMain())
		using (ES_frmEditRecipe clsEditor = OpenRecipe(clsMain, 0, "Berry"))
		{
			Drive(() => Call(clsEditor, "btnSaveTemplate_Click", null, EventArgs.Empty), f =>
			{
				((ES_frmSaveProfileTemplate)f).txtTemplateName.Text = "Large";
				f.DialogResult = DialogResult.OK;
			});
			string szFile = Module1.szEsGetTemplateFile("CUPTEMPLATES.dat");
			byte[] arucData = File.ReadAllBytes(szFile);
			// Length of the file once one template has been saved; byte 100 lies inside it.
			Assert.Equal(15646, arucData.Length);
			arucData[100] ^= 0xFF;
			File.WriteAllBytes(szFile, arucData);
			Assert.Empty(arszMessages);
			// Reading the names after the change gives none, and one message box is shown and
			// answered.
			Assert.Empty(Drive(() => Module1.arszEsGetRecipeTemplateNames(), f => f.Close()));
			Assert.Single(arszMessages);
		}
	}

	[Fact]
	public void BlendProfileIsAddedEditedWithinItsStepLimitsAndKeptWhileInUse()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			ES_EXTENDED_BLEND_PROFILE stProfile = Drive(() => { Call(clsMain, "vAddBlendProfile"); return Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, 0]; }, f =>
			{
				NumericUpDown nudSteps = Get<NumericUpDown>(f, "nudStepsCount");
				// A new profile starts with 7 steps.
				Assert.Equal(7, nudSteps.Value);
				// 21 steps at most: one marker and one table row each.
				Assert.Equal(21, nudSteps.Maximum);
				nudSteps.Value = 21;
				Get<TextBox>(f, "txtProfileName").Text = "Smooth";
				Call(f, "btnAccept_Click", null, EventArgs.Empty);
			});
			Assert.Equal("Smooth", stProfile.name);
			Assert.Equal(21, stProfile.stepsCount);
			// The steps added at the end hold speed 0, and the last two steps always stop the blade.
			Assert.Equal(0, stProfile.steps[20].speed);
			Assert.Equal(0, stProfile.steps[19].speed);

			ES_RECIPE[] arstRecipes = Get<ES_RECIPE[]>(clsMain, "arstCBRRecipes");
			// Opening and disposing the editor only sets up slot 0 with the cup and icon.
			OpenRecipe(clsMain, 0, "Berry").Dispose();
			arstRecipes[0].Program[0].Program[0].ExtendedBlendPF = stProfile.Id;
			// Counting one recipe puts the recipe that uses the profile within range of the in-use
			// check.
			Get<ES_MENU_COUNT>(clsMain, "stCBRMenuCounts").NumRecipes = 1;
			Get<TabControl>(clsMain, "tabCBRFile").SelectedTab = Get<TabPage>(clsMain, "tabCBRBlendMixProfiles");
			ListView lstProfiles = (ListView)Get<TabControl>(clsMain, "tabBlendProfiles").SelectedTab.Controls[0];
			lstProfiles.Items[0].Selected = true;
			Assert.Single(lstProfiles.SelectedItems.Cast<ListViewItem>());
			// Both the refusal and the question "Delete profile?" are answered Yes.
			Drive(() => Call(clsMain, "vDeleteBlendProfile"), f => f.DialogResult = DialogResult.Yes);
			// The profile in use is kept as the same object.
			Assert.Same(stProfile, Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, 0]);
			Assert.Single(arszMessages);
		}
	}

	[Fact]
	public void SpeedChangesPastTenAreRefused()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			Drive(() => Call(clsMain, "vAddBlendProfile"), f =>
			{
				DataGridView dgvSteps = Get<DataGridView>(f, "dgvProfileSteps");
				NumericUpDown nudEdit = Get<NumericUpDown>(f, "nudEditValue");
				Get<NumericUpDown>(f, "nudStepsCount").Value = 21;
				// Alternating 50 and 100 over 19 rows would make 18 speed changes.
				for (int i = 0; i < 19; i++)
				{
					dgvSteps.CurrentCell = dgvSteps.Rows[i].Cells[3];
					nudEdit.Value = (i % 2 == 0) ? 50 : 100;
				}
				// Only 10 changes are accepted; the refused edits record messages.
				Assert.Equal(10, (int)Call(f, "nGetBladeSpeedChangesCount"));
				f.DialogResult = DialogResult.Cancel;
			});
			Assert.NotEmpty(arszMessages);
			// A cancelled editor adds no profile.
			Assert.Null(Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, 0]);
		}
	}

	[Fact]
	public void DraggingAStepPointMovesItsPositionButNotTheLastOne()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			ES_EXTENDED_BLEND_PROFILE stProfile = Drive(() => { Call(clsMain, "vAddBlendProfile"); return Get<ES_EXTENDED_BLEND_PROFILE[,]>(clsMain, "arstCBRBlendProfiles")[0, 0]; }, f =>
			{
				FlickerFreeUserControl[] arobjPoints = Get<FlickerFreeUserControl[]>(f, "arobjPoints");
				DataGridView dgvSteps = Get<DataGridView>(f, "dgvProfileSteps");
				string szLast = (string)dgvSteps.Rows[6].Cells[1].Value;
				// Both moves drag with the left button to y = 45 inside the point; the first moves
				// step 4, and the second, on the last point, changes nothing.
				FormDriver.Raise(arobjPoints[3], "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 45, 0));
				FormDriver.Raise(arobjPoints[6], "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 45, 0));
				Assert.Equal(szLast, dgvSteps.Rows[6].Cells[1].Value);
				Get<TextBox>(f, "txtProfileName").Text = "Dragged";
				Call(f, "btnAccept_Click", null, EventArgs.Empty);
			});
			// Step 4 starts at 4.5 in (114 tenths of a cm) and is dragged 40 px down.
			Assert.True(stProfile.steps[3].position > 114);
			// The last step keeps position 0.
			Assert.Equal(0, stProfile.steps[6].position);
		}
	}

	[Fact]
	public void ProfileTemplatesAreSavedLoadedAndDeleted()
	{
		using (ES_frmMain clsMain = NewMain())
		{
			Drive(() => Call(clsMain, "vAddBlendProfile"), f =>
			{
				if (f is ES_frmSaveProfileTemplate)
				{
					((ES_frmSaveProfileTemplate)f).txtTemplateName.Text = "Seven";
					f.DialogResult = DialogResult.OK;
					return;
				}
				// Any other form, such as a template chooser, is answered OK.
				if (!(f is ES_frmVisualProfileEdit)) { f.DialogResult = DialogResult.OK; return; }
				NumericUpDown nudSteps = Get<NumericUpDown>(f, "nudStepsCount");
				DataGridView dgvSteps = Get<DataGridView>(f, "dgvProfileSteps");
				string szPosition = (string)dgvSteps.Rows[1].Cells[1].Value;
				// Saving opens the name dialog, which the first branch answers with "Seven".
				Call(f, "btnSaveTemplateAs_Click", null, EventArgs.Empty);
				Assert.Equal("Seven", Get<Label>(f, "txtTemplateName").Text);
				nudSteps.Value = 12;
				dgvSteps.Rows[1].Cells[1].Value = "2.0";
				// Loading restores the 7 steps and the saved position, and it clears the profile
				// name.
				Call(f, "btnLoadTemplate_Click", null, EventArgs.Empty);
				Assert.Equal(7, nudSteps.Value);
				Assert.Equal(szPosition, dgvSteps.Rows[1].Cells[1].Value);
				Assert.Equal("", Get<TextBox>(f, "txtProfileName").Text);
				Call(f, "btnDelete_Click", null, EventArgs.Empty);
				// Deleting the template clears its label.
				Assert.Equal("", Get<Label>(f, "txtTemplateName").Text);
				f.DialogResult = DialogResult.Cancel;
			});
			// No profile templates remain once the saved one is deleted.
			Assert.Empty(Module1.arstEsReadProfileTemplates());
		}
	}
}
