/*
 * Shows the sub-categories of one super category as owner-drawn tiles and lets the user add, edit,
 * delete and reorder them, or double-click a tile to open its recipe list. The super category's
 * RecipesIndex holds up to eight indexes into the shared category array, and tile position i maps
 * to RecipesIndex[i]. vUpdateViewSubCategories rebuilds the tiles, icons and labels from that
 * mapping after each add, edit, delete and move. Adding and editing hand a category slot to
 * MC_frmEditCategory, and deleting compacts the shared array and renumbers stored indexes above
 * the removed one. The constructor stores the passed arrays before vInitialization runs, since
 * that call ends by building the tiles from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
    /// <summary>
    /// Nested dialogs opened from here receive the same shared arrays, so their edits also land in
    /// the caller's data.
    /// </summary>
    public class MC_frmEditSubCategories 
        : Form
    {
        /// <summary>
        /// The move buttons start disabled and are enabled only by
        /// lstViewCBRCategories_SelectedIndexChanged while a tile is selected.
        /// </summary>
        private Button btnMoveUp;
        private Button btnMoveDown;
        private TabControl tabSuperCategory;
        private TabPage tabCBRCategories;
        private Button btnCBRDeleteCategory;
        private Button btnCBREditCategory;
        private Button btnCBRNewCategory;
        /// <summary>
        /// Owner-drawn tile list whose DisplayText array, indexed by tile position, supplies the
        /// labels that vDrawListItems paints.
        /// </summary>
        private ListViewNF lstViewCBRCategories;
        /// <summary>
        /// Rebuilt on each refresh with one merged icon per tile, added in tile order, so an item's
        /// ImageIndex equals its position.
        /// </summary>
        private ImageList lstCBRCategoriesIcons;
        private ImageList lstTapPagesIcons;
        /// <summary>
        /// Buffer list loaded from resources; vInitialization copies its image 0 into the 60x60
        /// lstTapPagesIcons.
        /// </summary>
        private ImageList lstTapPagesIconsBuff;
        /// <summary>
        /// Buffer list loaded from resources; vInitialization copies its image 0 into the 53x53
        /// lstAppIcons.
        /// </summary>
        private ImageList lstAppIconsBuff;
        private ImageList lstAppIcons;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;

        // Object variables
        string szLanguage;
        /// <summary>
        /// Executable folder with a trailing backslash, passed to Module1.szGetMessageText for each
        /// localized message lookup.
        /// </summary>
        string szApplicationPath;
        /// <summary>
        /// The super category whose RecipesIndex slots and ItemsCounts this dialog edits; the
        /// delete code sets freed trailing slots to -1.
        /// </summary>
        MC_CATEGORY clsSuperCategory;
        MC_OVEN_CONFIGURATION clsOven;
        /// <summary>
        /// NumCategories is the count of used slots at the front of arclsCBRCategories, and a new
        /// category goes in at that index.
        /// </summary>
        MC_MENU_COUNT clsCBRMembersCount;
        /// <summary>
        /// Shared category repository of 72 slots, indexed by the values stored in RecipesIndex.
        /// </summary>
        MC_CATEGORY[] arclsCBRCategories;
        MC_RECIPE[] arclsCBRRecipes;
        /// <summary>
        /// Not used here except to pass on to the recipe list dialog.
        /// </summary>
        short[] arswRecipeOrder;
        /// <summary>
        /// Category icons, picked by each category's IconIndex.
        /// </summary>
        Bitmap[] arimgCBRIcons;
        /// <summary>
        /// Eight stored category indexes that vDeleteSubCategory renumbers when a category is
        /// removed.
        /// </summary>
        short[] arswMainGroupOrder;

        /// <summary>
        /// All arrays and objects are kept by reference. This dialog edits them in place, and the
        /// caller sees every change whatever the dialog result.
        /// </summary>
        public MC_frmEditSubCategories(string szViewLanguage, MC_CATEGORY _clsCategory, MC_OVEN_CONFIGURATION _clsOven, MC_MENU_COUNT _clsCBRMembersCount, MC_RECIPE[] _arclsCBRRecipes, short[] _arswRecipeOrder, MC_CATEGORY[] _arclsCBRCategories, Bitmap[] _arimgCBRIcons, short[] _arswMainGroupOrder)
        {
            // Runs first so the controls exist before vInitialization configures them.
            InitializeComponent();

            // Store the passed objects
            szLanguage = szViewLanguage;
            clsSuperCategory = _clsCategory;
            clsOven = _clsOven;
            clsCBRMembersCount = _clsCBRMembersCount;
            arclsCBRRecipes = _arclsCBRRecipes;
            arswRecipeOrder = _arswRecipeOrder;
            arclsCBRCategories = _arclsCBRCategories;
            arimgCBRIcons = _arimgCBRIcons;
            arswMainGroupOrder = _arswMainGroupOrder;

            // Runs last because it builds the tiles from the fields stored above.
            vInitialization();
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, wires the click, draw, double-click and selection
        /// handlers, and loads the button images and the two buffer image lists from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditSubCategories));
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.tabSuperCategory = new System.Windows.Forms.TabControl();
            this.tabCBRCategories = new System.Windows.Forms.TabPage();
            this.btnCBRDeleteCategory = new System.Windows.Forms.Button();
            this.btnCBREditCategory = new System.Windows.Forms.Button();
            this.btnCBRNewCategory = new System.Windows.Forms.Button();
            this.lstViewCBRCategories = new MenuConnect.ListViewNF();
            this.lstCBRCategoriesIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstTapPagesIcons = new System.Windows.Forms.ImageList(this.components);
            this.lstTapPagesIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.lstAppIcons = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabSuperCategory.SuspendLayout();
            this.tabCBRCategories.SuspendLayout();
            this.SuspendLayout();
            //
            //btnMoveUp
            //
            this.btnMoveUp.BackColor = System.Drawing.Color.White;
            this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnMoveUp.BackgroundImage"));
            this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(12, 82);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(52, 73);
            this.btnMoveUp.TabIndex = 7;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            //
            //btnMoveDown
            //
            this.btnMoveDown.BackColor = System.Drawing.Color.White;
            this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnMoveDown.BackgroundImage"));
            this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMoveDown.Location = new System.Drawing.Point(12, 210);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(52, 73);
            this.btnMoveDown.TabIndex = 8;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            //
            //tabSuperCategory
            //
            this.tabSuperCategory.Controls.Add(this.tabCBRCategories);
            this.tabSuperCategory.ImageList = this.lstTapPagesIcons;
            this.tabSuperCategory.ItemSize = new System.Drawing.Size(20, 60);
            this.tabSuperCategory.Location = new System.Drawing.Point(70, 12);
            this.tabSuperCategory.Multiline = true;
            this.tabSuperCategory.Name = "tabSuperCategory";
            this.tabSuperCategory.SelectedIndex = 0;
            this.tabSuperCategory.Size = new System.Drawing.Size(414, 332);
            this.tabSuperCategory.TabIndex = 0;
            this.tabSuperCategory.TabStop = false;
            //
            //tabCBRCategories
            //
            this.tabCBRCategories.BackColor = System.Drawing.Color.White;
            this.tabCBRCategories.Controls.Add(this.btnCBRDeleteCategory);
            this.tabCBRCategories.Controls.Add(this.btnCBREditCategory);
            this.tabCBRCategories.Controls.Add(this.btnCBRNewCategory);
            this.tabCBRCategories.Controls.Add(this.lstViewCBRCategories);
            this.tabCBRCategories.ImageIndex = 0;
            this.tabCBRCategories.Location = new System.Drawing.Point(4, 64);
            this.tabCBRCategories.Name = "tabCBRCategories";
            this.tabCBRCategories.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBRCategories.Size = new System.Drawing.Size(406, 264);
            this.tabCBRCategories.TabIndex = 2;
            //
            //btnCBRDeleteCategory
            //
            this.btnCBRDeleteCategory.BackColor = System.Drawing.Color.White;
            this.btnCBRDeleteCategory.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnCBRDeleteCategory.BackgroundImage"));
            this.btnCBRDeleteCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRDeleteCategory.Enabled = false;
            this.btnCBRDeleteCategory.Location = new System.Drawing.Point(160, 213);
            this.btnCBRDeleteCategory.Name = "btnCBRDeleteCategory";
            this.btnCBRDeleteCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBRDeleteCategory.TabIndex = 3;
            this.btnCBRDeleteCategory.UseVisualStyleBackColor = false;
            this.btnCBRDeleteCategory.Click += new System.EventHandler(this.btnCBRDeleteCategory_Click);
            //
            //btnCBREditCategory
            //
            this.btnCBREditCategory.BackColor = System.Drawing.Color.White;
            this.btnCBREditCategory.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnCBREditCategory.BackgroundImage"));
            this.btnCBREditCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBREditCategory.Enabled = false;
            this.btnCBREditCategory.Location = new System.Drawing.Point(8, 213);
            this.btnCBREditCategory.Name = "btnCBREditCategory";
            this.btnCBREditCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBREditCategory.TabIndex = 1;
            this.btnCBREditCategory.UseVisualStyleBackColor = false;
            this.btnCBREditCategory.Click += new System.EventHandler(this.btnCBREditCategory_Click);
            //
            //btnCBRNewCategory
            //
            this.btnCBRNewCategory.BackColor = System.Drawing.Color.White;
            this.btnCBRNewCategory.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnCBRNewCategory.BackgroundImage"));
            this.btnCBRNewCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCBRNewCategory.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCBRNewCategory.Location = new System.Drawing.Point(84, 213);
            this.btnCBRNewCategory.Name = "btnCBRNewCategory";
            this.btnCBRNewCategory.Size = new System.Drawing.Size(70, 45);
            this.btnCBRNewCategory.TabIndex = 2;
            this.btnCBRNewCategory.UseVisualStyleBackColor = false;
            this.btnCBRNewCategory.Click += new System.EventHandler(this.btnCBRNewCategory_Click);
            //
            //lstViewCBRCategories
            //
            this.lstViewCBRCategories.AllowDrop = true;
            this.lstViewCBRCategories.BackColor = System.Drawing.SystemColors.Window;
            this.lstViewCBRCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstViewCBRCategories.Font = new System.Drawing.Font("Tahoma", 8);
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
            this.lstViewCBRCategories.Size = new System.Drawing.Size(388, 201);
            this.lstViewCBRCategories.TabIndex = 0;
            this.lstViewCBRCategories.TileSize = new System.Drawing.Size(94, 94);
            this.lstViewCBRCategories.UseCompatibleStateImageBehavior = false;
            this.lstViewCBRCategories.View = System.Windows.Forms.View.Tile;
            this.lstViewCBRCategories.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstViewCBRCategories_MouseDoubleClick);
            this.lstViewCBRCategories.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstViewCBRCategories_DrawItem);
            this.lstViewCBRCategories.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRCategories_SelectedIndexChanged);
            //
            //lstCBRCategoriesIcons
            //
            this.lstCBRCategoriesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstCBRCategoriesIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstCBRCategoriesIcons.TransparentColor = System.Drawing.Color.Transparent;
            //
            //lstTapPagesIcons
            //
            this.lstTapPagesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstTapPagesIcons.ImageSize = new System.Drawing.Size(60, 60);
            this.lstTapPagesIcons.TransparentColor = System.Drawing.Color.Transparent;
            //
            //lstTapPagesIconsBuff
            //
            this.lstTapPagesIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("lstTapPagesIconsBuff.ImageStream"));
            this.lstTapPagesIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstTapPagesIconsBuff.Images.SetKeyName(0, "Groups.png");
            //
            //lstAppIconsBuff
            //
            this.lstAppIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)resources.GetObject("lstAppIconsBuff.ImageStream"));
            this.lstAppIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstAppIconsBuff.Images.SetKeyName(0, "BlankMenuButton.bmp");
            //
            //lstAppIcons
            //
            this.lstAppIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.lstAppIcons.ImageSize = new System.Drawing.Size(53, 53);
            this.lstAppIcons.TransparentColor = System.Drawing.Color.Transparent;
            //
            //btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)resources.GetObject("btnCancel.BackgroundImage"));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 42);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //MC_frmEditSubCategories
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 404);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabSuperCategory);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmEditSubCategories";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MC_frmEditSubCategories";
            this.tabSuperCategory.ResumeLayout(false);
            this.tabCBRCategories.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Computes the message-lookup folder, applies fallback colours, attaches the tab image and
        /// the blank button background, and fills the tiles.
        /// </summary>
        private void vInitialization()
        {
            this.szApplicationPath = Application.ExecutablePath;

            // Example: for a path such as C:\App\Menu.exe, LastIndexOf returns 6 and Remove(7)
            // leaves C:\App\.
            int nPosition = 0;
            this.szApplicationPath = Application.ExecutablePath;
            //Fetch only the installation folder only
            nPosition = this.szApplicationPath.LastIndexOf('\\');
            // Keeps the trailing backslash, so the result is the folder path ending in a
            // separator. Message texts are looked up from there.
            this.szApplicationPath = this.szApplicationPath.Remove(nPosition + 1);


            // Without visual styles the white backgrounds are replaced with the system control
            // colour.
            if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
            {
                this.BackColor = SystemColors.Control;
                this.btnCBRDeleteCategory.BackColor = SystemColors.Control;
                this.btnCBREditCategory.BackColor = SystemColors.Control;
                this.btnCBRNewCategory.BackColor = SystemColors.Control;
                this.btnMoveDown.BackColor = SystemColors.Control;
                this.btnMoveUp.BackColor = SystemColors.Control;
                this.tabCBRCategories.BackColor = SystemColors.Control;
                this.tabSuperCategory.BackColor = SystemColors.Control;
            }

            // The page is removed and added again so that the tab image from lstTapPagesIcons
            // applies at index 0.
            this.tabSuperCategory.TabPages.Clear();
            this.tabSuperCategory.TabPages.Add(this.tabCBRCategories);

            // Adding the buffered image to the 60x60 list makes the tab show it at that size.
            this.lstTapPagesIcons.Images.Add(this.lstTapPagesIconsBuff.Images[0]);
            this.tabSuperCategory.TabPages[0].ImageIndex = 0;

            // lstAppIcons[0] is the blank button background used by every tile icon.
            this.lstAppIcons.Images.Add(this.lstAppIconsBuff.Images[0]);
            // The title is fixed English text and is not looked up by language.
            this.Text = "Sub Categories List";

            this.vUpdateViewSubCategories();
        }

        /// <summary>
        /// Paints one tile: the icon near the top and up to two lines of centred text below, both
        /// offset from the item bounds and scaled by Module1's factors.
        /// </summary>
        private void vDrawListItems(DrawListViewItemEventArgs clsEventArgs, ListViewNF clsListView)
        {
            Graphics clsGraphics = null;
            StringFormat clsStringCenterFormat = null;
            Color clrItemColor = default(Color);
            string szDisplayText = null;
            Bitmap imgItemImage = null;
            Bitmap imgItemPaintImage = null;
            Size szCellSize = default(Size);
            Size szImageSize = default(Size);
            SizeF szTextSize = default(SizeF);
            PointF ptTextLocation = default(PointF);
            PointF ptImageLocation =default(PointF);
            clsGraphics=clsEventArgs.Graphics;
            clsStringCenterFormat = new StringFormat();
            // The label and the image are both looked up by tile position, relying on the order
            // set by vUpdateViewSubCategories.
            szDisplayText=clsListView.DisplayText[clsEventArgs.ItemIndex];
            imgItemImage = (Bitmap)clsListView.LargeImageList.Images[clsEventArgs.Item.ImageIndex];
            clsStringCenterFormat.Alignment = StringAlignment.Center;

            szCellSize = clsListView.TileSize;
            // Text area is limited to the tile width and two lines of font height plus a small
            // margin, so long names wrap to at most two lines.
            SizeF szSizeTmp=new SizeF(szCellSize.Width,(float)(clsListView.Font.GetHeight(clsGraphics)*2.0+1.5));
            // The measured size is used only to size the highlight band behind selected text.
            szTextSize = clsGraphics.MeasureString(szDisplayText,clsListView.Font, szSizeTmp, clsStringCenterFormat);
            // Offsets are in unscaled pixels within one 94x94 tile. The text X of 46.5 is the tile
            // centre, used with centred alignment.
            ptTextLocation = new PointF((float)(46.5 * Module1.fGetHorizontalScale()), (float)(65 * Module1.fGetVerticalScale()));
            // Example at scale 1: the icon sits 19 px in and 6 px down, so a 53 px icon spans 19
            // to 72 across the 94 px tile, and the text starts at 65 px down.
            ptImageLocation = new PointF((float)(19 * Module1.fGetHorizontalScale()), (float)(6 * Module1.fGetVerticalScale()));
            // A selected item is drawn with each pixel averaged with gray and a caption-coloured
            // band behind its text.
            if (clsEventArgs.Item.Selected)
            {
                // The shaded copy has the image list size (53x53), and the loop reads
                // imgItemImage's own size, so both must match.
                imgItemPaintImage = new Bitmap(clsListView.LargeImageList.ImageSize.Width, clsListView.LargeImageList.ImageSize.Height);
                for (int nColInd = 0; nColInd < imgItemImage.Width; nColInd++)
                {
                    for (int nRowInd = 0; nRowInd < imgItemImage.Height; nRowInd++)
                    {
                        // Each channel is averaged with gray's 128 by integer division, so a red
                        // of 255 becomes (255+128)/2 = 191, and the three-argument FromArgb makes
                        // the result opaque.
                        clrItemColor = Color.FromArgb((imgItemImage.GetPixel(nColInd, nRowInd).R + Color.Gray.R) / 2, (imgItemImage.GetPixel(nColInd, nRowInd).G + Color.Gray.G) / 2, (imgItemImage.GetPixel(nColInd, nRowInd).B + Color.Gray.B) / 2);
                        imgItemPaintImage.SetPixel(nColInd, nRowInd, clrItemColor);
                    }

                }
                clsGraphics.DrawImage(imgItemPaintImage, (float)(clsEventArgs.Bounds.X + ptImageLocation.X), (float)(clsEventArgs.Bounds.Y + ptImageLocation.Y));
                clrItemColor = SystemColors.ActiveCaptionText;
                // The band is centred on the text X by subtracting half the measured width,
                // matching the centred DrawString below.
                clsGraphics.FillRectangle( new SolidBrush(SystemColors.ActiveCaption), (float)(clsEventArgs.Bounds.X + ptTextLocation.X - szTextSize.Width / 2), (float)(clsEventArgs.Bounds.Y + ptTextLocation.Y), szTextSize.Width, szTextSize.Height);
            }
            else
            {
                clsGraphics.DrawImage(imgItemImage, (float)(clsEventArgs.Bounds.X + ptImageLocation.X), (float)(clsEventArgs.Bounds.Y + ptImageLocation.Y));
                clrItemColor = clsListView.ForeColor;
            }
            // Shared by both states; the colour chosen above gives caption text colour when
            // selected and the list's ForeColor otherwise.
            clsGraphics.DrawString(szDisplayText, clsListView.Font, new SolidBrush(clrItemColor), (float)(clsEventArgs.Bounds.X + ptTextLocation.X), (float)(clsEventArgs.Bounds.Y + ptTextLocation.Y), clsStringCenterFormat);
        }

        /// <summary>
        /// Deletes the selected sub-category after confirmation, removing it from the super
        /// category and from the shared array while renumbering the stored indexes that point past
        /// it.
        /// </summary>
        private void vDeleteSubCategory()
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int n = 0;
            int m = 0;
            string szMsgTxt = null;
            string szTitleTxt = null;
            // With no selection there is nothing to delete and no prompt is shown.
            if ((lstViewCBRCategories.SelectedItems.Count <= 0))
            {
                return;
            }
            // A null lookup falls back to built-in English text; each message in this dialog uses
            // the same pattern.
            szMsgTxt = Module1.szGetMessageText("MSG_DELETE_CAT", szLanguage, szApplicationPath);
            if ((szMsgTxt == null)) 
            {
                szMsgTxt = "Are you sure you want to delete Category?";
            }

            szTitleTxt = Module1.szGetMessageText("MSG_DELETE", szLanguage, szApplicationPath);
            if ((szTitleTxt == null))
            {
                szTitleTxt = "Delete...";
            }

            // Only an explicit No stops the delete; Yes is the default button.
            if (MessageBox.Show(szMsgTxt, szTitleTxt, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
            // Tile position equals slot in RecipesIndex (vUpdateViewSubCategories adds tiles in
            // that order), so j is the global index into arclsCBRCategories of the picked
            // sub-category.
            j = clsSuperCategory.RecipesIndex[lstViewCBRCategories.SelectedItems[0].Index];
            if (arclsCBRCategories[j] is IDisposable)
            {
                ((IDisposable)arclsCBRCategories[j]).Dispose();
            }
            arclsCBRCategories[j] = null;
            // Removes every occurrence of j from the eight slots by shifting later slots left one
            // place and writing -1 into the last slot, keeping the used slots packed at the front.
            for (i=0; i < 8; i++)
            {
                // Example: slots {4,9,2,-1,-1,-1,-1,-1} with j = 9 become {4,2,-1,-1,-1,-1,-1,-1}.
                if ((j == clsSuperCategory.RecipesIndex[i]))
                {
                    for (k=i; k < 7; k++)
                    {
                        clsSuperCategory.RecipesIndex[k] = clsSuperCategory.RecipesIndex[k + 1];
                    }
                    // After the shift loop k is 7, so the last slot is cleared.
                    clsSuperCategory.RecipesIndex[k] = -1;
                }
            }
            clsSuperCategory.ItemsCounts = (short)(clsSuperCategory.ItemsCounts-1);

            // The null left at j is compacted away below, so every stored category index above j
            // drops by one. Example: deleting index 5 turns a stored 9 into 8 and leaves 3
            // unchanged.
            for (i=0; i < 8; i++)
            {
                if (arswMainGroupOrder[i] > j)
                {
                    arswMainGroupOrder[i] = (short)(arswMainGroupOrder[i]-1);
                }
            }
            // Every super group among the 72 slots holds RecipesIndex entries into the same array,
            // including this dialog's super category, so all of them are renumbered, not only the
            // current one.
            for (n=0; n < 72; n++)
            {
                // Empty slots are skipped, and only super groups have RecipesIndex values
                // renumbered.
                if (((arclsCBRCategories[n] != null)) && arclsCBRCategories[n].isSuperGroup)
                {
                    for (m=0; m < 8; m++)
                    {
                        if (arclsCBRCategories[n].RecipesIndex[m] > j)
                        {
                            arclsCBRCategories[n].RecipesIndex[m] = (short)(arclsCBRCategories[n].RecipesIndex[m]-1);
                        }
                    }
                }
            }
            // Removes null slots by shifting the tail left and shrinking NumCategories. Setting i
            // to -1 restarts the scan at 0 after each removal, so a null moved into slot i is not
            // skipped. The index shift above assumes exactly one slot, j, is null.
            for (i=0; i < clsCBRMembersCount.NumCategories; i++)
            {
                // Example with NumCategories 6 and slot 2 empty: slots 3 to 5 move to 2 to 4, slot
                // 5 is cleared and the count becomes 5.
                if (arclsCBRCategories[i] == null)
                {
                    // j is reused as a loop counter here; its category index is no longer needed.
                    for (j=i; j < clsCBRMembersCount.NumCategories-1; j++)
                    {
                        arclsCBRCategories[j] = arclsCBRCategories[j+1];
                    }
                    arclsCBRCategories[clsCBRMembersCount.NumCategories-1] = null;
                    clsCBRMembersCount.NumCategories = (sbyte)(clsCBRMembersCount.NumCategories-1);
                    i = -1;
                }
            }
            // Rebuilding the tiles also disables the buttons, because the selection is lost.
            vUpdateViewSubCategories();
        }

        /// <summary>
        /// Creates a category in the next free repository slot and, if the edit dialog returns OK,
        /// appends its index to the super category and rebuilds the tiles.
        /// </summary>
        private void vNewSubCategory()
        {
            string szMsgTxt = null;
            int i,j;
            MC_frmEditCategory frmEditCategory = null;
            // Two limits apply: at most 72 categories in the whole repository and at most 8 per
            // super category. Both show the same message.
            if ((clsCBRMembersCount.NumCategories >= 72))
            {
                szMsgTxt = Module1.szGetMessageText("MSG_CAT_REPO_FULL", szLanguage, szApplicationPath);
                if ((szMsgTxt == null))
                {
                    szMsgTxt = "Categories repository is full";
                }
                MessageBox.Show(szMsgTxt);
            }
            else {
                if ((clsSuperCategory.ItemsCounts >= 8))
                {
                    szMsgTxt = Module1.szGetMessageText("MSG_CAT_REPO_FULL", szLanguage, szApplicationPath);
                    if ((szMsgTxt == null))
                    {
                        szMsgTxt = "Categories repository is full";
                    }
                    MessageBox.Show(szMsgTxt);
                }
                else {
                    // i is the next free RecipesIndex slot, since used slots are kept packed at
                    // the front.
                    i = clsSuperCategory.ItemsCounts;
                    j = clsCBRMembersCount.NumCategories;
                    // A new category takes the first free slot at the end of the repository.
                    // NumCategories and RecipesIndex change only after OK, so on cancel the slot
                    // is nulled again and nothing else has to be undone.
                    arclsCBRCategories[j] = new MC_CATEGORY();
                    arclsCBRCategories[j].isSuperGroup = false;
                    // The edit dialog receives the slot index j and the shared arrays, so it fills
                    // in the new category in place.
                    frmEditCategory = new MC_frmEditCategory(szLanguage, arclsCBRCategories[j], clsOven, clsCBRMembersCount, arclsCBRCategories, arimgCBRIcons, j);
                    if ((frmEditCategory.ShowDialog() == DialogResult.OK))
                    {
                        clsCBRMembersCount.NumCategories = (sbyte)(clsCBRMembersCount.NumCategories+1);
                        clsSuperCategory.RecipesIndex[i] = (short)j;
                        clsSuperCategory.ItemsCounts = (short)(clsSuperCategory.ItemsCounts+1);
                        vUpdateViewSubCategories();
                        // Focus returns to the tiles; the rebuild has cleared any selection.
                        this.lstViewCBRCategories.Focus();
                    }
                    else {
                        if ((arclsCBRCategories[j] is IDisposable))
                        {
                            ((IDisposable)arclsCBRCategories[j]).Dispose();
                        }
                        arclsCBRCategories[j] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Opens MC_frmEditCategory on the selected sub-category in place; the tiles are rebuilt
        /// only after OK, so a changed name or icon shows then.
        /// </summary>
        private void vEditSubCategory()
        {
            int i = 0;
            MC_frmEditCategory frmEditCategory = null;
            // Empty branch: with no selection the method does nothing.
            if ((lstViewCBRCategories.SelectedItems.Count <= 0))
            {
            }
            else {
                i = clsSuperCategory.RecipesIndex[lstViewCBRCategories.SelectedItems[0].Index];
                frmEditCategory = new MC_frmEditCategory(szLanguage, arclsCBRCategories[i], clsOven, clsCBRMembersCount, arclsCBRCategories, arimgCBRIcons, i);
                if ((frmEditCategory.ShowDialog() == DialogResult.OK))
                {
                    vUpdateViewSubCategories();
                    this.lstViewCBRCategories.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the recipe list of the selected sub-category; its dialog result is ignored and the
        /// tiles are not rebuilt afterwards.
        /// </summary>
        private void vEditSubCategoryRecipes()
        {
            int i = 0;
            Exception excError = null;
            MC_frmCBRCategoryList frmCBRCategoryList = null;
            if ((lstViewCBRCategories.SelectedItems.Count <= 0))
            {
            }
            else {
                // If building the recipe list dialog throws, the message is shown and the dialog
                // is not opened.
                i = clsSuperCategory.RecipesIndex[lstViewCBRCategories.SelectedItems[0].Index];
                try {
                    frmCBRCategoryList = new MC_frmCBRCategoryList(szLanguage, clsOven, clsCBRMembersCount, arclsCBRCategories[i], arclsCBRRecipes, arswRecipeOrder, arimgCBRIcons);
                }
                catch (Exception ex) {
                    excError = ex;
                    MessageBox.Show(excError.Message);
                    return;
                }
                frmCBRCategoryList.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds all tiles from RecipesIndex and ItemsCounts, then disables the buttons, since
        /// clearing the items drops the selection.
        /// </summary>
        private void vUpdateViewSubCategories()
        {
            int i = 0;
            int j = 0;
            Size szImageCellSize = default(Size);
            // Example: at a horizontal scale of 1.5 the icon width is (int)64.5 = 64.
            szImageCellSize.Width = (int)(43*Module1.fGetHorizontalScale());
            szImageCellSize.Height = (int)(43 * Module1.fGetVerticalScale());
            // BeginUpdate and EndUpdate bracket the rebuild so the list repaints once rather than
            // per item.
            lstViewCBRCategories.BeginUpdate();
            lstViewCBRCategories.Items.Clear();
            lstCBRCategoriesIcons.Images.Clear();
            // Image index i and the DisplayText slot i are both the tile position, which matches
            // the slot in RecipesIndex. Every selection-based method depends on this order.
            for (i=0; i < (int)clsSuperCategory.ItemsCounts; i++)
            {
                // j is the icon index of the category in slot i, used to pick its image from
                // arimgCBRIcons.
                j = arclsCBRCategories[clsSuperCategory.RecipesIndex[i]].IconIndex;
                // Each icon is resized to a scaled 43x43 and merged onto the blank button image
                // from lstAppIcons.
                lstCBRCategoriesIcons.Images.Add(Module1.imgMergeButton(Module1.imgResizeImage(arimgCBRIcons[j], szImageCellSize.Width, szImageCellSize.Height), new Bitmap(lstAppIcons.Images[0])));
                // The item text stays empty, because the owner draw takes labels from DisplayText.
                lstViewCBRCategories.Items.Add("", i);
                // The label comes from the category name in the oven's current language, not the
                // view language passed to the dialog.
                lstViewCBRCategories.DisplayText[i] = arclsCBRCategories[clsSuperCategory.RecipesIndex[i]].Name[(int)clsOven.CurrentLanguage];
            }
            lstViewCBRCategories.EndUpdate();
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
            btnCBREditCategory.Enabled = false;
            btnCBRDeleteCategory.Enabled = false;
        }

        /// <summary>
        /// Moves the selected tile one place toward the front and keeps it selected.
        /// </summary>
        private void vMoveSubCategoryUp()
        {
            // The buttons are enabled only while an item is selected, so SelectedItems[0] exists
            // here.
            int index = lstViewCBRCategories.SelectedItems[0].Index;
            // The first tile cannot move up; the call returns and the buttons stay enabled.
            if ((index <= 0))
            {
                return;
            }
            // Reordering swaps only the two RecipesIndex slots. Categories stay where they are in
            // the repository.
            int swTmp = clsSuperCategory.RecipesIndex[index-1];
            clsSuperCategory.RecipesIndex[index-1] = clsSuperCategory.RecipesIndex[index];
            clsSuperCategory.RecipesIndex[index] = (short)swTmp;
            vUpdateViewSubCategories();
            // Selecting the moved tile after the rebuild fires SelectedIndexChanged, which enables
            // the buttons again, so repeated moves work.
            lstViewCBRCategories.Items[index-1].Selected = true;
        }

        /// <summary>
        /// Mirror of vMoveSubCategoryUp toward the back; for example, with three tiles, index 1
        /// swaps with slot 2 and the tile now at 2 is reselected.
        /// </summary>
        private void vMoveSubCategoryDown()
        {
            int index = lstViewCBRCategories.SelectedItems[0].Index;
            // Stops at the last tile, so index+1 stays within the used slots.
            if ((index >= (lstViewCBRCategories.Items.Count-1)))
            {
                return;
            }
            int swTmp = clsSuperCategory.RecipesIndex[index+1];
            clsSuperCategory.RecipesIndex[index+1] = clsSuperCategory.RecipesIndex[index];
            clsSuperCategory.RecipesIndex[index] = (short)swTmp;
            vUpdateViewSubCategories();
            // Reselecting fires SelectedIndexChanged and enables the buttons again, as in the up
            // move.
            lstViewCBRCategories.Items[index+1].Selected = true;
        }

        /// <summary>
        /// Replaces the Cancel result set on the button in the designer, so the caller sees OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still returns OK: every change is made directly on the shared arrays and
            // objects passed in, and none is undone here.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCBREditCategory_Click(object sender, EventArgs e)
        {
            vEditSubCategory();
        }

        private void btnCBRNewCategory_Click(object sender, EventArgs e)
        {
            vNewSubCategory();
        }

        private void btnCBRDeleteCategory_Click(object sender, EventArgs e)
        {
            vDeleteSubCategory();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            vMoveSubCategoryUp();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            vMoveSubCategoryDown();
        }

        /// <summary>
        /// With OwnerDraw set, the list relies on this handler to paint each tile.
        /// </summary>
        private void lstViewCBRCategories_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            vDrawListItems(e, lstViewCBRCategories);
        }

        /// <summary>
        /// A double-click opens the recipe list of the tile rather than the category editor.
        /// </summary>
        private void lstViewCBRCategories_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            vEditSubCategoryRecipes();
        }

        /// <summary>
        /// The only handler that enables the four selection buttons; any selection enables all
        /// four, including up on the first tile and down on the last, which the move methods then
        /// ignore.
        /// </summary>
        private void lstViewCBRCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.lstViewCBRCategories.SelectedItems.Count > 0))
            {
                btnMoveDown.Enabled = true;
                btnMoveUp.Enabled = true;
                btnCBREditCategory.Enabled = true;
                btnCBRDeleteCategory.Enabled = true;
            }
            else {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
                btnCBREditCategory.Enabled = false;
                btnCBRDeleteCategory.Enabled = false;
            }
        }

    }
}
