/*
 * Lets the user choose which recipes belong to one category and in what order, with the full
 * recipe list on the right and the category's contents on the left, each shown six rows per page.
 * The constructor keeps the caller's category, recipe, order and icon arrays, then vInitialization
 * loads the localized title, rescales the layout for the screen DPI and fills both lists. Add,
 * Remove, Move Up and Move Down write straight into clsCategory.RecipesIndex and ItemsCounts, so
 * the caller's category object changes in place as the user works. Both page indices are state
 * shared by the two list refreshers and every click handler, and category entries hold positions
 * in arswRecipeOrder rather than recipe indices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Text;

//*********************************************************************************//
//*********************************************************************************//
//*** Description:       This program allows the management of the Cook by Recipe categories			 ***//
namespace MenuConnect {
	public class MC_frmCBRCategoryList : Form
	{

	#region  Upgrade Support 
		private System.ComponentModel.IContainer components;
		private TabControl tabCategoryEdit;
		private System.Windows.Forms.TabPage tabpCategoryEdit;
		private Button btnMoveUp;
		private Button btnMoveDown;
		private ListView lstViewCategoryRecipes;
		private ColumnHeader columnHeader2;
		private Button btnRemove;
		private ListView lstViewAppRecipes;
		private ColumnHeader items;
		private Button btnAdd;
		private Button btnCancel;
		private ImageList lstTabPageIcon;
		private ImageList lstAppRecipesIcons;
		private ImageList lstCategoryRecipesIcons;
		private Button btnCatPageUp;
		private Button btnCatPageDown;
		private Button btnRepoPageUp;
		private Button btnRepoPageDown;
		private TabControl tabRepository;
		private TabPage tabpRepository;


	#endregion

//LIMS-635 Category entry on the UI (variables scope)
		private string szLanguage;
		private string szFormTitle;
		private string szApplicationPath;
		/// <summary>
		/// Opened and closed within vSetLanguage; szGetText reads from it only while it is open
		/// there.
		/// </summary>
		private OleDbConnection LanguageDBConnection;
		private OleDbDataReader OLEDBReader;
		private OleDbCommand OLEDBCommand;
		
		/// <summary>
		/// Supplies the current language index for recipe and category names, and the model string
		/// used for the title and the category capacity check.
		/// </summary>
		private MC_OVEN_CONFIGURATION clsOven;
		/// <summary>
		/// NumRecipes bounds the repository list and its page-down button.
		/// </summary>
		private MC_MENU_COUNT clsCBRMembersCount;
		/// <summary>
		/// The category being edited; its RecipesIndex entries and ItemsCounts are changed directly
		/// by the add, remove and move handlers.
		/// </summary>
		private MC_CATEGORY clsCategory;
		/// <summary>
		/// Indexed only through arswRecipeOrder, so display position k shows
		/// arclsCBRRecipes[arswRecipeOrder[k]].
		/// </summary>
		private MC_RECIPE[] arclsCBRRecipes;
		private Bitmap[] arimgCBRIcons;
		/// <summary>
		/// Maps a display position to a recipe index; the positions stored in
		/// clsCategory.RecipesIndex are looked up through this array.
		/// </summary>
		private Int16[] arswRecipeOrder;

		/// <summary>
		/// Zero-based page of six rows shown in the repository list; page 2 shows positions 12 to
		/// 17.
		/// </summary>
		private int nRepoRecipesPageIndex;
		/// <summary>
		/// Zero-based page of six rows shown in the category list, kept in step with ItemsCounts by
		/// the add, remove and move handlers.
		/// </summary>
		private int nCatRecipesPageIndex;
		
		private ImageList lstRepositoryIcon;
		/// <summary>
		/// Holds the designer's repository tab image, which vUiDpiScale resizes into
		/// lstRepositoryIcon.
		/// </summary>
		private ImageList lstRepositoryIconBuff;

		//* LIMS-633
		//*** Procedure:	ctrMC_frmCBRCategoryList	 ***//
		//*** Description:	new form for local CBR categories.	 ***//
		public MC_frmCBRCategoryList(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven, MC_MENU_COUNT _clsCBRMembersCount, MC_CATEGORY _clsCategory, 
									MC_RECIPE[] _arclsCBRRecipes, Int16[] _arswRecipeOrder, Bitmap[] _arimgCBRIcons)
		{
			// Stays false until every step below has run; if any step throws, the finally block
			// disposes the half-built form and the exception still reaches the caller.
			bool bSucceeded = false;
			//* This call is required by the Windows Form Designer.
			try {
			InitializeComponent();
			//* LIMS-635
			szLanguage = szViewLanguage;
			// The arrays are kept by reference, so the form sees the same recipe, order and icon
			// data the caller holds.
			arclsCBRRecipes = _arclsCBRRecipes;
			arswRecipeOrder = _arswRecipeOrder;
			arimgCBRIcons = _arimgCBRIcons;
			
			clsOven = _clsOven;
			clsCBRMembersCount = _clsCBRMembersCount;
			clsCategory = _clsCategory;
			// Runs before the tab icon is added, so that icon goes into lstTabPageIcon after
			// vUiDpiScale has set its scaled ImageSize.
			vInitialization();
			// Newlines in the stored name are replaced by spaces so the name fits on a single tab
			// caption line.
			tabpCategoryEdit.Text = clsCategory.Name[(int)clsOven.CurrentLanguage].Replace('\n', ' ');
			// The tab page's ImageIndex is 0 from the designer, so this first image becomes the
			// category icon on the tab.
			lstTabPageIcon.Images.Add(arimgCBRIcons[clsCategory.IconIndex]);
			bSucceeded = true;
			} finally {
				if (!bSucceeded) {
					base.Dispose(true);
				}
			}
			
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is true the designer container is disposed first, and the finally
			// block makes sure the base form is disposed even if that throws.
			if (disposing) {
				try {
					if (components != null) {
						components.Dispose();
					}
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}

		#region  Designer generated code 

		//* Required by the Windows Form Designer
		
		//* NOTE: The following procedure is required by the Windows Form Designer
		//* It can be modified using the Windows Form Designer.
		//* Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmCBRCategoryList));
			this.components = new System.ComponentModel.Container();
			this.tabCategoryEdit = new System.Windows.Forms.TabControl();
			this.tabpCategoryEdit = new System.Windows.Forms.TabPage();
			this.btnCatPageUp = new System.Windows.Forms.Button();
			this.btnCatPageDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.lstViewCategoryRecipes = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lstCategoryRecipesIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstTabPageIcon = new System.Windows.Forms.ImageList(this.components);
			this.btnRepoPageUp = new System.Windows.Forms.Button();
			this.btnRepoPageDown = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lstViewAppRecipes = new System.Windows.Forms.ListView();
			this.items = new System.Windows.Forms.ColumnHeader();
			this.lstAppRecipesIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabRepository = new System.Windows.Forms.TabControl();
			this.tabpRepository = new System.Windows.Forms.TabPage();
			this.lstRepositoryIcon = new System.Windows.Forms.ImageList(this.components);
			this.lstRepositoryIconBuff = new System.Windows.Forms.ImageList(this.components);
			this.tabCategoryEdit.SuspendLayout();
			this.tabpCategoryEdit.SuspendLayout();
			this.tabRepository.SuspendLayout();
			this.tabpRepository.SuspendLayout();
			this.SuspendLayout();
			//
			//tabCategoryEdit
			//
			this.tabCategoryEdit.Controls.Add(this.tabpCategoryEdit);
			this.tabCategoryEdit.ImageList = this.lstTabPageIcon;
			this.tabCategoryEdit.Location = new System.Drawing.Point(0, 0);
			this.tabCategoryEdit.Name = "tabCategoryEdit";
			this.tabCategoryEdit.SelectedIndex = 0;
			this.tabCategoryEdit.Size = new System.Drawing.Size(292, 371);
			this.tabCategoryEdit.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabCategoryEdit.TabIndex = 0;
			this.tabCategoryEdit.Tag = "";
			//
			//tabpCategoryEdit
			//
			this.tabpCategoryEdit.BackColor = System.Drawing.Color.White;
			this.tabpCategoryEdit.Controls.Add(this.btnCatPageUp);
			this.tabpCategoryEdit.Controls.Add(this.btnCatPageDown);
			this.tabpCategoryEdit.Controls.Add(this.btnMoveUp);
			this.tabpCategoryEdit.Controls.Add(this.btnMoveDown);
			this.tabpCategoryEdit.Controls.Add(this.lstViewCategoryRecipes);
			this.tabpCategoryEdit.ImageIndex = 0;
			this.tabpCategoryEdit.Location = new System.Drawing.Point(4, 60);
			this.tabpCategoryEdit.Name = "tabpCategoryEdit";
			this.tabpCategoryEdit.Padding = new System.Windows.Forms.Padding(3);
			this.tabpCategoryEdit.Size = new System.Drawing.Size(284, 307);
			this.tabpCategoryEdit.TabIndex = 0;
			this.tabpCategoryEdit.Text = "List Name";
			//
			//btnCatPageUp
			//
			this.btnCatPageUp.BackColor = System.Drawing.Color.White;
			this.btnCatPageUp.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCatPageUp.BackgroundImage");
			this.btnCatPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCatPageUp.Location = new System.Drawing.Point(227, 16);
			this.btnCatPageUp.Name = "btnCatPageUp";
			this.btnCatPageUp.Size = new System.Drawing.Size(52, 65);
			this.btnCatPageUp.TabIndex = 1;
			this.btnCatPageUp.UseVisualStyleBackColor = false;
			this.btnCatPageUp.Click += new System.EventHandler(btnCatPageUp_Click);
			//
			//btnCatPageDown
			//
			this.btnCatPageDown.BackColor = System.Drawing.Color.White;
			this.btnCatPageDown.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCatPageDown.BackgroundImage");
			this.btnCatPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCatPageDown.Location = new System.Drawing.Point(227, 219);
			this.btnCatPageDown.Name = "btnCatPageDown";
			this.btnCatPageDown.Size = new System.Drawing.Size(52, 65);
			this.btnCatPageDown.TabIndex = 4;
			this.btnCatPageDown.UseVisualStyleBackColor = false;
			this.btnCatPageDown.Click += new System.EventHandler(btnCatPageDown_Click);
			//
			//btnMoveUp
			//
			this.btnMoveUp.BackColor = System.Drawing.Color.White;
			this.btnMoveUp.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnMoveUp.BackgroundImage");
			this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new System.Drawing.Point(227, 83);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(52, 65);
			this.btnMoveUp.TabIndex = 2;
			this.btnMoveUp.UseVisualStyleBackColor = false;
			this.btnMoveUp.Click += new System.EventHandler(btnMoveUp_Click);
			//
			//btnMoveDown
			//
			this.btnMoveDown.BackColor = System.Drawing.Color.White;
			this.btnMoveDown.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnMoveDown.BackgroundImage");
			this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new System.Drawing.Point(227, 151);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(52, 65);
			this.btnMoveDown.TabIndex = 3;
			this.btnMoveDown.UseVisualStyleBackColor = false;
			this.btnMoveDown.Click += new System.EventHandler(btnMoveDown_Click);
			//
			//lstViewCategoryRecipes
			//
			this.lstViewCategoryRecipes.BackColor = System.Drawing.Color.White;
			this.lstViewCategoryRecipes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstViewCategoryRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader2
		});
			this.lstViewCategoryRecipes.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstViewCategoryRecipes.FullRowSelect = true;
			this.lstViewCategoryRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewCategoryRecipes.HideSelection = false;
			this.lstViewCategoryRecipes.Location = new System.Drawing.Point(8, 16);
			this.lstViewCategoryRecipes.MultiSelect = false;
			this.lstViewCategoryRecipes.Name = "lstViewCategoryRecipes";
			this.lstViewCategoryRecipes.Scrollable = false;
			this.lstViewCategoryRecipes.ShowGroups = false;
			this.lstViewCategoryRecipes.Size = new System.Drawing.Size(215, 268);
			this.lstViewCategoryRecipes.SmallImageList = this.lstCategoryRecipesIcons;
			this.lstViewCategoryRecipes.TabIndex = 0;
			this.lstViewCategoryRecipes.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewCategoryRecipes.UseCompatibleStateImageBehavior = false;
			this.lstViewCategoryRecipes.View = System.Windows.Forms.View.Details;
			this.lstViewCategoryRecipes.SelectedIndexChanged += new System.EventHandler(lstViewCategoryRecipes_SelectedIndexChanged);
			this.lstViewCategoryRecipes.Enter += new System.EventHandler(lstViewCategoryRecipes_Enter);
			//
			//columnHeader2
			//
			this.columnHeader2.Width = 212;
			//
			//lstCategoryRecipesIcons
			//
			this.lstCategoryRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstCategoryRecipesIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstCategoryRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
			//
			//lstTabPageIcon
			//
			this.lstTabPageIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstTabPageIcon.ImageSize = new System.Drawing.Size(53, 53);
			this.lstTabPageIcon.TransparentColor = System.Drawing.Color.Transparent;
			//
			//btnRepoPageUp
			//
			this.btnRepoPageUp.BackColor = System.Drawing.Color.White;
			this.btnRepoPageUp.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnRepoPageUp.BackgroundImage");
			this.btnRepoPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRepoPageUp.Location = new System.Drawing.Point(226, 16);
			this.btnRepoPageUp.Name = "btnRepoPageUp";
			this.btnRepoPageUp.Size = new System.Drawing.Size(52, 65);
			this.btnRepoPageUp.TabIndex = 1;
			this.btnRepoPageUp.UseVisualStyleBackColor = false;
			this.btnRepoPageUp.Click += new System.EventHandler(btnRepoPageUp_Click);
			//
			//btnRepoPageDown
			//
			this.btnRepoPageDown.BackColor = System.Drawing.Color.White;
			this.btnRepoPageDown.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnRepoPageDown.BackgroundImage");
			this.btnRepoPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRepoPageDown.Location = new System.Drawing.Point(226, 219);
			this.btnRepoPageDown.Name = "btnRepoPageDown";
			this.btnRepoPageDown.Size = new System.Drawing.Size(52, 65);
			this.btnRepoPageDown.TabIndex = 2;
			this.btnRepoPageDown.UseVisualStyleBackColor = false;
			this.btnRepoPageDown.Click += new System.EventHandler(btnRepoPageDown_Click);
			//
			//btnRemove
			//
			this.btnRemove.BackColor = System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnRemove.BackgroundImage");
			this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(298, 224);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(52, 52);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(btnRemove_Click);
			//
			//lstViewAppRecipes
			//
			this.lstViewAppRecipes.BackColor = System.Drawing.Color.White;
			this.lstViewAppRecipes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstViewAppRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.items
		});
			this.lstViewAppRecipes.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lstViewAppRecipes.FullRowSelect = true;
			this.lstViewAppRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewAppRecipes.HideSelection = false;
			this.lstViewAppRecipes.Location = new System.Drawing.Point(6, 16);
			this.lstViewAppRecipes.MultiSelect = false;
			this.lstViewAppRecipes.Name = "lstViewAppRecipes";
			this.lstViewAppRecipes.Scrollable = false;
			this.lstViewAppRecipes.ShowGroups = false;
			this.lstViewAppRecipes.Size = new System.Drawing.Size(215, 268);
			this.lstViewAppRecipes.SmallImageList = this.lstAppRecipesIcons;
			this.lstViewAppRecipes.TabIndex = 0;
			this.lstViewAppRecipes.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewAppRecipes.UseCompatibleStateImageBehavior = false;
			this.lstViewAppRecipes.View = System.Windows.Forms.View.Details;
			this.lstViewAppRecipes.SelectedIndexChanged += new System.EventHandler(lstViewAppRecipes_SelectedIndexChanged);
			this.lstViewAppRecipes.Enter += new System.EventHandler(lstViewAppRecipes_Enter);
			//
			//items
			//
			this.items.Width = 212;
			//
			//lstAppRecipesIcons
			//
			this.lstAppRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstAppRecipesIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstAppRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
			//
			//btnAdd
			//
			this.btnAdd.BackColor = System.Drawing.Color.White;
			this.btnAdd.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnAdd.BackgroundImage");
			this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnAdd.Enabled = false;
			this.btnAdd.Location = new System.Drawing.Point(298, 156);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(52, 52);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
			//
			//btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCancel.BackgroundImage");
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 42);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.UseVisualStyleBackColor = false;
			//
			//tabRepository
			//
			this.tabRepository.Controls.Add(this.tabpRepository);
			this.tabRepository.ImageList = this.lstRepositoryIcon;
			this.tabRepository.Location = new System.Drawing.Point(356, 0);
			this.tabRepository.Name = "tabRepository";
			this.tabRepository.SelectedIndex = 0;
			this.tabRepository.Size = new System.Drawing.Size(292, 371);
			this.tabRepository.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabRepository.TabIndex = 3;
			this.tabRepository.Tag = "";
			//
			//tabpRepository
			//
			this.tabpRepository.BackColor = System.Drawing.Color.White;
			this.tabpRepository.Controls.Add(this.btnRepoPageUp);
			this.tabpRepository.Controls.Add(this.lstViewAppRecipes);
			this.tabpRepository.Controls.Add(this.btnRepoPageDown);
			this.tabpRepository.ImageIndex = 0;
			this.tabpRepository.Location = new System.Drawing.Point(4, 60);
			this.tabpRepository.Name = "tabpRepository";
			this.tabpRepository.Padding = new System.Windows.Forms.Padding(3);
			this.tabpRepository.Size = new System.Drawing.Size(284, 307);
			this.tabpRepository.TabIndex = 0;
			//
			//lstRepositoryIcon
			//
			this.lstRepositoryIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lstRepositoryIcon.ImageSize = new System.Drawing.Size(53, 53);
			this.lstRepositoryIcon.TransparentColor = System.Drawing.Color.Transparent;
			//
			//lstRepositoryIconBuff
			//
			this.lstRepositoryIconBuff.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("lstRepositoryIconBuff.ImageStream");
			this.lstRepositoryIconBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstRepositoryIconBuff.Images.SetKeyName(0, "Recipes.png");
			//
			//MC_frmCBRCategoryList
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(647, 431);
			this.Controls.Add(this.tabRepository);
			this.Controls.Add(this.tabCategoryEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmCBRCategoryList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "13";
			this.Text = "MC_frmCBRCategoryList";
			this.tabCategoryEdit.ResumeLayout(false);
			this.tabpCategoryEdit.ResumeLayout(false);
			this.tabRepository.ResumeLayout(false);
			this.tabpRepository.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		#endregion
		
		private void vInitialization()
		{
			

			//LIMS-635 Category entry on the UI
			LanguageDBConnection = new OleDbConnection();
			// Cutting the path after its last backslash keeps the executable's folder with a
			// trailing backslash, so a path ending in \app.exe becomes the folder alone and the
			// database path can be appended directly.
			szApplicationPath = Application.ExecutablePath;
			int nIndex = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nIndex+1);
			// The language texts come from MC_Language.mdb under MC\AppDatabase beside the
			// executable.
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";
			// Retrieve the form language informations in the language database
			vSetLanguage();

			// Adjust the dialog resolution
			vUiDpiScale();

			// Update display
			nRepoRecipesPageIndex = 0;
			// Both lists start on their first page; the refreshers run after vUiDpiScale so icons
			// are added at the scaled image sizes.
			nCatRecipesPageIndex = 0;
			vUpdateViewCBRRecipes();
			vUpdateViewCategoryRecipes();
			//*** Personalization on Vista and Windows 7					 ***//
			if (!VisualStyleRenderer.IsSupported) {
				//*** Set the form back color							 ***//
				BackColor = SystemColors.Control;
				//*** Set the form back color forthe controls					 ***//
				btnAdd.BackColor = SystemColors.Control;
				// Without visual styles the white designer colours are swapped for the system
				// control colour on the form, every button and both tab controls.
				btnCancel.BackColor = SystemColors.Control;
				btnMoveDown.BackColor = SystemColors.Control;
				btnMoveUp.BackColor = SystemColors.Control;
				btnRemove.BackColor = SystemColors.Control;
				btnCatPageDown.BackColor = SystemColors.Control;
				btnCatPageUp.BackColor = SystemColors.Control;
				btnRepoPageDown.BackColor = SystemColors.Control;
				btnRepoPageUp.BackColor = SystemColors.Control;
				tabpCategoryEdit.BackColor = SystemColors.Control;
				tabCategoryEdit.BackColor = SystemColors.Control;
				tabRepository.BackColor = SystemColors.Control;
				tabpRepository.BackColor = SystemColors.Control;
			}

		}

		//* LIMS-633
		//*** Function:	szGetText	 ***//
		//*** Description:	Return the text (in specified language) corresponding to the Id passed.	 ***//
		//*** Returns:	szText: the language searched	 ***//
		private string szGetText(string szLanguage, string szTextId)
		{
			// Looks up one row of UI_Languages, keyed by the text ID prefixed with "13:", and
			// returns the value of the column whose name is the language string.
			string szText;
			try {
				// The language goes into the SQL text as a column name, while the object ID is
				// passed as a parameter.
				OLEDBCommand = new OleDbCommand("SELECT " + szLanguage + " FROM " + "UI_Languages" + " WHERE     (" + "ObjectId" + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("ObjectId", "13:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				// The result of Read is not checked; with no matching row, GetString throws and
				// the catch supplies the fallback.
				OLEDBReader.Read();
				szText = OLEDBReader.GetString(0);
			} catch (Exception) {
				// Any failure, such as a closed connection, a missing row or a null value, returns
				// the text ID itself, so the caller always gets a non-null string.
				szText = szTextId;
			}
			// The reader stays open after returning; vSetLanguage closes it before closing the
			// connection.
			return szText;
		}

		//*** Procedure:	vSetLanguage	 ***//
		//*** Description:	This procedure sets the form title with the appropriate language	 ***//
		private void vSetLanguage()
		{
			// A failure to open is only reported in a message box; execution continues and
			// szGetText then falls back to the text ID.
			Exception exc = null;
			//*********************************//
			//***  Open the database object ***//
			//*********************************//
			try {
				LanguageDBConnection.Open();
			} catch (Exception exc1) {
				exc = exc1;
				MessageBox.Show(exc.Message);
			}
			
			// The form's own Name serves as the text ID, so the title key is
			// "13:MC_frmCBRCategoryList".
			szFormTitle = szGetText(szLanguage, this.Name);
			// The reader is closed before the connection; it is still null when the command in
			// szGetText failed before executing.
			if ((OLEDBReader != null)) {
				if (!OLEDBReader.IsClosed) {
					OLEDBReader.Close();
				}
			}
			LanguageDBConnection.Close();
			// The title shows the oven model and the localized caption, separated by " - ".
			Text = clsOven.OvenModel + " - " + szFormTitle;
		}
		
		//*** Procedure:	vUpdateViewCBRRecipes	 ***//
		//*** Description:	This procedure update the form with the last Cook by Recipe members.	 ***//
		private void vUpdateViewCBRRecipes()
		{
			// Clears both the icons and the rows before refilling, so row i always uses image i of
			// the rebuilt image list.
			int i, j;
			string szTempString = null;
			
			lstViewAppRecipes.BeginUpdate();
			lstAppRecipesIcons.Images.Clear();
			lstViewAppRecipes.Items.Clear();
			
			// First display position of the current page; page 1 covers positions 6 to 11, and the
			// loop stops early at NumRecipes, so a last page can have fewer than six rows.
			j = nRepoRecipesPageIndex * 6;
			for (i = 0; i < 6; i++) {
				if (j + i >= clsCBRMembersCount.NumRecipes) {
					break;
				}
				
				// Position j + i is mapped through arswRecipeOrder to pick the recipe whose icon
				// and name are shown.
				int iIconIndex = arclsCBRRecipes[(int)arswRecipeOrder[j + i]].IconIndex;
				lstAppRecipesIcons.Images.Add(arimgCBRIcons[iIconIndex]);
				
				szTempString = arclsCBRRecipes[(int)arswRecipeOrder[j + i]].Name[(int)clsOven.CurrentLanguage].Replace('\n', ' ');
				// The row's image index equals its slot on the page, matching the order in which
				// icons were added above.
				lstViewAppRecipes.Items.Add(szTempString, i);
			}
			lstViewAppRecipes.EndUpdate();
		}

		//*** Procedure:	vUpdateViewCategoryRecipes	 ***//
		//*** Description:	this procedure update the form with the last category recipes.	 ***//
		private void vUpdateViewCategoryRecipes()
		{
			// Same paging as vUpdateViewCBRRecipes, but it walks clsCategory.RecipesIndex, bounded
			// by ItemsCounts.
			int i;
			Int16 iRealIndex;
			int j;
			string szTempString = null;
			
			lstViewCategoryRecipes.BeginUpdate();
			lstCategoryRecipesIcons.Images.Clear();
			lstViewCategoryRecipes.Items.Clear();
			
			j = nCatRecipesPageIndex * 6;
			for (i = 0; i < 6; i++) {
				if (j + i >= clsCategory.ItemsCounts) {
					break;
				}
				
				// The stored entry is a display position in arswRecipeOrder, so it goes through
				// the same mapping as the repository list.
				iRealIndex = clsCategory.RecipesIndex[j + i];

				
				int iIconIndex = arclsCBRRecipes[(int)arswRecipeOrder[iRealIndex]].IconIndex;
				lstCategoryRecipesIcons.Images.Add(arimgCBRIcons[iIconIndex]);
				szTempString = arclsCBRRecipes[(int)arswRecipeOrder[iRealIndex]].Name[(int)clsOven.CurrentLanguage].Replace('\n', ' ');
				lstViewCategoryRecipes.Items.Add(szTempString, i);
			}
			lstViewCategoryRecipes.EndUpdate();
		}
		
		//*** Function:	swGetRecipeOrder	 ***//
		//*** Description:	to give the order number of a recipe from index.	 ***//
		private Int16 swGetRecipeOrder(Int16 swRecipeIndex)
		{
			// Linear search that returns the first position k where arswRecipeOrder[k] equals the
			// given recipe index, or -1 when none does.
			int i;
			Int16 functionReturnValue = -1;

			for (i = 0; i < arswRecipeOrder.Length; i++) {
				if (swRecipeIndex == arswRecipeOrder[i]) {
					functionReturnValue = (short)i;
					break;
				}
			}

			return functionReturnValue;
		}
		#region  Upgrade Support 
		//*** Procedure: vUiDpiScale	 ***//
		//*** Description: this procedure scale the form size and content	 ***//
		//*** according to the DPI settings	 ***//
		private void vUiDpiScale()
		{
			//*** Local variables	
			float fHorizontalScale;
			// Every control below is scaled the same way: size, background image and location are
			// multiplied by the factors and truncated by the int cast, so a 52-wide button at 1.25
			// becomes 65.
			float fVerticalScale;
			Size tmpSize = new Size();
			Point tmpPoint = new Point();
			
			fHorizontalScale = Module1.fGetHorizontalScale();
			fVerticalScale = Module1.fGetVerticalScale();
			
			//*** Set control size and position	 ***//
			tmpSize.Width = (int)((float)Size.Width * fHorizontalScale);
			// The form's own outer size is scaled first; a 292-high tab control at a vertical
			// factor of 1.5 becomes 438.
			tmpSize.Height = (int)((float)Size.Height * fVerticalScale);
			Size = tmpSize;
			

			
			tmpSize.Width = (int)((float)btnAdd.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnAdd.Size.Height * fVerticalScale);
			btnAdd.Size = tmpSize;
			// The background image is replaced by the image Module1.imgResizeImage returns for the
			// scaled size, so icons grow with their buttons.
			tmpSize.Width = (int)((float)btnAdd.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnAdd.BackgroundImage.Height * fVerticalScale);
			btnAdd.BackgroundImage = Module1.imgResizeImage(btnAdd.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnAdd.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnAdd.Location.Y * fVerticalScale);
			btnAdd.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnCancel.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCancel.Size.Height * fVerticalScale);
			btnCancel.Size = tmpSize;
			tmpSize.Width = (int)((float)btnCancel.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCancel.BackgroundImage.Height * fVerticalScale);
			btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnCancel.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnCancel.Location.Y * fVerticalScale);
			btnCancel.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnCatPageDown.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCatPageDown.Size.Height * fVerticalScale);
			btnCatPageDown.Size = tmpSize;
			tmpSize.Width = (int)((float)btnCatPageDown.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCatPageDown.BackgroundImage.Height * fVerticalScale);
			btnCatPageDown.BackgroundImage = Module1.imgResizeImage(btnCatPageDown.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnCatPageDown.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnCatPageDown.Location.Y * fVerticalScale);
			btnCatPageDown.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnCatPageUp.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCatPageUp.Size.Height * fVerticalScale);
			btnCatPageUp.Size = tmpSize;
			tmpSize.Width = (int)((float)btnCatPageUp.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnCatPageUp.BackgroundImage.Height * fVerticalScale);
			btnCatPageUp.BackgroundImage = Module1.imgResizeImage(btnCatPageUp.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnCatPageUp.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnCatPageUp.Location.Y * fVerticalScale);
			btnCatPageUp.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnMoveDown.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnMoveDown.Size.Height * fVerticalScale);
			btnMoveDown.Size = tmpSize;
			tmpSize.Width = (int)((float)btnMoveDown.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnMoveDown.BackgroundImage.Height * fVerticalScale);
			btnMoveDown.BackgroundImage = Module1.imgResizeImage(btnMoveDown.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnMoveDown.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnMoveDown.Location.Y * fVerticalScale);
			btnMoveDown.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnMoveUp.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnMoveUp.Size.Height * fVerticalScale);
			btnMoveUp.Size = tmpSize;
			tmpSize.Width = (int)((float)btnMoveUp.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnMoveUp.BackgroundImage.Height * fVerticalScale);
			btnMoveUp.BackgroundImage = Module1.imgResizeImage(btnMoveUp.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnMoveUp.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnMoveUp.Location.Y * fVerticalScale);
			btnMoveUp.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnRemove.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRemove.Size.Height * fVerticalScale);
			btnRemove.Size = tmpSize;
			tmpSize.Width = (int)((float)btnRemove.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRemove.BackgroundImage.Height * fVerticalScale);
			btnRemove.BackgroundImage = Module1.imgResizeImage(btnRemove.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnRemove.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnRemove.Location.Y * fVerticalScale);
			btnRemove.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnRepoPageDown.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRepoPageDown.Size.Height * fVerticalScale);
			btnRepoPageDown.Size = tmpSize;
			tmpSize.Width = (int)((float)btnRepoPageDown.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRepoPageDown.BackgroundImage.Height * fVerticalScale);
			btnRepoPageDown.BackgroundImage = Module1.imgResizeImage(btnRepoPageDown.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnRepoPageDown.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnRepoPageDown.Location.Y * fVerticalScale);
			btnRepoPageDown.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)btnRepoPageUp.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRepoPageUp.Size.Height * fVerticalScale);
			btnRepoPageUp.Size = tmpSize;
			tmpSize.Width = (int)((float)btnRepoPageUp.BackgroundImage.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)btnRepoPageUp.BackgroundImage.Height * fVerticalScale);
			btnRepoPageUp.BackgroundImage = Module1.imgResizeImage(btnRepoPageUp.BackgroundImage, tmpSize.Width, tmpSize.Height);
			tmpPoint.X = (int)((float)btnRepoPageUp.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)btnRepoPageUp.Location.Y * fVerticalScale);
			btnRepoPageUp.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)tabCategoryEdit.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)tabCategoryEdit.Size.Height * fVerticalScale);
			tabCategoryEdit.Size = tmpSize;
			// ItemSize is the tab header size, scaled so the header icon still fits.
			tmpSize.Width = (int)((float)tabCategoryEdit.ItemSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)tabCategoryEdit.ItemSize.Height * fVerticalScale);
			tabCategoryEdit.ItemSize = tmpSize;
			tmpPoint.X = (int)((float)tabCategoryEdit.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)tabCategoryEdit.Location.Y * fVerticalScale);
			tabCategoryEdit.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)tabRepository.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)tabRepository.Size.Height * fVerticalScale);
			tabRepository.Size = tmpSize;
			tmpSize.Width = (int)((float)tabRepository.ItemSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)tabRepository.ItemSize.Height * fVerticalScale);
			tabRepository.ItemSize = tmpSize;
			tmpPoint.X = (int)((float)tabRepository.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)tabRepository.Location.Y * fVerticalScale);
			tabRepository.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)lstViewAppRecipes.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstViewAppRecipes.Size.Height * fVerticalScale);
			lstViewAppRecipes.Size = tmpSize;
			// The single column is widened too, so rows still span the list; 212 at 1.25 becomes
			// 265.
			lstViewAppRecipes.Columns[0].Width = (int)((float)lstViewAppRecipes.Columns[0].Width * fHorizontalScale);
			tmpPoint.X = (int)((float)lstViewAppRecipes.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)lstViewAppRecipes.Location.Y * fVerticalScale);
			lstViewAppRecipes.Location = tmpPoint;
			
			tmpSize.Width = (int)((float)lstViewCategoryRecipes.Size.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstViewCategoryRecipes.Size.Height * fVerticalScale);
			lstViewCategoryRecipes.Size = tmpSize;
			lstViewCategoryRecipes.Columns[0].Width = (int)((float)lstViewCategoryRecipes.Columns[0].Width * fHorizontalScale);
			tmpPoint.X = (int)((float)lstViewCategoryRecipes.Location.X * fHorizontalScale);
			tmpPoint.Y = (int)((float)lstViewCategoryRecipes.Location.Y * fVerticalScale);
			lstViewCategoryRecipes.Location = tmpPoint;
			
			// Icon sizes are set here, before any image is added by the list refreshers; 43 at
			// 1.25 becomes 53 after truncation.
			tmpSize.Width = (int)((float)lstAppRecipesIcons.ImageSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstAppRecipesIcons.ImageSize.Height * fVerticalScale);
			lstAppRecipesIcons.ImageSize = tmpSize;
			tmpSize.Width = (int)((float)lstCategoryRecipesIcons.ImageSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstCategoryRecipesIcons.ImageSize.Height * fVerticalScale);
			lstCategoryRecipesIcons.ImageSize = tmpSize;
			tmpSize.Width = (int)((float)lstRepositoryIcon.ImageSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstRepositoryIcon.ImageSize.Height * fVerticalScale);
			lstRepositoryIcon.ImageSize = tmpSize;
			// Fills lstRepositoryIcon with resized copies of the buffered image and points the
			// repository tab page at it.
			for (int i = 0; i < lstRepositoryIconBuff.Images.Count; i++)
			{
				lstRepositoryIcon.Images.Add(Module1.imgResizeImage(lstRepositoryIconBuff.Images[0], tmpSize.Width, tmpSize.Height));
				tabRepository.TabPages[i].ImageIndex = i;
			}
			// Only the size is set here; the constructor adds the category icon afterwards.
			tmpSize.Width = (int)((float)lstTabPageIcon.ImageSize.Width * fHorizontalScale);
			tmpSize.Height = (int)((float)lstTabPageIcon.ImageSize.Height * fVerticalScale);
			lstTabPageIcon.ImageSize = tmpSize;
		}

		#endregion
		
		//*** Procedure:	lstViewAppRecipes_SelectedIndexChanged	 ***//
		//*** Description:	Change the buttons visibility according to the list state.	 ***//
		private void lstViewAppRecipes_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// A repository selection only allows Add; the category-only buttons stay disabled
			// whether or not something is selected.
			if (lstViewAppRecipes.SelectedItems.Count > 0) {
				btnAdd.Enabled = true;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			} else {
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			}
		}
		
		//*** Procedure:	lstViewAppRecipes_Enter	 ***//
		//*** Description:	This procedure unselect the other list	 ***//
		private void lstViewAppRecipes_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Entering the repository list clears any category selection, so at most one list
			// holds a selection and the buttons follow that list.
			if (lstViewCategoryRecipes.SelectedItems.Count > 0) {
				lstViewCategoryRecipes.SelectedItems[0].Selected = false;
			}
		}
		
		//*** Procedure:	lstViewCategoryRecipes_SelectedIndexChanged	 ***//
		//*** Description:	This procedure change the buttons visibility according to the list state	 ***//
		private void lstViewCategoryRecipes_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// A category selection enables Remove, Move Up and Move Down and disables Add.
			if (lstViewCategoryRecipes.SelectedItems.Count > 0) {
				btnAdd.Enabled = false;
				btnRemove.Enabled = true;
				btnMoveUp.Enabled = true;
				btnMoveDown.Enabled = true;
			} else {
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			}
		}
		
		//*** Procedure:	lstViewCategoryRecipes_Enter	 ***//
		//*** Description:	This procedure unselect the second list	 ***//
		private void lstViewCategoryRecipes_Enter(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Entering the category list clears any repository selection, the mirror of
			// lstViewAppRecipes_Enter.
			if (lstViewAppRecipes.SelectedItems.Count > 0) {
				lstViewAppRecipes.SelectedItems[0].Selected = false;
			}
		}
		
		//*** Procedure:	btnAdd_Click	 ***//
		//*** Description:	this procedure adds the recipe selected to the category list	 ***//
		private void btnAdd_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// j first holds the category capacity and is later reused for the count before the new
			// entry is appended.
			int i;
			int iViewIndex;
			int j;
			string szMessage = null;
			
			szMessage = null;
			string szTempString = "";
			if (lstViewAppRecipes.SelectedItems.Count <= 0) {
				return;
			}

			// Locate recipe in result list
			if (clsOven.OvenModel == "eikon e2s star") {
				// One specific model string limits a category to 8 recipes; any other model allows
				// 64.
				j = 8;
			} else {
				j = 64;
			}


			if (clsCategory.ItemsCounts >= j) {

				// Uses the localized "category full" text, or an English default when the lookup
				// returns null.
				szMessage = Module1.szGetMessageText("MSG_CAT_FULL", szLanguage, szApplicationPath);
				if (szMessage == null) {
					szMessage = "Category is full";
				}
				MessageBox.Show(szMessage);
				
			} else {

				// The stored value is the recipe's display position: slot 2 on repository page 3
				// gives 2 + 18 = 20.
				iViewIndex = lstViewAppRecipes.SelectedItems[0].Index + (nRepoRecipesPageIndex * 6);

				j = clsCategory.ItemsCounts;
				for (i = 0; i < clsCategory.ItemsCounts; i++) {
					// A recipe already in the category is ignored without any message.
					if (iViewIndex == (int)clsCategory.RecipesIndex[i]) {
						return;
					}
				}
				
				// Appended at the end; ItemsCounts is then raised so the new entry is counted.
				clsCategory.RecipesIndex[(int)clsCategory.ItemsCounts] = (short)iViewIndex;
				clsCategory.ItemsCounts = (short)(clsCategory.ItemsCounts + 1);
				//* LIMS-635
				if (clsCategory.ItemsCounts % 6 != 0) {
					// Shows the page holding the new last entry: with 7 entries, 7 % 6 = 1 gives
					// page 1, and with 6 entries, (6 - 1) / 6 gives page 0.
					nCatRecipesPageIndex = (int)(clsCategory.ItemsCounts / 6);
				} else {
					nCatRecipesPageIndex = (int)((clsCategory.ItemsCounts - 1) / 6);
				}

				vUpdateViewCategoryRecipes();
				
				// j is the count before appending, which is the new entry's index, so j % 6 is its
				// row; an old count of 6 puts it at page 1, row 0.
				lstViewCategoryRecipes.Items[j % 6].Selected = true;
				// Focusing the category list fires its Enter handler, which clears the repository
				// selection.
				lstViewCategoryRecipes.Focus();
				
				btnAdd.Enabled = false;
				btnRemove.Enabled = true;
				btnMoveUp.Enabled = true;
				btnMoveDown.Enabled = true;
			}
		}
		
		//*** Procedure:	btnRemove_Click	 ***//
		//*** Description:	This procedure removes the recipe selected from the category list.	 ***//
		private void btnRemove_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int i;
			int iViewIndex;
			
			if (lstViewCategoryRecipes.SelectedItems.Count <= 0) {
				return;
			}
			//* Locate item in category list
			iViewIndex = lstViewCategoryRecipes.SelectedItems[0].Index + (nCatRecipesPageIndex * 6);
			
			//* Remove the item
			for (i = iViewIndex; i < clsCategory.ItemsCounts - 1; i++) {
				clsCategory.RecipesIndex[i] = clsCategory.RecipesIndex[i + 1];
			}
			//* Mark end of list
			clsCategory.ItemsCounts = (short)(clsCategory.ItemsCounts - 1);
			// The slot freed at the old end is set to -1.
			clsCategory.RecipesIndex[(int)clsCategory.ItemsCounts] = -1;
			//* LIMS-635
			if ((iViewIndex == clsCategory.ItemsCounts) && (iViewIndex != 0) && (iViewIndex % 6 == 0)) {
				nCatRecipesPageIndex = nCatRecipesPageIndex - 1;
			}
			vUpdateViewCategoryRecipes();
			
			//* Update buttons visibility
			btnAdd.Enabled = false;
			// Nothing is selected after the refresh, so every action button is disabled until the
			// user selects again.
			btnRemove.Enabled = false;
			btnMoveUp.Enabled = false;
			btnMoveDown.Enabled = false;
		}
		
		//*** Procedure:	btnMoveUp_Click	 ***//
		//*** Description:	This procedure moves up the recipe selected from the category list.	 ***//
		private void btnMoveUp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int i, j;
			int position;
			Int16 swTempValue;
			Image imgTempValue;
			string szTempString = null;

			imgTempValue = null;
			if (lstViewCategoryRecipes.SelectedItems.Count <= 0) {
				return;
			}
			// j is the entry's index in the whole category and i its row on the current page.
			j = lstViewCategoryRecipes.SelectedItems[0].Index + (nCatRecipesPageIndex * 6);
			i = lstViewCategoryRecipes.SelectedItems[0].Index;
			// The first entry of the whole category cannot move up.
			if (j > 0) {
				swTempValue = clsCategory.RecipesIndex[j];
				clsCategory.RecipesIndex[j] = clsCategory.RecipesIndex[j - 1];
				clsCategory.RecipesIndex[j - 1] = (short)swTempValue;
				position = j - 1;
				// A position whose remainder by 6 is 5 means the entry was at row 0 and now sits
				// at the end of the previous page; otherwise both rows are visible and are swapped
				// in place.
				if (position % 6 != 5) {

					szTempString = lstViewCategoryRecipes.Items[i].Text;
					lstViewCategoryRecipes.Items[i].Text = lstViewCategoryRecipes.Items[i - 1].Text;
					lstViewCategoryRecipes.Items[i - 1].Text = szTempString;

					// Swapping the images themselves keeps each row's image index equal to its
					// slot.
					imgTempValue = lstCategoryRecipesIcons.Images[i];
					lstCategoryRecipesIcons.Images[i] = lstCategoryRecipesIcons.Images[i - 1];
					lstCategoryRecipesIcons.Images[i - 1] = imgTempValue;
					lstViewCategoryRecipes.Items[i - 1].Selected = true;
				} else {
					// Moving from index 6 gives position 5, so page 0 is redrawn and row 5
					// selected.
					nCatRecipesPageIndex = (int)(position / 6);
					vUpdateViewCategoryRecipes();
				}
				j = position % 6;
				// Reselects the moved entry at its new row on whichever page is now shown.
				lstViewCategoryRecipes.Items[j].Selected = true;
			}
		}
		
		//*** Procedure:	btnMoveDown_Click	 ***//
		//*** Description:	This procedure moves down the recipe selected from the category list.	 ***//
		private void btnMoveDown_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			int i, j;
			int position;
			Int16 swTempValue;
			Image imgTempValue;
			string szTempString = null;

			imgTempValue = null;
			if (lstViewCategoryRecipes.SelectedItems.Count <= 0) {
				return;
			}
			j = lstViewCategoryRecipes.SelectedItems[0].Index + (nCatRecipesPageIndex * 6);
			i = lstViewCategoryRecipes.SelectedItems[0].Index;
			// The last entry cannot move down.
			if (j < clsCategory.ItemsCounts - 1) {
				swTempValue = clsCategory.RecipesIndex[j];
				clsCategory.RecipesIndex[j] = clsCategory.RecipesIndex[j + 1];
				clsCategory.RecipesIndex[j + 1] = (short)swTempValue;
				position = j + 1;
				// A position divisible by 6 means the entry was at row 5 and now starts the next
				// page; moving from index 5 gives position 6, page 1, row 0.
				if (position % 6 != 0) {

					szTempString = lstViewCategoryRecipes.Items[i].Text;
					lstViewCategoryRecipes.Items[i].Text = lstViewCategoryRecipes.Items[i + 1].Text;
					lstViewCategoryRecipes.Items[i + 1].Text = szTempString;

					imgTempValue = lstCategoryRecipesIcons.Images[i];
					lstCategoryRecipesIcons.Images[i] = lstCategoryRecipesIcons.Images[i + 1];
					lstCategoryRecipesIcons.Images[i + 1] = imgTempValue;
				} else {
					nCatRecipesPageIndex = (int)(position / 6);
					vUpdateViewCategoryRecipes();
				}
				j = position % 6;
				// Reselects the moved entry at its new row, keeping the move buttons enabled for
				// repeated clicks.
				lstViewCategoryRecipes.Items[j].Selected = true;
			}
		}
		
		//*** Procedure:	btnCatPageDown_Click	 ***//
		//*** Description:	This procedure displays the next recipes in the category list.	 ***//
		private void btnCatPageDown_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Only pages that hold entries are reachable: with 12 entries, page 1 is the last,
			// since (1 + 1) * 6 = 12 is not below 12.
			if ((nCatRecipesPageIndex + 1) * 6 < clsCategory.ItemsCounts) {
				nCatRecipesPageIndex = nCatRecipesPageIndex + 1;
				vUpdateViewCategoryRecipes();
			}
		}
		
		//*** Procedure:	btnCatPageUp_Click	 ***//
		//*** Description:	This procedure displays the previous recipes in the category list.	 ***//
		private void btnCatPageUp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Stops at page 0, so the index never goes negative.
			if (nCatRecipesPageIndex != 0) {
				nCatRecipesPageIndex = nCatRecipesPageIndex - 1;
				vUpdateViewCategoryRecipes();
			}
		}
		
		//*** Procedure:	btnRepoPageDown_Click	 ***//
		//*** Description:	This procedure displays the next recipes in the CBR repository.	 ***//
		private void btnRepoPageDown_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Same rule as the category list, bounded by the repository's NumRecipes.
			if ((nRepoRecipesPageIndex + 1) * 6 < clsCBRMembersCount.NumRecipes) {
				nRepoRecipesPageIndex = nRepoRecipesPageIndex + 1;
				vUpdateViewCBRRecipes();
			}
		}

		//*** Procedure:	btnRepoPageUp_Click	 ***//
		//*** Description:	This procedure displays the previous recipes in the CBR repository	 ***//
		private void btnRepoPageUp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Stops at page 0, the first repository page.
			if (nRepoRecipesPageIndex != 0) {
				nRepoRecipesPageIndex = nRepoRecipesPageIndex - 1;
				vUpdateViewCBRRecipes();
			}
		}

	}
	
}
