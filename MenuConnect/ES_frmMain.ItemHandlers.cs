/*
 * Event handlers on the main form for editing a menu's recipes, icons, flavors, mixins, cups and
 * category lists. Most add handlers first check a capacity limit and reserve a slot in one of the
 * form's fixed arrays. They then open an edit dialog that receives those shared arrays and the
 * stCBRMenuCounts object. On OK the count is raised and the list view and its image list are
 * updated; on cancel the reserved slot is set back to null. Recipes sit in a sparse 256-slot array
 * and are shown through arswRecipeOrder, which maps each list row to an array slot. Icons sit in a
 * dense array whose positions are stored as IconIndex by every other item type, so deleting an
 * icon renumbers those references. Closing the form offers to save whenever any count is above
 * zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class ES_frmMain : Form
    {
        #region CBRItems Form Events

        /// <summary>
        /// Adds a recipe in the first free slot of arstCBRRecipes, lets the user edit it and, on
        /// OK, places it at the top of the display order. The count check comes first; the slot
        /// scan below is a second guard because free slots are found by null, not by count.
        /// </summary>
        private void btnCBRAddRecipe_Click(object sender, EventArgs e)
        {
            int i, j, k;
            string szMsg=null;
            ES_frmEditRecipe frmEditRecipe=null;

            // Check if maximum number of recipes has been reached
            if (stCBRMenuCounts.NumRecipes>=256)
            {
                szMsg=Module1.szEsGetMessageText("MSG_RECIPES_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Recipes repository full";
                MessageBox.Show(szMsg);
                return;
            }

            // Look for new slot in the recipes array
            j=-1;
            // j stays -1 unless a null slot is found. For example, with slots 0 to 4 filled and
            // slot 2 later deleted, the scan stops at i=2 and j=2.
            for (i=0; i<256; i++)
            {
                if (arstCBRRecipes[i]==null)
                {
                    j=i;
                    break;
                }
            }

            // Just in case the repository is full
            if (i>=256)
            {
                // Reached only when the count allowed another recipe but all 256 slots were
                // non-null, so the loop ran to i=256.
                szMsg=Module1.szEsGetMessageText("MSG_RECIPES_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Recipes repository full";
                MessageBox.Show(szMsg);
                return;
            }
            else
            {
                // The slot is allocated before the dialog opens because the dialog gets only the
                // index j and the shared array, and fills arstCBRRecipes[j] in place.
                arstCBRRecipes[j]=new ES_RECIPE();          // Allocate it
                vInitializeRecipe(arstCBRRecipes[j]);       // Initialize it
                
                frmEditRecipe=new ES_frmEditRecipe(j, arstCBRRecipes, arstCBRFlavors, arstCBRMixins, 
                    arstCBRCups, arimgCBRIcons, stCBRMenuCounts, stCBRConfig,
                    arstCBRBlendProfiles, arstCBRMixProfiles, szLanguage);
                if (frmEditRecipe.ShowDialog()==DialogResult.OK)
                {
                    // Recipes have been added to the recipes sorting array
                    stCBRMenuCounts.NumRecipes++;
                    // Restructure the recipe order table
                    for (i=stCBRMenuCounts.NumRecipes-1; i>0; i--)
                    {
                        // Shifts every row of the order table down by one, working from the bottom
                        // so no entry is overwritten before it is copied. NumRecipes was raised
                        // first so the new last row is included. With 3 recipes now counted and
                        // rows [a,b], the rows become [a,a,b], and row 0 then receives j.
                        arswRecipeOrder[i]=arswRecipeOrder[i-1];
                    }
                    // Update the sub categories tables (all items which index are >=0 are increased by one)
                    for (i=0; i<8; i++)
                    {
                        // All 8 subcategory slots are visited and null ones are skipped. Each has
                        // 32 ItemsIndex places. Non-negative entries are raised by one to follow
                        // the one-row shift just made in the order table; negative entries mark
                        // unused places and are left alone.
                        if (arstCBRSubCategories[i] != null)
                        {
                            for (k=0; k<32; k++)
                            {
                                if (arstCBRSubCategories[i].ItemsIndex[k]>=0)
                                {
                                    arstCBRSubCategories[i].ItemsIndex[k]++;
                                }
                            }
                        }
                    }
                    // The new recipe's slot goes into row 0, so it is listed first.
                    arswRecipeOrder[0]=(short) j;

                    // The view is rebuilt before selecting, so Items[0] exists and shows the new
                    // recipe.
                    vUpdateCBRRecipesView();

                    // Select the new item and give focus to the recipes lists 
                    lstViewCBRRecipes.Items[0].Selected=true;
                    lstViewCBRRecipes.Items[0].EnsureVisible();
                    lstViewCBRRecipes.Focus();
                }
                else
                {
                    // On cancel the slot is released, leaving it free for the next add; NumRecipes
                    // and the order table were not touched.
                    arstCBRRecipes[j]=null;
                }
                // Cups, icons and blend/mix profiles are refreshed whether the dialog was accepted
                // or not, because the dialog was given those arrays and may have changed them.
                vUpdateCBRCupsView();
                vUpdateCBRIconsView();
                vUpdateBlendMixProfiles();
            }
        }

        /// <summary>
        /// Edits the recipe on the double-clicked row, only when exactly one row is selected. The
        /// row index i is mapped through arswRecipeOrder to the array slot j; for example, row 0
        /// may hold slot 7 after several adds.
        /// </summary>
        private void lstViewCBRRecipes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i, j;
            string szTemp = null;
            ES_frmEditRecipe frmEditRecipe=null;
            
            if (lstViewCBRRecipes.SelectedItems.Count == 1)
            {
                i=lstViewCBRRecipes.SelectedItems[0].Index;
                j=arswRecipeOrder[i];

                frmEditRecipe=new ES_frmEditRecipe(j, arstCBRRecipes, arstCBRFlavors, arstCBRMixins, 
                    arstCBRCups, arimgCBRIcons, stCBRMenuCounts, stCBRConfig,
                    arstCBRBlendProfiles, arstCBRMixProfiles, szLanguage);
                if (frmEditRecipe.ShowDialog()==DialogResult.OK)
                {
                    // The row's image is rebuilt by merging the recipe's icon with the first
                    // application icon. It is stored at row i, not slot j, because
                    // lstCBRRecipesIcons is kept in row order, as the move handlers below also
                    // assume.
                    int iImage=arstCBRRecipes[j].IconIndex;
                    lstCBRRecipesIcons.Images[i]=Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0]));
                    // The row text follows the current language, not language 0.
                    szTemp=arstCBRRecipes[j].Name[stCBRConfig.CurrentLanguage];

                    // Update recipe list
                    lstViewCBRRecipes.Items[i].Text=szTemp;
                    lstViewCBRRecipes.Items[i].Selected=true;
                    lstViewCBRRecipes.Items[i].EnsureVisible();
                    lstViewCBRRecipes.Focus();
                }

                // CUPS can change in that dialog
                vUpdateCBRCupsView();
                vUpdateCBRIconsView();
                vUpdateBlendMixProfiles();
            }
        }

        /// <summary>
        /// Deletes every selected recipe after a Yes/No confirmation; nothing happens without a
        /// selection or on No.
        /// </summary>
        private void btnCBRDeleteRecipe_Click(object sender, EventArgs e)
        {
            int i;
            string szMsg=null;
            string[] aszNamesText=null;

            // Exit if nothing is selected
            if (lstViewCBRRecipes.SelectedItems.Count<=0) return;

            // Ask confirmation
            szMsg=Module1.szEsGetMessageText("MSG_DELETE_RECIPE", szLanguage, szApplicationPath);
            if (szMsg==null) szMsg="Delete selected recipes?";
            if (MessageBox.Show(szMsg, "", MessageBoxButtons.YesNo)==DialogResult.Yes)
            {
                // The names are collected first and deleted in a second loop. Each deletion can
                // change the list rows and the selection, so reading them while deleting could
                // skip or misread items.
                int iCount=lstViewCBRRecipes.SelectedItems.Count;
                aszNamesText=new string[iCount];
                for (i=0; i<iCount; i++)
                {
                    // Each name is read through its row index into Items.
                    aszNamesText[i]=lstViewCBRRecipes.Items[lstViewCBRRecipes.SelectedItems[i].Index].Text;
                }
                for (i=0; i<iCount; i++)
                {
                    // Each recipe is removed by its captured display text, through
                    // vDeleteRecipeByName.
                    vDeleteRecipeByName(aszNamesText[i]);
                }
            }
        }

        /// <summary>
        /// Loads all chosen image files as new icons, resizing each one and appending it to
        /// arimgCBRIcons, the icon image list and the icon view. It stops once 256 icons are
        /// stored.
        /// </summary>
        private void btnCBRAddIcon_Click(object sender, EventArgs e)
        {
            string szMsg=null;
            Image imgTemp=null;
            int i;
            string[] aszTemp=null;

            // Exit if icons repository is full
            if (stCBRMenuCounts.NumIcons>=256)
            {
                szMsg=Module1.szEsGetMessageText("MSG_ICONS_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Icons repository is full";
                MessageBox.Show(szMsg);
                return;
            }

            // Open the image file
            dlgOpenFile.Filter="All Files|*.*|JPEG (*.jpg)|*.jpg";
            // Clears any earlier name so the dialog opens without a preselected file.
            dlgOpenFile.FileName="";

            if (dlgOpenFile.ShowDialog()==DialogResult.OK)
            {
                aszTemp=dlgOpenFile.FileNames;

                // Redraws are suspended while icons are added; each exit path below calls
                // EndUpdate to match.
                lstViewCBRIcons.BeginUpdate();
                // Open all selected files
                for (i=0; i<aszTemp.Length; i++)
                {
                    try
                    {
                        // A file that cannot be read as an image ends the whole loop. Icons added
                        // from earlier files are kept, and later files are skipped.
                        imgTemp=Image.FromFile(aszTemp[i]);
                    }
                    catch (Exception)
                    {
                        szMsg=Module1.szEsGetMessageText("MSG_FILE_FORMAT_ERROR", szLanguage, szApplicationPath);
                        if (szMsg==null) szMsg="File format is not supported";
                        MessageBox.Show(szMsg);
                        lstViewCBRIcons.EndUpdate();
                        return;
                    }
                    // SmoothieUiType 0 gives 43x43 icons; any other value gives 86x86.
                    switch (stCBRConfig.SmoothieUiType)
                    {
                        case 0:
                            imgTemp=Module1.imgResizeImage(imgTemp, 43, 43);
                            break;

                        default:
                            imgTemp=Module1.imgResizeImage(imgTemp, 86, 86);
                            break;
                    }
                    // The icon's position in arimgCBRIcons equals its position in lstCBRIcons and
                    // its view row, and that position is what items store as IconIndex. A new
                    // Bitmap is stored in the array.
                    arimgCBRIcons[stCBRMenuCounts.NumIcons]=new Bitmap(imgTemp);
                    stCBRMenuCounts.NumIcons++;
                    lstCBRIcons.Images.Add(imgTemp);
                    lstViewCBRIcons.Items.Add("", lstCBRIcons.Images.Count-1);
                    // Stops once the repository reaches 256 icons. For example, with 254 icons and
                    // 5 files chosen, two are added, the loop breaks at i=1, and the check below
                    // finds 1<5 and shows the full message.
                    if (stCBRMenuCounts.NumIcons>=256)
                    {
                        break;
                    }
                }
                // Make the last item visible and update display
                lstViewCBRIcons.Items[lstViewCBRIcons.Items.Count-1].EnsureVisible();
                lstViewCBRIcons.EndUpdate();

                // Check if not all selected files could be used
                if (i<aszTemp.Length)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICONS_FULL", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icons repository is full";
                    MessageBox.Show(szMsg);
                }
            }
        }

        /// <summary>
        /// Deletes the first selected icon unless a cup, flavor, mixin, recipe, subcategory or
        /// supercategory still refers to it. Otherwise it removes the icon and renumbers every
        /// higher IconIndex so the references stay aligned with the shifted array.
        /// </summary>
        private void btnCBRDeleteIcon_Click(object sender, EventArgs e)
        {
            int i;
            string szMsg=null;
            int t;
            int iIndex;

            // Exit if nothing is selected
            if (lstViewCBRIcons.SelectedItems.Count<=0) return;

            // Only the first selected icon is handled, even if several are selected.
            iIndex=lstViewCBRIcons.SelectedItems[0].Index;

            // Check whether it is used for a cup
            for (i=0; i<stCBRMenuCounts.NumCups; i++)
            {
                if (iIndex==arstCBRCups[i].IconIndex)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_CUP", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a cup";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Check whether it is used for a flavor
            for (i=0; i<stCBRMenuCounts.NumFlavors; i++)
            {
                if (iIndex==arstCBRFlavors[i].IconIndex)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_FLAVOR", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a flavor";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Check whether it is used for a mixin
            for (i=0; i<stCBRMenuCounts.NumMixins; i++)
            {
                if (iIndex==arstCBRMixins[i].IconIndex)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_MIXIN", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a mixin";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Check whether it is used for a recipe
            for (i=0; i<256; i++)
            {
                // Recipes are scanned over all 256 slots, skipping nulls, because the recipe array
                // is sparse. The other arrays are dense and are scanned up to their counts.
                if ((arstCBRRecipes[i]!=null) 
                    && (iIndex==arstCBRRecipes[i].IconIndex))
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_RECIPE", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a recipe";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Check whether it is used for a subcategory
            for (i=0; i<stCBRMenuCounts.NumSubCategories; i++)
            {
                if (iIndex==arstCBRSubCategories[i].IconIndex)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_CATEGORY", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a category";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Check whether it is used for a supercategory
            for (i=0; i<stCBRMenuCounts.NumSuperCategories; i++)
            {
                // Supercategories report the same category message as subcategories.
                if (iIndex==arstCBRSuperCategories[i].IconIndex)
                {
                    szMsg=Module1.szEsGetMessageText("MSG_ICON_USED_CATEGORY", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Icon is used for a category";
                    MessageBox.Show(szMsg);
                    return;
                }
            }

            // Update display
            t=lstViewCBRIcons.Items.Count-1;
            lstViewCBRIcons.BeginUpdate();
            lstViewCBRIcons.Items.RemoveAt(iIndex);
            lstCBRIcons.Images.RemoveAt(iIndex);
            // Shifts the remaining array entries down and points each later view item at its new
            // image position, since the image list has also shifted. With 5 icons and index 1
            // deleted, t=4: entries 2, 3 and 4 move to 1, 2 and 3, and the array's entry 4 is then
            // set to null.
            for (i=iIndex; i<t; i++)
            {
                arimgCBRIcons[i]=arimgCBRIcons[i+1];
                lstViewCBRIcons.Items[i].ImageIndex=i;
            }
            lstViewCBRIcons.EndUpdate();
            arimgCBRIcons[t]=null;

            // Update cups
            for (i=0; i<stCBRMenuCounts.NumCups; i++)
            {
                // Icons above the removed one moved down by one, so their users' IconIndex is
                // lowered; an index of 3 becomes 2 after icon 1 is deleted. Equal indexes cannot
                // occur here because of the checks above, and -1 stays untouched.
                if (arstCBRCups[i].IconIndex>iIndex)
                {
                    arstCBRCups[i].IconIndex--;
                }
            }
            // Update flavors
            for (i=0; i<stCBRMenuCounts.NumFlavors; i++)
            {
                if (arstCBRFlavors[i].IconIndex>iIndex)
                {
                    arstCBRFlavors[i].IconIndex--;
                }
            }
            // Update mixins
            for (i=0; i<stCBRMenuCounts.NumMixins; i++)
            {
                if (arstCBRMixins[i].IconIndex>iIndex)
                {
                    arstCBRMixins[i].IconIndex--;
                }
            }
            // Update recipes
            for (i=0; i<256; i++)
            {
                // Recipe slots are checked for null for the same reason as in the usage scan
                // above.
                if (arstCBRRecipes[i]!=null && arstCBRRecipes[i].IconIndex >iIndex)
                {
                    arstCBRRecipes[i].IconIndex--;
                }
            }
            // Update subcategories
            for (i=0; i<stCBRMenuCounts.NumSubCategories; i++)
            {
                if (arstCBRSubCategories[i].IconIndex>iIndex)
                {
                    arstCBRSubCategories[i].IconIndex--;
                }
            }
            // Update supercategories
            for (i=0; i<stCBRMenuCounts.NumSuperCategories; i++)
            {
                if (arstCBRSuperCategories[i].IconIndex>iIndex)
                {
                    arstCBRSuperCategories[i].IconIndex--;
                }
            }
            
            // Decrease icons count
            stCBRMenuCounts.NumIcons--;
            return;
        }

        /// <summary>
        /// Opens the supercategory list editor for the double-clicked row, passing the shared
        /// category, icon, count and configuration objects. It runs only when exactly one row is
        /// selected, and its dialog result is not used.
        /// </summary>
        private void lstViewCBRSuperCategories_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ES_frmEditCBRSuperCategoryList frmCBREditSuperCategoryList=null;

            if (lstViewCBRSuperCategories.SelectedItems.Count == 1)
            {
                frmCBREditSuperCategoryList=new ES_frmEditCBRSuperCategoryList(
                    lstViewCBRSuperCategories.SelectedItems[0].Index, 
                    arstCBRSuperCategories, arstCBRSubCategories, 
                    arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
                frmCBREditSuperCategoryList.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the subcategory list editor for the double-clicked row. It is also given the
        /// recipes and the row-to-slot order table, since subcategory entries refer to recipes.
        /// </summary>
        private void lstViewCBRSubCategories_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ES_frmEditCBRSubCategoryList frmCBREditSubCategoryList=null;

            if (lstViewCBRSubCategories.SelectedItems.Count == 1)
            {
                frmCBREditSubCategoryList=new ES_frmEditCBRSubCategoryList(
                    lstViewCBRSubCategories.SelectedItems[0].Index, 
                    arstCBRSubCategories, arstCBRRecipes, arswRecipeOrder,
                    arimgCBRIcons, stCBRMenuCounts, stCBRConfig, szLanguage);
                frmCBREditSubCategoryList.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a flavor at index NumFlavors of the dense flavor array, up to 32 flavors. The new
        /// flavor gets four name places, no icon (-1), a FlavorDelay of 50 and an Id from
        /// ucGetNewFlavorId before the dialog edits it.
        /// </summary>
        private void btnCBRAddFlavor_Click(object sender, EventArgs e)
        {
            int i;
            string szMsg=null;
            string szTemp=null;
            ES_frmEditFlavor frmEditFlavor=null;

            // Check if maximum number of flavors has been reached
            if (stCBRMenuCounts.NumFlavors>=32)
            {
                szMsg=Module1.szEsGetMessageText("MSG_FLAVORS_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Flavors repository full";
                MessageBox.Show(szMsg);
                return;
            }

            // Get new index
            i=stCBRMenuCounts.NumFlavors;
            arstCBRFlavors[i]=new ES_FLAVOR();
            arstCBRFlavors[i].Name=new string[4];
            arstCBRFlavors[i].IconIndex=-1;
            arstCBRFlavors[i].FlavorDelay=50;
            arstCBRFlavors[i].Id=ucGetNewFlavorId();

            frmEditFlavor=new ES_frmEditFlavor(i, arstCBRFlavors, arimgCBRIcons, 
                stCBRMenuCounts, stCBRConfig, szLanguage);                
            // On OK the count is raised and a list item is appended. The item's image index i
            // matches the appended image only while the image list holds exactly one image per
            // earlier flavor.
            if (frmEditFlavor.ShowDialog()==DialogResult.OK)
            {
                // Flavors have been saved in the repository
                stCBRMenuCounts.NumFlavors++;
            
                int iImage=arstCBRFlavors[i].IconIndex;
                lstCBRFlavorsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0])));
                // A new item is labeled with name 0, whereas the edit handler uses the current
                // language.
                szTemp=arstCBRFlavors[i].Name[0];

                // Create new item in the flavor list
                lstViewCBRFlavors.Items.Add(szTemp, i);
                lstViewCBRFlavors.Items[i].Selected=true;
                lstViewCBRFlavors.Items[i].EnsureVisible();
                lstViewCBRFlavors.Focus();
            }
            else
            {
                // On cancel the reserved slot is cleared; the count was not changed.
                arstCBRFlavors[i]=null;
            }
        }

        /// <summary>
        /// Edits the first selected flavor. Row index and array index are the same because flavors
        /// are dense and appended in order.
        /// </summary>
        private void lstViewCBRFlavors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i;
            string szTemp = null;
            ES_frmEditFlavor frmEditFlavor=null;

            if (lstViewCBRFlavors.SelectedItems.Count > 0)
            {
                i=lstViewCBRFlavors.SelectedItems[0].Index;
                frmEditFlavor=new ES_frmEditFlavor(i, arstCBRFlavors, arimgCBRIcons, 
                    stCBRMenuCounts, stCBRConfig, szLanguage);                
                if (frmEditFlavor.ShowDialog()==DialogResult.OK)
                {
                    int iImage=arstCBRFlavors[i].IconIndex;
                    lstCBRFlavorsIcons.Images[i]=Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0]));
                    szTemp=arstCBRFlavors[i].Name[stCBRConfig.CurrentLanguage];

                    // Update item in the flavor list
                    lstViewCBRFlavors.Items[i].Text=szTemp;
                    lstViewCBRFlavors.Items[i].Selected=true;
                    lstViewCBRFlavors.Items[i].EnsureVisible();
                    lstViewCBRFlavors.Focus();

                    // Update delay times of all other flavors
                    vReEvaluateIcePauseDelay(i);
                }
            }
        }

        /// <summary>
        /// Deletes the first selected flavor. The flavor and recipe views are rebuilt only when
        /// bDeleteFlavor reports success.
        /// </summary>
        private void btnCBRDeleteFlavor_Click(object sender, EventArgs e)
        {
            if (lstViewCBRFlavors.SelectedItems.Count>0)
            {
                int i=lstViewCBRFlavors.SelectedItems[0].Index;
                if (bDeleteFlavor(i))
                {
                    vUpdateCBRFlavorsView();
                    vUpdateCBRRecipesView();
                }
            }
        }

        /// <summary>
        /// Adds a mixin at index NumMixins, up to 32, following the same reserve, edit and
        /// commit-or-clear steps as flavors. Mixins also get four empty unit strings and a new Id
        /// from ucGetNewMixinId.
        /// </summary>
        private void btnCBRAddMixin_Click(object sender, EventArgs e)
        {
            int i;
            string szMsg=null;
            string szTemp = null;
            ES_frmEditMixin frmEditMixin=null;

            // Check if maximum number of mixins has been reached
            if (stCBRMenuCounts.NumMixins>=32)
            {
                szMsg=Module1.szEsGetMessageText("MSG_MIXINS_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Mixins repository full";
                MessageBox.Show(szMsg);
                return;
            }

            // Get new index
            i=stCBRMenuCounts.NumMixins;
            arstCBRMixins[i]=new ES_MIXIN();
            arstCBRMixins[i].Name=new string[4];
            arstCBRMixins[i].Units=new string[4];
            arstCBRMixins[i].Units[0]="";
            arstCBRMixins[i].Units[1]="";
            arstCBRMixins[i].Units[2]="";
            arstCBRMixins[i].Units[3]="";
            arstCBRMixins[i].IconIndex=-1;
            arstCBRMixins[i].Id=ucGetNewMixinId();

            frmEditMixin=new ES_frmEditMixin(i, arstCBRMixins, arimgCBRIcons, 
                stCBRMenuCounts, stCBRConfig, szLanguage);                
            if (frmEditMixin.ShowDialog()==DialogResult.OK)
            {
                // Mixin has been saved in the repository
                stCBRMenuCounts.NumMixins++;
            
                int iImage=arstCBRMixins[i].IconIndex;
                lstCBRMixinsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0])));
                szTemp=arstCBRMixins[i].Name[0];
                // The new item uses image index i and name 0, as in the flavor add.
                lstViewCBRMixins.Items.Add(szTemp, i);
                lstViewCBRMixins.Items[i].Selected=true;
                lstViewCBRMixins.Items[i].EnsureVisible();
                lstViewCBRMixins.Focus();
            }
            else
            {
                // On cancel the reserved slot is cleared.
                arstCBRMixins[i]=null;
            }
        }

        /// <summary>
        /// Edits the first selected mixin; the row index is also the array index.
        /// </summary>
        private void lstViewCBRMixins_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i;
            string szTemp = null;
            ES_frmEditMixin frmEditMixin=null;

            if (lstViewCBRMixins.SelectedItems.Count > 0)
            {
                i=lstViewCBRMixins.SelectedItems[0].Index;
                frmEditMixin=new ES_frmEditMixin(i, arstCBRMixins, arimgCBRIcons, 
                    stCBRMenuCounts, stCBRConfig, szLanguage);                
                if (frmEditMixin.ShowDialog()==DialogResult.OK)
                {
                    int iImage=arstCBRMixins[i].IconIndex;
                    // The row's image is replaced with the edited mixin's merged icon.
                    lstCBRMixinsIcons.Images[i]=Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0]));
                    szTemp=arstCBRMixins[i].Name[stCBRConfig.CurrentLanguage];
                    lstViewCBRMixins.Items[i].Text=szTemp;
                    lstViewCBRMixins.Items[i].Selected=true;
                    lstViewCBRMixins.Items[i].EnsureVisible();
                    lstViewCBRMixins.Focus();
                }
            }
        }

        /// <summary>
        /// Deletes the first selected mixin; the views are rebuilt only when bDeleteMixin reports
        /// success.
        /// </summary>
        private void btnCBRDeleteMixin_Click(object sender, EventArgs e)
        {
            if (lstViewCBRMixins.SelectedItems.Count>0)
            {
                int i=lstViewCBRMixins.SelectedItems[0].Index;
                if (bDeleteMixin(i))
                {
                    vUpdateCBRMixinsView();
                    vUpdateCBRRecipesView();
                }
            }
        }

        /// <summary>
        /// Adds a cup at index NumCups, up to 8, with four name places, no icon and a new Id.
        /// Blend/mix profiles are refreshed after an accepted add.
        /// </summary>
        private void btnCBRAddCup_Click(object sender, EventArgs e)
        {
            int i;
            string szMsg=null;
            string szTemp=null;
            ES_frmEditCup frmEditCup=null;

            // Check if maximum number of cups has been reached
            if (stCBRMenuCounts.NumCups>=8)
            {
                szMsg=Module1.szEsGetMessageText("MSG_CUPS_FULL", szLanguage, szApplicationPath);
                if (szMsg==null) szMsg="Cups repository full";
                MessageBox.Show(szMsg);
                return;
            }

            // Get new index
            i=stCBRMenuCounts.NumCups;
            arstCBRCups[i]=new ES_CUPS();
            arstCBRCups[i].Name=new string[4];
            arstCBRCups[i].IconIndex=-1;
            arstCBRCups[i].Id=ucGetNewCupId();

            frmEditCup=new ES_frmEditCup(i, arstCBRCups, arimgCBRIcons, 
                stCBRMenuCounts, stCBRConfig, szLanguage);                
            if (frmEditCup.ShowDialog()==DialogResult.OK)
            {
                // Cup has been saved in the repository
                stCBRMenuCounts.NumCups++;
            
                int iImage=arstCBRCups[i].IconIndex;
                lstCBRCupsIcons.Images.Add(Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0])));
                szTemp=arstCBRCups[i].Name[0];
                lstViewCBRCups.Items.Add(szTemp, i);
                lstViewCBRCups.Items[i].Selected=true;
                lstViewCBRCups.Items[i].EnsureVisible();
                lstViewCBRCups.Focus();
                // Profiles are refreshed here because the cup count or cup data they read has just
                // changed.
                vUpdateBlendMixProfiles();
            }
            else
            {
                // On cancel the reserved slot is cleared; profiles are not refreshed.
                arstCBRCups[i]=null;
            }
        }

        /// <summary>
        /// Edits the first selected cup, then refreshes the blend/mix profiles after an accepted
        /// edit.
        /// </summary>
        private void lstViewCBRCups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int i;
            string szTemp = null;
            ES_frmEditCup frmEditCup=null;

            if (lstViewCBRCups.SelectedItems.Count > 0)
            {
                i=lstViewCBRCups.SelectedItems[0].Index;
                frmEditCup=new ES_frmEditCup(i, arstCBRCups, arimgCBRIcons, 
                    stCBRMenuCounts, stCBRConfig, szLanguage);                
                if (frmEditCup.ShowDialog()==DialogResult.OK)
                {
                    int iImage=arstCBRCups[i].IconIndex;
                    lstCBRCupsIcons.Images[i]=Module1.imgMergeButton(arimgCBRIcons[iImage], new Bitmap(lstAppIcons.Images[0]));
                    szTemp=arstCBRCups[i].Name[stCBRConfig.CurrentLanguage];
                    lstViewCBRCups.Items[i].Text=szTemp;
                    lstViewCBRCups.Items[i].Selected=true;
                    lstViewCBRCups.Items[i].EnsureVisible();
                    lstViewCBRCups.Focus();
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Deletes the first selected cup. Cups, recipes and profiles are refreshed only when
        /// bDeleteCup reports success.
        /// </summary>
        private void btnCBRDeleteCup_Click(object sender, EventArgs e)
        {
            if (lstViewCBRCups.SelectedItems.Count>0)
            {
                int i=lstViewCBRCups.SelectedItems[0].Index;
                if (bDeleteCup(i))
                {
                    vUpdateCBRCupsView();
                    vUpdateCBRRecipesView();
                    vUpdateBlendMixProfiles();
                }
            }
        }

        /// <summary>
        /// Offers to save before closing when any item count is above zero. Yes saves, asking for a
        /// file name first if none is set, and closes only when the save succeeds. No closes
        /// without saving, and Cancel keeps the form open. The language setting is written on every
        /// path that lets the form close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            string szMsg=null;

            dlgSaveFile.Filter="CBR (*.cbr)|*.cbr";
            // The counts object is checked for null before its fields are read.
            if (stCBRMenuCounts != null)
            {
                if ((stCBRMenuCounts.NumCups>0) 
                    || (stCBRMenuCounts.NumFlavors>0)
                    || (stCBRMenuCounts.NumIcons>0)
                    || (stCBRMenuCounts.NumMixins>0)
                    || (stCBRMenuCounts.NumRecipes>0)
                    || (stCBRMenuCounts.NumSubCategories>0)
                    || (stCBRMenuCounts.NumSuperCategories>0))
                {
                    szMsg=Module1.szEsGetMessageText("MSG_SAVE_FILE", szLanguage, szApplicationPath);
                    if (szMsg==null) szMsg="Save File?";
                    DialogResult Result=MessageBox.Show(szMsg, "", MessageBoxButtons.YesNoCancel, 
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    if (Result==DialogResult.Yes)
                    {
                        if (szCBRFileName==null)
                        {
                            // Backing out of the file dialog cancels the close rather than
                            // discarding the data.
                            if (dlgSaveFile.ShowDialog()==DialogResult.OK)
                            {
                                szCBRFileName=dlgSaveFile.FileName;
                            }
                            else
                            {
                                e.Cancel=true;
                                return;
                            }
                        }
                        // A failed save also cancels the close, so unsaved work stays open.
                        if (!bSaveCBRFile(szCBRFileName))
                        {
                            e.Cancel=true;
                            return;
                        }
                        this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
                        // After a successful save, the UI thread sleeps 4000 ms under a wait
                        // cursor before closing continues.
                        System.Threading.Thread.Sleep(4000);
                    }

                    // Cancel returns before the language is saved. No falls through to the
                    // language save.
                    if (Result==DialogResult.Cancel)
                    {
                        e.Cancel=true;
                        return;
                    }
                }
            }
            // Always save language when exiting
            vSaveLanguageINI();
        }

        /// <summary>
        /// The move buttons are enabled for any selection, but the move handlers act only when
        /// exactly one row is selected.
        /// </summary>
        private void lstViewCBRRecipes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstViewCBRRecipes.SelectedItems.Count>0)
            {
                btnCBRRecipesMoveDown.Enabled=true;
                btnCBRRecipesMoveUp.Enabled=true;
            }
            else
            {
                btnCBRRecipesMoveDown.Enabled=false;
                btnCBRRecipesMoveUp.Enabled=false;
            }
        }

        /// <summary>
        /// Moves the selected recipe one row up by swapping rows iIndex and iIndex-1 in three
        /// places: the order table, the row texts and the row images. Keeping these in step
        /// preserves the row-to-slot mapping. With row 2 selected, rows 2 and 1 swap and row 1
        /// becomes selected.
        /// </summary>
        private void btnCBRRecipesMoveUp_Click(object sender, EventArgs e)
        {
            int iIndex;
            string szTextStr = null;
            Image imgImage=null;

            if (lstViewCBRRecipes.SelectedItems.Count!=1) return;
            iIndex=lstViewCBRRecipes.SelectedItems[0].Index;
            if (iIndex>0)
            {
                short swTemp=arswRecipeOrder[iIndex];
                arswRecipeOrder[iIndex]=arswRecipeOrder[iIndex-1];
                arswRecipeOrder[iIndex-1]=swTemp;
                szTextStr=lstViewCBRRecipes.Items[iIndex].Text;
                lstViewCBRRecipes.Items[iIndex].Text=lstViewCBRRecipes.Items[iIndex-1].Text;
                lstViewCBRRecipes.Items[iIndex-1].Text=szTextStr;
                imgImage=lstCBRRecipesIcons.Images[iIndex];
                lstCBRRecipesIcons.Images[iIndex]=lstCBRRecipesIcons.Images[iIndex-1];
                lstCBRRecipesIcons.Images[iIndex-1]=imgImage;
                lstViewCBRRecipes.Items[iIndex-1].Selected=true;
                lstViewCBRRecipes.Items[iIndex].Selected=false;
                // Subcategory entries are then updated for the two swapped rows.
                lstViewCBRRecipes.Items[iIndex-1].EnsureVisible();

                // Update subcategories structures
                vSwapRecipesInSubCat((short) (iIndex-1), (short) iIndex);
            }
        }

        /// <summary>
        /// Moves the selected recipe one row down, swapping with the row below unless it is already
        /// the last row. The order table, texts, images and selection are changed as in the move
        /// up.
        /// </summary>
        private void btnCBRRecipesMoveDown_Click(object sender, EventArgs e)
        {
            int iIndex;
            string szTextStr=null;
            Image imgImage = null;

            if (lstViewCBRRecipes.SelectedItems.Count!=1) return;
            iIndex=lstViewCBRRecipes.SelectedItems[0].Index;
            if (iIndex<lstViewCBRRecipes.Items.Count-1)
            {
                short swTemp=arswRecipeOrder[iIndex];
                arswRecipeOrder[iIndex]=arswRecipeOrder[iIndex+1];
                arswRecipeOrder[iIndex+1]=swTemp;
                szTextStr=lstViewCBRRecipes.Items[iIndex].Text;
                lstViewCBRRecipes.Items[iIndex].Text=lstViewCBRRecipes.Items[iIndex+1].Text;
                lstViewCBRRecipes.Items[iIndex+1].Text=szTextStr;
                imgImage=lstCBRRecipesIcons.Images[iIndex];
                lstCBRRecipesIcons.Images[iIndex]=lstCBRRecipesIcons.Images[iIndex+1];
                lstCBRRecipesIcons.Images[iIndex+1]=imgImage;
                lstViewCBRRecipes.Items[iIndex+1].Selected=true;
                lstViewCBRRecipes.Items[iIndex].Selected=false;
                // Subcategory entries are then updated for the two swapped rows, as in the move
                // up.
                lstViewCBRRecipes.Items[iIndex+1].EnsureVisible();

                // Update subcategories structures
                vSwapRecipesInSubCat((short) (iIndex+1), (short) iIndex);
            }
        }

        /// <summary>
        /// Enables the subcategory move buttons whenever at least one subcategory row is selected,
        /// and disables them otherwise.
        /// </summary>
        private void lstViewCBRSubCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstViewCBRSubCategories.SelectedItems.Count>0)
            {
                btnCBRSubCatsMoveUp.Enabled=true;
                btnCBRSubCatsMoveDown.Enabled=true;
            }
            else
            {
                btnCBRSubCatsMoveUp.Enabled=false;
                btnCBRSubCatsMoveDown.Enabled=false;
            }
        }
        #endregion
    }
}
