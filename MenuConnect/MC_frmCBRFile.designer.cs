using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
namespace MenuConnect
{
	public partial class MC_frmCBRFile:Form
	{
		
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmCBRFile));
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstCBRPressNGoIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstCBRCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstCBRRecipesIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstCBRIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnOvenConfig = new System.Windows.Forms.Button();
            this.tabCBRFile = new System.Windows.Forms.TabControl();
            this.tabCBRPressNGo = new System.Windows.Forms.TabPage();
            this.btnPrintPressNGo = new System.Windows.Forms.Button();
            this.lstViewCBRPressNGo = new MenuConnect.ListViewNF();
            this.btnCBRPressNGoEditList = new System.Windows.Forms.Button();
            this.tabCBRCategories = new System.Windows.Forms.TabPage();
            this.btnPrintCategories = new System.Windows.Forms.Button();
            this.btnCBRDeleteCategory = new System.Windows.Forms.Button();
            this.btnCBREditCategory = new System.Windows.Forms.Button();
            this.btnCBRNewCategory = new System.Windows.Forms.Button();
            this.lstViewCBRCategories = new MenuConnect.ListViewNF();
            this.tabCBRRecipes = new System.Windows.Forms.TabPage();
            this.btnPrintRecipes = new System.Windows.Forms.Button();
            this.btnCBRDeleteRecipe = new System.Windows.Forms.Button();
            this.btnCBREditRecipe = new System.Windows.Forms.Button();
            this.btnCBRNewRecipe = new System.Windows.Forms.Button();
            this.lstViewCBRRecipes = new MenuConnect.ListViewNF();
            this.tabCBRIcons = new System.Windows.Forms.TabPage();
            this.lstViewCBRIcons = new MenuConnect.ListViewNF();
            this.btnAddIcon = new System.Windows.Forms.Button();
            this.btnCBRDeleteIcon = new System.Windows.Forms.Button();
            this.btnCBRIconsEditList = new System.Windows.Forms.Button();
            this.lstTapPagesIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.lstDefaultCBRIcons = new System.Windows.Forms.ImageList(this.components);
            this.clsPrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.clsPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.clsPrintDialog = new System.Windows.Forms.PrintDialog();
            this.lstTapPagesIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.lstPrintSettingsIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstPrintSettingsSubIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstPrintSettingsControlsIcons = new System.Windows.Forms.ImageList(this.components);
            this.tabCBRFile.SuspendLayout();
            this.tabCBRPressNGo.SuspendLayout();
            this.tabCBRCategories.SuspendLayout();
            this.tabCBRRecipes.SuspendLayout();
            this.tabCBRIcons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstAppIcons
            // 
            this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstAppIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstCBRPressNGoIcons
            // 
            this.lstCBRPressNGoIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRPressNGoIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRPressNGoIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstCBRCategoriesIcons
            // 
            this.lstCBRCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRCategoriesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstCBRRecipesIcons
            // 
            this.lstCBRRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRRecipesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstCBRIcons
            // 
            this.lstCBRIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRIcons.ImageSize = new System.Drawing.Size(43, 43);
            this.lstCBRIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOvenConfig
            // 
            this.btnOvenConfig.BackColor = System.Drawing.Color.White;
            this.btnOvenConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOvenConfig.BackgroundImage")));
            this.btnOvenConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOvenConfig.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOvenConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOvenConfig.Location = new System.Drawing.Point(486, 384);
            this.btnOvenConfig.Name = "btnOvenConfig";
            this.btnOvenConfig.Size = new System.Drawing.Size(52, 51);
            this.btnOvenConfig.TabIndex = 5;
            this.btnOvenConfig.UseVisualStyleBackColor = false;
            this.btnOvenConfig.Click += new System.EventHandler(this.btnOvenConfig_Click);
            // 
            // tabCBRFile
            // 
            this.tabCBRFile.Controls.Add(this.tabCBRPressNGo);
            this.tabCBRFile.Controls.Add(this.tabCBRCategories);
            this.tabCBRFile.Controls.Add(this.tabCBRRecipes);
            this.tabCBRFile.Controls.Add(this.tabCBRIcons);
            this.tabCBRFile.ImageList = this.lstTapPagesIcons;
            this.tabCBRFile.ItemSize = new System.Drawing.Size(20, 60);
            this.tabCBRFile.Location = new System.Drawing.Point(70, 12);
            this.tabCBRFile.Multiline = true;
            this.tabCBRFile.Name = "tabCBRFile";
            this.tabCBRFile.SelectedIndex = 0;
            this.tabCBRFile.Size = new System.Drawing.Size(414, 422);
            this.tabCBRFile.TabIndex = 0;
            this.tabCBRFile.TabStop = false;
            this.tabCBRFile.SelectedIndexChanged += new System.EventHandler(this.tabCBRFile_SelectedIndexChanged);
            // 
            // tabCBRPressNGo
            // 
            this.tabCBRPressNGo.BackColor = System.Drawing.Color.White;
            this.tabCBRPressNGo.Controls.Add(this.btnPrintPressNGo);
            this.tabCBRPressNGo.Controls.Add(this.lstViewCBRPressNGo);
            this.tabCBRPressNGo.Controls.Add(this.btnCBRPressNGoEditList);
            this.tabCBRPressNGo.ImageIndex = 0;
            this.tabCBRPressNGo.Location = new System.Drawing.Point(4, 64);
            this.tabCBRPressNGo.Name = "tabCBRPressNGo";
            this.tabCBRPressNGo.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRPressNGo.Size = new System.Drawing.Size(406, 354);
            this.tabCBRPressNGo.TabIndex = 0;
            // 
            // btnPrintPressNGo
            // 
            this.btnPrintPressNGo.BackColor = System.Drawing.Color.White;
            this.btnPrintPressNGo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPressNGo.BackgroundImage")));
            this.btnPrintPressNGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintPressNGo.Location = new System.Drawing.Point(326, 304);
            this.btnPrintPressNGo.Name = "btnPrintPressNGo";
            this.btnPrintPressNGo.Size = new System.Drawing.Size(70, 45);
            this.btnPrintPressNGo.TabIndex = 2;
            this.btnPrintPressNGo.UseVisualStyleBackColor = false;
            this.btnPrintPressNGo.Click += new System.EventHandler(this.btnPrintPressNGo_Click);
            // 
            // lstViewCBRPressNGo
            // 
            this.lstViewCBRPressNGo.AllowDrop = true;
            this.lstViewCBRPressNGo.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewCBRPressNGo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRPressNGo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lstViewCBRPressNGo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRPressNGo.HideSelection = false;
            this.lstViewCBRPressNGo.LabelWrap = false;
            this.lstViewCBRPressNGo.LargeImageList = this.lstCBRPressNGoIcons;
            this.lstViewCBRPressNGo.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRPressNGo.Name = "lstViewCBRPressNGo";
            this.lstViewCBRPressNGo.OwnerDraw = true;
            this.lstViewCBRPressNGo.Scrollable = false;
            this.lstViewCBRPressNGo.ShowGroups = false;
            this.lstViewCBRPressNGo.ShowItemToolTips = true;
            this.lstViewCBRPressNGo.Size = new System.Drawing.Size(388, 292);
            this.lstViewCBRPressNGo.TabIndex = 0;
            this.lstViewCBRPressNGo.TileSize = new System.Drawing.Size(94, 94);
            this.lstViewCBRPressNGo.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRPressNGo.View = System.Windows.Forms.View.Tile;
            this.lstViewCBRPressNGo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRPressNGo_MouseDoubleClick);
            this.lstViewCBRPressNGo.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstViewCBRPressNGo_DrawItem);
            this.lstViewCBRPressNGo.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRPressNGo_SelectedIndexChanged);
            this.lstViewCBRPressNGo.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewCBRPressNGo_DragDrop);
            this.lstViewCBRPressNGo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRPressNGo_MouseMove);
            this.lstViewCBRPressNGo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRPressNGo_MouseDown);
            this.lstViewCBRPressNGo.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewCBRPressNGo_DragEnter);
            // 
            // btnCBRPressNGoEditList
            // 
            this.btnCBRPressNGoEditList.BackColor = System.Drawing.Color.White;
            this.btnCBRPressNGoEditList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRPressNGoEditList.BackgroundImage")));
            this.btnCBRPressNGoEditList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRPressNGoEditList.Location = new System.Drawing.Point(8, 304);
            this.btnCBRPressNGoEditList.Name = "btnCBRPressNGoEditList";
            this.btnCBRPressNGoEditList.Size = new System.Drawing.Size(70, 45);
            this.btnCBRPressNGoEditList.TabIndex = 1;
            this.btnCBRPressNGoEditList.UseVisualStyleBackColor = false;
            this.btnCBRPressNGoEditList.Click += new System.EventHandler(this.btnCBRPressNGoEditList_Click);
            // 
            // tabCBRCategories
            // 
            this.tabCBRCategories.BackColor = System.Drawing.Color.White;
            this.tabCBRCategories.Controls.Add(this.btnPrintCategories);
            this.tabCBRCategories.Controls.Add(this.btnCBRDeleteCategory);
            this.tabCBRCategories.Controls.Add(this.btnCBREditCategory);
            this.tabCBRCategories.Controls.Add(this.btnCBRNewCategory);
            this.tabCBRCategories.Controls.Add(this.lstViewCBRCategories);
            this.tabCBRCategories.ImageIndex = 1;
            this.tabCBRCategories.Location = new System.Drawing.Point(4, 64);
            this.tabCBRCategories.Name = "tabCBRCategories";
            this.tabCBRCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRCategories.Size = new System.Drawing.Size(406, 354);
            this.tabCBRCategories.TabIndex = 2;
            // 
            // btnPrintCategories
            // 
            this.btnPrintCategories.BackColor = System.Drawing.Color.White;
            this.btnPrintCategories.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintCategories.BackgroundImage")));
            this.btnPrintCategories.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintCategories.Location = new System.Drawing.Point(326, 304);
            this.btnPrintCategories.Name = "btnPrintCategories";
            this.btnPrintCategories.Size = new System.Drawing.Size(70, 45);
            this.btnPrintCategories.TabIndex = 4;
            this.btnPrintCategories.UseVisualStyleBackColor = false;
            this.btnPrintCategories.Click += new System.EventHandler(this.btnPrintCategories_Click);
            // 
            // btnCBRDeleteCategory
            // 
            this.btnCBRDeleteCategory.BackColor = System.Drawing.Color.White;
            this.btnCBRDeleteCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRDeleteCategory.BackgroundImage")));
            this.btnCBRDeleteCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRDeleteCategory.Enabled = false;
            this.btnCBRDeleteCategory.Location = new System.Drawing.Point(160, 304);
            this.btnCBRDeleteCategory.Name = "btnCBRDeleteCategory";
            this.btnCBRDeleteCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBRDeleteCategory.TabIndex = 3;
            this.btnCBRDeleteCategory.UseVisualStyleBackColor = false;
            this.btnCBRDeleteCategory.Click += new System.EventHandler(this.btnCBRDeleteCategory_Click);
            // 
            // btnCBREditCategory
            // 
            this.btnCBREditCategory.BackColor = System.Drawing.Color.White;
            this.btnCBREditCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBREditCategory.BackgroundImage")));
            this.btnCBREditCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBREditCategory.Enabled = false;
            this.btnCBREditCategory.Location = new System.Drawing.Point(8, 304);
            this.btnCBREditCategory.Name = "btnCBREditCategory";
            this.btnCBREditCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBREditCategory.TabIndex = 1;
            this.btnCBREditCategory.UseVisualStyleBackColor = false;
            this.btnCBREditCategory.Click += new System.EventHandler(this.btnCBREditCategory_Click);
            // 
            // btnCBRNewCategory
            // 
            this.btnCBRNewCategory.BackColor = System.Drawing.Color.White;
            this.btnCBRNewCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRNewCategory.BackgroundImage")));
            this.btnCBRNewCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRNewCategory.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCBRNewCategory.Location = new System.Drawing.Point(84, 304);
            this.btnCBRNewCategory.Name = "btnCBRNewCategory";
            this.btnCBRNewCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBRNewCategory.TabIndex = 2;
            this.btnCBRNewCategory.UseVisualStyleBackColor = false;
            this.btnCBRNewCategory.Click += new System.EventHandler(this.btnCBRNewCategory_Click);
            // 
            // lstViewCBRCategories
            // 
            this.lstViewCBRCategories.AllowDrop = true;
            this.lstViewCBRCategories.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewCBRCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRCategories.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lstViewCBRCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRCategories.HideSelection = false;
            this.lstViewCBRCategories.LabelWrap = false;
            this.lstViewCBRCategories.LargeImageList = this.lstCBRCategoriesIcons;
            this.lstViewCBRCategories.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRCategories.MultiSelect = false;
            this.lstViewCBRCategories.Name = "lstViewCBRCategories";
            this.lstViewCBRCategories.OwnerDraw = true;
            this.lstViewCBRCategories.Scrollable = false;
            this.lstViewCBRCategories.ShowGroups = false;
            this.lstViewCBRCategories.ShowItemToolTips = true;
            this.lstViewCBRCategories.Size = new System.Drawing.Size(388, 292);
            this.lstViewCBRCategories.TabIndex = 0;
            this.lstViewCBRCategories.TileSize = new System.Drawing.Size(94, 94);
            this.lstViewCBRCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRCategories.View = System.Windows.Forms.View.Tile;
            this.lstViewCBRCategories.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRCategories_MouseDoubleClick);
            this.lstViewCBRCategories.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstViewCBRCategories_DrawItem);
            this.lstViewCBRCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRCategories_SelectedIndexChanged);
            this.lstViewCBRCategories.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewCBRCategories_DragDrop);
            this.lstViewCBRCategories.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRCategories_MouseMove);
            this.lstViewCBRCategories.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRCategories_MouseDown);
            this.lstViewCBRCategories.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewCBRCategories_DragEnter);
            // 
            // tabCBRRecipes
            // 
            this.tabCBRRecipes.BackColor = System.Drawing.Color.White;
            this.tabCBRRecipes.Controls.Add(this.btnPrintRecipes);
            this.tabCBRRecipes.Controls.Add(this.btnCBRDeleteRecipe);
            this.tabCBRRecipes.Controls.Add(this.btnCBREditRecipe);
            this.tabCBRRecipes.Controls.Add(this.btnCBRNewRecipe);
            this.tabCBRRecipes.Controls.Add(this.lstViewCBRRecipes);
            this.tabCBRRecipes.ImageIndex = 2;
            this.tabCBRRecipes.Location = new System.Drawing.Point(4, 64);
            this.tabCBRRecipes.Name = "tabCBRRecipes";
            this.tabCBRRecipes.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRRecipes.Size = new System.Drawing.Size(406, 354);
            this.tabCBRRecipes.TabIndex = 3;
            // 
            // btnPrintRecipes
            // 
            this.btnPrintRecipes.BackColor = System.Drawing.Color.White;
            this.btnPrintRecipes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintRecipes.BackgroundImage")));
            this.btnPrintRecipes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPrintRecipes.Location = new System.Drawing.Point(326, 304);
            this.btnPrintRecipes.Name = "btnPrintRecipes";
            this.btnPrintRecipes.Size = new System.Drawing.Size(70, 45);
            this.btnPrintRecipes.TabIndex = 4;
            this.btnPrintRecipes.UseVisualStyleBackColor = false;
            this.btnPrintRecipes.Click += new System.EventHandler(this.btnPrintRecipes_Click);
            // 
            // btnCBRDeleteRecipe
            // 
            this.btnCBRDeleteRecipe.BackColor = System.Drawing.Color.White;
            this.btnCBRDeleteRecipe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRDeleteRecipe.BackgroundImage")));
            this.btnCBRDeleteRecipe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRDeleteRecipe.Location = new System.Drawing.Point(160, 304);
            this.btnCBRDeleteRecipe.Name = "btnCBRDeleteRecipe";
            this.btnCBRDeleteRecipe.Size = new System.Drawing.Size(70, 45);
            this.btnCBRDeleteRecipe.TabIndex = 3;
            this.btnCBRDeleteRecipe.UseVisualStyleBackColor = false;
            this.btnCBRDeleteRecipe.Click += new System.EventHandler(this.btnCBRDeleteRecipe_Click);
            // 
            // btnCBREditRecipe
            // 
            this.btnCBREditRecipe.BackColor = System.Drawing.Color.White;
            this.btnCBREditRecipe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBREditRecipe.BackgroundImage")));
            this.btnCBREditRecipe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBREditRecipe.Location = new System.Drawing.Point(8, 304);
            this.btnCBREditRecipe.Name = "btnCBREditRecipe";
            this.btnCBREditRecipe.Size = new System.Drawing.Size(70, 45);
            this.btnCBREditRecipe.TabIndex = 1;
            this.btnCBREditRecipe.UseVisualStyleBackColor = false;
            this.btnCBREditRecipe.Click += new System.EventHandler(this.btnCBREditRecipe_Click);
            // 
            // btnCBRNewRecipe
            // 
            this.btnCBRNewRecipe.BackColor = System.Drawing.Color.White;
            this.btnCBRNewRecipe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRNewRecipe.BackgroundImage")));
            this.btnCBRNewRecipe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRNewRecipe.Location = new System.Drawing.Point(84, 304);
            this.btnCBRNewRecipe.Name = "btnCBRNewRecipe";
            this.btnCBRNewRecipe.Size = new System.Drawing.Size(70, 45);
            this.btnCBRNewRecipe.TabIndex = 2;
            this.btnCBRNewRecipe.UseVisualStyleBackColor = false;
            this.btnCBRNewRecipe.Click += new System.EventHandler(this.btnCBRNewRecipe_Click);
            // 
            // lstViewCBRRecipes
            // 
            this.lstViewCBRRecipes.AllowDrop = true;
            this.lstViewCBRRecipes.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewCBRRecipes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRRecipes.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lstViewCBRRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRRecipes.HideSelection = false;
            this.lstViewCBRRecipes.LabelWrap = false;
            this.lstViewCBRRecipes.LargeImageList = this.lstCBRRecipesIcons;
            this.lstViewCBRRecipes.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRRecipes.Name = "lstViewCBRRecipes";
            this.lstViewCBRRecipes.OwnerDraw = true;
            this.lstViewCBRRecipes.Scrollable = false;
            this.lstViewCBRRecipes.ShowGroups = false;
            this.lstViewCBRRecipes.ShowItemToolTips = true;
            this.lstViewCBRRecipes.Size = new System.Drawing.Size(388, 292);
            this.lstViewCBRRecipes.TabIndex = 0;
            this.lstViewCBRRecipes.TileSize = new System.Drawing.Size(94, 94);
            this.lstViewCBRRecipes.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRRecipes.View = System.Windows.Forms.View.Tile;
            this.lstViewCBRRecipes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRRecipes_MouseDoubleClick);
            this.lstViewCBRRecipes.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstViewCBRRecipes_DrawItem);
            this.lstViewCBRRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRRecipes_SelectedIndexChanged);
            this.lstViewCBRRecipes.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewCBRRecipes_DragDrop);
            this.lstViewCBRRecipes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRRecipes_MouseMove);
            this.lstViewCBRRecipes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRRecipes_MouseDown);
            this.lstViewCBRRecipes.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewCBRRecipes_DragEnter);
            // 
            // tabCBRIcons
            // 
            this.tabCBRIcons.BackColor = System.Drawing.Color.White;
            this.tabCBRIcons.Controls.Add(this.lstViewCBRIcons);
            this.tabCBRIcons.Controls.Add(this.btnAddIcon);
            this.tabCBRIcons.Controls.Add(this.btnCBRDeleteIcon);
            this.tabCBRIcons.Controls.Add(this.btnCBRIconsEditList);
            this.tabCBRIcons.ImageIndex = 3;
            this.tabCBRIcons.Location = new System.Drawing.Point(4, 64);
            this.tabCBRIcons.Name = "tabCBRIcons";
            this.tabCBRIcons.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRIcons.Size = new System.Drawing.Size(406, 354);
            this.tabCBRIcons.TabIndex = 4;
            // 
            // lstViewCBRIcons
            // 
            this.lstViewCBRIcons.AllowDrop = true;
            this.lstViewCBRIcons.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewCBRIcons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRIcons.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lstViewCBRIcons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCBRIcons.HideSelection = false;
            this.lstViewCBRIcons.LabelWrap = false;
            this.lstViewCBRIcons.LargeImageList = this.lstCBRIcons;
            this.lstViewCBRIcons.Location = new System.Drawing.Point(8, 6);
            this.lstViewCBRIcons.Name = "lstViewCBRIcons";
            this.lstViewCBRIcons.Scrollable = false;
            this.lstViewCBRIcons.ShowGroups = false;
            this.lstViewCBRIcons.ShowItemToolTips = true;
            this.lstViewCBRIcons.Size = new System.Drawing.Size(388, 292);
            this.lstViewCBRIcons.TabIndex = 6;
            this.lstViewCBRIcons.TileSize = new System.Drawing.Size(94, 94);
            this.lstViewCBRIcons.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRIcons.View = System.Windows.Forms.View.Tile;
            this.lstViewCBRIcons.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRIcons_SelectedIndexChanged);
            this.lstViewCBRIcons.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstViewCBRIcons_DragDrop);
            this.lstViewCBRIcons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRIcons_MouseMove);
            this.lstViewCBRIcons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRIcons_MouseDown);
            this.lstViewCBRIcons.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstViewCBRIcons_DragEnter);
            // 
            // btnAddIcon
            // 
            this.btnAddIcon.BackColor = System.Drawing.Color.White;
            this.btnAddIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddIcon.BackgroundImage")));
            this.btnAddIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddIcon.Location = new System.Drawing.Point(250, 304);
            this.btnAddIcon.Name = "btnAddIcon";
            this.btnAddIcon.Size = new System.Drawing.Size(70, 45);
            this.btnAddIcon.TabIndex = 3;
            this.btnAddIcon.UseVisualStyleBackColor = false;
            this.btnAddIcon.Click += new System.EventHandler(this.btnAddIcon_Click);
            // 
            // btnCBRDeleteIcon
            // 
            this.btnCBRDeleteIcon.BackColor = System.Drawing.Color.White;
            this.btnCBRDeleteIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRDeleteIcon.BackgroundImage")));
            this.btnCBRDeleteIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRDeleteIcon.Location = new System.Drawing.Point(326, 304);
            this.btnCBRDeleteIcon.Name = "btnCBRDeleteIcon";
            this.btnCBRDeleteIcon.Size = new System.Drawing.Size(70, 45);
            this.btnCBRDeleteIcon.TabIndex = 4;
            this.btnCBRDeleteIcon.UseVisualStyleBackColor = false;
            this.btnCBRDeleteIcon.Click += new System.EventHandler(this.btnCBRDeleteIcon_Click);
            // 
            // btnCBRIconsEditList
            // 
            this.btnCBRIconsEditList.BackColor = System.Drawing.Color.White;
            this.btnCBRIconsEditList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCBRIconsEditList.BackgroundImage")));
            this.btnCBRIconsEditList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRIconsEditList.Location = new System.Drawing.Point(8, 304);
            this.btnCBRIconsEditList.Name = "btnCBRIconsEditList";
            this.btnCBRIconsEditList.Size = new System.Drawing.Size(70, 45);
            this.btnCBRIconsEditList.TabIndex = 2;
            this.btnCBRIconsEditList.UseVisualStyleBackColor = false;
            this.btnCBRIconsEditList.Click += new System.EventHandler(this.btnCBRIconsEditList_Click);
            // 
            // lstTapPagesIcons
            // 
            this.lstTapPagesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstTapPagesIcons.ImageSize = new System.Drawing.Size(60, 60);
            this.lstTapPagesIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackColor = System.Drawing.Color.White;
            this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(12, 82);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(52, 73);
            this.btnMoveUp.TabIndex = 1;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackColor = System.Drawing.Color.White;
            this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMoveDown.Location = new System.Drawing.Point(12, 301);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(52, 73);
            this.btnMoveDown.TabIndex = 2;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = System.Drawing.Color.White;
            this.btnPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageUp.BackgroundImage")));
            this.btnPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPageUp.Location = new System.Drawing.Point(486, 76);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(52, 73);
            this.btnPageUp.TabIndex = 3;
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = System.Drawing.Color.White;
            this.btnPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageDown.BackgroundImage")));
            this.btnPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPageDown.Location = new System.Drawing.Point(486, 302);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(52, 73);
            this.btnPageDown.TabIndex = 4;
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Multiselect = true;
            // 
            // lstDefaultCBRIcons
            // 
            this.lstDefaultCBRIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstDefaultCBRIcons.ImageStream")));
            this.lstDefaultCBRIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstDefaultCBRIcons.Images.SetKeyName(0, "0.bmp");
            this.lstDefaultCBRIcons.Images.SetKeyName(1, "1.bmp");
            // 
            // clsPrintPreviewDialog
            // 
            this.clsPrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.clsPrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.clsPrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.clsPrintPreviewDialog.Document = this.clsPrintDocument;
            this.clsPrintPreviewDialog.Enabled = true;
            this.clsPrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("clsPrintPreviewDialog.Icon")));
            this.clsPrintPreviewDialog.Name = "PrintPreviewDialog";
            this.clsPrintPreviewDialog.Visible = false;
            // 
            // clsPrintDocument
            // 
            this.clsPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.clsPrintDocument_PrintPage);
            // 
            // clsPrintDialog
            // 
            this.clsPrintDialog.Document = this.clsPrintDocument;
            this.clsPrintDialog.UseEXDialog = true;
            // 
            // lstTapPagesIconsBuff
            // 
            this.lstTapPagesIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstTapPagesIconsBuff.ImageStream")));
            this.lstTapPagesIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstTapPagesIconsBuff.Images.SetKeyName(0, "Press&Go.png");
            this.lstTapPagesIconsBuff.Images.SetKeyName(1, "Groups.png");
            this.lstTapPagesIconsBuff.Images.SetKeyName(2, "Recipes.png");
            this.lstTapPagesIconsBuff.Images.SetKeyName(3, "Picture.png");
            // 
            // lstAppIconsBuff
            // 
            this.lstAppIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstAppIconsBuff.ImageStream")));
            this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstAppIconsBuff.Images.SetKeyName(0, "BlankMenuButton.bmp");
            // 
            // lstPrintSettingsIcons
            // 
            this.lstPrintSettingsIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstPrintSettingsIcons.ImageStream")));
            this.lstPrintSettingsIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstPrintSettingsIcons.Images.SetKeyName(0, "Settings.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(1, "Navigation.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(2, "Language.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(3, "Temperature.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(4, "Volume.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(5, "Preheat.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(6, "TempBand.png");
            this.lstPrintSettingsIcons.Images.SetKeyName(7, "ChangePassword.png");
            // 
            // lstPrintSettingsSubIcons
            // 
            this.lstPrintSettingsSubIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstPrintSettingsSubIcons.ImageStream")));
            this.lstPrintSettingsSubIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstPrintSettingsSubIcons.Images.SetKeyName(0, "VolumeValue.jpg");
            this.lstPrintSettingsSubIcons.Images.SetKeyName(1, "SounderTone.jpg");
            this.lstPrintSettingsSubIcons.Images.SetKeyName(2, "ClickSound.jpg");
            this.lstPrintSettingsSubIcons.Images.SetKeyName(3, "ManagerPassword.jpg");
            this.lstPrintSettingsSubIcons.Images.SetKeyName(4, "ServicePassword.jpg");
            // 
            // lstPrintSettingsControlsIcons
            // 
            this.lstPrintSettingsControlsIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstPrintSettingsControlsIcons.ImageStream")));
            this.lstPrintSettingsControlsIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.lstPrintSettingsControlsIcons.Images.SetKeyName(0, "RadioButtonSelected.jpg");
            this.lstPrintSettingsControlsIcons.Images.SetKeyName(1, "RadioButtonCleared.jpg");
            this.lstPrintSettingsControlsIcons.Images.SetKeyName(2, "CheckBoxSelected.jpg");
            this.lstPrintSettingsControlsIcons.Images.SetKeyName(3, "CheckBoxCleared.jpg");
            // 
            // MC_frmCBRFile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(550, 446);
			this.Controls.Add(this.btnPageUp);
			this.Controls.Add(this.btnPageDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.tabCBRFile);
			this.Controls.Add(this.btnOvenConfig);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MC_frmCBRFile";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "16";
            this.Text = "CBR Menu";
            this.Activated += new System.EventHandler(this.frmCBRFile_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MC_frmCBRFile_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCBRFile_FormClosing);
            this.tabCBRFile.ResumeLayout(false);
            this.tabCBRPressNGo.ResumeLayout(false);
            this.tabCBRCategories.ResumeLayout(false);
            this.tabCBRRecipes.ResumeLayout(false);
            this.tabCBRIcons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
