/*
 * Handles the button, drag and drop, and closing events of the CBR file form, which edits a recipe
 * repository, its category and press-n-go lists, and its icon set. A drag source puts the selected
 * recipes or icons on the clipboard as a Serializable array and starts a drag whose text is a
 * comma-separated header: model, item kind, hash of the source control, then for recipes the
 * radiant value and the language names. The DragEnter handlers read that header to allow a copy or
 * refuse it. The DragDrop handlers read it again, ignore drops from the same control, take the
 * array from the clipboard and insert its items, then refresh only the views whose counts changed
 * and set bDragOver. All handlers share the repository arrays and the clsCBRMembersCount counters,
 * which must change together.
 */
namespace MenuConnect
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MC_frmCBRFile : Form
    {
        /// <summary>
        /// Adds an empty recipe through the edit dialog and puts it at the top of the display
        /// order. The recipe slot is claimed before the dialog opens, so that the dialog edits the
        /// stored object, and it is released again if the user cancels.
        /// </summary>
        private void btnCBRNewRecipe_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            int index;
            string str;
            int num4;
            str = null;
            MC_frmEditRecipe recipe = null;
            // The recipe limit depends on the model: 0x200 (512) for the model tested here and
            // 0x400 (1024) for all others. The slot array itself has 0x400 entries on every model.
            if ("eikon e2s star" == this.clsOven.OvenModel)
            {
                num4 = 0x200;
            }
            else
            {
                num4 = 0x400;
            }
            if (this.clsCBRMembersCount.NumRecipes >= num4)
            {
                str = Module1.szGetMessageText("MSG_RECIPES_REPO_FULL", this.szLanguage, this.szApplicationPath);
                if (str == null)
                {
                    str = "Recipes repository is full";
                }
                MessageBox.Show(str);
            }
            else
            {
                // Finds the first free (null) slot. The count check above is what stops a full
                // repository from reaching this search, so slots are not required to be filled in
                // order.
                index = 0;
                while (index < 0x400)
                {
                    if (this.arclsCBRRecipes[index] == null)
                    {
                        break;
                    }
                    index++;
                }
                this.arclsCBRRecipes[index] = new MC_RECIPE();
                // A new recipe starts with no stages. The dialog fills them in through the shared
                // object.
                this.arclsCBRRecipes[index].StageCount = 0;
                recipe = new MC_frmEditRecipe(this.szLanguage, this.arclsCBRRecipes[index], this.clsOven, this.arimgCBRIcons);
                if (recipe.ShowDialog() == DialogResult.OK)
                {
                    // The new recipe goes to position 0 of arswRecipeOrder, and every existing
                    // entry moves down one place. For example, with an order of [5, 2] and new
                    // slot 7, the count rises to 3, the loop copies entry 1 to 2 and entry 0 to 1,
                    // and the result is [7, 5, 2].
                    this.clsCBRMembersCount.NumRecipes = (short) (this.clsCBRMembersCount.NumRecipes + 1);
                    for (i = this.clsCBRMembersCount.NumRecipes - 1; i > 0; i--)
                    {
                        this.arswRecipeOrder[i] = this.arswRecipeOrder[i - 1];
                    }
                    this.arswRecipeOrder[0] = (short) index;
                    // Press-n-go entries and category RecipesIndex entries hold positions in
                    // arswRecipeOrder, not slot numbers (the press-n-go MouseMove handler resolves
                    // them through arswRecipeOrder). After the shift, each of these positions is
                    // raised by one so it still names the same recipe. Negative values mark empty
                    // entries and are left alone. The model with the smaller limit has 8
                    // press-n-go entries and 0x48 categories of 8 recipes, and super-group
                    // categories are skipped because they hold no recipe positions. Other models
                    // have 64 entries and 0x3e categories of 64 recipes.
                    if ("eikon e2s star" == this.clsOven.OvenModel)
                    {
                        i = 0;
                        while (i < 8)
                        {
                            if (this.arswCBRPressNGo[i] >= 0)
                            {
                                this.arswCBRPressNGo[i] = (short) (this.arswCBRPressNGo[i] + 1);
                            }
                            i++;
                        }
                        for (i = 0; i < 0x48; i++)
                        {
                            if ((this.arclsCBRCategories[i] != null) && !this.arclsCBRCategories[i].isSuperGroup)
                            {
                                for (j = 0; j < 8; j++)
                                {
                                    if (this.arclsCBRCategories[i].RecipesIndex[j] >= 0)
                                    {
                                        this.arclsCBRCategories[i].RecipesIndex[j] = (short) (this.arclsCBRCategories[i].RecipesIndex[j] + 1);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (i = 0; i < 0x40; i++)
                        {
                            if (this.arswCBRPressNGo[i] >= 0)
                            {
                                this.arswCBRPressNGo[i] = (short) (this.arswCBRPressNGo[i] + 1);
                            }
                        }
                        for (i = 0; i < 0x3e; i++)
                        {
                            if (this.arclsCBRCategories[i] != null)
                            {
                                for (j = 0; j < 0x40; j++)
                                {
                                    if (this.arclsCBRCategories[i].RecipesIndex[j] >= 0)
                                    {
                                        this.arclsCBRCategories[i].RecipesIndex[j] = (short) (this.arclsCBRCategories[i].RecipesIndex[j] + 1);
                                    }
                                }
                            }
                        }
                    }
                    // Goes back to the first recipes page, because the new recipe sits at position
                    // 0. It is then selected and scrolled into view. The icon view is refreshed
                    // because the dialog may have added an icon.
                    this.nRecipesPageIndex = 0;
                    this.vUpdateViewCBRRecipes();
                    this.lstViewCBRRecipes.Items[0].Selected = true;
                    this.lstViewCBRRecipes.Items[0].EnsureVisible();
                    this.lstViewCBRRecipes.Focus();
                    this.vUpdateViewCBRIcons();
                }
                else
                {
                    // Cancel frees the slot claimed above. The count and the order were not
                    // changed, so nothing else needs to be undone.
                    this.arclsCBRRecipes[index] = null;
                }
            }
        }

        /// <summary>
        /// Opens the icon list dialog over the same icon, recipe and category arrays and the same
        /// counters, so any edits it makes apply in place. Afterwards the icon view is redrawn from
        /// page 0 under a wait cursor, because icons may have been removed or reordered.
        /// </summary>
        private void btnCBRIconsEditList_Click(object sender, EventArgs e)
        {
            MC_frmCBRIconsList list = null;
            list = new MC_frmCBRIconsList(this.szLanguage, this.arimgCBRIcons, this.clsOven, this.clsCBRMembersCount, this.arclsCBRRecipes, this.arclsCBRCategories);
            list.ShowDialog();
            base.Cursor = Cursors.WaitCursor;
            this.nIconPageIndex = 0;
            this.vUpdateViewCBRIcons();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The delete button is enabled only while the icons tab is showing and exactly one icon is
        /// selected. Events raised while another tab is active leave the button as it is.
        /// </summary>
        private void lstViewCBRIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabCBRFile.SelectedTab == this.tabCBRIcons)
            {
                if (this.lstViewCBRIcons.SelectedItems.Count == 1)
                {
                    this.btnCBRDeleteIcon.Enabled = true;
                }
                else
                {
                    this.btnCBRDeleteIcon.Enabled = false;
                }
            }
        }

        /// <summary>
        /// ServeMode is read before the configuration dialog so that the tab set is rebuilt only if
        /// the dialog changed it.
        /// </summary>
        private void btnOvenConfig_Click(object sender, EventArgs e)
        {
            short serveMode = this.clsOven.ServeMode;
            this.vOvenConfiguration(false);
            if (serveMode != this.clsOven.ServeMode)
            {
                // The tabs are cleared and added again in display order. The press-n-go tab
                // appears only when ServeMode is 0, and it comes first.
                this.tabCBRFile.TabPages.Clear();
                if (0 == this.clsOven.ServeMode)
                {
                    this.tabCBRFile.TabPages.Add(this.tabCBRPressNGo);
                }
                this.tabCBRFile.TabPages.Add(this.tabCBRCategories);
                this.tabCBRFile.TabPages.Add(this.tabCBRRecipes);
                this.tabCBRFile.TabPages.Add(this.tabCBRIcons);
            }
        }

        /// <summary>
        /// Drop handler for the press-n-go list. It adds the dragged recipes to the repository and
        /// appends each one to the end of the press-n-go list. The item count taken before the drop
        /// decides whether the view has to move to the new last page.
        /// </summary>
        private void lstViewCBRPressNGo_DragDrop(object sender, DragEventArgs e)
        {
            int i;
            string[] strArray = null;
            MC_MENU_COUNT mc_menu_count = new MC_MENU_COUNT();
            int num2;
            string str = null;
            MC_DRAG_RECIPE[] mc_drag_recipeArray = null;
            string[] focEditorLanguages = null;
            short index = 0;
            short num4 = 0;
            char[] separator = null;
            IDataObject obj2 = null;
            string s = null;
            int initialCount = this.swItemsCount(this.arswCBRPressNGo);
            // Header fields: [0] model, [1] kind, [2] hash of the source control, [3] radiant
            // value, [4] onward language names. A drop whose field 2 equals this control's hash
            // came from this same list and is ignored.
            s = e.Data.GetData(DataFormats.Text).ToString();
            separator = new char[1];
            separator[0] = ',';
            strArray = s.Split(separator);
            if (strArray[2] != Convert.ToString(sender.GetHashCode()))
            {
                // The counts are taken before the drop so that afterwards only the views whose
                // counts changed are refreshed.
                mc_menu_count.NumIcons = this.clsCBRMembersCount.NumIcons;
                mc_menu_count.NumRecipes = this.clsCBRMembersCount.NumRecipes;
                base.Cursor = Cursors.WaitCursor;
                if (strArray[1] == "CBRRECIPE")
                {
                    // The recipes themselves travel on the clipboard, not in the drag data. The
                    // source's MouseMove handler stored them there as a Serializable
                    // MC_DRAG_RECIPE array.
                    obj2 = Clipboard.GetDataObject();
                    mc_drag_recipeArray = obj2.GetData(DataFormats.Serializable) as MC_DRAG_RECIPE[];
                    // Up to four source language names are copied from fields 4 to 7. Slots with
                    // no matching field stay null.
                    focEditorLanguages = new string[4];
                    for (i = 0; i < 4; i++)
                    {
                        if ((i + 4) >= strArray.Length)
                        {
                            break;
                        }
                        focEditorLanguages[i] = strArray[i + 4];
                    }
                    // bModifyDraggedRecipes is given no category here, and insertion goes ahead
                    // only if it returns true.
                    if (this.bModifyDraggedRecipes(null, mc_drag_recipeArray, focEditorLanguages))
                    {
                        for (i = 0; i < mc_drag_recipeArray.Length; i++)
                        {
                            // Quick-start is checked before each insert, so a partial drop keeps
                            // the recipes added so far. It then stops at 8 entries on the e2s star
                            // model, or at 64 on other models, with one message.
                            if (this.swItemsCount(this.arswCBRPressNGo) >= (("eikon e2s star" == this.clsOven.OvenModel) ? 8 : 0x40))
                            {
                                str = Module1.szGetMessageText("MSG_CAT_FULL", this.szLanguage, this.szApplicationPath);
                                if (str == null)
                                {
                                    str = "Category is full";
                                }
                                MessageBox.Show(str);
                                break;
                            }
                            // swInsertRecipeToCbrFile returns the recipe's slot, or a negative
                            // value when it fails, which ends the drop. The slot is changed to its
                            // order position with swGetRecipeOrder, because press-n-go entries
                            // hold positions, and that position is written at index swItemsCount.
                            // This appends after the filled entries.
                            index = this.swInsertRecipeToCbrFile(mc_drag_recipeArray[i]);
                            if (index < 0)
                            {
                                break;
                            }
                            num4 = this.swGetRecipeOrder(index);
                            this.arswCBRPressNGo[this.swItemsCount(this.arswCBRPressNGo)] = num4;
                        }
                    }
                }
                // When recipes were added, the recipe view goes back to page 0 and the icon view
                // is redrawn only if inserting recipes also added icons. bDragOver records that
                // the drop changed the data.
                if (mc_menu_count.NumRecipes != this.clsCBRMembersCount.NumRecipes)
                {
                    this.nRecipesPageIndex = 0;
                    this.vUpdateViewCBRRecipes();
                    if (mc_menu_count.NumIcons != this.clsCBRMembersCount.NumIcons)
                    {
                        this.vUpdateViewCBRIcons();
                    }
                    this.bDragOver = true;
                }
                // Moves the press-n-go view to the page that holds the last item. Example with 10
                // items per page: 23 items gives 23 / 10 = page 2. An exact multiple such as 20
                // items uses 20 / 11 = page 1, the last full page, rather than an empty page 2.
                num2 = this.swItemsCount(this.arswCBRPressNGo);
                if (num2 > initialCount)
                {
                    if ((num2 % this.nItemsPerPage) != 0)
                    {
                        this.nPressNGoPageIndex = num2 / this.nItemsPerPage;
                    }
                    else
                    {
                        this.nPressNGoPageIndex = num2 / (this.nItemsPerPage + 1);
                    }
                    this.vUpdateViewCBRPressNGo();
                }
                // Activate brings this form back to the front after a drag that may have started
                // in another window.
                base.Activate();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Allows a recipe drop on the press-n-go list only if the dragged item kind is CBRRECIPE
        /// and the source model fits the current oven. Anything that isn't text is refused.
        /// </summary>
        private void lstViewCBRPressNGo_DragEnter(object sender, DragEventArgs e)
        {
            string[] strArray = null;
            char[] separator = null;
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string s = e.Data.GetData(DataFormats.Text).ToString();
                separator = new char[1];
                separator[0] = ',';
                strArray = s.Split(separator);
                // Field 3 holds the source oven's radiant value. A header with three fields or
                // fewer gives 0.
                uint num = (strArray.Length > 3) ? Convert.ToUInt32(strArray[3]) : 0;
                // Models in one compatible group are relabelled as the current model before the
                // equality check below. The relabelling happens only when the current model is one
                // of the three models named in the inner branches. A source from that group
                // dropped on any other model keeps its own name and is refused by the equality
                // check.
                if ((((("eikon e2s" == strArray[0]) || ("eikon e4s" == strArray[0])) && ("eikon e4" == this.clsOven.OvenModel)) || ((("eikon e2s" == strArray[0]) || ("eikon e4" == strArray[0])) && ("eikon e4s" == this.clsOven.OvenModel))) || (("eikon e4" == strArray[0]) || ("eikon e4s" == strArray[0])))
                {
                    if ("eikon e4" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4";
                    }
                    else if ("eikon e4s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4s";
                    }
                    else if ("eikon e2s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e2s";
                    }
                }
                if ((strArray[0] == this.clsOven.OvenModel) && (strArray[1] == "CBRRECIPE"))
                {
                    // For the two models tested here, the source's radiant value must also equal
                    // this oven's udwRadiantInstalled. Otherwise the drop is refused.
                    if ((("eikon e2" == this.clsOven.OvenModel) || ("eikon e6" == this.clsOven.OvenModel)) && (num != this.clsOven.udwRadiantInstalled))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drop handler for the categories list. It adds one dragged category, with its icon and
        /// recipes, as a new category at the end. A category whose name is already in use is
        /// skipped without a message.
        /// </summary>
        private void lstViewCBRCategories_DragDrop(object sender, DragEventArgs e)
        {
            int i;
            MC_DRAG_CATEGORY mc_drag_category = null;
            string s = null;
            MC_MENU_COUNT mc_menu_count = new MC_MENU_COUNT();
            string[] strArray = null;
            string str2 = null;
            string[] focEditorLanguages = null;
            short swItemsCount = 0;
            short num4 = -1;
            short index = 0;
            char[] separator = null;
            IDataObject obj2 = null;
            string text = null;
            text = e.Data.GetData(DataFormats.Text).ToString();
            separator = new char[1];
            separator[0] = ',';
            strArray = text.Split(separator);
            if (strArray[2] != Convert.ToString(sender.GetHashCode()))
            {
                mc_menu_count.NumCategories = this.clsCBRMembersCount.NumCategories;
                mc_menu_count.NumIcons = this.clsCBRMembersCount.NumIcons;
                mc_menu_count.NumRecipes = this.clsCBRMembersCount.NumRecipes;
                base.Cursor = Cursors.WaitCursor;
                if (strArray[1] == "CBRCATEGORY")
                {
                    // The category limit of 0x3e (62) is checked here for every model.
                    if (this.clsCBRMembersCount.NumCategories >= 0x3e)
                    {
                        s = Module1.szGetMessageText("MSG_CAT_REPO_FULL", this.szLanguage, this.szApplicationPath);
                        if (s == null)
                        {
                            s = "Categories repository is full";
                        }
                        MessageBox.Show(s);
                    }
                    else
                    {
                        obj2 = Clipboard.GetDataObject();
                        // The clipboard holds a single MC_DRAG_CATEGORY, which carries the
                        // category, its icon and its recipes.
                        mc_drag_category = obj2.GetData(DataFormats.Serializable) as MC_DRAG_CATEGORY;
                        focEditorLanguages = new string[4];
                        for (i = 0; i < 4; i++)
                        {
                            if ((i + 4) >= strArray.Length)
                            {
                                break;
                            }
                            focEditorLanguages[i] = strArray[i + 4];
                        }
                        if (this.bModifyDraggedRecipes(mc_drag_category, mc_drag_category.arclsDragRecipe, focEditorLanguages))
                        {
                            // The original item count is kept so the loop below knows how many
                            // recipes to insert. The count is then set to 0 because the recipe
                            // list is rebuilt with positions in this file.
                            swItemsCount = mc_drag_category.clsCategory.ItemsCounts;
                            mc_drag_category.clsCategory.ItemsCounts = 0;
                            str2 = mc_drag_category.clsCategory.Name[this.clsOven.CurrentLanguage];
                            num4 = -1;
                            // Compares the name in the oven's current language with the first
                            // NumCategories entries. An empty name never counts as a duplicate.
                            // Only when no match is found (num4 stays -1) is the category added.
                            for (i = 0; i < this.clsCBRMembersCount.NumCategories; i++)
                            {
                                if ((str2 == this.arclsCBRCategories[i].Name[this.clsOven.CurrentLanguage]) && (str2.Length != 0))
                                {
                                    num4 = (short) i;
                                    break;
                                }
                            }
                            if (num4 < 0)
                            {
                                // A category whose icon is already present reuses that icon. Only
                                // a new icon needs room, and the icon limit is 0x100 (256). When
                                // the icon is new and no room is left, the whole category is
                                // refused.
                                index = Module1.swIsIconExist(mc_drag_category.imgIcon, this.arimgCBRIcons);
                                if ((index < 0) && (this.clsCBRMembersCount.NumIcons >= 0x100))
                                {
                                    s = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", this.szLanguage, this.szApplicationPath);
                                    if (s == null)
                                    {
                                        s = "Icons repository is full";
                                    }
                                    MessageBox.Show(s);
                                }
                                else
                                {
                                    // The dropped category object itself is stored at the next
                                    // free index. Later changes through
                                    // mc_drag_category.clsCategory therefore change the stored
                                    // entry as well.
                                    this.arclsCBRCategories[this.clsCBRMembersCount.NumCategories] = mc_drag_category.clsCategory;
                                    index = Module1.swIsIconExist(mc_drag_category.imgIcon, this.arimgCBRIcons);
                                    if (index >= 0)
                                    {
                                        this.arclsCBRCategories[this.clsCBRMembersCount.NumCategories].IconIndex = index;
                                    }
                                    else
                                    {
                                        // A new icon is appended at index NumIcons, and the
                                        // category points to it before the count goes up. The
                                        // order of these steps matters, because both use the old
                                        // count.
                                        this.arimgCBRIcons[this.clsCBRMembersCount.NumIcons] = mc_drag_category.imgIcon;
                                        this.arclsCBRCategories[this.clsCBRMembersCount.NumCategories].IconIndex = this.clsCBRMembersCount.NumIcons;
                                        this.clsCBRMembersCount.NumIcons = (short) (this.clsCBRMembersCount.NumIcons + 1);
                                    }
                                    this.clsCBRMembersCount.NumCategories = (sbyte) (this.clsCBRMembersCount.NumCategories + 1);
                                    // All 64 recipe positions are cleared to -1, the empty marker.
                                    // Each recipe the source carried is then inserted, and its
                                    // order position goes into the next entry, with ItemsCounts
                                    // rising each time. A failed insert stops the loop, so the
                                    // category keeps only the recipes added before it.
                                    for (i = 0; i < 0x40; i++)
                                    {
                                        mc_drag_category.clsCategory.RecipesIndex[i] = -1;
                                    }
                                    for (i = 0; i < swItemsCount; i++)
                                    {
                                        short num6 = this.swInsertRecipeToCbrFile(mc_drag_category.arclsDragRecipe[i]);
                                        if (num6 < 0)
                                        {
                                            break;
                                        }
                                        mc_drag_category.clsCategory.RecipesIndex[mc_drag_category.clsCategory.ItemsCounts] = this.swGetRecipeOrder(num6);
                                        mc_drag_category.clsCategory.ItemsCounts = (short) (mc_drag_category.clsCategory.ItemsCounts + 1);
                                    }
                                }
                            }
                        }
                    }
                }
                // The categories view moves to the page that holds the new last category, using
                // the same exact-multiple rule as the press-n-go drop: 20 categories at 10 per
                // page gives 20 / 11 = page 1. The recipe and icon views are refreshed only if
                // their counts changed.
                if (mc_menu_count.NumCategories != this.clsCBRMembersCount.NumCategories)
                {
                    if ((this.clsCBRMembersCount.NumCategories % this.nItemsPerPage) != 0)
                    {
                        this.nCategoriesPageIndex = this.clsCBRMembersCount.NumCategories / this.nItemsPerPage;
                    }
                    else
                    {
                        this.nCategoriesPageIndex = this.clsCBRMembersCount.NumCategories / (this.nItemsPerPage + 1);
                    }
                    this.vUpdateViewCBRCategories();
                    if (mc_menu_count.NumRecipes != this.clsCBRMembersCount.NumRecipes)
                    {
                        this.vUpdateViewCBRRecipes();
                    }
                    if (mc_menu_count.NumIcons != this.clsCBRMembersCount.NumIcons)
                    {
                        this.vUpdateViewCBRIcons();
                    }
                    this.bDragOver = true;
                }
                base.Activate();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same acceptance rules as the press-n-go DragEnter (model relabelling and the radiant
        /// check), except that the item kind must be CBRCATEGORY.
        /// </summary>
        private void lstViewCBRCategories_DragEnter(object sender, DragEventArgs e)
        {
            string[] strArray = null;
            char[] separator = null;
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string s = e.Data.GetData(DataFormats.Text).ToString();
                separator = new char[1];
                separator[0] = ',';
                strArray = s.Split(separator);
                uint num = (strArray.Length > 3) ? Convert.ToUInt32(strArray[3]) : 0;
                if ((((("eikon e2s" == strArray[0]) || ("eikon e4s" == strArray[0])) && ("eikon e4" == this.clsOven.OvenModel)) || ((("eikon e2s" == strArray[0]) || ("eikon e4" == strArray[0])) && ("eikon e4s" == this.clsOven.OvenModel))) || (("eikon e4" == strArray[0]) || ("eikon e4s" == strArray[0])))
                {
                    if ("eikon e4" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4";
                    }
                    else if ("eikon e4s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4s";
                    }
                    else if ("eikon e2s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e2s";
                    }
                }
                if ((strArray[0] == this.clsOven.OvenModel) && (strArray[1] == "CBRCATEGORY"))
                {
                    if ((("eikon e2" == this.clsOven.OvenModel) || ("eikon e6" == this.clsOven.OvenModel)) && (num != this.clsOven.udwRadiantInstalled))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Drop handler for the recipes list. It only adds the dragged recipes to the repository
        /// and puts them in no category or press-n-go list. A failed insert stops the loop, and the
        /// recipes added before it stay.
        /// </summary>
        private void lstViewCBRRecipes_DragDrop(object sender, DragEventArgs e)
        {
            int i;
            string[] strArray = null;
            MC_MENU_COUNT mc_menu_count = new MC_MENU_COUNT();
            MC_DRAG_RECIPE[] mc_drag_recipeArray = null;
            string[] focEditorLanguages = null;
            char[] separator = null;
            IDataObject obj2 = null;
            string s = null;
            s = e.Data.GetData(DataFormats.Text).ToString();
            separator = new char[1];
            separator[0] = ',';
            strArray = s.Split(separator);
            if (strArray[2] != Convert.ToString(sender.GetHashCode()))
            {
                mc_menu_count.NumIcons = this.clsCBRMembersCount.NumIcons;
                mc_menu_count.NumRecipes = this.clsCBRMembersCount.NumRecipes;
                base.Cursor = Cursors.WaitCursor;
                if (strArray[1] == "CBRRECIPE")
                {
                    obj2 = Clipboard.GetDataObject();
                    mc_drag_recipeArray = obj2.GetData(DataFormats.Serializable) as MC_DRAG_RECIPE[];
                    focEditorLanguages = new string[4];
                    for (i = 0; i < 4; i++)
                    {
                        if ((i + 4) >= strArray.Length)
                        {
                            break;
                        }
                        focEditorLanguages[i] = strArray[i + 4];
                    }
                    if (this.bModifyDraggedRecipes(null, mc_drag_recipeArray, focEditorLanguages))
                    {
                        for (i = 0; i < mc_drag_recipeArray.Length; i++)
                        {
                            short num3 = this.swInsertRecipeToCbrFile(mc_drag_recipeArray[i]);
                            if (num3 < 0)
                            {
                                break;
                            }
                        }
                    }
                }
                // Recipes are refreshed from page 0, and icons only when inserting recipes also
                // added icons.
                if (mc_menu_count.NumRecipes != this.clsCBRMembersCount.NumRecipes)
                {
                    this.nRecipesPageIndex = 0;
                    this.vUpdateViewCBRRecipes();
                    if (mc_menu_count.NumIcons != this.clsCBRMembersCount.NumIcons)
                    {
                        this.vUpdateViewCBRIcons();
                    }
                    this.bDragOver = true;
                }
                base.Activate();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same acceptance rules as the press-n-go DragEnter. The item kind must be CBRRECIPE.
        /// </summary>
        private void lstViewCBRRecipes_DragEnter(object sender, DragEventArgs e)
        {
            string[] strArray = null;
            char[] separator = null;
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string s = e.Data.GetData(DataFormats.Text).ToString();
                separator = new char[1];
                separator[0] = ',';
                strArray = s.Split(separator);
                uint num = (strArray.Length > 3) ? Convert.ToUInt32(strArray[3]) : 0;
                if ((((("eikon e2s" == strArray[0]) || ("eikon e4s" == strArray[0])) && ("eikon e4" == this.clsOven.OvenModel)) || ((("eikon e2s" == strArray[0]) || ("eikon e4" == strArray[0])) && ("eikon e4s" == this.clsOven.OvenModel))) || (("eikon e4" == strArray[0]) || ("eikon e4s" == strArray[0])))
                {
                    if ("eikon e4" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4";
                    }
                    else if ("eikon e4s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e4s";
                    }
                    else if ("eikon e2s" == this.clsOven.OvenModel)
                    {
                        strArray[0] = "eikon e2s";
                    }
                }
                if ((strArray[0] == this.clsOven.OvenModel) && (strArray[1] == "CBRRECIPE"))
                {
                    if ((("eikon e2" == this.clsOven.OvenModel) || ("eikon e6" == this.clsOven.OvenModel)) && (num != this.clsOven.udwRadiantInstalled))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void frmCBRFile_Activated(object sender, EventArgs e)
        {
            // Calls vModifyParentView(true) each time this form becomes active.
            this.vModifyParentView(true);
        }

        private void frmCBRFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bFormClosing decides whether the form may close. On false the close is cancelled and
            // the cursor is reset, so a wait cursor set before the close does not stay on.
            if (!this.bFormClosing())
            {
                e.Cancel = true;
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Drop handler for the icons list. It takes two kinds of drag data: ICON, where the icons
        /// come from the drag text, and CBRICON, where a bitmap array comes from the clipboard.
        /// Each icon is added until the 0x100 icon limit is reached, and a single message reports
        /// that the limit was hit.
        /// </summary>
        private void lstViewCBRIcons_DragDrop(object sender, DragEventArgs e)
        {
            int i;
            string[] strArray = null;
            short swNumIcons = 0;
            string str = null;
            Bitmap[] _bitmapArray = null;
            string s = null;
            s = e.Data.GetData(DataFormats.Text).ToString();
            char[] separator = new char[1];
            separator[0] = ',';
            strArray = s.Split(separator);
            if (strArray[2] != Convert.ToString(sender.GetHashCode()))
            {
                base.Cursor = Cursors.WaitCursor;
                if (strArray[1] == "ICON")
                {
                    // The icon count is taken first so the view is refreshed only if icons were
                    // added.
                    swNumIcons = this.clsCBRMembersCount.NumIcons;
                    char[] chArray3 = new char[1];
                    chArray3[0] = '\n';
                    // The whole drag text is split into lines, and the first line, with its header
                    // fields, is included. Each line goes to swDragIcon. A negative result stops
                    // the loop.
                    string[] strArray3 = s.Split(chArray3);
                    for (i = 0; i < strArray3.Length; i++)
                    {
                        if (this.clsCBRMembersCount.NumIcons >= 0x100)
                        {
                            str = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", this.szLanguage, this.szApplicationPath);
                            if (str == null)
                            {
                                str = "Icons repository is full";
                            }
                            MessageBox.Show(str);
                            break;
                        }
                        short word = this.swDragIcon(strArray3[i]);
                        if (word < 0)
                        {
                            break;
                        }
                    }
                }
                else if (strArray[1] == "CBRICON")
                {
                    IDataObject obj3 = Clipboard.GetDataObject();
                    _bitmapArray = obj3.GetData(DataFormats.Serializable) as Bitmap[];
                    swNumIcons = this.clsCBRMembersCount.NumIcons;
                    // Null bitmaps and bitmaps that swIsIconExist already finds in the repository
                    // are skipped. Each new bitmap is appended at index NumIcons, and then the
                    // count goes up.
                    for (i = 0; i < _bitmapArray.Length; i++)
                    {
                        if (this.clsCBRMembersCount.NumIcons >= 0x100)
                        {
                            str = Module1.szGetMessageText("MSG_ICONS_REPO_FULL", this.szLanguage, this.szApplicationPath);
                            if (str == null)
                            {
                                str = "Icons repository is full";
                            }
                            MessageBox.Show(str);
                            break;
                        }
                        if ((_bitmapArray[i] != null) && (Module1.swIsIconExist(_bitmapArray[i], this.arimgCBRIcons) < 0))
                        {
                            this.arimgCBRIcons[this.clsCBRMembersCount.NumIcons] = _bitmapArray[i];
                            this.clsCBRMembersCount.NumIcons = (short) (this.clsCBRMembersCount.NumIcons + 1);
                        }
                    }
                }
                // The icons view moves to the page that holds the last icon, using the same
                // exact-multiple rule as the other drops but with nIconsPerPage.
                if (swNumIcons != this.clsCBRMembersCount.NumIcons)
                {
                    if ((this.clsCBRMembersCount.NumIcons % this.nIconsPerPage) != 0)
                    {
                        this.nIconPageIndex = this.clsCBRMembersCount.NumIcons / this.nIconsPerPage;
                    }
                    else
                    {
                        this.nIconPageIndex = this.clsCBRMembersCount.NumIcons / (this.nIconsPerPage + 1);
                    }
                    this.vUpdateViewCBRIcons();
                    this.bDragOver = true;
                }
                base.Activate();
                base.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Any ICON or CBRICON drag is allowed, whatever the model and whatever control it came
        /// from. A drop on the same list is still filtered out in DragDrop by the sender hash.
        /// </summary>
        private void lstViewCBRIcons_DragEnter(object sender, DragEventArgs e)
        {
            string[] strArray = null;
            char[] separator = null;
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                string s = e.Data.GetData(DataFormats.Text).ToString();
                separator = new char[1];
                separator[0] = ',';
                strArray = s.Split(separator);
                if (strArray[1] == "ICON")
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (strArray[1] == "CBRICON")
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Starts an icon drag once the left button has moved at least 10 pixels on either axis
        /// from where it went down, so that a plain click does not start a drag.
        /// </summary>
        private void lstViewCBRIcons_MouseMove(object sender, MouseEventArgs e)
        {
            int i;
            string s = null;
            Bitmap[] _bitmapArray = null;
            DataObject obj2 = null;
            DataFormats.Format format = null;

            s = null;
            Point point = new Point();
            if (((e.Button == MouseButtons.Left) && this.bMouseDown) && (this.lstViewCBRIcons.SelectedItems.Count > 0))
            {
                point.X = e.X;
                point.Y = e.Y;
                if ((Math.Abs((int) (this.pntMousDownPosition.X - point.X)) >= 10) || (Math.Abs((int) (this.pntMousDownPosition.Y - point.Y)) >= 10))
                {
                    format = DataFormats.GetFormat("CBRIcons");
                    _bitmapArray = new Bitmap[this.lstViewCBRIcons.SelectedItems.Count];
                    // List items are numbered within the current page, so the repository index is
                    // page * nIconsPerPage + item index. For example, page 2 with 20 per page and
                    // item 3 gives icon 43.
                    for (i = 0; i < this.lstViewCBRIcons.SelectedItems.Count; i++)
                    {
                        _bitmapArray[i] = this.arimgCBRIcons[(this.nIconPageIndex * this.nIconsPerPage) + this.lstViewCBRIcons.SelectedItems[i].Index];
                    }
                    // The bitmaps go on the clipboard. The drag text carries only the model, the
                    // kind CBRICON and this control's hash, which the drop handlers use to ignore
                    // drops on the same list.
                    obj2 = new DataObject(DataFormats.Serializable, _bitmapArray);
                    Clipboard.SetDataObject(obj2);
                    s = "";
                    s = s + this.clsOven.OvenModel + ",CBRICON," + Convert.ToString(sender.GetHashCode());
                    this.lstViewCBRIcons.DoDragDrop(s, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Stores the press point and flag that both MouseMove drag handlers use for their 10-pixel
        /// threshold.
        /// </summary>
        private void lstViewCBRIcons_MouseDown(object sender, MouseEventArgs e)
        {
            this.bMouseDown = true;
            this.pntMousDownPosition.X = e.X;
            this.pntMousDownPosition.Y = e.Y;
        }

        private void lstViewCBRPressNGo_MouseMove(object sender, MouseEventArgs e)
        {
            int i;
            string s = null;
            MC_DRAG_RECIPE[] mc_drag_recipeArray = null;
            short index = 0;
            DataObject obj2 = null;
            DataFormats.Format format = null;
            s = null;
            Point point = new Point();
            if (((e.Button == MouseButtons.Left) && this.bMouseDown) && (this.lstViewCBRPressNGo.SelectedItems.Count > 0))
            {
                point.X = e.X;
                point.Y = e.Y;
                if ((Math.Abs((int) (this.pntMousDownPosition.X - point.X)) >= 10) || (Math.Abs((int) (this.pntMousDownPosition.Y - point.Y)) >= 10))
                {
                    format = DataFormats.GetFormat("CBRRecipes");
                    mc_drag_recipeArray = new MC_DRAG_RECIPE[this.lstViewCBRPressNGo.SelectedItems.Count];
                    for (i = 0; i < this.lstViewCBRPressNGo.SelectedItems.Count; i++)
                    {
                        mc_drag_recipeArray[i] = new MC_DRAG_RECIPE();
                        // Press-n-go entries are order positions. The absolute entry (page *
                        // nItemsPerPage + item index) gives a position, and arswRecipeOrder turns
                        // that position into the recipe's slot. The recipe and its icon bitmap are
                        // bundled so the drop target can rebuild both.
                        index = this.arswCBRPressNGo[(this.nPressNGoPageIndex * this.nItemsPerPage) + this.lstViewCBRPressNGo.SelectedItems[i].Index];
                        index = this.arswRecipeOrder[index];
                        mc_drag_recipeArray[i].clsRecipe = this.arclsCBRRecipes[index];
                        mc_drag_recipeArray[i].imgRecipeIcon = this.arimgCBRIcons[this.arclsCBRRecipes[index].IconIndex];
                    }
                    obj2 = new DataObject(DataFormats.Serializable, mc_drag_recipeArray);
                    Clipboard.SetDataObject(obj2);
                    s = "";
                    s = s + this.clsOven.OvenModel + ",CBRRECIPE," + Convert.ToString(sender.GetHashCode());
                    // The radiant value goes in field 3 and the oven's language names follow from
                    // field 4, one for each entry up to LanguageCount. The drop handlers read only
                    // the first four names.
                    s = s + "," + Convert.ToString(this.clsOven.udwRadiantInstalled);
                    for (i = 0; i < this.clsOven.LanguageCount; i++)
                    {
                        s = s + "," + this.clsOven.Fonts[i].Language;
                    }
                    this.lstViewCBRPressNGo.DoDragDrop(s, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

    }
}
