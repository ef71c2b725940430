/*
 * Drives the SOLROVO holding-cabinet editor. frmMain is shown as an MDI parent, File > New opens a
 * frmMenuFile child, and the tests call that child's handlers by name and read the
 * SOLROVO_MenuFile it edits. Run passes dialogs from the AllaRel namespace to the test's answer
 * and gives every other form, such as a message box, one fixed result. Product, Group and Assign
 * build the answers for the product, group and zone-slot dialogs. Each test is then a sequence of
 * editor actions followed by checks on products, groups, day parts, slots and configuration.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using AllaRel;
using Xunit;

/// <summary>
/// SOLROVO holding cabinets (splash choice 5): the main window frmMain and its menu file windows, driven
/// through their own handlers and dialogs.
/// </summary>
public class SolrovoTests
{
	private static object Call(object clsObject, string szName, params object[] arArgs)
	{
		// GetMethod looks up the name alone, so an overloaded name throws AmbiguousMatchException,
		// and an unknown name returns null, which fails at Invoke.
		return clsObject.GetType().GetMethod(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(clsObject, arArgs);
	}

	private static T Get<T>(object clsObject, string szName)
	{
		return (T)FormDriver.Field(clsObject, szName);
	}

	private static void Click(object clsForm, string szHandler)
	{
		// The handler is invoked directly with a null sender, without going through any button.
		Call(clsForm, szHandler, null, EventArgs.Empty);
	}

	private static SOLROVO_MenuFile Menu(frmMenuFile clsFile)
	{
		return Get<SOLROVO_MenuFile>(clsFile, "menuFile_m");
	}

	/// <summary>Selects one row as a click does (Mono would keep the rows selected before).</summary>
	private static void Select(DataGridView clsGrid, int nRow)
	{
		clsGrid.ClearSelection();
		// Clearing the selection first leaves exactly row nRow selected.
		clsGrid.Rows[nRow].Selected = true;
	}

	/// <summary>Runs a job: its own dialogs go to answer, each message box is answered eMessage.</summary>
	private static void Run(Action job, Action<Form> answer, DialogResult eMessage = DialogResult.Yes)
	{
		FormDriver.Answer<object>(() => { job(); return null; }, f =>
		{
			// A form that already has a result has been answered, so a repeated report of it is
			// ignored.
			if (f.DialogResult != DialogResult.None)
				return;
			// The editor's own dialogs are in the AllaRel namespace; anything else gets eMessage.
			if (f.GetType().Namespace == "AllaRel")
				answer(f);
			else
				f.DialogResult = eMessage;
		});
	}

	private static Control[] All(Control clsControl)
	{
		return clsControl.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
	}

	private static frmMain NewMain()
	{
		frmMain clsMain = new frmMain();
		// Shown, so that its menu file windows can open as MDI children.
		clsMain.Show();
		return clsMain;
	}

	/// <summary>File > New with the model at list position nModel (1 SOLROVO 5 x 4, 5 SOLROVO 5 x 3).</summary>
	private static frmMenuFile NewMenuFile(frmMain clsMain, int nModel)
	{
		Form[] arclsBefore = clsMain.MdiChildren;
		Run(() => Click(clsMain, "msiNewMenuFile_Click"), f =>
		{
			Get<ComboBox>(f, "comboUnitSize").SelectedIndex = nModel;
			Click(f, "btnAccept_Click");
		});
		// The new window is the only child that was not there before; Single fails if none or more
		// than one opened.
		return (frmMenuFile)clsMain.MdiChildren.Except(arclsBefore).Single();
	}

	/// <summary>File > Exit, answering No to saving.</summary>
	private static void Exit(frmMain clsMain)
	{
		// No answers every save prompt, so nothing is written on exit.
		Run(() => Click(clsMain, "msiExit_Click"), f => { }, DialogResult.No);
		clsMain.Dispose();
	}

	/// <summary>Fills the product dialog and saves it.</summary>
	private static Action<Form> Product(string szName, int nHoldTemp, int nPanSize, int nLid = 0, int nId = 0)
	{
		return f =>
		{
			Get<TextBox>(f, "txtName").Text = szName;
			Get<NumericUpDown>(f, "nudHoldTemp").Value = nHoldTemp;
			// Pan sizes are counted from 1 and list positions from 0.
			Get<ComboBox>(f, "comboPanSize").SelectedIndex = nPanSize - 1;
			Get<ComboBox>(f, "comboLidType").SelectedIndex = nLid;
			// Zero keeps the part number the dialog proposes.
			if (nId != 0)
				Get<NumericUpDown>(f, "nudPartNumber").Value = nId;
			Click(f, "btnAccept_Click");
		};
	}

	private static void AddProduct(frmMenuFile clsFile, string szName, int nHoldTemp, int nPanSize, int nLid = 0)
	{
		Run(() => Click(clsFile, "btnAddProd_Click"), Product(szName, nHoldTemp, nPanSize, nLid));
	}

	/// <summary>Fills the group dialog with the products at the given rows of its list, the last one default, and saves it.</summary>
	private static Action<Form> Group(string szName, params int[] arnRows)
	{
		return f =>
		{
			Get<TextBox>(f, "txtName").Text = szName;
			foreach (int nRow in arnRows)
			{
				Select(Get<DataGridView>(f, "dgvProducts"), nRow);
				// Each row is selected on its own before insertProduct, since that method works on
				// the current selection.
				Call(f, "insertProduct");
			}
			if (arnRows.Length > 0)
				Call(f, "dgvGroupProducts_CellContentClick", null, new DataGridViewCellEventArgs(1, arnRows.Length - 1));
			Click(f, "btnAccept_Click");
		};
	}

	private static Button Slot(frmMenuFile clsFile, int nZone, int nSlot)
	{
		// Indexed [zone, slot]; an entry is null where the cabinet model has no such slot.
		return Get<Button[,]>(clsFile, "dayPartControls")[nZone, nSlot];
	}

	/// <summary>Clicks a zone slot and picks row nRow of the assign dialog's list.</summary>
	private static void Assign(frmMenuFile clsFile, int nZone, int nSlot, int nRow)
	{
		// The slot's button is passed as the sender, so the handler knows which zone and slot was
		// clicked.
		Run(() => Call(clsFile, "btnZoneDayPart_Click", Slot(clsFile, nZone, nSlot), EventArgs.Empty), f =>
		{
			Select(Get<DataGridView>(f, "dgvProducts"), nRow);
			Click(f, "btnAccept_Click");
		});
	}

	/// <summary>The rows of a dialog's product list that can not be chosen.</summary>
	private static int[] Greyed(Form clsDialog)
	{
		return Get<DataGridView>(clsDialog, "dgvProducts").Rows.Cast<DataGridViewRow>()
			.Where(r => r.DefaultCellStyle.BackColor == SystemColors.InactiveCaption).Select(r => r.Index).ToArray();
	}

	private static uint[] Slots(SOLROVO_DayPart stDayPart, int nZone)
	{
		return new[] { stDayPart.productsList[nZone, 0], stDayPart.productsList[nZone, 1], stDayPart.productsList[nZone, 2] };
	}

	private static byte[] Bytes(SOLROVO_MenuFile stMenu)
	{
		MemoryStream clsStream = new MemoryStream();
		// Serializes the menu to memory, so two menus can be compared byte for byte.
		stMenu.write(new BinaryWriter(clsStream));
		return clsStream.ToArray();
	}

	[Fact]
	public void NewMenuFileOpensAfterTheConfigurationAndCancelOpensNothing()
	{
		frmMain clsMain = NewMain();
		// Cancel on the configuration dialog must open no window.
		Run(() => Click(clsMain, "msiNewMenuFile_Click"), f => f.DialogResult = DialogResult.Cancel);
		Assert.Empty(clsMain.MdiChildren);

		frmMenuFile clsFile = NewMenuFile(clsMain, 5);
		// Model position 5 gives systemConfig 10 and font size 28 on a new file, and the caption
		// has no file name yet.
		Assert.Equal(10, Menu(clsFile).config.systemConfig);
		Assert.Equal(28, Menu(clsFile).config.fontSize);
		Assert.Equal(0, Menu(clsFile).productsCount);
		Assert.Equal("SOLROVO -", clsFile.Text);
		Exit(clsMain);
	}

	[Fact]
	public void SaveThenOpenGivesBackTheMenuAndABadFileOpensNothing()
	{
		string szFile = Path.Combine(Path.GetTempPath(), "SolrovoTests.solrovo");
		string szCopy = Path.Combine(Path.GetTempPath(), "SolrovoTestsCopy.solrovo");
		// The copy is deleted first, so the later byte comparison only passes if Save As wrote it
		// anew.
		File.Delete(szCopy);
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 5);
		AddProduct(clsFile, "Eggs", 150, 1, 1);
		AddProduct(clsFile, "Hash", 150, 1, 1);
		// The group takes rows 0 and 1 (ids 1 and 2) and gets id 1073741825, which is 0x40000001.
		Run(() => Click(clsFile, "btnAddGroup_Click"), Group("Mix", 0, 1));
		// Row 2 of the assign list is the group, so zone 0, slot 0 holds 0x40000001.
		Assign(clsFile, 0, 0, 2);
		Get<ComboBox>(clsFile, "comboBoxDayPart").SelectedIndex = 1;
		// On day part 1, zone 4 gets row 1, Hash with id 2.
		Assign(clsFile, 4, 0, 1);
		Run(() => Click(clsFile, "btnConfiguration_Click"), f =>
		{
			Get<CheckBox>(f, "cbSplitView").Checked = true;
			Get<RadioButton>(f, "rbSpanish").Checked = true;
			Get<TrackBar>(f, "tbFontSize").Value = 40;
			Click(f, "btnAccept_Click");
		});
		clsFile.menuFileName_m = szFile;
		clsMain.saveMenuFile();
		Assert.Equal("SOLROVO - SolrovoTests.solrovo", clsFile.Text);
		// The bytes are taken after the save so they can be compared with the file opened again
		// later.
		byte[] arbySaved = Bytes(Menu(clsFile));

		// Save As writes a copy under the name typed into the file dialog.
		FormDriver.Answer<object>(() => { Click(clsMain, "msiSaveMenuFileAs_Click"); return null; }, f =>
		{
			Control[] arclsControls = All(f);
			arclsControls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = szCopy;
			arclsControls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
		});
		Assert.Equal(szCopy, clsFile.menuFileName_m);
		Assert.Equal(File.ReadAllBytes(szFile), File.ReadAllBytes(szCopy));
		// No to the save prompt closes the window without writing over either file.
		Run(() => clsFile.Close(), f => { }, DialogResult.No);

		Run(() => Call(clsMain, "openMenuFile", szFile), f => { }, DialogResult.OK);
		frmMenuFile clsOpened = (frmMenuFile)clsMain.MdiChildren.Single();
		SOLROVO_MenuFile stMenu = Menu(clsOpened);
		Assert.Equal("SOLROVO - SolrovoTests.solrovo", clsOpened.Text);
		// The opened menu serializes to the same bytes as the one that was saved.
		Assert.Equal(arbySaved, Bytes(stMenu));
		Assert.Equal(new[] { "1 Eggs", "2 Hash", "1073741825 Mix" }, stMenu.products.Take(stMenu.productsCount).Select(p => p.id + " " + p.name));
		Assert.Equal(new uint[] { 1, 2, 0 }, stMenu.products[2].productsList.Take(3));
		Assert.Equal(1, stMenu.products[2].defaultProd);
		Assert.Equal(1, stMenu.products[0].lid);
		Assert.Equal(new uint[] { 0x40000001, 0, 0 }, Slots(stMenu.dayParts[0], 0));
		Assert.Equal(new uint[] { 2, 0, 0 }, Slots(stMenu.dayParts[1], 4));
		Assert.True(stMenu.config.splitView && stMenu.config.language == 1 && stMenu.config.fontSize == 40 && stMenu.config.systemConfig == 10);

		// Unreadable content; the open must raise a message and leave only the earlier window
		// open.
		File.WriteAllText(szCopy, "not a menu file");
		Run(() => Call(clsMain, "openMenuFile", szCopy), f => { }, DialogResult.OK);
		Assert.Single(clsMain.MdiChildren);
		Exit(clsMain);
	}

	[Fact]
	public void ProductsAreAddedEditedDuplicatedAndDeleted()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		DataGridView clsGrid = Get<DataGridView>(clsFile, "dgvProducts");
		AddProduct(clsFile, "Eggs", 150, 1);
		Assert.Equal("Eggs", Get<Label>(clsFile, "txtProdName").Text);
		AddProduct(clsFile, "Hash", 150, 1);
		Assert.Equal("Hash", Get<Label>(clsFile, "txtProdName").Text);
		Run(() => Click(clsFile, "btnAddGroup_Click"), Group("Mix", 0, 1));
		Assign(clsFile, 2, 0, 0);

		// A new id reaches the groups and day parts that hold the product.
		Select(clsGrid, 0);
		// Eggs gets id 7, and the group list and the zone slot that held 1 now hold 7.
		Run(() => Click(clsFile, "btnEditProd_Click"), Product("Eggs 2", 150, 1, 0, 7));
		Assert.Equal(new uint[] { 7, 2, 0 }, stMenu.products[2].productsList.Take(3));
		Assert.Equal(7u, stMenu.dayParts[0].productsList[2, 0]);

		Select(clsGrid, 1);
		// The copy gets id 1, which has been free since Eggs became 7.
		Run(() => Click(clsFile, "btnDuplicate_Click"), f => Click(f, "btnAccept_Click"));
		Assert.Equal(new[] { "Eggs 2", "Hash", "Hash" }, clsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
		Assert.Equal(1u, stMenu.products[3].id);

		// Deleting takes the product out of its group and its zone slots.
		Select(clsGrid, 0);
		// The products after Eggs 2 shift down, so the group moves from index 2 to 1 and its list
		// {7, 2, 0} becomes {2, 0}.
		Run(() => Click(clsFile, "btnDeleteProd_Click"), f => { });
		Assert.Equal(new[] { "Hash", "Hash" }, clsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
		Assert.Equal(3, stMenu.productsCount);
		Assert.Equal(new uint[] { 2, 0 }, stMenu.products[1].productsList.Take(2));
		Assert.Equal(0u, stMenu.dayParts[0].productsList[2, 0]);
		Exit(clsMain);
	}

	[Fact]
	public void ChangingPanSizeOrHoldTempTakesTheProductOutOfGroupsAndSlots()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		AddProduct(clsFile, "Eggs", 150, 1);
		AddProduct(clsFile, "Hash", 150, 1);
		AddProduct(clsFile, "Toast", 150, 1);
		Run(() => Click(clsFile, "btnAddGroup_Click"), Group("Mix", 0, 1));
		// Zone 0 gets Eggs, then Toast; zone 1 gets Toast, then Eggs.
		Assign(clsFile, 0, 0, 0);
		Assign(clsFile, 0, 1, 2);
		Assign(clsFile, 1, 0, 2);
		Assign(clsFile, 1, 1, 0);

		Select(Get<DataGridView>(clsFile, "dgvProducts"), 0);
		// Pan size 2 no longer matches, so Eggs (now id 9) leaves the group. Hash moves to
		// position 0 and becomes the default (0). In both zones Toast is left alone in slot 0.
		Run(() => Click(clsFile, "btnEditProd_Click"), Product("Eggs", 150, 2, 0, 9));
		Assert.Equal(new uint[] { 2, 0 }, stMenu.products[3].productsList.Take(2));
		Assert.Equal(0, stMenu.products[3].defaultProd);
		Assert.Equal(new uint[] { 3, 0, 0 }, Slots(stMenu.dayParts[0], 0));
		Assert.Equal(new uint[] { 3, 0, 0 }, Slots(stMenu.dayParts[0], 1));

		// The group's last member leaves, so the empty group is deleted.
		Select(Get<DataGridView>(clsFile, "dgvProducts"), 1);
		// A hold temperature of 160 takes Hash out as well, and the group, now empty, is deleted,
		// leaving three products.
		Run(() => Click(clsFile, "btnEditProd_Click"), Product("Hash", 160, 1));
		Assert.Equal(3, stMenu.productsCount);
		Assert.Empty(Get<DataGridView>(clsFile, "dgvGroups").Rows.Cast<DataGridViewRow>());
		Exit(clsMain);
	}

	[Fact]
	public void GroupsAreAddedEditedDuplicatedAndDeletedWithMatchingMembersAndOneDefault()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		DataGridView clsGrid = Get<DataGridView>(clsFile, "dgvGroups");
		AddProduct(clsFile, "Eggs", 150, 1);
		AddProduct(clsFile, "Hash", 150, 1);
		AddProduct(clsFile, "Fries", 150, 2);
		AddProduct(clsFile, "Bacon", 150, 1, 1);
		AddProduct(clsFile, "Wings", 170, 1);
		int[] arnGreyed = null;
		string szDefaults = null;
		Run(() => Click(clsFile, "btnAddGroup_Click"), f =>
		{
			// Once Eggs is in, Fries (large), Bacon (solid lid) and Wings (170) can not join.
			Get<TextBox>(f, "txtName").Text = "Mix";
			foreach (int nRow in new[] { 0, 2, 1 })
			{
				Select(Get<DataGridView>(f, "dgvProducts"), nRow);
				Call(f, "insertProduct");
				// The greyed rows are recorded once, right after Eggs is inserted. They are rows
				// 2, 3 and 4 (Fries, Bacon and Wings).
				arnGreyed = arnGreyed ?? Greyed(f);
			}
			// Row 1 is marked as the default, so the default column reads False, then True.
			Call(f, "dgvGroupProducts_CellContentClick", null, new DataGridViewCellEventArgs(1, 1));
			szDefaults = string.Join(" ", Get<DataGridView>(f, "dgvGroupProducts").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
			Click(f, "btnAccept_Click");
		});
		Assert.Equal(new[] { 2, 3, 4 }, arnGreyed);
		Assert.Equal("False True", szDefaults);
		SOLROVO_Product stGroup = stMenu.products[5];
		Assert.Equal(0x40000001u, stGroup.id);
		Assert.Equal(new uint[] { 1, 2, 0 }, stGroup.productsList.Take(3));
		// The group takes hold temperature 150, pan size 1 and lid 0 from its members.
		Assert.True(stGroup.defaultProd == 1 && stGroup.holdTemp == 150 && stGroup.panSize == 1 && stGroup.lid == 0);

		Run(() => Click(clsFile, "btnEditGroup_Click"), Group("Mix 2"));
		Assert.Equal("Mix 2", stGroup.name);
		Run(() => Click(clsFile, "btnDuplicateGroup_Click"), f => Click(f, "btnAccept_Click"));
		// The copy gets the next group id, 0x40000002, and the same member list.
		Assert.Equal(0x40000002u, stMenu.products[6].id);
		Assert.Equal(new uint[] { 1, 2, 0 }, stMenu.products[6].productsList.Take(3));
		Select(clsGrid, 0);
		Run(() => Click(clsFile, "btnDeleteGroup_Click"), f => { });
		Assert.Equal(new[] { "Mix 2" }, clsGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
		// After the first group is deleted, the copy moves down to index 5.
		Assert.Equal(0x40000002u, stMenu.products[5].id);
		Exit(clsMain);
	}

	[Fact]
	public void DayPartSlotsAreAssignedAndRemovedByHoldingTheZone()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		AddProduct(clsFile, "Eggs", 150, 1);
		AddProduct(clsFile, "Hash", 150, 1);
		// Only day part 1 is filled; day part 0 must stay empty.
		Get<ComboBox>(clsFile, "comboBoxDayPart").SelectedIndex = 1;
		Assign(clsFile, 3, 0, 0);
		Assign(clsFile, 3, 1, 1);
		Assert.Equal(new uint[] { 1, 2, 0 }, Slots(stMenu.dayParts[1], 3));
		Assert.Equal(new uint[] { 0, 0, 0 }, Slots(stMenu.dayParts[0], 3));
		Assert.Equal("Eggs", Slot(clsFile, 3, 0).Text);

		// A mouse down starts the hold timer, and its tick removes the slot being held. Hash then
		// moves up into slot 0.
		Call(clsFile, "btnZoneDayPart_MouseDown", Slot(clsFile, 3, 0), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.True(Get<Timer>(clsFile, "keyHoldTimer").Enabled);
		Run(() => Click(clsFile, "keyHoldTimer_Tick"), f => { });
		Assert.Equal(new uint[] { 2, 0, 0 }, Slots(stMenu.dayParts[1], 3));
		Assert.Equal("Hash", Slot(clsFile, 3, 0).Text);
		Exit(clsMain);
	}

	[Fact]
	public void SlotSizesAndZoneCountsFollowTheModel()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 5);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		AddProduct(clsFile, "Eggs", 150, 1);
		AddProduct(clsFile, "Fries", 150, 2);
		AddProduct(clsFile, "Roast", 150, 3);
		AddProduct(clsFile, "Wings", 170, 1);
		// Control.Visible is false while a parent is hidden, so the slots' tab is brought to the
		// front before their Visible values are checked.
		Get<TabControl>(clsFile, "tabMain").SelectedIndex = 2;

		// SOLROVO 5 x 3: an X Large pan fills the zone; next to a small pan two slots are left.
		Assign(clsFile, 0, 0, 2);
		Assert.False(Slot(clsFile, 0, 1).Visible || Slot(clsFile, 0, 2).Visible);
		Assign(clsFile, 4, 0, 0);
		int[] arnGreyed = null;
		Run(() => Call(clsFile, "btnZoneDayPart_Click", Slot(clsFile, 4, 1), EventArgs.Empty), f =>
		{
			arnGreyed = Greyed(f);
			Select(Get<DataGridView>(f, "dgvProducts"), 1);
			Click(f, "btnAccept_Click");
		});
		// Next to Eggs (small), Roast (pan size 3) and Wings (170) are greyed; Fries is chosen.
		Assert.Equal(new[] { 2, 3 }, arnGreyed);
		Assert.Equal(new uint[] { 1, 2, 0 }, Slots(stMenu.dayParts[0], 4));
		Assert.False(Slot(clsFile, 4, 2).Visible);
		// Next to a large pan one slot is left, for a small pan only.
		Assign(clsFile, 1, 0, 1);
		Run(() => Call(clsFile, "btnZoneDayPart_Click", Slot(clsFile, 1, 1), EventArgs.Empty), f =>
		{
			arnGreyed = Greyed(f);
			f.DialogResult = DialogResult.Cancel;
		});
		// Next to Fries only Eggs can be chosen, so rows 1, 2 and 3 are greyed.
		Assert.Equal(new[] { 1, 2, 3 }, arnGreyed);

		// SOLROVO 5 x 2 has two slots and five zones; slot 1 takes a small pan only.
		Run(() => Click(clsFile, "btnConfiguration_Click"), f =>
		{
			Get<ComboBox>(f, "comboUnitSize").SelectedIndex = 0;
			Click(f, "btnAccept_Click");
		});
		// After the change to SOLROVO 5 x 2, Eggs stays in zone 4 while Fries, no longer allowed
		// in slot 1, is dropped, and slot 2 no longer exists.
		Assert.Equal(new uint[] { 1, 0, 0 }, Slots(stMenu.dayParts[0], 4));
		Assert.Null(Slot(clsFile, 4, 2));
		Run(() => Call(clsFile, "btnZoneDayPart_Click", Slot(clsFile, 4, 1), EventArgs.Empty), f =>
		{
			arnGreyed = Greyed(f);
			f.DialogResult = DialogResult.Cancel;
		});
		Assert.Equal(new[] { 1, 2, 3 }, arnGreyed);

		// SOLROVO 2 x 2 keeps two zones: what stood in higher zones is cleared.
		Run(() => Click(clsFile, "btnConfiguration_Click"), f =>
		{
			Get<ComboBox>(f, "comboUnitSize").SelectedIndex = 3;
			Click(f, "btnAccept_Click");
		});
		// List position 3 leaves two zones, so zone 4 is cleared and zone 2 has no buttons.
		Assert.Equal(new uint[] { 0, 0, 0 }, Slots(stMenu.dayParts[0], 4));
		Assert.Null(Slot(clsFile, 2, 0));
		Exit(clsMain);
	}

	[Fact]
	public void ConfigurationShowsTheMenuMd5AndCancelKeepsIt()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		AddProduct(clsFile, "Eggs", 150, 1);
		AddProduct(clsFile, "Hash", 150, 1);
		// The expected value is the MD5 of each product name followed by a NUL character, in UTF-8
		// and as upper-case hex without dashes.
		string szMd5 = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Eggs\0Hash\0"))).Replace("-", "");
		string szShown = null;
		Run(() => Click(clsFile, "btnConfiguration_Click"), f =>
		{
			szShown = Get<TextBox>(f, "txtMenuMd5").Text;
			Get<ComboBox>(f, "comboUnitSize").SelectedIndex = 6;
			Get<CheckBox>(f, "cbUseFirst").Checked = true;
			f.DialogResult = DialogResult.Cancel;
		});
		Assert.Equal(szMd5, szShown);
		// Cancel keeps systemConfig 6 and useFirst off, whatever was changed in the dialog.
		Assert.Equal(6, Menu(clsFile).config.systemConfig);
		Assert.False(Menu(clsFile).config.useFirst);

		Run(() => Click(clsFile, "btnConfiguration_Click"), f =>
		{
			Get<ComboBox>(f, "comboUnitSize").SelectedIndex = 6;
			Get<CheckBox>(f, "cbUseFirst").Checked = true;
			Click(f, "btnAccept_Click");
		});
		// Position 6, accepted, gives systemConfig 12, and this model has a slot [5, 2].
		Assert.Equal(12, Menu(clsFile).config.systemConfig);
		Assert.True(Menu(clsFile).config.useFirst);
		Assert.NotNull(Slot(clsFile, 5, 2));
		Exit(clsMain);
	}

	[Fact]
	public void ClosingAsksToSaveAndExitClosesTheMainWindow()
	{
		string szFile = Path.Combine(Path.GetTempPath(), "SolrovoTestsClose.solrovo");
		File.Delete(szFile);
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		clsFile.menuFileName_m = szFile;
		// A second window opens and becomes the active child.
		NewMenuFile(clsMain, 1);
		// Cancel on the save prompt keeps both windows open.
		Run(() => clsFile.Close(), f => { }, DialogResult.Cancel);
		Assert.Equal(2, clsMain.MdiChildren.Length);
		// Yes saves the window being closed, not the other (active) one.
		Run(() => clsFile.Close(), f => { }, DialogResult.Yes);
		Assert.Single(clsMain.MdiChildren);
		Assert.True(File.Exists(szFile));
		Exit(clsMain);
		Assert.True(clsMain.IsDisposed);
	}

	[Fact]
	public void EntriesStopAtOneHundredAndProductIdsStayUnique()
	{
		frmMain clsMain = NewMain();
		frmMenuFile clsFile = NewMenuFile(clsMain, 1);
		SOLROVO_MenuFile stMenu = Menu(clsFile);
		AddProduct(clsFile, "Eggs", 150, 1);
		int nTries = 0;
		// The first answer repeats id 1, which Eggs already has, so the message is accepted and
		// the dialog is answered again with id 5.
		Run(() => Click(clsFile, "btnAddProd_Click"), f => Product("Hash", 150, 1, 0, ++nTries == 1 ? 1 : 5)(f), DialogResult.OK);
		Assert.Equal(2, nTries);
		AddProduct(clsFile, "Toast", 150, 1);
		// Toast gets id 2, the lowest id not yet in use.
		Assert.Equal(new uint[] { 1, 5, 2 }, stMenu.products.Take(3).Select(p => p.id));

		// A count of 100 should stop both add handlers before they open a dialog.
		stMenu.productsCount = 100;
		bool bDialog = false;
		Run(() => { Click(clsFile, "btnAddProd_Click"); Click(clsFile, "btnAddGroup_Click"); }, f => { bDialog = true; f.DialogResult = DialogResult.Cancel; }, DialogResult.OK);
		Assert.False(bDialog);
		// The real count is put back, so exiting works on the three real products.
		stMenu.productsCount = 3;
		Exit(clsMain);
	}
}
