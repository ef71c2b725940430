/*
 * Lets the user build a CBR Press&Go list by picking recipes from a paged repository list and
 * adding, removing and reordering them in a second paged list, six rows per page. The constructor
 * stores the oven settings, recipe array, order table, icons and Press&Go index array.
 * vInitialization then loads the localized title from a Jet database, scales the layout and fills
 * both list views. Each button handler edits arswCBRPressNGo directly, then either swaps rows in
 * place or rebuilds the visible page, so the array, the page indexes and the list views must stay
 * in step. Selection and Enter handlers keep at most one list selected and enable only the buttons
 * that act on it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// The dialog closes through btnCancel, which carries DialogResult.Cancel and is the form's
	/// CancelButton. By then every edit has already been made in the caller's array.
	/// </summary>
	public class MC_frmCBRPressNGoList : Form
	{
		#region Global Variable
		/// <summary>
		/// Language column name used to read the localized title from the language database.
		/// </summary>
		private string szLanguage;
		private string szFormTitle;
		/// <summary>
		/// Directory of the running executable, kept with its trailing backslash and also passed to
		/// Module1.szGetMessageText.
		/// </summary>
		private string szApplicationPath;

		private OleDbConnection     LanguageDBConnection;
		/// <summary>
		/// Set by szGetText and left open there; vSetLanguage closes it before closing the
		/// connection.
		/// </summary>
		private OleDbDataReader     OLEDBReader;
		private OleDbCommand        OLEDBCommand;
		#endregion

		#region Application objects
			MC_OVEN_CONFIGURATION			clsOven;
			MC_MENU_COUNT					clsCBRMembersCount;
			/// <summary>
			/// Recipes indexed by the values in arswRecipeOrder. IconIndex selects the bitmap in
			/// arimgCBRIcons, and Name is indexed by clsOven.CurrentLanguage.
			/// </summary>
			MC_RECIPE[]						arclsCBRRecipes;
			/// <summary>
			/// Maps a repository position (a row index counted across all repository pages) to an
			/// index into arclsCBRRecipes.
			/// </summary>
			short[]							arswRecipeOrder;
			Bitmap[]						arimgCBRIcons;
			/// <summary>
			/// The Press&amp;Go list under edit: each entry is a repository position, and valid
			/// entries run up to the first negative value. The array object is the caller's, so
			/// every add, remove and move here changes the caller's data directly.
			/// </summary>
			short[]							arswCBRPressNGo;
		#endregion

		#region Global Variables
			/// <summary>
			/// Zero-based page of the repository list; page p shows positions p*6 to p*6+5.
			/// </summary>
			private int nRepoRecipesPageIndex;
			/// <summary>
			/// Zero-based page of the Press&amp;Go list, using the same six-row paging; the
			/// handlers move it so the changed item stays visible.
			/// </summary>
			private int nCatRecipesPageIndex;
			private System.Windows.Forms.Button btnCancel;
			private System.Windows.Forms.Button btnMoveUp;
			private System.Windows.Forms.Button btnMoveDown;
			private System.Windows.Forms.Button btnRemove;
			private System.Windows.Forms.Button btnAdd;
			private System.Windows.Forms.ListView lstViewCBRPressNGoRecipes;
			private System.Windows.Forms.ColumnHeader columnHeader2;
			private System.Windows.Forms.ListView lstViewAppRecipes;
			private System.Windows.Forms.ColumnHeader items;
			private System.Windows.Forms.ImageList lstCBRPressNGoIcons;
			private System.Windows.Forms.ImageList lstAppRecipesIcons;
			private System.Windows.Forms.ImageList lstTabPageIcons;
			private System.Windows.Forms.ImageList lstTabPageIconsBuff;
			private System.Windows.Forms.Button btnRepoPageUp;
			private System.Windows.Forms.Button btnRepoPageDown;
			private System.Windows.Forms.Button btnCatPageUp;
			private System.Windows.Forms.Button btnCatPageDown;
			private System.Windows.Forms.TabControl tabRepository;
			private System.Windows.Forms.TabPage tabpRepository;
			private System.Windows.Forms.TabControl tabPressNGo;
			private System.Windows.Forms.TabPage tabpPressNGo;
			private System.ComponentModel.IContainer components;		// Required designer variable
		#endregion

		public MC_frmCBRPressNGoList( 
			string szViewLanguage,
			MC_OVEN_CONFIGURATION _clsOven, 
			MC_MENU_COUNT _clsCBRMembersCount,
			MC_RECIPE[] _arclsCBRRecipes,
			short[] _arswRecipeOrder, 
			Bitmap[] _arimgCBRIcons, 
			short[] _arswCBRPressNGo
			) 
		{
			// Stays false if InitializeComponent or vInitialization throws. The finally block then
			// disposes the half-built form while the exception still propagates to the caller.
			bool bInitCompleted = false;
			//necessary initialization before anything else (no apply with DesigneMode)
			try
			{
				InitializeComponent();
				this.szLanguage = szViewLanguage;
							
				// vInitialization and the view updates read these fields, so they must be assigned
				// before it runs.
				this.clsOven				= _clsOven;
				this.clsCBRMembersCount     = _clsCBRMembersCount;
				this.arclsCBRRecipes		= _arclsCBRRecipes;
				this.arswRecipeOrder		= _arswRecipeOrder;
				this.arimgCBRIcons			= _arimgCBRIcons;
				this.arswCBRPressNGo        = _arswCBRPressNGo;	
						
				vInitialization();
				bInitCompleted = true;
			}
			finally
			{
				if (!bInitCompleted)
				{
					//prevent Dispose abort
					base.Dispose(true);
				}
			}
		}
				  
		#region Dispose
		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container. base.Dispose sits in finally
			// so the form is still disposed if Disposex throws.
			if( disposing ) 
			{
				try
				{
					this.Disposex();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose(false);     
			}
		}

		private void Disposex()
		{
			if( components != null )
				components.Dispose();
		}
		#endregion

		#region Component Designer generated code
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmCBRPressNGoList));
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstCBRPressNGoIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstAppRecipesIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstTabPageIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnRepoPageUp = new System.Windows.Forms.Button();
			this.btnRepoPageDown = new System.Windows.Forms.Button();
			this.btnCatPageUp = new System.Windows.Forms.Button();
			this.btnCatPageDown = new System.Windows.Forms.Button();
			this.lstViewAppRecipes = new System.Windows.Forms.ListView();
			this.items = new System.Windows.Forms.ColumnHeader();
			this.lstViewCBRPressNGoRecipes = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.tabRepository = new System.Windows.Forms.TabControl();
			this.tabpRepository = new System.Windows.Forms.TabPage();
			this.tabPressNGo = new System.Windows.Forms.TabControl();
			this.tabpPressNGo = new System.Windows.Forms.TabPage();
			this.lstTabPageIconsBuff = new System.Windows.Forms.ImageList(this.components);
			this.tabRepository.SuspendLayout();
			this.tabpRepository.SuspendLayout();
			this.tabPressNGo.SuspendLayout();
			this.tabpPressNGo.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.White;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(56, 42);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// lstCBRPressNGoIcons
			// 
			this.lstCBRPressNGoIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstCBRPressNGoIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstCBRPressNGoIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstAppRecipesIcons
			// 
			this.lstAppRecipesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstAppRecipesIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstAppRecipesIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstTabPageIcons
			// 
			this.lstTabPageIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.lstTabPageIcons.ImageSize = new System.Drawing.Size(53, 53);
			this.lstTabPageIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnRepoPageUp
			// 
			this.btnRepoPageUp.BackColor = System.Drawing.Color.White;
			this.btnRepoPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRepoPageUp.BackgroundImage")));
			this.btnRepoPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRepoPageUp.Location = new System.Drawing.Point(226, 16);
			this.btnRepoPageUp.Name = "btnRepoPageUp";
			this.btnRepoPageUp.Size = new System.Drawing.Size(52, 65);
			this.btnRepoPageUp.TabIndex = 1;
			this.btnRepoPageUp.UseVisualStyleBackColor = false;
			this.btnRepoPageUp.Click += new System.EventHandler(this.btnRepoPageUp_Click);
			// 
			// btnRepoPageDown
			// 
			this.btnRepoPageDown.BackColor = System.Drawing.Color.White;
			this.btnRepoPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRepoPageDown.BackgroundImage")));
			this.btnRepoPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRepoPageDown.Location = new System.Drawing.Point(226, 219);
			this.btnRepoPageDown.Name = "btnRepoPageDown";
			this.btnRepoPageDown.Size = new System.Drawing.Size(52, 65);
			this.btnRepoPageDown.TabIndex = 2;
			this.btnRepoPageDown.UseVisualStyleBackColor = false;
			this.btnRepoPageDown.Click += new System.EventHandler(this.btnRepoPageDown_Click);
			// 
			// btnCatPageUp
			// 
			this.btnCatPageUp.BackColor = System.Drawing.Color.White;
			this.btnCatPageUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCatPageUp.BackgroundImage")));
			this.btnCatPageUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCatPageUp.Location = new System.Drawing.Point(226, 16);
			this.btnCatPageUp.Name = "btnCatPageUp";
			this.btnCatPageUp.Size = new System.Drawing.Size(52, 65);
			this.btnCatPageUp.TabIndex = 1;
			this.btnCatPageUp.UseVisualStyleBackColor = false;
			this.btnCatPageUp.Click += new System.EventHandler(this.btnCatPageUp_Click);
			// 
			// btnCatPageDown
			// 
			this.btnCatPageDown.BackColor = System.Drawing.Color.White;
			this.btnCatPageDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCatPageDown.BackgroundImage")));
			this.btnCatPageDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCatPageDown.Location = new System.Drawing.Point(226, 219);
			this.btnCatPageDown.Name = "btnCatPageDown";
			this.btnCatPageDown.Size = new System.Drawing.Size(52, 65);
			this.btnCatPageDown.TabIndex = 4;
			this.btnCatPageDown.UseVisualStyleBackColor = false;
			this.btnCatPageDown.Click += new System.EventHandler(this.btnCatPageDown_Click);
			// 
			// lstViewAppRecipes
			// 
			this.lstViewAppRecipes.BackColor = System.Drawing.Color.White;
			this.lstViewAppRecipes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstViewAppRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.items});
			this.lstViewAppRecipes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.lstViewAppRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewAppRecipes_SelectedIndexChanged);
			this.lstViewAppRecipes.Enter += new System.EventHandler(this.lstViewAppRecipes_Enter);
			// 
			// items
			// 
			this.items.Width = 212;
			// 
			// lstViewCBRPressNGoRecipes
			// 
			this.lstViewCBRPressNGoRecipes.BackColor = System.Drawing.Color.White;
			this.lstViewCBRPressNGoRecipes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstViewCBRPressNGoRecipes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader2});
			this.lstViewCBRPressNGoRecipes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstViewCBRPressNGoRecipes.FullRowSelect = true;
			this.lstViewCBRPressNGoRecipes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewCBRPressNGoRecipes.HideSelection = false;
			this.lstViewCBRPressNGoRecipes.Location = new System.Drawing.Point(6, 16);
			this.lstViewCBRPressNGoRecipes.MultiSelect = false;
			this.lstViewCBRPressNGoRecipes.Name = "lstViewCBRPressNGoRecipes";
			this.lstViewCBRPressNGoRecipes.Scrollable = false;
			this.lstViewCBRPressNGoRecipes.ShowGroups = false;
			this.lstViewCBRPressNGoRecipes.Size = new System.Drawing.Size(215, 268);
			this.lstViewCBRPressNGoRecipes.SmallImageList = this.lstCBRPressNGoIcons;
			this.lstViewCBRPressNGoRecipes.TabIndex = 0;
			this.lstViewCBRPressNGoRecipes.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewCBRPressNGoRecipes.UseCompatibleStateImageBehavior = false;
			this.lstViewCBRPressNGoRecipes.View = System.Windows.Forms.View.Details;
			this.lstViewCBRPressNGoRecipes.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRPressNGoRecipes_SelectedIndexChanged);
			this.lstViewCBRPressNGoRecipes.Enter += new System.EventHandler(this.lstViewCBRPressNGoRecipes_Enter);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 212;
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.BackColor = System.Drawing.Color.White;
			this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
			this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new System.Drawing.Point(226, 84);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(52, 65);
			this.btnMoveUp.TabIndex = 2;
			this.btnMoveUp.UseVisualStyleBackColor = false;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.White;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnAdd.Enabled = false;
			this.btnAdd.Location = new System.Drawing.Point(298, 156);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(52, 52);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.BackColor = System.Drawing.Color.White;
			this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
			this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new System.Drawing.Point(226, 152);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(52, 65);
			this.btnMoveDown.TabIndex = 3;
			this.btnMoveDown.UseVisualStyleBackColor = false;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(298, 224);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(52, 52);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// tabRepository
			// 
			this.tabRepository.Controls.Add(this.tabpRepository);
			this.tabRepository.ImageList = this.lstTabPageIcons;
			this.tabRepository.ItemSize = new System.Drawing.Size(78, 63);
			this.tabRepository.Location = new System.Drawing.Point(356, 0);
			this.tabRepository.Name = "tabRepository";
			this.tabRepository.SelectedIndex = 0;
			this.tabRepository.Size = new System.Drawing.Size(292, 371);
			this.tabRepository.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabRepository.TabIndex = 3;
			this.tabRepository.Tag = "";
			// 
			// tabpRepository
			// 
			this.tabpRepository.BackColor = System.Drawing.Color.White;
			this.tabpRepository.Controls.Add(this.btnRepoPageUp);
			this.tabpRepository.Controls.Add(this.lstViewAppRecipes);
			this.tabpRepository.Controls.Add(this.btnRepoPageDown);
			this.tabpRepository.ImageIndex = 1;
			this.tabpRepository.Location = new System.Drawing.Point(4, 67);
			this.tabpRepository.Name = "tabpRepository";
			this.tabpRepository.Padding = new System.Windows.Forms.Padding(3);
			this.tabpRepository.Size = new System.Drawing.Size(284, 300);
			this.tabpRepository.TabIndex = 0;
			// 
			// tabPressNGo
			// 
			this.tabPressNGo.Controls.Add(this.tabpPressNGo);
			this.tabPressNGo.ImageList = this.lstTabPageIcons;
			this.tabPressNGo.ItemSize = new System.Drawing.Size(78, 63);
			this.tabPressNGo.Location = new System.Drawing.Point(0, 0);
			this.tabPressNGo.Name = "tabPressNGo";
			this.tabPressNGo.SelectedIndex = 0;
			this.tabPressNGo.Size = new System.Drawing.Size(292, 371);
			this.tabPressNGo.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabPressNGo.TabIndex = 0;
			this.tabPressNGo.Tag = "";
			// 
			// tabpPressNGo
			// 
			this.tabpPressNGo.BackColor = System.Drawing.Color.White;
			this.tabpPressNGo.Controls.Add(this.btnCatPageUp);
			this.tabpPressNGo.Controls.Add(this.lstViewCBRPressNGoRecipes);
			this.tabpPressNGo.Controls.Add(this.btnCatPageDown);
			this.tabpPressNGo.Controls.Add(this.btnMoveDown);
			this.tabpPressNGo.Controls.Add(this.btnMoveUp);
			this.tabpPressNGo.ImageIndex = 0;
			this.tabpPressNGo.Location = new System.Drawing.Point(4, 67);
			this.tabpPressNGo.Name = "tabpPressNGo";
			this.tabpPressNGo.Padding = new System.Windows.Forms.Padding(3);
			this.tabpPressNGo.Size = new System.Drawing.Size(284, 300);
			this.tabpPressNGo.TabIndex = 0;
			// 
			// lstTabPageIconsBuff
			// 
			this.lstTabPageIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstTabPageIconsBuff.ImageStream")));
			this.lstTabPageIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
			this.lstTabPageIconsBuff.Images.SetKeyName(0, "Press&Go.png");
			this.lstTabPageIconsBuff.Images.SetKeyName(1, "Recipes.png");
			// 
			// MC_frmCBRPressNGoList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(647, 431);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.tabPressNGo);
			this.Controls.Add(this.tabRepository);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MC_frmCBRPressNGoList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "8";
			this.Text = "MC_frmCBRPressNGoList";
			this.tabRepository.ResumeLayout(false);
			this.tabpRepository.ResumeLayout(false);
			this.tabPressNGo.ResumeLayout(false);
			this.tabpPressNGo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Functions

		/// 
		/// <summary>
		/// Return a recipe order by its index
		/// </summary>
		/// <param name="swRecipeIndex"></param>
		/// <returns>short - a recipe order</returns>
		private short swGetRecipeOrder( short swRecipeIndex )
		{
			// Linear search that returns the position whose order entry equals swRecipeIndex, or
			// -1 if there is none. For example, with order {2,0,1} and index 1 the result is 2.
			short swRecipeOrder = -1;
			for (int i = 0; i < arswRecipeOrder.Length; i++)
			{
				if (swRecipeIndex == arswRecipeOrder[i])
				{
					swRecipeOrder = ((short)i);
					break;
				}
			}
			return swRecipeOrder;
		}

		/// 
		/// <summary>
		/// Update a list view of CBR Press&Go recipes
		/// </summary>
		private void vUpdateViewCBRPressNGoRecipes()
		{
			short swRecipeOrder;
			int nRecipeID;
			string szRecipeName;

			// The icon list is cleared and rebuilt together with the rows, so row i's image index
			// i points at its own icon. BeginUpdate/EndUpdate hold off redrawing until the page is
			// complete.
			lstViewCBRPressNGoRecipes.BeginUpdate();
			lstCBRPressNGoIcons.Images.Clear();
			lstViewCBRPressNGoRecipes.Items.Clear();
		
			// For example, page 1 with 8 stored entries shows entries 6 and 7, and the loop breaks
			// after two rows.
			int nStart = nCatRecipesPageIndex * 6;
			int nItemsCount = swItemsCount(arswCBRPressNGo);
			for (int i = 0; i < 6; i++)
			{
				if (nStart + i >= nItemsCount)
				{
					break;
				}
				// The stored repository position goes through arswRecipeOrder to the recipe, the
				// same path the repository view uses, so a row shows the same recipe it was added
				// from.
				short swRecipeIndex = arswCBRPressNGo[nStart + i];
				swRecipeOrder = arswRecipeOrder[swRecipeIndex];
				nRecipeID = arclsCBRRecipes[swRecipeOrder].IconIndex;
				lstCBRPressNGoIcons.Images.Add(arimgCBRIcons[nRecipeID]);
				// Line breaks in the stored name become spaces so each name fits on one list row.
				szRecipeName = arclsCBRRecipes[swRecipeOrder].Name[clsOven.CurrentLanguage].Replace('\n', ' ');
				lstViewCBRPressNGoRecipes.Items.Add(szRecipeName, i);
			}
			lstViewCBRPressNGoRecipes.EndUpdate();
		}


		/// 
		/// <summary>
		/// Update a list view of CBR repository recipes
		/// </summary>
		private void vUpdateViewCBRRecipes()
		{
			int nRepoIndex;
			string szRecipeName;

			lstViewAppRecipes.BeginUpdate();
			lstAppRecipesIcons.Images.Clear();
			lstViewAppRecipes.Items.Clear();
		
			// Positions at or beyond clsCBRMembersCount.NumRecipes are not shown, so the last page
			// may hold fewer than six rows.
			int nStart = nRepoRecipesPageIndex * 6;
			for (int i = 0; i < 6; i++)
			{
				if (nStart + i >= clsCBRMembersCount.NumRecipes)
				{
					break;
				}
				nRepoIndex = arclsCBRRecipes[arswRecipeOrder[nStart + i]].IconIndex;
				lstAppRecipesIcons.Images.Add(arimgCBRIcons[nRepoIndex]); 
				szRecipeName = arclsCBRRecipes[arswRecipeOrder[nStart + i]].Name[clsOven.CurrentLanguage].Replace('\n', ' ');
				lstViewAppRecipes.Items.Add(szRecipeName, i);
			}
			lstViewAppRecipes.EndUpdate();
		}


		/// 
		/// <summary>
		/// vSetLanguage: Get the language text from the language database
		/// </summary>
		private void vSetLanguage()
		{
			Exception OleDbEx = null;

			try
			{
				LanguageDBConnection.Open();
			}
			catch(Exception exOleDbConnect)
			{
				// If opening fails, the error text is shown and loading continues. szGetText then
				// fails on the closed connection and returns its id, so the title falls back to
				// the form Name.
				OleDbEx = exOleDbConnect;
				MessageBox.Show(OleDbEx.Message);
			}

			// Get form title
			szFormTitle = szGetText(szLanguage, this.Name);

			// The reader is still null if szGetText failed before executing its command; otherwise
			// it is closed here before the connection.
			if ((OLEDBReader != null) && (!OLEDBReader.IsClosed))
			{
				OLEDBReader.Close();
			}

			LanguageDBConnection.Close();

			//set display view
			//--Set Title Bar
			this.Text = clsOven.OvenModel + " - " + szFormTitle;
		}


		/// 
		/// <summary>
		/// vInitialize: Initialize all variable and module
		/// </summary>
		private void vInitialization()
		{
			//Open Message Database
			LanguageDBConnection = new OleDbConnection();
			System.Text.StringBuilder sDBConnectionStr;
			szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
			// The executable path is cut just after its last backslash. The backslash is kept so
			// the relative database path can be appended directly.
			int nLastPosition =  szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nLastPosition + 1);
			sDBConnectionStr = new System.Text.StringBuilder();
			sDBConnectionStr.Append("Provider=Microsoft.Jet.OLEDB.4.0;Data Source = ");
			sDBConnectionStr.Append(szApplicationPath);
			sDBConnectionStr.Append("MC\\AppDatabase\\MC_Language.mdb");
			LanguageDBConnection.ConnectionString = sDBConnectionStr.ToString();
			// Language and title load first. Scaling comes next, before the lists are filled, so
			// the icon ImageLists already have their scaled ImageSize when icons are added.
			vSetLanguage();

			//resize UI
			vUiDpiScale();
			
			//Initialize variable
			nRepoRecipesPageIndex = 0;
			nCatRecipesPageIndex = 0;

			//set display view
			vUpdateViewCBRRecipes();
			vUpdateViewCBRPressNGoRecipes();

			//use system colors when visual styles are not available
			if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
			{
				// Without visual styles, the white backgrounds set in the designer are replaced by
				// the system control color.
				this.BackColor = SystemColors.Control;
				btnAdd.BackColor = SystemColors.Control;
				btnCancel.BackColor = SystemColors.Control;
				btnMoveDown.BackColor = SystemColors.Control;
				btnMoveUp.BackColor = SystemColors.Control;
				btnRemove.BackColor = SystemColors.Control;
				btnCatPageDown.BackColor = SystemColors.Control;
				btnCatPageUp.BackColor = SystemColors.Control;
				btnRepoPageDown.BackColor = SystemColors.Control;
				btnRepoPageUp.BackColor = SystemColors.Control;
				tabpPressNGo.BackColor = SystemColors.Control;
				tabpRepository.BackColor = SystemColors.Control;
			}
		}


		/// 
		/// <summary>
		/// szGetText: Return a message corresponding to the text id and the language
		/// </summary>
		/// <param name="szLanguage"></param>
		/// <param name="szTextId"></param>
		/// <returns>string - a message</returns>
		private string szGetText(string szLanguage, string szTextId)
		{
			string szTextOut = null;

			try
			{
				// The language name becomes a bracketed column identifier, with any ] doubled so
				// it cannot close the bracket early; the object id goes in as a parameter.
				OLEDBCommand = new OleDbCommand(
					"SELECT [" + szLanguage.Replace("]", "]]") + "] FROM "
					+ "UI_Languages"
					+ " WHERE     ("
					+ "ObjectId"
					+ "= ?)"
					, LanguageDBConnection);
				// Ids are looked up with the literal prefix "8:", e.g. "8:MC_frmCBRPressNGoList"
				// for the form title.
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "8:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();

				// If no row matches, Read returns false and GetString throws. That case, a null
				// value or any database error ends in the catch, which returns the id itself.
				OLEDBReader.Read();
				szTextOut = OLEDBReader.GetString(0);
			}
			catch (Exception )
			{
				szTextOut = szTextId;
			}

			return szTextOut;
		}
		

		/// 
		/// <summary>
		/// items count in a buffer
		/// </summary>
		/// <param name="arswBuffer"></param>
		/// <returns>nCountItem - count items</returns>
		private short swItemsCount(short[] arswBuffer)
		{
			// Counts entries up to the first negative value, e.g. {3,0,5,-1,2} gives 3. An array
			// with no negative gives its Length, and an empty array gives 0.
			short nCountItems = 0;
			for (int i = 0; i < arswBuffer.Length; i++)
			{
				if (arswBuffer[i] >= 0)
				{
					nCountItems++;
				}
				else
				{
					break;
				}
			}
			return nCountItems;
		}
		#endregion

		#region Private Events

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (lstViewCBRPressNGoRecipes.SelectedItems.Count <= 0)
			{
				return;
			}

			int nCounter;
			int nItemsCount;

			// Row plus page offset gives the position in the whole array, e.g. row 2 on page 1 is
			// entry 8.
			int nDelItemIndex = lstViewCBRPressNGoRecipes.SelectedItems[0].Index + nCatRecipesPageIndex * 6;
			nItemsCount = swItemsCount(arswCBRPressNGo);
			// Later entries shift one place left, and the freed last slot gets -1, so the first
			// negative still marks the end.
			for (nCounter = nDelItemIndex; nCounter < nItemsCount - 1; nCounter++)
			{
				arswCBRPressNGo[nCounter] = arswCBRPressNGo[nCounter + 1];
			}
			nItemsCount -= 1;
			arswCBRPressNGo[nItemsCount] = -1;

			//check if we left the second to last empty page
			//if yes then move back 1 page back
			if (nDelItemIndex == nItemsCount && nDelItemIndex != 0 && (nDelItemIndex % 6) == 0)
			{
				nCatRecipesPageIndex--;
			}

			//set display view
			vUpdateViewCBRPressNGoRecipes();

			// The rebuilt page has no selection, so every action button stays disabled until the
			// user selects again.
			btnAdd.Enabled = false;
			btnRemove.Enabled = false;
			btnMoveUp.Enabled = false;
			btnMoveDown.Enabled = false;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			string szMessage=null;

			if (lstViewAppRecipes.SelectedItems.Count <= 0)
			{
				return;
			}

			//can not add if category is full
			//--can store only 8 recipes in e2s star
			//--can store only 64 recipes in e2s
			short swMaxItems;

			// Exact, case-sensitive match on the model name; any other model string gets the limit
			// of 64.
			if ("eikon e2s star" == clsOven.OvenModel)
			{
				swMaxItems = 8;
			}
			else
			{
				swMaxItems = 64;
			}
			//get items count
			short swCount = swItemsCount(arswCBRPressNGo);
			//verify max items
			if (swCount >= swMaxItems)
			{
				// Falls back to built-in English text when the message lookup returns null.
				szMessage = Module1.szGetMessageText("MSG_CAT_FULL", szLanguage, szApplicationPath);
				if (szMessage == null)
					szMessage = "Category is full";
				MessageBox.Show(szMessage);
				return;
			}

			int nAddItemIndex = lstViewAppRecipes.SelectedItems[0].Index + nRepoRecipesPageIndex * 6;

			short swOldItemsCount = swCount;
			//check if item already added
			for (int i = 0; i < swCount; i++)
			{
				if (nAddItemIndex == arswCBRPressNGo[i])
				{
					return;
				}
			}
			// The new entry takes the slot of the end marker. The count stays right only while the
			// slot after it already holds a negative value.
			arswCBRPressNGo[swCount] = (short)nAddItemIndex;
			swCount += 1;

			// A full last page is shown itself, not the empty page after it.
			if (swCount % 6 == 0)
			{
				nCatRecipesPageIndex = swCount / 6 - 1;
			}
			else
			{
				nCatRecipesPageIndex = swCount / 6;
			}
			//set display view
			vUpdateViewCBRPressNGoRecipes();
			// The new entry's row on its page is the old count modulo 6, e.g. an old count of 6
			// puts it at row 0 of page 1. Focusing the list fires its Enter handler, which clears
			// the repository selection.
			lstViewCBRPressNGoRecipes.Items[swOldItemsCount % 6].Selected = true;
			lstViewCBRPressNGoRecipes.Focus();
			btnAdd.Enabled = false;
			btnRemove.Enabled = true;
			btnMoveUp.Enabled = true;
			btnMoveDown.Enabled = true;
		}


		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			int swItemIndex;
			int nSelItemIndex;
			int nNewPageIndex;
			Image tmpImg = null;
			string tmpText = null;

			if (lstViewCBRPressNGoRecipes.SelectedItems.Count <= 0)
			{
				return;
			}

			swItemIndex = lstViewCBRPressNGoRecipes.SelectedItems[0].Index + nCatRecipesPageIndex * 6;
			nSelItemIndex = lstViewCBRPressNGoRecipes.SelectedItems[0].Index;

			// The first entry of the whole list cannot move up.
			if (swItemIndex <= 0)
			{
				return;
			}

			int nTmp = 0;

			nTmp = arswCBRPressNGo[swItemIndex];
			arswCBRPressNGo[swItemIndex] = arswCBRPressNGo[swItemIndex - 1];
			arswCBRPressNGo[swItemIndex - 1] = (short)nTmp;

			nNewPageIndex = swItemIndex - 1;

			// A new position with remainder 5 means the item crossed into the previous page. For
			// example, position 6 (row 0 of page 1) becomes 5, so page 0 is rebuilt and row 5
			// selected. Otherwise both rows are on this page, and their text and icons are swapped
			// without a rebuild.
			if ((nNewPageIndex % 6) != 5)
			{
				tmpText = lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Text;
				lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Text = lstViewCBRPressNGoRecipes.Items[nSelItemIndex - 1].Text;
				lstViewCBRPressNGoRecipes.Items[nSelItemIndex - 1].Text = tmpText;
				// Swapping the ImageList entries keeps each row's image index pointing at its own
				// icon after the texts are swapped.
				tmpImg = lstCBRPressNGoIcons.Images[nSelItemIndex];
				lstCBRPressNGoIcons.Images[nSelItemIndex] = lstCBRPressNGoIcons.Images[nSelItemIndex - 1];
				lstCBRPressNGoIcons.Images[nSelItemIndex - 1] = tmpImg;
			}
			else
			{
				nCatRecipesPageIndex = nNewPageIndex / 6;
				vUpdateViewCBRPressNGoRecipes();
			}

			nSelItemIndex = nNewPageIndex % 6;
			lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Selected = true;
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			int swItemIndex;
			int nSelItemIndex;
			int nNewPageIndex;
			Image tmpImg = null;
			string tmpText = null;

			if (lstViewCBRPressNGoRecipes.SelectedItems.Count <= 0)
			{
				return;
			}

			swItemIndex = lstViewCBRPressNGoRecipes.SelectedItems[0].Index + nCatRecipesPageIndex * 6;
			nSelItemIndex = lstViewCBRPressNGoRecipes.SelectedItems[0].Index;
			
			int nTmp;
			int nItemsCount = swItemsCount(arswCBRPressNGo);
			// The last entry cannot move down; its index is the count minus one.
			if (swItemIndex >= nItemsCount - 1)
			{
				return;
			}

			nTmp = arswCBRPressNGo[swItemIndex];
			arswCBRPressNGo[swItemIndex] = arswCBRPressNGo[swItemIndex + 1];
			arswCBRPressNGo[swItemIndex + 1] = (short)nTmp;
			nNewPageIndex = swItemIndex + 1;

			// Remainder 0 means the item crossed into the next page. For example, position 5
			// becomes 6, so page 1 is rebuilt and row 0 selected.
			if ((nNewPageIndex % 6) != 0)
			{
				tmpText = lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Text;
				lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Text = lstViewCBRPressNGoRecipes.Items[nSelItemIndex + 1].Text;
				lstViewCBRPressNGoRecipes.Items[nSelItemIndex + 1].Text = tmpText;
				tmpImg = lstCBRPressNGoIcons.Images[nSelItemIndex];
				lstCBRPressNGoIcons.Images[nSelItemIndex] = lstCBRPressNGoIcons.Images[nSelItemIndex + 1];
				lstCBRPressNGoIcons.Images[nSelItemIndex + 1] = tmpImg;
			}
			else
			{
				nCatRecipesPageIndex = nNewPageIndex / 6;
				vUpdateViewCBRPressNGoRecipes();
			}

			nSelItemIndex = nNewPageIndex % 6;
			lstViewCBRPressNGoRecipes.Items[nSelItemIndex].Selected = true;

		}

		private void lstViewAppRecipes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A repository selection allows only Add; with no selection every action button is
			// off.
			if (lstViewAppRecipes.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = true;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			}
		}

		private void lstViewCBRPressNGoRecipes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A Press&Go selection allows Remove and both moves but not Add.
			if (lstViewCBRPressNGoRecipes.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = true;
				btnMoveUp.Enabled = true;
				btnMoveDown.Enabled = true;
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnMoveUp.Enabled = false;
				btnMoveDown.Enabled = false;
			}
		}

		private void lstViewAppRecipes_Enter(object sender, System.EventArgs e)
		{
			// Entering one list clears the other's selection, so at most one list has a selected
			// row and the buttons follow the focused list.
			if (lstViewCBRPressNGoRecipes.SelectedItems.Count > 0)
			{
				lstViewCBRPressNGoRecipes.SelectedItems[0].Selected = false;
			}
		}

		private void lstViewCBRPressNGoRecipes_Enter(object sender, System.EventArgs e)
		{
			if (lstViewAppRecipes.SelectedItems.Count > 0)
			{
				lstViewAppRecipes.SelectedItems[0].Selected = false;
			}
		}

		private void btnCatPageDown_Click(object sender, System.EventArgs e)
		{
			int nItemsCount = swItemsCount(arswCBRPressNGo);
			// Moves on only if the next page has an entry. For example, with 12 entries on page 1,
			// 12 < 12 is false, so the page stays.
			if ((nCatRecipesPageIndex + 1)  * 6 < nItemsCount)
			{
				nCatRecipesPageIndex++;
				vUpdateViewCBRPressNGoRecipes();
			}	
		}

		private void btnCatPageUp_Click(object sender, System.EventArgs e)
		{
			// Page 0 is the lower bound; nothing is redrawn there.
			if (nCatRecipesPageIndex != 0)
			{
				nCatRecipesPageIndex--;
				vUpdateViewCBRPressNGoRecipes();
			}
		}

		private void btnRepoPageDown_Click(object sender, System.EventArgs e)
		{
			// Same rule as the Press&Go paging, bounded by the repository's recipe count.
			if ((nRepoRecipesPageIndex + 1) * 6 < clsCBRMembersCount.NumRecipes)
			{
				nRepoRecipesPageIndex++;
				vUpdateViewCBRRecipes();
			}
		}

		private void btnRepoPageUp_Click(object sender, System.EventArgs e)
		{
			if (nRepoRecipesPageIndex != 0)
			{
				nRepoRecipesPageIndex--;
				vUpdateViewCBRRecipes();
			}
		}

		#endregion

		#region Screen res adaptation

		private void vUiDpiScale()
		{
			//resize UI for low or high resolution
			float ratioH = Module1.fGetHorizontalScale();
			// Each size and location is multiplied by these ratios and cast to int, which
			// truncates. For example, 52 * 1.25 = 65, while 65 * 1.25 = 81.25 gives 81.
			float ratioV = Module1.fGetVerticalScale();

			Size imgSize = new Size();
			// Both structs are reused for every control, and each field is overwritten before use.
			Point point = new Point();

			//set the size
			this.Size = new Size((int) (this.Size.Width * ratioH), 
				(int) (this.Size.Height * ratioV));
			
			//Update Controls		
			//ADD button
			btnAdd.Size = new Size((int) (btnAdd.Size.Width * ratioH), 
				(int) (btnAdd.Size.Height * ratioV));
			// The background image is resized by the same ratios so it keeps its proportion to the
			// resized button.
			imgSize.Width = (int) (btnAdd.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnAdd.BackgroundImage.Height * ratioV);
			btnAdd.BackgroundImage = Module1.imgResizeImage(btnAdd.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnAdd.Location.X * ratioH);
			point.Y = (int) (btnAdd.Location.Y * ratioV);
			btnAdd.Location = point;
			
			//Cancel button
			btnCancel.Size = new Size((int) (btnCancel.Size.Width * ratioH), 
				(int) (btnCancel.Size.Height * ratioV));
			imgSize.Width = (int) (btnCancel.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnCancel.BackgroundImage.Height * ratioV);
			btnCancel.BackgroundImage = Module1.imgResizeImage(btnCancel.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnCancel.Location.X * ratioH);
			point.Y = (int) (btnCancel.Location.Y * ratioV);
			btnCancel.Location = point;

			//CatDown button
			btnCatPageDown.Size = new Size((int) (btnCatPageDown.Size.Width * ratioH), 
				(int) (btnCatPageDown.Size.Height * ratioV));
			imgSize.Width = (int) (btnCatPageDown.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnCatPageDown.BackgroundImage.Height * ratioV);
			btnCatPageDown.BackgroundImage = Module1.imgResizeImage(btnCatPageDown.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnCatPageDown.Location.X * ratioH);
			point.Y = (int) (btnCatPageDown.Location.Y * ratioV);
			btnCatPageDown.Location = point;

			//CatUp button
			btnCatPageUp.Size = new Size((int) (btnCatPageUp.Size.Width * ratioH), 
				(int) (btnCatPageUp.Size.Height * ratioV));
			imgSize.Width = (int) (btnCatPageUp.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnCatPageUp.BackgroundImage.Height * ratioV);
			btnCatPageUp.BackgroundImage = Module1.imgResizeImage(btnCatPageUp.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnCatPageUp.Location.X * ratioH);
			point.Y = (int) (btnCatPageUp.Location.Y * ratioV);
			btnCatPageUp.Location = point;

			//MoveDown
			btnMoveDown.Size = new Size((int) (btnMoveDown.Size.Width * ratioH), 
				(int) (btnMoveDown.Size.Height * ratioV));
			imgSize.Width = (int) (btnMoveDown.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnMoveDown.BackgroundImage.Height * ratioV);
			btnMoveDown.BackgroundImage = Module1.imgResizeImage(btnMoveDown.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnMoveDown.Location.X * ratioH);
			point.Y = (int) (btnMoveDown.Location.Y * ratioV);
			btnMoveDown.Location = point;

			//MoveUp button
			btnMoveUp.Size = new Size((int) (btnMoveUp.Size.Width * ratioH), 
				(int) (btnMoveUp.Size.Height * ratioV));
			imgSize.Width = (int) (btnMoveUp.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnMoveUp.BackgroundImage.Height * ratioV);
			btnMoveUp.BackgroundImage = Module1.imgResizeImage(btnMoveUp.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnMoveUp.Location.X * ratioH);
			point.Y = (int) (btnMoveUp.Location.Y * ratioV);
			btnMoveUp.Location = point;

			//Remove button
			btnRemove.Size = new Size((int) (btnRemove.Size.Width * ratioH), 
				(int) (btnRemove.Size.Height * ratioV));
			imgSize.Width = (int) (btnRemove.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnRemove.BackgroundImage.Height * ratioV);
			btnRemove.BackgroundImage = Module1.imgResizeImage(btnRemove.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnRemove.Location.X * ratioH);
			point.Y = (int) (btnRemove.Location.Y * ratioV);
			btnRemove.Location = point;

			//RepoDwn button
			btnRepoPageDown.Size = new Size((int) (btnRepoPageDown.Size.Width * ratioH), 
				(int) (btnRepoPageDown.Size.Height * ratioV));
			imgSize.Width = (int) (btnRepoPageDown.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnRepoPageDown.BackgroundImage.Height * ratioV);
			btnRepoPageDown.BackgroundImage = Module1.imgResizeImage(btnRepoPageDown.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnRepoPageDown.Location.X * ratioH);
			point.Y = (int) (btnRepoPageDown.Location.Y * ratioV);
			btnRepoPageDown.Location = point;

			//RepoUp button
			btnRepoPageUp.Size = new Size((int) (btnRepoPageUp.Size.Width * ratioH), 
				(int) (btnRepoPageUp.Size.Height * ratioV));
			imgSize.Width = (int) (btnRepoPageUp.BackgroundImage.Width * ratioH);
			imgSize.Height = (int) (btnRepoPageUp.BackgroundImage.Height * ratioV);
			btnRepoPageUp.BackgroundImage = Module1.imgResizeImage(btnRepoPageUp.BackgroundImage, imgSize.Width, imgSize.Height);
			point.X = (int) (btnRepoPageUp.Location.X * ratioH);
			point.Y = (int) (btnRepoPageUp.Location.Y * ratioV);
			btnRepoPageUp.Location = point;

			//lstViewAppRecipes
			lstViewAppRecipes.Size = new Size((int) (lstViewAppRecipes.Size.Width * ratioH), 
				(int) (lstViewAppRecipes.Size.Height * ratioV));
			// The single column width is scaled with the list so rows still span its full width.
			lstViewAppRecipes.Columns[0].Width = (int)(lstViewAppRecipes.Columns[0].Width * ratioH);
			point.X = (int) (lstViewAppRecipes.Location.X * ratioH);
			point.Y = (int) (lstViewAppRecipes.Location.Y * ratioV);
			lstViewAppRecipes.Location = point;

			//lstViewCBRPressNGoRecipes
			lstViewCBRPressNGoRecipes.Size = new Size((int) (lstViewCBRPressNGoRecipes.Size.Width * ratioH), 
				(int) (lstViewCBRPressNGoRecipes.Size.Height * ratioV));
			lstViewCBRPressNGoRecipes.Columns[0].Width = (int)(lstViewCBRPressNGoRecipes.Columns[0].Width * ratioH);
			point.X = (int) (lstViewCBRPressNGoRecipes.Location.X * ratioH);
			point.Y = (int) (lstViewCBRPressNGoRecipes.Location.Y * ratioV);
			lstViewCBRPressNGoRecipes.Location = point;

			//tabPressNGo
			tabPressNGo.Size = new Size((int) (tabPressNGo.Size.Width * ratioH), 
				(int) (tabPressNGo.Size.Height * ratioV));
			// Tab header size is scaled too, so the larger tab icons still fit.
			tabPressNGo.ItemSize = new Size((int) (tabPressNGo.ItemSize.Width * ratioH), 
				(int) (tabPressNGo.ItemSize.Height * ratioV));
			point.X = (int) (tabPressNGo.Location.X * ratioH);
			point.Y = (int) (tabPressNGo.Location.Y * ratioV);
			tabPressNGo.Location = point;

			//tabRepository
			tabRepository.Size = new Size((int) (tabRepository.Size.Width * ratioH), 
				(int) (tabRepository.Size.Height * ratioV));
			tabRepository.ItemSize = new Size((int) (tabRepository.ItemSize.Width * ratioH), 
				(int) (tabRepository.ItemSize.Height * ratioV));
			point.X = (int) (tabRepository.Location.X * ratioH);
			point.Y = (int) (tabRepository.Location.Y * ratioV);
			tabRepository.Location = point;

			//ImageList
			//lstAppRecipesIcons
			lstAppRecipesIcons.ImageSize = new Size((int) (lstAppRecipesIcons.ImageSize.Width * ratioH), 
				(int) (lstAppRecipesIcons.ImageSize.Height * ratioV));

			//lstCBRPressNGoIcons
			lstCBRPressNGoIcons.ImageSize = new Size((int) (lstCBRPressNGoIcons.ImageSize.Width * ratioH), 
				(int) (lstCBRPressNGoIcons.ImageSize.Height * ratioV));

			//lstTabPageIcons
			lstTabPageIcons.ImageSize = new Size((int) (lstTabPageIcons.ImageSize.Width * ratioH), 
				(int) (lstTabPageIcons.ImageSize.Height * ratioV));
			// lstTabPageIcons starts empty. It is filled from the buffered source images, resized
			// to its new ImageSize and kept in order: index 0 is the Press&Go image and index 1
			// the recipes image.
			for (int counter = 0; counter < lstTabPageIconsBuff.Images.Count; counter++)
			{
				lstTabPageIcons.Images.Add(Module1.imgResizeImage(lstTabPageIconsBuff.Images[counter], 
					lstTabPageIcons.ImageSize.Width, 
					lstTabPageIcons.ImageSize.Height));
			}
			// Image indexes are set again after the list is filled, so each tab shows its icon
			// from the rebuilt list.
			tabPressNGo.TabPages[0].ImageIndex = 0;
			tabRepository.TabPages[0].ImageIndex = 1;
		}
		#endregion
	}
}
