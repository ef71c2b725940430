namespace MenuConnect
{
    public partial class ES_frmMain : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmMain));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.msiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msiNewCBRFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msiOpenCBRFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.msiSaveCBRFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msiSaveCBRFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.msiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.msiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.msiChangeBICType = new System.Windows.Forms.ToolStripMenuItem();
            this.msiView = new System.Windows.Forms.ToolStripMenuItem();
            this.msiSetLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.msiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.msiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.msiTutorial = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCBRFileDatabase = new System.Windows.Forms.Panel();
            this.tabCBRFile = new System.Windows.Forms.TabControl();
            this.tabCBRSuperCategories = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteSuperCategory = new System.Windows.Forms.Button();
            this.btnCBREditSuperCategory = new System.Windows.Forms.Button();
            this.btnCBRAddSuperCategory = new System.Windows.Forms.Button();
            this.btnCBRSuperCatsMoveUp = new System.Windows.Forms.Button();
            this.btnCBRSuperCatsMoveDown = new System.Windows.Forms.Button();
            this.lstViewCBRSuperCategories = new System.Windows.Forms.ListView();
            this.lstCBRSuperCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRSubCategories = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteSubCategory = new System.Windows.Forms.Button();
            this.btnCBREditSubCategory = new System.Windows.Forms.Button();
            this.btnCBRAddSubCategory = new System.Windows.Forms.Button();
            this.btnCBRSubCatsMoveUp = new System.Windows.Forms.Button();
            this.btnCBRSubCatsMoveDown = new System.Windows.Forms.Button();
            this.lstViewCBRSubCategories = new System.Windows.Forms.ListView();
            this.lstCBRSubCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRRecipes = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteRecipe = new System.Windows.Forms.Button();
            this.btnCBRAddRecipe = new System.Windows.Forms.Button();
            this.btnCBRRecipesMoveUp = new System.Windows.Forms.Button();
            this.btnCBRRecipesMoveDown = new System.Windows.Forms.Button();
            this.lstViewCBRRecipes = new System.Windows.Forms.ListView();
            this.lstCBRRecipesIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRBlendMixProfiles = new System.Windows.Forms.TabPage();
            this.gbMixProfiles = new System.Windows.Forms.GroupBox();
            this.btnCopyMixPofile = new System.Windows.Forms.Button();
            this.tabMixProfiles = new System.Windows.Forms.TabControl();
            this.tabMixProfileCup1 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup1 = new System.Windows.Forms.ListView();
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup2 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup2 = new System.Windows.Forms.ListView();
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup3 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup3 = new System.Windows.Forms.ListView();
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup4 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup4 = new System.Windows.Forms.ListView();
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup5 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup5 = new System.Windows.Forms.ListView();
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup6 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup6 = new System.Windows.Forms.ListView();
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup7 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup7 = new System.Windows.Forms.ListView();
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabMixProfileCup8 = new System.Windows.Forms.TabPage();
            this.lstViewMixPorfileCup8 = new System.Windows.Forms.ListView();
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnEditMixPofile = new System.Windows.Forms.Button();
            this.btnDeleteMixPofile = new System.Windows.Forms.Button();
            this.btnAddMixPofile = new System.Windows.Forms.Button();
            this.gbBlendProfiles = new System.Windows.Forms.GroupBox();
            this.btnCopyBlendPofile = new System.Windows.Forms.Button();
            this.btnEditBlendPofile = new System.Windows.Forms.Button();
            this.btnDeleteBlendPofile = new System.Windows.Forms.Button();
            this.btnAddBlendPofile = new System.Windows.Forms.Button();
            this.tabBlendProfiles = new System.Windows.Forms.TabControl();
            this.tabBlendProfileCup1 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup2 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup3 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup3 = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup4 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup4 = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup5 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup5 = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup6 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup6 = new System.Windows.Forms.ListView();
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup7 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup7 = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabBlendProfileCup8 = new System.Windows.Forms.TabPage();
            this.lstViewBlendPorfileCup8 = new System.Windows.Forms.ListView();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabCBRFlavors = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteFlavor = new System.Windows.Forms.Button();
            this.btnCBRAddFlavor = new System.Windows.Forms.Button();
            this.lstViewCBRFlavors = new System.Windows.Forms.ListView();
            this.lstCBRFlavorsIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRMixins = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteMixin = new System.Windows.Forms.Button();
            this.btnCBRAddMixin = new System.Windows.Forms.Button();
            this.lstViewCBRMixins = new System.Windows.Forms.ListView();
            this.lstCBRMixinsIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRCups = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteCup = new System.Windows.Forms.Button();
            this.btnCBRAddCup = new System.Windows.Forms.Button();
            this.lstViewCBRCups = new System.Windows.Forms.ListView();
            this.lstCBRCupsIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRIcons = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteIcon = new System.Windows.Forms.Button();
            this.btnCBRAddIcon = new System.Windows.Forms.Button();
            this.lstViewCBRIcons = new System.Windows.Forms.ListView();
            this.lstCBRIcons = new System.Windows.Forms.ImageList(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnCBRConfiguration = new System.Windows.Forms.Button();
            this.btnCleaningOptions = new System.Windows.Forms.Button();
            this.msMain.SuspendLayout();
            this.pnlCBRFileDatabase.SuspendLayout();
            this.tabCBRFile.SuspendLayout();
            this.tabCBRSuperCategories.SuspendLayout();
            this.tabCBRSubCategories.SuspendLayout();
            this.tabCBRRecipes.SuspendLayout();
            this.tabCBRBlendMixProfiles.SuspendLayout();
            this.gbMixProfiles.SuspendLayout();
            this.tabMixProfiles.SuspendLayout();
            this.tabMixProfileCup1.SuspendLayout();
            this.tabMixProfileCup2.SuspendLayout();
            this.tabMixProfileCup3.SuspendLayout();
            this.tabMixProfileCup4.SuspendLayout();
            this.tabMixProfileCup5.SuspendLayout();
            this.tabMixProfileCup6.SuspendLayout();
            this.tabMixProfileCup7.SuspendLayout();
            this.tabMixProfileCup8.SuspendLayout();
            this.gbBlendProfiles.SuspendLayout();
            this.tabBlendProfiles.SuspendLayout();
            this.tabBlendProfileCup1.SuspendLayout();
            this.tabBlendProfileCup2.SuspendLayout();
            this.tabBlendProfileCup3.SuspendLayout();
            this.tabBlendProfileCup4.SuspendLayout();
            this.tabBlendProfileCup5.SuspendLayout();
            this.tabBlendProfileCup6.SuspendLayout();
            this.tabBlendProfileCup7.SuspendLayout();
            this.tabBlendProfileCup8.SuspendLayout();
            this.tabCBRFlavors.SuspendLayout();
            this.tabCBRMixins.SuspendLayout();
            this.tabCBRCups.SuspendLayout();
            this.tabCBRIcons.SuspendLayout();
            this.SuspendLayout();
            // msMain
            this.msMain.BackColor = System.Drawing.SystemColors.ControlLight;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiFile,
            this.msiEdit,
            this.msiView,
            this.msiHelp});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(745, 24);
            this.msMain.TabIndex = 1;
            this.msMain.Text = "menuStrip1";
            // msiFile
            this.msiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiNewCBRFile,
            this.msiOpenCBRFile,
            this.toolStripSeparator2,
            this.msiSaveCBRFile,
            this.msiSaveCBRFileAs,
            this.toolStripSeparator1,
            this.msiExit});
            this.msiFile.Name = "msiFile";
            this.msiFile.Size = new System.Drawing.Size(37, 20);
            this.msiFile.Text = "&File";
            // msiNewCBRFile
            this.msiNewCBRFile.Name = "msiNewCBRFile";
            this.msiNewCBRFile.Size = new System.Drawing.Size(149, 22);
            this.msiNewCBRFile.Text = "&New CBR File";
            this.msiNewCBRFile.Click += new System.EventHandler(this.msiNewCBRFile_Click);
            // msiOpenCBRFile
            this.msiOpenCBRFile.Name = "msiOpenCBRFile";
            this.msiOpenCBRFile.Size = new System.Drawing.Size(149, 22);
            this.msiOpenCBRFile.Text = "&Open CBR File";
            this.msiOpenCBRFile.Click += new System.EventHandler(this.msiOpenCBRFile_Click);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(146, 6);
            // msiSaveCBRFile
            this.msiSaveCBRFile.Name = "msiSaveCBRFile";
            this.msiSaveCBRFile.Size = new System.Drawing.Size(149, 22);
            this.msiSaveCBRFile.Text = "&Save CBR File";
            this.msiSaveCBRFile.Click += new System.EventHandler(this.msiSaveCBRFile_Click);
            // msiSaveCBRFileAs
            this.msiSaveCBRFileAs.Name = "msiSaveCBRFileAs";
            this.msiSaveCBRFileAs.Size = new System.Drawing.Size(149, 22);
            this.msiSaveCBRFileAs.Text = "Save &As";
            this.msiSaveCBRFileAs.Click += new System.EventHandler(this.msiSaveCBRFileAs_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // msiExit
            this.msiExit.Name = "msiExit";
            this.msiExit.Size = new System.Drawing.Size(149, 22);
            this.msiExit.Text = "E&xit";
            this.msiExit.Click += new System.EventHandler(this.msiExit_Click);
            // msiEdit
            this.msiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiChangeBICType});
            this.msiEdit.Name = "msiEdit";
            this.msiEdit.Size = new System.Drawing.Size(39, 20);
            this.msiEdit.Text = "&Edit";
            // msiChangeBICType
            this.msiChangeBICType.Name = "msiChangeBICType";
            this.msiChangeBICType.Size = new System.Drawing.Size(173, 22);
            this.msiChangeBICType.Text = "Change BIC Model";
            this.msiChangeBICType.Click += new System.EventHandler(this.msiChangeBICType_Click);
            // msiView
            this.msiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiSetLanguage});
            this.msiView.Name = "msiView";
            this.msiView.Size = new System.Drawing.Size(44, 20);
            this.msiView.Text = "View";
            // msiSetLanguage
            this.msiSetLanguage.Name = "msiSetLanguage";
            this.msiSetLanguage.Size = new System.Drawing.Size(145, 22);
            this.msiSetLanguage.Text = "Set Language";
            this.msiSetLanguage.Click += new System.EventHandler(this.setLanguageToolStripMenuItem_Click);
            // msiHelp
            this.msiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msiAbout,
            this.msiTutorial});
            this.msiHelp.Name = "msiHelp";
            this.msiHelp.Size = new System.Drawing.Size(44, 20);
            this.msiHelp.Text = "&Help";
            // msiAbout
            this.msiAbout.Name = "msiAbout";
            this.msiAbout.Size = new System.Drawing.Size(134, 22);
            this.msiAbout.Text = "&About";
            this.msiAbout.Click += new System.EventHandler(this.msiAbout_Click);
            // msiTutorial
            this.msiTutorial.Name = "msiTutorial";
            this.msiTutorial.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.msiTutorial.Size = new System.Drawing.Size(134, 22);
            this.msiTutorial.Text = "Tutorial";
            this.msiTutorial.Click += new System.EventHandler(this.msiTutorial_Click);
            // pnlCBRFileDatabase
            this.pnlCBRFileDatabase.Controls.Add(this.tabCBRFile);
            this.pnlCBRFileDatabase.Location = new System.Drawing.Point(10, 43);
            this.pnlCBRFileDatabase.Name = "pnlCBRFileDatabase";
            this.pnlCBRFileDatabase.Size = new System.Drawing.Size(621, 383);
            this.pnlCBRFileDatabase.TabIndex = 11;
            this.pnlCBRFileDatabase.Tag = "10; 51";
            // tabCBRFile
            this.tabCBRFile.Controls.Add(this.tabCBRSuperCategories);
            this.tabCBRFile.Controls.Add(this.tabCBRSubCategories);
            this.tabCBRFile.Controls.Add(this.tabCBRRecipes);
            this.tabCBRFile.Controls.Add(this.tabCBRBlendMixProfiles);
            this.tabCBRFile.Controls.Add(this.tabCBRFlavors);
            this.tabCBRFile.Controls.Add(this.tabCBRMixins);
            this.tabCBRFile.Controls.Add(this.tabCBRCups);
            this.tabCBRFile.Controls.Add(this.tabCBRIcons);
            this.tabCBRFile.ItemSize = new System.Drawing.Size(60, 20);
            this.tabCBRFile.Location = new System.Drawing.Point(1, 1);
            this.tabCBRFile.Name = "tabCBRFile";
            this.tabCBRFile.SelectedIndex = 0;
            this.tabCBRFile.Size = new System.Drawing.Size(618, 379);
            this.tabCBRFile.TabIndex = 4;
            // tabCBRSuperCategories
            this.tabCBRSuperCategories.Controls.Add(this.btnCBRDeleteSuperCategory);
            this.tabCBRSuperCategories.Controls.Add(this.btnCBREditSuperCategory);
            this.tabCBRSuperCategories.Controls.Add(this.btnCBRAddSuperCategory);
            this.tabCBRSuperCategories.Controls.Add(this.btnCBRSuperCatsMoveUp);
            this.tabCBRSuperCategories.Controls.Add(this.btnCBRSuperCatsMoveDown);
            this.tabCBRSuperCategories.Controls.Add(this.lstViewCBRSuperCategories);
            this.tabCBRSuperCategories.Location = new System.Drawing.Point(4, 24);
            this.tabCBRSuperCategories.Name = "tabCBRSuperCategories";
            this.tabCBRSuperCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRSuperCategories.Size = new System.Drawing.Size(610, 351);
            this.tabCBRSuperCategories.TabIndex = 1;
            this.tabCBRSuperCategories.Text = "Super Categories";
            this.tabCBRSuperCategories.UseVisualStyleBackColor = true;
            // btnCBRDeleteSuperCategory
            this.btnCBRDeleteSuperCategory.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteSuperCategory.Name = "btnCBRDeleteSuperCategory";
            this.btnCBRDeleteSuperCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteSuperCategory.TabIndex = 20;
            this.btnCBRDeleteSuperCategory.Text = "Delete Category";
            this.btnCBRDeleteSuperCategory.UseVisualStyleBackColor = true;
            this.btnCBRDeleteSuperCategory.Click += new System.EventHandler(this.btnCBRDeleteSuperCategory_Click);
            // btnCBREditSuperCategory
            this.btnCBREditSuperCategory.Location = new System.Drawing.Point(121, 305);
            this.btnCBREditSuperCategory.Name = "btnCBREditSuperCategory";
            this.btnCBREditSuperCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBREditSuperCategory.TabIndex = 19;
            this.btnCBREditSuperCategory.Text = "Edit Category";
            this.btnCBREditSuperCategory.UseVisualStyleBackColor = true;
            this.btnCBREditSuperCategory.Click += new System.EventHandler(this.btnCBREditSuperCategory_Click);
            // btnCBRAddSuperCategory
            this.btnCBRAddSuperCategory.Location = new System.Drawing.Point(236, 305);
            this.btnCBRAddSuperCategory.Name = "btnCBRAddSuperCategory";
            this.btnCBRAddSuperCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddSuperCategory.TabIndex = 18;
            this.btnCBRAddSuperCategory.Text = "Add New Category";
            this.btnCBRAddSuperCategory.UseVisualStyleBackColor = true;
            this.btnCBRAddSuperCategory.Click += new System.EventHandler(this.btnCBRAddSuperCategory_Click);
            // btnCBRSuperCatsMoveUp
            this.btnCBRSuperCatsMoveUp.BackColor = System.Drawing.Color.White;
            this.btnCBRSuperCatsMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRSuperCatsMoveUp.BackgroundImage")));
            this.btnCBRSuperCatsMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRSuperCatsMoveUp.Enabled = false;
            this.btnCBRSuperCatsMoveUp.Location = new System.Drawing.Point(552, 6);
            this.btnCBRSuperCatsMoveUp.Name = "btnCBRSuperCatsMoveUp";
            this.btnCBRSuperCatsMoveUp.Size = new System.Drawing.Size(52, 49);
            this.btnCBRSuperCatsMoveUp.TabIndex = 16;
            this.btnCBRSuperCatsMoveUp.UseVisualStyleBackColor = false;
            this.btnCBRSuperCatsMoveUp.Click += new System.EventHandler(this.btnCBRSuperCatsMoveUp_Click);
            // btnCBRSuperCatsMoveDown
            this.btnCBRSuperCatsMoveDown.BackColor = System.Drawing.Color.White;
            this.btnCBRSuperCatsMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRSuperCatsMoveDown.BackgroundImage")));
            this.btnCBRSuperCatsMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRSuperCatsMoveDown.Enabled = false;
            this.btnCBRSuperCatsMoveDown.Location = new System.Drawing.Point(552, 250);
            this.btnCBRSuperCatsMoveDown.Name = "btnCBRSuperCatsMoveDown";
            this.btnCBRSuperCatsMoveDown.Size = new System.Drawing.Size(52, 49);
            this.btnCBRSuperCatsMoveDown.TabIndex = 17;
            this.btnCBRSuperCatsMoveDown.UseVisualStyleBackColor = false;
            this.btnCBRSuperCatsMoveDown.Click += new System.EventHandler(this.btnCBRSuperCatsMoveDown_Click);
            // lstViewCBRSuperCategories
            this.lstViewCBRSuperCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRSuperCategories.HideSelection = false;
            this.lstViewCBRSuperCategories.LargeImageList = this.lstCBRSuperCategoriesIcons;
            this.lstViewCBRSuperCategories.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRSuperCategories.Name = "lstViewCBRSuperCategories";
            this.lstViewCBRSuperCategories.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRSuperCategories.TabIndex = 7;
            this.lstViewCBRSuperCategories.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRSuperCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRSuperCategories.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRSuperCategories_MouseDoubleClick);
            this.lstViewCBRSuperCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRSuperCategories_SelectedIndexChanged);
            // lstCBRSuperCategoriesIcons
            this.lstCBRSuperCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRSuperCategoriesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRSuperCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRSubCategories
            this.tabCBRSubCategories.Controls.Add(this.btnCBRDeleteSubCategory);
            this.tabCBRSubCategories.Controls.Add(this.btnCBREditSubCategory);
            this.tabCBRSubCategories.Controls.Add(this.btnCBRAddSubCategory);
            this.tabCBRSubCategories.Controls.Add(this.btnCBRSubCatsMoveUp);
            this.tabCBRSubCategories.Controls.Add(this.btnCBRSubCatsMoveDown);
            this.tabCBRSubCategories.Controls.Add(this.lstViewCBRSubCategories);
            this.tabCBRSubCategories.Location = new System.Drawing.Point(4, 24);
            this.tabCBRSubCategories.Name = "tabCBRSubCategories";
            this.tabCBRSubCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRSubCategories.Size = new System.Drawing.Size(610, 351);
            this.tabCBRSubCategories.TabIndex = 2;
            this.tabCBRSubCategories.Text = "Sub Categories";
            this.tabCBRSubCategories.UseVisualStyleBackColor = true;
            // btnCBRDeleteSubCategory
            this.btnCBRDeleteSubCategory.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteSubCategory.Name = "btnCBRDeleteSubCategory";
            this.btnCBRDeleteSubCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteSubCategory.TabIndex = 23;
            this.btnCBRDeleteSubCategory.Text = "Delete Category";
            this.btnCBRDeleteSubCategory.UseVisualStyleBackColor = true;
            this.btnCBRDeleteSubCategory.Click += new System.EventHandler(this.btnCBRDeleteSubCategory_Click);
            // btnCBREditSubCategory
            this.btnCBREditSubCategory.Location = new System.Drawing.Point(121, 305);
            this.btnCBREditSubCategory.Name = "btnCBREditSubCategory";
            this.btnCBREditSubCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBREditSubCategory.TabIndex = 22;
            this.btnCBREditSubCategory.Text = "Edit Category";
            this.btnCBREditSubCategory.UseVisualStyleBackColor = true;
            this.btnCBREditSubCategory.Click += new System.EventHandler(this.btnCBREditSubCategory_Click);
            // btnCBRAddSubCategory
            this.btnCBRAddSubCategory.Location = new System.Drawing.Point(236, 305);
            this.btnCBRAddSubCategory.Name = "btnCBRAddSubCategory";
            this.btnCBRAddSubCategory.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddSubCategory.TabIndex = 21;
            this.btnCBRAddSubCategory.Text = "Add New Category";
            this.btnCBRAddSubCategory.UseVisualStyleBackColor = true;
            this.btnCBRAddSubCategory.Click += new System.EventHandler(this.btnCBRAddSubCategory_Click);
            // btnCBRSubCatsMoveUp
            this.btnCBRSubCatsMoveUp.BackColor = System.Drawing.Color.White;
            this.btnCBRSubCatsMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRSubCatsMoveUp.BackgroundImage")));
            this.btnCBRSubCatsMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRSubCatsMoveUp.Enabled = false;
            this.btnCBRSubCatsMoveUp.Location = new System.Drawing.Point(552, 6);
            this.btnCBRSubCatsMoveUp.Name = "btnCBRSubCatsMoveUp";
            this.btnCBRSubCatsMoveUp.Size = new System.Drawing.Size(52, 49);
            this.btnCBRSubCatsMoveUp.TabIndex = 16;
            this.btnCBRSubCatsMoveUp.UseVisualStyleBackColor = false;
            this.btnCBRSubCatsMoveUp.Click += new System.EventHandler(this.btnCBRSubCatsMoveUp_Click);
            // btnCBRSubCatsMoveDown
            this.btnCBRSubCatsMoveDown.BackColor = System.Drawing.Color.White;
            this.btnCBRSubCatsMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRSubCatsMoveDown.BackgroundImage")));
            this.btnCBRSubCatsMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRSubCatsMoveDown.Enabled = false;
            this.btnCBRSubCatsMoveDown.Location = new System.Drawing.Point(552, 250);
            this.btnCBRSubCatsMoveDown.Name = "btnCBRSubCatsMoveDown";
            this.btnCBRSubCatsMoveDown.Size = new System.Drawing.Size(52, 49);
            this.btnCBRSubCatsMoveDown.TabIndex = 17;
            this.btnCBRSubCatsMoveDown.UseVisualStyleBackColor = false;
            this.btnCBRSubCatsMoveDown.Click += new System.EventHandler(this.btnCBRSubCatsMoveDown_Click);
            // lstViewCBRSubCategories
            this.lstViewCBRSubCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRSubCategories.HideSelection = false;
            this.lstViewCBRSubCategories.LargeImageList = this.lstCBRSubCategoriesIcons;
            this.lstViewCBRSubCategories.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRSubCategories.Name = "lstViewCBRSubCategories";
            this.lstViewCBRSubCategories.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRSubCategories.TabIndex = 7;
            this.lstViewCBRSubCategories.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRSubCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRSubCategories.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRSubCategories_MouseDoubleClick);
            this.lstViewCBRSubCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRSubCategories_SelectedIndexChanged);
            // lstCBRSubCategoriesIcons
            this.lstCBRSubCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRSubCategoriesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRSubCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRRecipes
            this.tabCBRRecipes.Controls.Add(this.btnCBRDeleteRecipe);
            this.tabCBRRecipes.Controls.Add(this.btnCBRAddRecipe);
            this.tabCBRRecipes.Controls.Add(this.btnCBRRecipesMoveUp);
            this.tabCBRRecipes.Controls.Add(this.btnCBRRecipesMoveDown);
            this.tabCBRRecipes.Controls.Add(this.lstViewCBRRecipes);
            this.tabCBRRecipes.Location = new System.Drawing.Point(4, 24);
            this.tabCBRRecipes.Name = "tabCBRRecipes";
            this.tabCBRRecipes.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRRecipes.Size = new System.Drawing.Size(610, 351);
            this.tabCBRRecipes.TabIndex = 3;
            this.tabCBRRecipes.Text = "Recipes";
            this.tabCBRRecipes.UseVisualStyleBackColor = true;
            // btnCBRDeleteRecipe
            this.btnCBRDeleteRecipe.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteRecipe.Name = "btnCBRDeleteRecipe";
            this.btnCBRDeleteRecipe.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteRecipe.TabIndex = 21;
            this.btnCBRDeleteRecipe.Text = "Delete Recipe";
            this.btnCBRDeleteRecipe.UseVisualStyleBackColor = true;
            this.btnCBRDeleteRecipe.Click += new System.EventHandler(this.btnCBRDeleteRecipe_Click);
            // btnCBRAddRecipe
            this.btnCBRAddRecipe.Location = new System.Drawing.Point(121, 305);
            this.btnCBRAddRecipe.Name = "btnCBRAddRecipe";
            this.btnCBRAddRecipe.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddRecipe.TabIndex = 19;
            this.btnCBRAddRecipe.Text = "Add New Recipe";
            this.btnCBRAddRecipe.UseVisualStyleBackColor = true;
            this.btnCBRAddRecipe.Click += new System.EventHandler(this.btnCBRAddRecipe_Click);
            // btnCBRRecipesMoveUp
            this.btnCBRRecipesMoveUp.BackColor = System.Drawing.Color.White;
            this.btnCBRRecipesMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRRecipesMoveUp.BackgroundImage")));
            this.btnCBRRecipesMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRRecipesMoveUp.Enabled = false;
            this.btnCBRRecipesMoveUp.Location = new System.Drawing.Point(552, 6);
            this.btnCBRRecipesMoveUp.Name = "btnCBRRecipesMoveUp";
            this.btnCBRRecipesMoveUp.Size = new System.Drawing.Size(52, 49);
            this.btnCBRRecipesMoveUp.TabIndex = 16;
            this.btnCBRRecipesMoveUp.UseVisualStyleBackColor = false;
            this.btnCBRRecipesMoveUp.Click += new System.EventHandler(this.btnCBRRecipesMoveUp_Click);
            // btnCBRRecipesMoveDown
            this.btnCBRRecipesMoveDown.BackColor = System.Drawing.Color.White;
            this.btnCBRRecipesMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRRecipesMoveDown.BackgroundImage")));
            this.btnCBRRecipesMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCBRRecipesMoveDown.Enabled = false;
            this.btnCBRRecipesMoveDown.Location = new System.Drawing.Point(552, 250);
            this.btnCBRRecipesMoveDown.Name = "btnCBRRecipesMoveDown";
            this.btnCBRRecipesMoveDown.Size = new System.Drawing.Size(52, 49);
            this.btnCBRRecipesMoveDown.TabIndex = 17;
            this.btnCBRRecipesMoveDown.UseVisualStyleBackColor = false;
            this.btnCBRRecipesMoveDown.Click += new System.EventHandler(this.btnCBRRecipesMoveDown_Click);
            // lstViewCBRRecipes
            this.lstViewCBRRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRRecipes.HideSelection = false;
            this.lstViewCBRRecipes.LargeImageList = this.lstCBRRecipesIcons;
            this.lstViewCBRRecipes.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRRecipes.Name = "lstViewCBRRecipes";
            this.lstViewCBRRecipes.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRRecipes.TabIndex = 7;
            this.lstViewCBRRecipes.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRRecipes.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRRecipes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRRecipes_MouseDoubleClick);
            this.lstViewCBRRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRRecipes_SelectedIndexChanged);
            // lstCBRRecipesIcons
            this.lstCBRRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRRecipesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRBlendMixProfiles
            this.tabCBRBlendMixProfiles.Controls.Add(this.gbMixProfiles);
            this.tabCBRBlendMixProfiles.Controls.Add(this.gbBlendProfiles);
            this.tabCBRBlendMixProfiles.Location = new System.Drawing.Point(4, 24);
            this.tabCBRBlendMixProfiles.Name = "tabCBRBlendMixProfiles";
            this.tabCBRBlendMixProfiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRBlendMixProfiles.Size = new System.Drawing.Size(610, 351);
            this.tabCBRBlendMixProfiles.TabIndex = 8;
            this.tabCBRBlendMixProfiles.Text = "Visual Profiles";
            this.tabCBRBlendMixProfiles.UseVisualStyleBackColor = true;
            // gbMixProfiles
            this.gbMixProfiles.Controls.Add(this.btnCopyMixPofile);
            this.gbMixProfiles.Controls.Add(this.tabMixProfiles);
            this.gbMixProfiles.Controls.Add(this.btnEditMixPofile);
            this.gbMixProfiles.Controls.Add(this.btnDeleteMixPofile);
            this.gbMixProfiles.Controls.Add(this.btnAddMixPofile);
            this.gbMixProfiles.Location = new System.Drawing.Point(308, 6);
            this.gbMixProfiles.Name = "gbMixProfiles";
            this.gbMixProfiles.Size = new System.Drawing.Size(296, 339);
            this.gbMixProfiles.TabIndex = 1;
            this.gbMixProfiles.TabStop = false;
            this.gbMixProfiles.Text = "Mix Profiles";
            // btnCopyMixPofile
            this.btnCopyMixPofile.Location = new System.Drawing.Point(6, 301);
            this.btnCopyMixPofile.Name = "btnCopyMixPofile";
            this.btnCopyMixPofile.Size = new System.Drawing.Size(90, 32);
            this.btnCopyMixPofile.TabIndex = 3;
            this.btnCopyMixPofile.Text = "Copy";
            this.btnCopyMixPofile.UseVisualStyleBackColor = true;
            this.btnCopyMixPofile.Click += new System.EventHandler(this.btnCopyMixPofile_Click);
            // tabMixProfiles
            this.tabMixProfiles.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup1);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup2);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup3);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup4);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup5);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup6);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup7);
            this.tabMixProfiles.Controls.Add(this.tabMixProfileCup8);
            this.tabMixProfiles.ItemSize = new System.Drawing.Size(64, 18);
            this.tabMixProfiles.Location = new System.Drawing.Point(6, 19);
            this.tabMixProfiles.Name = "tabMixProfiles";
            this.tabMixProfiles.SelectedIndex = 0;
            this.tabMixProfiles.Size = new System.Drawing.Size(284, 238);
            this.tabMixProfiles.TabIndex = 1;
            // tabMixProfileCup1
            this.tabMixProfileCup1.BackColor = System.Drawing.SystemColors.Control;
            this.tabMixProfileCup1.Controls.Add(this.lstViewMixPorfileCup1);
            this.tabMixProfileCup1.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup1.Name = "tabMixProfileCup1";
            this.tabMixProfileCup1.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup1.TabIndex = 5;
            this.tabMixProfileCup1.Text = "Cup 1";
            this.tabMixProfileCup1.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup1
            this.lstViewMixPorfileCup1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.lstViewMixPorfileCup1.FullRowSelect = true;
            this.lstViewMixPorfileCup1.GridLines = true;
            this.lstViewMixPorfileCup1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup1.HideSelection = false;
            this.lstViewMixPorfileCup1.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup1.MultiSelect = false;
            this.lstViewMixPorfileCup1.Name = "lstViewMixPorfileCup1";
            this.lstViewMixPorfileCup1.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup1.TabIndex = 0;
            this.lstViewMixPorfileCup1.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup1.View = System.Windows.Forms.View.Details;
            // columnHeader9
            this.columnHeader9.Width = 265;
            // tabMixProfileCup2
            this.tabMixProfileCup2.BackColor = System.Drawing.SystemColors.Control;
            this.tabMixProfileCup2.Controls.Add(this.lstViewMixPorfileCup2);
            this.tabMixProfileCup2.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup2.Name = "tabMixProfileCup2";
            this.tabMixProfileCup2.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup2.TabIndex = 6;
            this.tabMixProfileCup2.Text = "Cup 2";
            this.tabMixProfileCup2.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup2
            this.lstViewMixPorfileCup2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10});
            this.lstViewMixPorfileCup2.FullRowSelect = true;
            this.lstViewMixPorfileCup2.GridLines = true;
            this.lstViewMixPorfileCup2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup2.HideSelection = false;
            this.lstViewMixPorfileCup2.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup2.MultiSelect = false;
            this.lstViewMixPorfileCup2.Name = "lstViewMixPorfileCup2";
            this.lstViewMixPorfileCup2.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup2.TabIndex = 2;
            this.lstViewMixPorfileCup2.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup2.View = System.Windows.Forms.View.Details;
            // columnHeader10
            this.columnHeader10.Width = 265;
            // tabMixProfileCup3
            this.tabMixProfileCup3.BackColor = System.Drawing.SystemColors.Control;
            this.tabMixProfileCup3.Controls.Add(this.lstViewMixPorfileCup3);
            this.tabMixProfileCup3.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup3.Name = "tabMixProfileCup3";
            this.tabMixProfileCup3.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup3.TabIndex = 7;
            this.tabMixProfileCup3.Text = "Cup 3";
            this.tabMixProfileCup3.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup3
            this.lstViewMixPorfileCup3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11});
            this.lstViewMixPorfileCup3.FullRowSelect = true;
            this.lstViewMixPorfileCup3.GridLines = true;
            this.lstViewMixPorfileCup3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup3.HideSelection = false;
            this.lstViewMixPorfileCup3.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup3.MultiSelect = false;
            this.lstViewMixPorfileCup3.Name = "lstViewMixPorfileCup3";
            this.lstViewMixPorfileCup3.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup3.TabIndex = 2;
            this.lstViewMixPorfileCup3.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup3.View = System.Windows.Forms.View.Details;
            // columnHeader11
            this.columnHeader11.Width = 265;
            // tabMixProfileCup4
            this.tabMixProfileCup4.Controls.Add(this.lstViewMixPorfileCup4);
            this.tabMixProfileCup4.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup4.Name = "tabMixProfileCup4";
            this.tabMixProfileCup4.Padding = new System.Windows.Forms.Padding(3);
            this.tabMixProfileCup4.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup4.TabIndex = 8;
            this.tabMixProfileCup4.Text = "Cup 4";
            this.tabMixProfileCup4.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup4
            this.lstViewMixPorfileCup4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12});
            this.lstViewMixPorfileCup4.FullRowSelect = true;
            this.lstViewMixPorfileCup4.GridLines = true;
            this.lstViewMixPorfileCup4.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup4.HideSelection = false;
            this.lstViewMixPorfileCup4.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup4.MultiSelect = false;
            this.lstViewMixPorfileCup4.Name = "lstViewMixPorfileCup4";
            this.lstViewMixPorfileCup4.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup4.TabIndex = 2;
            this.lstViewMixPorfileCup4.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup4.View = System.Windows.Forms.View.Details;
            // columnHeader12
            this.columnHeader12.Width = 265;
            // tabMixProfileCup5
            this.tabMixProfileCup5.Controls.Add(this.lstViewMixPorfileCup5);
            this.tabMixProfileCup5.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup5.Name = "tabMixProfileCup5";
            this.tabMixProfileCup5.Padding = new System.Windows.Forms.Padding(3);
            this.tabMixProfileCup5.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup5.TabIndex = 9;
            this.tabMixProfileCup5.Text = "Cup 5";
            this.tabMixProfileCup5.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup5
            this.lstViewMixPorfileCup5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13});
            this.lstViewMixPorfileCup5.FullRowSelect = true;
            this.lstViewMixPorfileCup5.GridLines = true;
            this.lstViewMixPorfileCup5.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup5.HideSelection = false;
            this.lstViewMixPorfileCup5.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup5.MultiSelect = false;
            this.lstViewMixPorfileCup5.Name = "lstViewMixPorfileCup5";
            this.lstViewMixPorfileCup5.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup5.TabIndex = 2;
            this.lstViewMixPorfileCup5.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup5.View = System.Windows.Forms.View.Details;
            // columnHeader13
            this.columnHeader13.Width = 265;
            // tabMixProfileCup6
            this.tabMixProfileCup6.Controls.Add(this.lstViewMixPorfileCup6);
            this.tabMixProfileCup6.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup6.Name = "tabMixProfileCup6";
            this.tabMixProfileCup6.Padding = new System.Windows.Forms.Padding(3);
            this.tabMixProfileCup6.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup6.TabIndex = 10;
            this.tabMixProfileCup6.Text = "Cup 6";
            this.tabMixProfileCup6.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup6
            this.lstViewMixPorfileCup6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14});
            this.lstViewMixPorfileCup6.FullRowSelect = true;
            this.lstViewMixPorfileCup6.GridLines = true;
            this.lstViewMixPorfileCup6.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup6.HideSelection = false;
            this.lstViewMixPorfileCup6.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup6.MultiSelect = false;
            this.lstViewMixPorfileCup6.Name = "lstViewMixPorfileCup6";
            this.lstViewMixPorfileCup6.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup6.TabIndex = 2;
            this.lstViewMixPorfileCup6.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup6.View = System.Windows.Forms.View.Details;
            // columnHeader14
            this.columnHeader14.Width = 265;
            // tabMixProfileCup7
            this.tabMixProfileCup7.Controls.Add(this.lstViewMixPorfileCup7);
            this.tabMixProfileCup7.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup7.Name = "tabMixProfileCup7";
            this.tabMixProfileCup7.Padding = new System.Windows.Forms.Padding(3);
            this.tabMixProfileCup7.Size = new System.Drawing.Size(276, 251);
            this.tabMixProfileCup7.TabIndex = 11;
            this.tabMixProfileCup7.Text = "Cup 7";
            this.tabMixProfileCup7.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup7
            this.lstViewMixPorfileCup7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15});
            this.lstViewMixPorfileCup7.FullRowSelect = true;
            this.lstViewMixPorfileCup7.GridLines = true;
            this.lstViewMixPorfileCup7.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup7.HideSelection = false;
            this.lstViewMixPorfileCup7.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup7.MultiSelect = false;
            this.lstViewMixPorfileCup7.Name = "lstViewMixPorfileCup7";
            this.lstViewMixPorfileCup7.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup7.TabIndex = 2;
            this.lstViewMixPorfileCup7.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup7.View = System.Windows.Forms.View.Details;
            // columnHeader15
            this.columnHeader15.Width = 265;
            // tabMixProfileCup8
            this.tabMixProfileCup8.Controls.Add(this.lstViewMixPorfileCup8);
            this.tabMixProfileCup8.Location = new System.Drawing.Point(4, 22);
            this.tabMixProfileCup8.Name = "tabMixProfileCup8";
            this.tabMixProfileCup8.Padding = new System.Windows.Forms.Padding(3);
            this.tabMixProfileCup8.Size = new System.Drawing.Size(276, 212);
            this.tabMixProfileCup8.TabIndex = 12;
            this.tabMixProfileCup8.Text = "Cup 8";
            this.tabMixProfileCup8.UseVisualStyleBackColor = true;
            // lstViewMixPorfileCup8
            this.lstViewMixPorfileCup8.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16});
            this.lstViewMixPorfileCup8.FullRowSelect = true;
            this.lstViewMixPorfileCup8.GridLines = true;
            this.lstViewMixPorfileCup8.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewMixPorfileCup8.HideSelection = false;
            this.lstViewMixPorfileCup8.Location = new System.Drawing.Point(3, 3);
            this.lstViewMixPorfileCup8.MultiSelect = false;
            this.lstViewMixPorfileCup8.Name = "lstViewMixPorfileCup8";
            this.lstViewMixPorfileCup8.Size = new System.Drawing.Size(270, 203);
            this.lstViewMixPorfileCup8.TabIndex = 2;
            this.lstViewMixPorfileCup8.UseCompatibleStateImageBehavior = false;
            this.lstViewMixPorfileCup8.View = System.Windows.Forms.View.Details;
            // columnHeader16
            this.columnHeader16.Width = 265;
            // btnEditMixPofile
            this.btnEditMixPofile.Location = new System.Drawing.Point(102, 263);
            this.btnEditMixPofile.Name = "btnEditMixPofile";
            this.btnEditMixPofile.Size = new System.Drawing.Size(90, 32);
            this.btnEditMixPofile.TabIndex = 1;
            this.btnEditMixPofile.Text = "Edit";
            this.btnEditMixPofile.UseVisualStyleBackColor = true;
            this.btnEditMixPofile.Click += new System.EventHandler(this.btnEditMixPofile_Click);
            // btnDeleteMixPofile
            this.btnDeleteMixPofile.Location = new System.Drawing.Point(6, 263);
            this.btnDeleteMixPofile.Name = "btnDeleteMixPofile";
            this.btnDeleteMixPofile.Size = new System.Drawing.Size(90, 32);
            this.btnDeleteMixPofile.TabIndex = 2;
            this.btnDeleteMixPofile.Text = "Delete";
            this.btnDeleteMixPofile.UseVisualStyleBackColor = true;
            this.btnDeleteMixPofile.Click += new System.EventHandler(this.btnDeleteMixPofile_Click);
            // btnAddMixPofile
            this.btnAddMixPofile.Location = new System.Drawing.Point(198, 263);
            this.btnAddMixPofile.Name = "btnAddMixPofile";
            this.btnAddMixPofile.Size = new System.Drawing.Size(90, 32);
            this.btnAddMixPofile.TabIndex = 0;
            this.btnAddMixPofile.Text = "Add";
            this.btnAddMixPofile.UseVisualStyleBackColor = true;
            this.btnAddMixPofile.Click += new System.EventHandler(this.btnAddMixPofile_Click);
            // gbBlendProfiles
            this.gbBlendProfiles.BackColor = System.Drawing.Color.Transparent;
            this.gbBlendProfiles.Controls.Add(this.btnCopyBlendPofile);
            this.gbBlendProfiles.Controls.Add(this.btnEditBlendPofile);
            this.gbBlendProfiles.Controls.Add(this.btnDeleteBlendPofile);
            this.gbBlendProfiles.Controls.Add(this.btnAddBlendPofile);
            this.gbBlendProfiles.Controls.Add(this.tabBlendProfiles);
            this.gbBlendProfiles.Location = new System.Drawing.Point(6, 6);
            this.gbBlendProfiles.Name = "gbBlendProfiles";
            this.gbBlendProfiles.Size = new System.Drawing.Size(296, 339);
            this.gbBlendProfiles.TabIndex = 0;
            this.gbBlendProfiles.TabStop = false;
            this.gbBlendProfiles.Text = "Blend Profiles";
            // btnCopyBlendPofile
            this.btnCopyBlendPofile.Location = new System.Drawing.Point(6, 301);
            this.btnCopyBlendPofile.Name = "btnCopyBlendPofile";
            this.btnCopyBlendPofile.Size = new System.Drawing.Size(90, 32);
            this.btnCopyBlendPofile.TabIndex = 3;
            this.btnCopyBlendPofile.Text = "Copy";
            this.btnCopyBlendPofile.UseVisualStyleBackColor = true;
            this.btnCopyBlendPofile.Click += new System.EventHandler(this.btnCopyBlendPofile_Click);
            // btnEditBlendPofile
            this.btnEditBlendPofile.Location = new System.Drawing.Point(102, 263);
            this.btnEditBlendPofile.Name = "btnEditBlendPofile";
            this.btnEditBlendPofile.Size = new System.Drawing.Size(90, 32);
            this.btnEditBlendPofile.TabIndex = 1;
            this.btnEditBlendPofile.Text = "Edit";
            this.btnEditBlendPofile.UseVisualStyleBackColor = true;
            this.btnEditBlendPofile.Click += new System.EventHandler(this.btnEditBlendPofile_Click);
            // btnDeleteBlendPofile
            this.btnDeleteBlendPofile.Location = new System.Drawing.Point(6, 263);
            this.btnDeleteBlendPofile.Name = "btnDeleteBlendPofile";
            this.btnDeleteBlendPofile.Size = new System.Drawing.Size(90, 32);
            this.btnDeleteBlendPofile.TabIndex = 2;
            this.btnDeleteBlendPofile.Text = "Delete";
            this.btnDeleteBlendPofile.UseVisualStyleBackColor = true;
            this.btnDeleteBlendPofile.Click += new System.EventHandler(this.btnDeleteBlendPofile_Click);
            // btnAddBlendPofile
            this.btnAddBlendPofile.Location = new System.Drawing.Point(198, 263);
            this.btnAddBlendPofile.Name = "btnAddBlendPofile";
            this.btnAddBlendPofile.Size = new System.Drawing.Size(90, 32);
            this.btnAddBlendPofile.TabIndex = 0;
            this.btnAddBlendPofile.Text = "Add";
            this.btnAddBlendPofile.UseVisualStyleBackColor = true;
            this.btnAddBlendPofile.Click += new System.EventHandler(this.btnAddBlendPofile_Click);
            // tabBlendProfiles
            this.tabBlendProfiles.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup1);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup2);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup3);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup4);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup5);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup6);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup7);
            this.tabBlendProfiles.Controls.Add(this.tabBlendProfileCup8);
            this.tabBlendProfiles.ItemSize = new System.Drawing.Size(64, 18);
            this.tabBlendProfiles.Location = new System.Drawing.Point(6, 19);
            this.tabBlendProfiles.Name = "tabBlendProfiles";
            this.tabBlendProfiles.SelectedIndex = 0;
            this.tabBlendProfiles.Size = new System.Drawing.Size(284, 238);
            this.tabBlendProfiles.TabIndex = 2;
            // tabBlendProfileCup1
            this.tabBlendProfileCup1.BackColor = System.Drawing.SystemColors.Control;
            this.tabBlendProfileCup1.Controls.Add(this.lstViewBlendPorfileCup1);
            this.tabBlendProfileCup1.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup1.Name = "tabBlendProfileCup1";
            this.tabBlendProfileCup1.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup1.TabIndex = 7;
            this.tabBlendProfileCup1.Text = "Cup 1";
            this.tabBlendProfileCup1.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup1
            this.lstViewBlendPorfileCup1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstViewBlendPorfileCup1.FullRowSelect = true;
            this.lstViewBlendPorfileCup1.GridLines = true;
            this.lstViewBlendPorfileCup1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup1.HideSelection = false;
            this.lstViewBlendPorfileCup1.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup1.MultiSelect = false;
            this.lstViewBlendPorfileCup1.Name = "lstViewBlendPorfileCup1";
            this.lstViewBlendPorfileCup1.ShowGroups = false;
            this.lstViewBlendPorfileCup1.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup1.TabIndex = 0;
            this.lstViewBlendPorfileCup1.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup1.View = System.Windows.Forms.View.Details;
            // columnHeader1
            this.columnHeader1.Width = 265;
            // tabBlendProfileCup2
            this.tabBlendProfileCup2.Controls.Add(this.lstViewBlendPorfileCup2);
            this.tabBlendProfileCup2.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup2.Name = "tabBlendProfileCup2";
            this.tabBlendProfileCup2.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup2.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup2.TabIndex = 8;
            this.tabBlendProfileCup2.Text = "Cup 2";
            this.tabBlendProfileCup2.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup2
            this.lstViewBlendPorfileCup2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lstViewBlendPorfileCup2.FullRowSelect = true;
            this.lstViewBlendPorfileCup2.GridLines = true;
            this.lstViewBlendPorfileCup2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup2.HideSelection = false;
            this.lstViewBlendPorfileCup2.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup2.MultiSelect = false;
            this.lstViewBlendPorfileCup2.Name = "lstViewBlendPorfileCup2";
            this.lstViewBlendPorfileCup2.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup2.TabIndex = 2;
            this.lstViewBlendPorfileCup2.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup2.View = System.Windows.Forms.View.Details;
            // columnHeader2
            this.columnHeader2.Width = 265;
            // tabBlendProfileCup3
            this.tabBlendProfileCup3.Controls.Add(this.lstViewBlendPorfileCup3);
            this.tabBlendProfileCup3.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup3.Name = "tabBlendProfileCup3";
            this.tabBlendProfileCup3.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup3.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup3.TabIndex = 9;
            this.tabBlendProfileCup3.Text = "Cup 3";
            this.tabBlendProfileCup3.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup3
            this.lstViewBlendPorfileCup3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lstViewBlendPorfileCup3.FullRowSelect = true;
            this.lstViewBlendPorfileCup3.GridLines = true;
            this.lstViewBlendPorfileCup3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup3.HideSelection = false;
            this.lstViewBlendPorfileCup3.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup3.MultiSelect = false;
            this.lstViewBlendPorfileCup3.Name = "lstViewBlendPorfileCup3";
            this.lstViewBlendPorfileCup3.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup3.TabIndex = 2;
            this.lstViewBlendPorfileCup3.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup3.View = System.Windows.Forms.View.Details;
            // columnHeader3
            this.columnHeader3.Width = 265;
            // tabBlendProfileCup4
            this.tabBlendProfileCup4.Controls.Add(this.lstViewBlendPorfileCup4);
            this.tabBlendProfileCup4.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup4.Name = "tabBlendProfileCup4";
            this.tabBlendProfileCup4.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup4.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup4.TabIndex = 10;
            this.tabBlendProfileCup4.Text = "Cup 4";
            this.tabBlendProfileCup4.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup4
            this.lstViewBlendPorfileCup4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.lstViewBlendPorfileCup4.FullRowSelect = true;
            this.lstViewBlendPorfileCup4.GridLines = true;
            this.lstViewBlendPorfileCup4.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup4.HideSelection = false;
            this.lstViewBlendPorfileCup4.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup4.MultiSelect = false;
            this.lstViewBlendPorfileCup4.Name = "lstViewBlendPorfileCup4";
            this.lstViewBlendPorfileCup4.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup4.TabIndex = 2;
            this.lstViewBlendPorfileCup4.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup4.View = System.Windows.Forms.View.Details;
            // columnHeader4
            this.columnHeader4.Width = 265;
            // tabBlendProfileCup5
            this.tabBlendProfileCup5.Controls.Add(this.lstViewBlendPorfileCup5);
            this.tabBlendProfileCup5.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup5.Name = "tabBlendProfileCup5";
            this.tabBlendProfileCup5.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup5.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup5.TabIndex = 11;
            this.tabBlendProfileCup5.Text = "Cup 5";
            this.tabBlendProfileCup5.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup5
            this.lstViewBlendPorfileCup5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lstViewBlendPorfileCup5.FullRowSelect = true;
            this.lstViewBlendPorfileCup5.GridLines = true;
            this.lstViewBlendPorfileCup5.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup5.HideSelection = false;
            this.lstViewBlendPorfileCup5.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup5.MultiSelect = false;
            this.lstViewBlendPorfileCup5.Name = "lstViewBlendPorfileCup5";
            this.lstViewBlendPorfileCup5.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup5.TabIndex = 2;
            this.lstViewBlendPorfileCup5.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup5.View = System.Windows.Forms.View.Details;
            // columnHeader5
            this.columnHeader5.Width = 265;
            // tabBlendProfileCup6
            this.tabBlendProfileCup6.Controls.Add(this.lstViewBlendPorfileCup6);
            this.tabBlendProfileCup6.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup6.Name = "tabBlendProfileCup6";
            this.tabBlendProfileCup6.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup6.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup6.TabIndex = 12;
            this.tabBlendProfileCup6.Text = "Cup 6";
            this.tabBlendProfileCup6.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup6
            this.lstViewBlendPorfileCup6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lstViewBlendPorfileCup6.FullRowSelect = true;
            this.lstViewBlendPorfileCup6.GridLines = true;
            this.lstViewBlendPorfileCup6.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup6.HideSelection = false;
            this.lstViewBlendPorfileCup6.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup6.MultiSelect = false;
            this.lstViewBlendPorfileCup6.Name = "lstViewBlendPorfileCup6";
            this.lstViewBlendPorfileCup6.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup6.TabIndex = 2;
            this.lstViewBlendPorfileCup6.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup6.View = System.Windows.Forms.View.Details;
            // columnHeader6
            this.columnHeader6.Width = 265;
            // tabBlendProfileCup7
            this.tabBlendProfileCup7.Controls.Add(this.lstViewBlendPorfileCup7);
            this.tabBlendProfileCup7.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup7.Name = "tabBlendProfileCup7";
            this.tabBlendProfileCup7.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup7.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup7.TabIndex = 13;
            this.tabBlendProfileCup7.Text = "Cup 7";
            this.tabBlendProfileCup7.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup7
            this.lstViewBlendPorfileCup7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lstViewBlendPorfileCup7.FullRowSelect = true;
            this.lstViewBlendPorfileCup7.GridLines = true;
            this.lstViewBlendPorfileCup7.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup7.HideSelection = false;
            this.lstViewBlendPorfileCup7.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup7.MultiSelect = false;
            this.lstViewBlendPorfileCup7.Name = "lstViewBlendPorfileCup7";
            this.lstViewBlendPorfileCup7.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup7.TabIndex = 2;
            this.lstViewBlendPorfileCup7.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup7.View = System.Windows.Forms.View.Details;
            // columnHeader7
            this.columnHeader7.Width = 265;
            // tabBlendProfileCup8
            this.tabBlendProfileCup8.Controls.Add(this.lstViewBlendPorfileCup8);
            this.tabBlendProfileCup8.Location = new System.Drawing.Point(4, 22);
            this.tabBlendProfileCup8.Name = "tabBlendProfileCup8";
            this.tabBlendProfileCup8.Padding = new System.Windows.Forms.Padding(3);
            this.tabBlendProfileCup8.Size = new System.Drawing.Size(276, 212);
            this.tabBlendProfileCup8.TabIndex = 14;
            this.tabBlendProfileCup8.Text = "Cup 8";
            this.tabBlendProfileCup8.UseVisualStyleBackColor = true;
            // lstViewBlendPorfileCup8
            this.lstViewBlendPorfileCup8.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
            this.lstViewBlendPorfileCup8.FullRowSelect = true;
            this.lstViewBlendPorfileCup8.GridLines = true;
            this.lstViewBlendPorfileCup8.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewBlendPorfileCup8.HideSelection = false;
            this.lstViewBlendPorfileCup8.Location = new System.Drawing.Point(3, 3);
            this.lstViewBlendPorfileCup8.MultiSelect = false;
            this.lstViewBlendPorfileCup8.Name = "lstViewBlendPorfileCup8";
            this.lstViewBlendPorfileCup8.Size = new System.Drawing.Size(270, 203);
            this.lstViewBlendPorfileCup8.TabIndex = 2;
            this.lstViewBlendPorfileCup8.UseCompatibleStateImageBehavior = false;
            this.lstViewBlendPorfileCup8.View = System.Windows.Forms.View.Details;
            // columnHeader8
            this.columnHeader8.Width = 265;
            // tabCBRFlavors
            this.tabCBRFlavors.Controls.Add(this.btnCBRDeleteFlavor);
            this.tabCBRFlavors.Controls.Add(this.btnCBRAddFlavor);
            this.tabCBRFlavors.Controls.Add(this.lstViewCBRFlavors);
            this.tabCBRFlavors.Location = new System.Drawing.Point(4, 24);
            this.tabCBRFlavors.Name = "tabCBRFlavors";
            this.tabCBRFlavors.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRFlavors.Size = new System.Drawing.Size(610, 351);
            this.tabCBRFlavors.TabIndex = 5;
            this.tabCBRFlavors.Text = "Flavors";
            this.tabCBRFlavors.UseVisualStyleBackColor = true;
            // btnCBRDeleteFlavor
            this.btnCBRDeleteFlavor.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteFlavor.Name = "btnCBRDeleteFlavor";
            this.btnCBRDeleteFlavor.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteFlavor.TabIndex = 23;
            this.btnCBRDeleteFlavor.Text = "Delete Flavor";
            this.btnCBRDeleteFlavor.UseVisualStyleBackColor = true;
            this.btnCBRDeleteFlavor.Click += new System.EventHandler(this.btnCBRDeleteFlavor_Click);
            // btnCBRAddFlavor
            this.btnCBRAddFlavor.Location = new System.Drawing.Point(121, 305);
            this.btnCBRAddFlavor.Name = "btnCBRAddFlavor";
            this.btnCBRAddFlavor.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddFlavor.TabIndex = 22;
            this.btnCBRAddFlavor.Text = "Add New Flavor";
            this.btnCBRAddFlavor.UseVisualStyleBackColor = true;
            this.btnCBRAddFlavor.Click += new System.EventHandler(this.btnCBRAddFlavor_Click);
            // lstViewCBRFlavors
            this.lstViewCBRFlavors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRFlavors.LargeImageList = this.lstCBRFlavorsIcons;
            this.lstViewCBRFlavors.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRFlavors.MultiSelect = false;
            this.lstViewCBRFlavors.Name = "lstViewCBRFlavors";
            this.lstViewCBRFlavors.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRFlavors.TabIndex = 8;
            this.lstViewCBRFlavors.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRFlavors.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRFlavors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRFlavors_MouseDoubleClick);
            // lstCBRFlavorsIcons
            this.lstCBRFlavorsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRFlavorsIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRFlavorsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRMixins
            this.tabCBRMixins.Controls.Add(this.btnCBRDeleteMixin);
            this.tabCBRMixins.Controls.Add(this.btnCBRAddMixin);
            this.tabCBRMixins.Controls.Add(this.lstViewCBRMixins);
            this.tabCBRMixins.Location = new System.Drawing.Point(4, 24);
            this.tabCBRMixins.Name = "tabCBRMixins";
            this.tabCBRMixins.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRMixins.Size = new System.Drawing.Size(610, 351);
            this.tabCBRMixins.TabIndex = 6;
            this.tabCBRMixins.Text = "Mixins";
            this.tabCBRMixins.UseVisualStyleBackColor = true;
            // btnCBRDeleteMixin
            this.btnCBRDeleteMixin.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteMixin.Name = "btnCBRDeleteMixin";
            this.btnCBRDeleteMixin.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteMixin.TabIndex = 26;
            this.btnCBRDeleteMixin.Text = "Delete Mixin";
            this.btnCBRDeleteMixin.UseVisualStyleBackColor = true;
            this.btnCBRDeleteMixin.Click += new System.EventHandler(this.btnCBRDeleteMixin_Click);
            // btnCBRAddMixin
            this.btnCBRAddMixin.Location = new System.Drawing.Point(121, 305);
            this.btnCBRAddMixin.Name = "btnCBRAddMixin";
            this.btnCBRAddMixin.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddMixin.TabIndex = 25;
            this.btnCBRAddMixin.Text = "Add New Mixin";
            this.btnCBRAddMixin.UseVisualStyleBackColor = true;
            this.btnCBRAddMixin.Click += new System.EventHandler(this.btnCBRAddMixin_Click);
            // lstViewCBRMixins
            this.lstViewCBRMixins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRMixins.LargeImageList = this.lstCBRMixinsIcons;
            this.lstViewCBRMixins.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRMixins.MultiSelect = false;
            this.lstViewCBRMixins.Name = "lstViewCBRMixins";
            this.lstViewCBRMixins.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRMixins.TabIndex = 24;
            this.lstViewCBRMixins.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRMixins.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRMixins.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRMixins_MouseDoubleClick);
            // lstCBRMixinsIcons
            this.lstCBRMixinsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRMixinsIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRMixinsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRCups
            this.tabCBRCups.Controls.Add(this.btnCBRDeleteCup);
            this.tabCBRCups.Controls.Add(this.btnCBRAddCup);
            this.tabCBRCups.Controls.Add(this.lstViewCBRCups);
            this.tabCBRCups.Location = new System.Drawing.Point(4, 24);
            this.tabCBRCups.Name = "tabCBRCups";
            this.tabCBRCups.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRCups.Size = new System.Drawing.Size(610, 351);
            this.tabCBRCups.TabIndex = 7;
            this.tabCBRCups.Text = "Cups";
            this.tabCBRCups.UseVisualStyleBackColor = true;
            // btnCBRDeleteCup
            this.btnCBRDeleteCup.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteCup.Name = "btnCBRDeleteCup";
            this.btnCBRDeleteCup.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteCup.TabIndex = 29;
            this.btnCBRDeleteCup.Text = "Delete Cup";
            this.btnCBRDeleteCup.UseVisualStyleBackColor = true;
            this.btnCBRDeleteCup.Click += new System.EventHandler(this.btnCBRDeleteCup_Click);
            // btnCBRAddCup
            this.btnCBRAddCup.Location = new System.Drawing.Point(121, 305);
            this.btnCBRAddCup.Name = "btnCBRAddCup";
            this.btnCBRAddCup.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddCup.TabIndex = 28;
            this.btnCBRAddCup.Text = "Add New Cup";
            this.btnCBRAddCup.UseVisualStyleBackColor = true;
            this.btnCBRAddCup.Click += new System.EventHandler(this.btnCBRAddCup_Click);
            // lstViewCBRCups
            this.lstViewCBRCups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRCups.LargeImageList = this.lstCBRCupsIcons;
            this.lstViewCBRCups.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRCups.MultiSelect = false;
            this.lstViewCBRCups.Name = "lstViewCBRCups";
            this.lstViewCBRCups.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRCups.TabIndex = 27;
            this.lstViewCBRCups.TileSize = new System.Drawing.Size(80, 70);
            this.lstViewCBRCups.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRCups.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRCups_MouseDoubleClick);
            // lstCBRCupsIcons
            this.lstCBRCupsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRCupsIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRCupsIcons.TransparentColor = System.Drawing.Color.Transparent;
            // tabCBRIcons
            this.tabCBRIcons.Controls.Add(this.btnCBRDeleteIcon);
            this.tabCBRIcons.Controls.Add(this.btnCBRAddIcon);
            this.tabCBRIcons.Controls.Add(this.lstViewCBRIcons);
            this.tabCBRIcons.Location = new System.Drawing.Point(4, 24);
            this.tabCBRIcons.Name = "tabCBRIcons";
            this.tabCBRIcons.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRIcons.Size = new System.Drawing.Size(610, 351);
            this.tabCBRIcons.TabIndex = 4;
            this.tabCBRIcons.Text = "Icons";
            this.tabCBRIcons.UseVisualStyleBackColor = true;
            // btnCBRDeleteIcon
            this.btnCBRDeleteIcon.Location = new System.Drawing.Point(6, 305);
            this.btnCBRDeleteIcon.Name = "btnCBRDeleteIcon";
            this.btnCBRDeleteIcon.Size = new System.Drawing.Size(109, 40);
            this.btnCBRDeleteIcon.TabIndex = 23;
            this.btnCBRDeleteIcon.Text = "Delete Icon";
            this.btnCBRDeleteIcon.UseVisualStyleBackColor = true;
            this.btnCBRDeleteIcon.Click += new System.EventHandler(this.btnCBRDeleteIcon_Click);
            // btnCBRAddIcon
            this.btnCBRAddIcon.Location = new System.Drawing.Point(121, 305);
            this.btnCBRAddIcon.Name = "btnCBRAddIcon";
            this.btnCBRAddIcon.Size = new System.Drawing.Size(109, 40);
            this.btnCBRAddIcon.TabIndex = 22;
            this.btnCBRAddIcon.Text = "Add New Icon";
            this.btnCBRAddIcon.UseVisualStyleBackColor = true;
            this.btnCBRAddIcon.Click += new System.EventHandler(this.btnCBRAddIcon_Click);
            // lstViewCBRIcons
            this.lstViewCBRIcons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRIcons.LargeImageList = this.lstCBRIcons;
            this.lstViewCBRIcons.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRIcons.MultiSelect = false;
            this.lstViewCBRIcons.Name = "lstViewCBRIcons";
            this.lstViewCBRIcons.Size = new System.Drawing.Size(540, 293);
            this.lstViewCBRIcons.TabIndex = 7;
            this.lstViewCBRIcons.TileSize = new System.Drawing.Size(74, 71);
            this.lstViewCBRIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRIcons.View = System.Windows.Forms.View.Tile;
            // lstCBRIcons
            this.lstCBRIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRIcons.TransparentColor = System.Drawing.Color.Transparent;
            // dlgOpenFile
            this.dlgOpenFile.Multiselect = true;
            // lstAppIcons
            this.lstAppIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstAppIcons.ImageStream")));
            this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstAppIcons.Images.SetKeyName(0, "BlankMenuButton.bmp");
            // btnCBRConfiguration
            this.btnCBRConfiguration.Location = new System.Drawing.Point(637, 377);
            this.btnCBRConfiguration.Name = "btnCBRConfiguration";
            this.btnCBRConfiguration.Size = new System.Drawing.Size(96, 32);
            this.btnCBRConfiguration.TabIndex = 21;
            this.btnCBRConfiguration.Text = "Configuration";
            this.btnCBRConfiguration.UseVisualStyleBackColor = true;
            this.btnCBRConfiguration.Click += new System.EventHandler(this.btnCBRConfiguration_Click);
            // btnCleaningOptions
            this.btnCleaningOptions.Location = new System.Drawing.Point(637, 339);
            this.btnCleaningOptions.Name = "btnCleaningOptions";
            this.btnCleaningOptions.Size = new System.Drawing.Size(96, 32);
            this.btnCleaningOptions.TabIndex = 22;
            this.btnCleaningOptions.Text = "Cleaning";
            this.btnCleaningOptions.UseVisualStyleBackColor = true;
            this.btnCleaningOptions.Click += new System.EventHandler(this.btnCleaningOptions_Click);
            // ES_frmMain
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(745, 433);
            this.Controls.Add(this.btnCleaningOptions);
            this.Controls.Add(this.btnCBRConfiguration);
            this.Controls.Add(this.pnlCBRFileDatabase);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.pnlCBRFileDatabase.ResumeLayout(false);
            this.tabCBRFile.ResumeLayout(false);
            this.tabCBRSuperCategories.ResumeLayout(false);
            this.tabCBRSubCategories.ResumeLayout(false);
            this.tabCBRRecipes.ResumeLayout(false);
            this.tabCBRBlendMixProfiles.ResumeLayout(false);
            this.gbMixProfiles.ResumeLayout(false);
            this.tabMixProfiles.ResumeLayout(false);
            this.tabMixProfileCup1.ResumeLayout(false);
            this.tabMixProfileCup2.ResumeLayout(false);
            this.tabMixProfileCup3.ResumeLayout(false);
            this.tabMixProfileCup4.ResumeLayout(false);
            this.tabMixProfileCup5.ResumeLayout(false);
            this.tabMixProfileCup6.ResumeLayout(false);
            this.tabMixProfileCup7.ResumeLayout(false);
            this.tabMixProfileCup8.ResumeLayout(false);
            this.gbBlendProfiles.ResumeLayout(false);
            this.tabBlendProfiles.ResumeLayout(false);
            this.tabBlendProfileCup1.ResumeLayout(false);
            this.tabBlendProfileCup2.ResumeLayout(false);
            this.tabBlendProfileCup3.ResumeLayout(false);
            this.tabBlendProfileCup4.ResumeLayout(false);
            this.tabBlendProfileCup5.ResumeLayout(false);
            this.tabBlendProfileCup6.ResumeLayout(false);
            this.tabBlendProfileCup7.ResumeLayout(false);
            this.tabBlendProfileCup8.ResumeLayout(false);
            this.tabCBRFlavors.ResumeLayout(false);
            this.tabCBRMixins.ResumeLayout(false);
            this.tabCBRCups.ResumeLayout(false);
            this.tabCBRIcons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
