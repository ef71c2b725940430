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
/// Eikon ovens, part 2: editing a menu window (recipes, categories, press&go, icons), the icons
/// library, drag and drop, language, print and the memory stick, driven through the forms' own
/// handlers and checked through the .cbr file's save and open.
/// </summary>
public class EikonEditingTests
{
	private readonly List<string> arszMessages = new List<string>();
	private readonly HashSet<Form> setAnswered = new HashSet<Form>();
	private readonly string szDir = Path.Combine(Path.GetTempPath(), "EikonEditingTests");

	public EikonEditingTests()
	{
		Directory.CreateDirectory(szDir);
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(szDir, "data"));
	}

	/// <summary>Answers message boxes with szAnswer (keeping their text) and hands other forms to answer.</summary>
	private T Drive<T>(Func<T> job, Action<Form> answer, DialogResult nAnswer = DialogResult.Yes)
	{
		return FormDriver.Answer(job, f =>
		{
			if (!setAnswered.Add(f))
				return;
			FieldInfo clsText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (clsText == null)
			{
				try { answer(f); } catch { f.Close(); throw; }
				return;
			}
			arszMessages.Add((string)clsText.GetValue(f));
			f.DialogResult = nAnswer;
		});
	}

	private void Run(object clsForm, string szHandler, Action<Form> answer = null, DialogResult nAnswer = DialogResult.Yes)
	{
		Drive(() => Call(clsForm, szHandler, null, EventArgs.Empty), answer ?? (f => f.Close()), nAnswer);
	}

	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	/// <summary>File › New of the given model with the oven configuration accepted as it comes.</summary>
	private MC_frmCBRFile NewFile(string szModel = "eikon e4")
	{
		MC_frmCBRFile clsFile = Drive(() => new MC_frmCBRFile("English", null), f =>
		{
			if (f is MC_frmSelectOvenType)
			{
				ListView lstTypes = ((MC_frmSelectOvenType)f).lstOvenTypes;
				lstTypes.Items.Cast<ListViewItem>().First(i => i.Text == szModel).Selected = true;
				Call(f, "btnSelect_Click", null, EventArgs.Empty);
			}
			else if (f is MC_frmOvenConfiguration)
				Call(f, "btnAccept_Click", null, EventArgs.Empty);
			else
				f.Close();
		});
		clsFile.Show();
		return clsFile;
	}

	private MC_frmCBRFile SaveAndOpen(MC_frmCBRFile clsFile, string szName)
	{
		string szFile = Path.Combine(szDir, szName + ".cbr");
		Assert.True(clsFile.bSaveCBRFile(szFile));
		clsFile.Close();
		MC_frmCBRFile clsOpened = Drive(() => new MC_frmCBRFile("English", szFile), f => f.Close());
		Assert.True(clsOpened.bOvenInitialized);
		clsOpened.Show();
		return clsOpened;
	}

	/// <summary>Fills the recipe editor's name and stage 1 as a user does, then saves.</summary>
	private void EditRecipe(Form f, string szName, string szTemp, string szTime)
	{
		DataGridView dgvName = Get<DataGridView>(f, "dgvRecipeName");
		DataGridView dgvData = Get<DataGridView>(f, "dgvRecipeData");
		if (szName != null)
		{
			dgvName.ClearSelection();
			dgvName.Rows[0].Cells[1].Selected = true;
			Get<CustomTextBox>(f, "txtEditName").vSetText(szName);
			Call(f, "btnAcceptName_Click", null, EventArgs.Empty);
		}
		dgvData.Rows[0].Cells[1].Value = szTemp;
		dgvData.Rows[1].Cells[1].Value = szTime;
		Call(f, "btnSaveRecipe_Click", null, EventArgs.Empty);
		if (f.Visible && f.DialogResult == DialogResult.None)
			f.Close();
	}

	private void NewRecipe(MC_frmCBRFile clsFile, string szName, string szTemp = "200", string szTime = "01:30")
	{
		Run(clsFile, "btnCBRNewRecipe_Click", f => EditRecipe(f, szName, szTemp, szTime));
	}

	private static MC_RECIPE RecipeAt(MC_frmCBRFile clsFile, int nOrder)
	{
		return Get<MC_RECIPE[]>(clsFile, "arclsCBRRecipes")[Get<short[]>(clsFile, "arswRecipeOrder")[nOrder]];
	}

	private static string[] RecipeNames(MC_frmCBRFile clsFile)
	{
		MC_MENU_COUNT clsCount = Get<MC_MENU_COUNT>(clsFile, "clsCBRMembersCount");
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
		Assert.Contains("Recipe name is empty", arszMessages);
		NewRecipe(clsFile, "Pizza", "220", "01:30");
		NewRecipe(clsFile, "Toast");
		NewRecipe(clsFile, "Bagel");
		Assert.Equal(new[] { "Bagel", "Toast", "Pizza" }, RecipeNames(clsFile));

		ListView lstRecipes = Get<ListView>(clsFile, "lstViewCBRRecipes");
		TabControl tabFile = Get<TabControl>(clsFile, "tabCBRFile");
		tabFile.SelectedTab = Get<TabPage>(clsFile, "tabCBRRecipes");
		Select(lstRecipes, 2);
		Run(clsFile, "btnMoveUp_Click");
		Assert.Equal(new[] { "Bagel", "Pizza", "Toast" }, RecipeNames(clsFile));
		Select(lstRecipes, 1);
		Run(clsFile, "btnCBREditRecipe_Click", f => EditRecipe(f, null, "180", "00:45"));
		Select(lstRecipes, 0);
		Run(clsFile, "btnCBRDeleteRecipe_Click");
		Assert.Equal(new[] { "Pizza", "Toast" }, RecipeNames(clsFile));

		MC_frmCBRFile clsOpened = SaveAndOpen(clsFile, "recipes");
		Assert.Equal(new[] { "Pizza", "Toast" }, RecipeNames(clsOpened));
		MC_RECIPE clsPizza = RecipeAt(clsOpened, 0);
		Assert.Equal(1, clsPizza.StageCount);
		Assert.Equal(180, clsPizza.Stage[0].Temp);
		Assert.Equal(45, clsPizza.Stage[0].Time);
		clsOpened.Close();
	}
}
