/*
 * Event handlers of the main form that reorder the sub-category and super-category list views and
 * open the settings, help and language dialogs. Each reorder keeps three things in step for the
 * moved pair: the backing array that is saved to the binary file, the list view item texts and the
 * matching icons in the image list. Moving a sub-category also rewrites the ItemsIndex arrays of
 * every non-null super category, because those arrays store sub-category positions. The profile,
 * configuration and tutorial entries only forward to helper methods of the same form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using Microsoft.Win32;
using System.Management;

namespace MenuConnect
{
    public partial class ES_frmMain : Form
    {
        /// <summary>
        /// Swaps the selected sub-category with the one above it and keeps every position-based
        /// reference consistent. Example: with item 3 selected, i becomes 2, the array, text and
        /// icon entries at 2 and 3 are exchanged, item 2 becomes selected, and any super category
        /// ItemsIndex entry of 2 becomes 3 while 3 becomes 2.
        /// </summary>
        private void btnCBRSubCatsMoveUp_Click(object sender, EventArgs e)
        {
            int i, iItem1, j, k;
            String szItemTempText;
            Image	imgItem1;
            ES_CATEGORY rstRESULT = null;

			szItemTempText = null;
			imgItem1 = null;

            // Runs only when exactly one item is selected; zero or several selected items leave
            // everything unchanged.
            if (lstViewCBRSubCategories.SelectedItems.Count != 1)//if nothing is selected, jump to
                return;

            iItem1 = lstViewCBRSubCategories.SelectedItems[0].Index;
            //item n will replace item n -1
            if (iItem1 > 0)//if it is the first item, nothing is done
            {
                // i holds the index of the neighbour that trades places with the selected item;
                // the ItemsIndex fix-up below compares against it.
                i = iItem1 - 1;//older 
                j = iItem1;//newer

                //swapping member of the list, to be used for saving into binary file
                rstRESULT = arstCBRSubCategories[iItem1];
                arstCBRSubCategories[iItem1] = arstCBRSubCategories[iItem1 - 1];
                arstCBRSubCategories[iItem1 - 1] = rstRESULT;

                //swapping list item texts
                szItemTempText = lstViewCBRSubCategories.Items[iItem1].Text;
                lstViewCBRSubCategories.Items[iItem1].Text = lstViewCBRSubCategories.Items[iItem1 - 1].Text;
                lstViewCBRSubCategories.Items[iItem1 - 1].Text = szItemTempText;

                //swaping list item icons (image item)
                imgItem1 = lstCBRSubCategoriesIcons.Images[iItem1];
                lstCBRSubCategoriesIcons.Images[iItem1] = lstCBRSubCategoriesIcons.Images[iItem1 - 1];
                lstCBRSubCategoriesIcons.Images[iItem1 - 1] = imgItem1;

                //select the item in its new position
                lstViewCBRSubCategories.Items[iItem1 - 1].Selected = true;
                lstViewCBRSubCategories.Items[iItem1].Selected = false;
                lstViewCBRSubCategories.Items[iItem1 - 1].EnsureVisible();//scroll if needed

                // Super categories refer to sub-categories by position, so each entry pointing at
                // either swapped position is pointed at the other one. The else-if makes sure an
                // entry changed by the first test is not changed back by the second.
                for (j = 0; j < arstCBRSuperCategories.Length; ++j)
                {
                    if (arstCBRSuperCategories[j] == null) continue;
                    for (k = 0; k < arstCBRSuperCategories[j].ItemsIndex.Length; ++k)
                    {

                        if (arstCBRSuperCategories[j].ItemsIndex[k] == i)
                        {
                            // The cast narrows the int position to the short type stored in
                            // ItemsIndex.
                            arstCBRSuperCategories[j].ItemsIndex[k] = (short)iItem1;
                        }
                        else if (arstCBRSuperCategories[j].ItemsIndex[k] == iItem1)
                        {
                            arstCBRSuperCategories[j].ItemsIndex[k] = (short)i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the move-up handler: the selected sub-category trades places with the one
        /// below it. Example: with 5 items and item 1 selected, i becomes 2, entries 1 and 2 are
        /// swapped in the array, texts and icons, item 2 becomes selected, and super category
        /// references to 1 and 2 are exchanged.
        /// </summary>
        private void btnCBRSubCatsMoveDown_Click(object sender, EventArgs e)
        {

            int i, iItem1, j, k;
            String szItemTempText;
            Image imgItem1;
            ES_CATEGORY rstRESULT = null;

			szItemTempText = null;
			imgItem1 = null;

            if (lstViewCBRSubCategories.SelectedItems.Count != 1)//if nothing is selected, jump to
                return;

            iItem1 = lstViewCBRSubCategories.SelectedItems[0].Index;
            // The last item has nothing below it, so it stays in place; this check also keeps the
            // iItem1 + 1 accesses inside the array and lists.
            if (iItem1 < (lstViewCBRSubCategories.Items.Count - 1))//if it is the last item, nothing is done
            {
                i = iItem1 + 1;//newer
                j = iItem1;//older

                //swapping member of the list, to be used for saving into binary file
                rstRESULT = arstCBRSubCategories[iItem1];
                arstCBRSubCategories[iItem1] = arstCBRSubCategories[iItem1 + 1];
                arstCBRSubCategories[iItem1 + 1] = rstRESULT;


                szItemTempText = lstViewCBRSubCategories.Items[iItem1].Text;
                lstViewCBRSubCategories.Items[iItem1].Text = lstViewCBRSubCategories.Items[iItem1 + 1].Text;
                lstViewCBRSubCategories.Items[iItem1 + 1].Text = szItemTempText;

                //swaping list item icons (image item)
                imgItem1 = lstCBRSubCategoriesIcons.Images[iItem1];
                lstCBRSubCategoriesIcons.Images[iItem1] = lstCBRSubCategoriesIcons.Images[iItem1 + 1];
                lstCBRSubCategoriesIcons.Images[iItem1 + 1] = imgItem1;

                //select the item in its new position
                lstViewCBRSubCategories.Items[iItem1 + 1].Selected = true;
                lstViewCBRSubCategories.Items[iItem1].Selected = false;
                lstViewCBRSubCategories.Items[iItem1 + 1].EnsureVisible();

                // Same fix-up as in the move-up handler, with i here being the position below the
                // moved item.
                for (j = 0; j < arstCBRSuperCategories.Length; ++j)
                {
                    if (arstCBRSuperCategories[j] == null) continue;
                    for (k = 0; k < arstCBRSuperCategories[j].ItemsIndex.Length; ++k)
                    {

                        if (arstCBRSuperCategories[j].ItemsIndex[k] == i)
                        {
                            arstCBRSuperCategories[j].ItemsIndex[k] = (short)iItem1;
                        }
                        else if (arstCBRSuperCategories[j].ItemsIndex[k] == iItem1)
                        {
                            arstCBRSuperCategories[j].ItemsIndex[k] = (short)i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables both super-category move buttons whenever anything is selected. With several
        /// items selected the buttons are enabled, but the move handlers return without acting,
        /// since they require exactly one selection.
        /// </summary>
        private void lstViewCBRSuperCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            //change buttons state depending on whether item(s) are selected or not
            if (lstViewCBRSuperCategories.SelectedItems.Count > 0)
            {
                btnCBRSuperCatsMoveDown.Enabled = true;
                btnCBRSuperCatsMoveUp.Enabled = true;
            }
            else
            {
                btnCBRSuperCatsMoveDown.Enabled = false;
                btnCBRSuperCatsMoveUp.Enabled = false;
            }

        }

        /// <summary>
        /// Swaps the selected super category with the one above it in the array, the list view
        /// texts and the icon list. Unlike the sub-category handlers it rewrites no ItemsIndex
        /// arrays: each super category object carries its own ItemsIndex with it when it moves.
        /// </summary>
        private void btnCBRSuperCatsMoveUp_Click(object sender, EventArgs e)
        {
            int iItem1;
            String szItemTempText;
            Image imgItem1;
            ES_CATEGORY rstRESULT = null;
			
			szItemTempText = null;
			imgItem1 = null;
				
            if (lstViewCBRSuperCategories.SelectedItems.Count != 1)//if nothing is selected, jump to
                return;

            iItem1 = lstViewCBRSuperCategories.SelectedItems[0].Index;
            //item n will replace item n -1
            if (iItem1 > 0)//if it is the first item, nothing is done
            {
                //swapping member of the list, to be used for saving into binary file
                rstRESULT = arstCBRSuperCategories[iItem1];
                arstCBRSuperCategories[iItem1] = arstCBRSuperCategories[iItem1 - 1];
                arstCBRSuperCategories[iItem1 - 1] = rstRESULT;

                //swapping list item texts
                szItemTempText = lstViewCBRSuperCategories.Items[iItem1].Text;
                lstViewCBRSuperCategories.Items[iItem1].Text = lstViewCBRSuperCategories.Items[iItem1 - 1].Text;
                lstViewCBRSuperCategories.Items[iItem1 - 1].Text = szItemTempText;

                //swaping list item icons (image item)
                imgItem1 = lstCBRSuperCategoriesIcons.Images[iItem1];
                lstCBRSuperCategoriesIcons.Images[iItem1] = lstCBRSuperCategoriesIcons.Images[iItem1 - 1];
                lstCBRSuperCategoriesIcons.Images[iItem1 - 1] = imgItem1;

                //select the item in its new position
                lstViewCBRSuperCategories.Items[iItem1 - 1].Selected = true;
                lstViewCBRSuperCategories.Items[iItem1].Selected = false;
                lstViewCBRSuperCategories.Items[iItem1 - 1].EnsureVisible();
            }
        }

        /// <summary>
        /// Moves the selected super category one position down with the same three-way swap as the
        /// move-up handler. Example: with 3 items and item 0 selected, items 0 and 1 trade places
        /// and item 1 becomes selected; the last item stays where it is.
        /// </summary>
        private void btnCBRSuperCatsMoveDown_Click(object sender, EventArgs e)
        {
            int iItem1;
            String szItemTempText;
            Image imgItem1;
            ES_CATEGORY rstRESULT = null;
			
			szItemTempText = null;
			imgItem1 = null;
				
            if (lstViewCBRSuperCategories.SelectedItems.Count != 1)//if nothing is selected, jump to
                return;

            iItem1 = lstViewCBRSuperCategories.SelectedItems[0].Index;
            if (iItem1 < (lstViewCBRSuperCategories.Items.Count - 1))//if it is the last item, nothing is done
            {
                //swapping member of the list, to be used for saving into binary file
                rstRESULT = arstCBRSuperCategories[iItem1];
                arstCBRSuperCategories[iItem1] = arstCBRSuperCategories[iItem1 + 1];
                arstCBRSuperCategories[iItem1 + 1] = rstRESULT;


                szItemTempText = lstViewCBRSuperCategories.Items[iItem1].Text;
                lstViewCBRSuperCategories.Items[iItem1].Text = lstViewCBRSuperCategories.Items[iItem1 + 1].Text;
                lstViewCBRSuperCategories.Items[iItem1 + 1].Text = szItemTempText;

                //swaping list item icons (image item)
                imgItem1 = lstCBRSuperCategoriesIcons.Images[iItem1];
                lstCBRSuperCategoriesIcons.Images[iItem1] = lstCBRSuperCategoriesIcons.Images[iItem1 + 1];
                lstCBRSuperCategoriesIcons.Images[iItem1 + 1] = imgItem1;

                //select the item in its new position
                lstViewCBRSuperCategories.Items[iItem1 + 1].Selected = true;
                lstViewCBRSuperCategories.Items[iItem1].Selected = false;
                lstViewCBRSuperCategories.Items[iItem1 + 1].EnsureVisible();
            }
        }

        /// <summary>
        /// Opens the about dialog in the current language; ShowDialog blocks until it is closed.
        /// </summary>
        private void msiAbout_Click(object sender, EventArgs e)
        {
            ES_frmAbout frmAbout = null;

            frmAbout = new ES_frmAbout(szLanguage);
            frmAbout.ShowDialog();
        }

        private void btnCBRConfiguration_Click(object sender, EventArgs e)
        {
            vSmoothieConfiguration();
        }

        private void msiTutorial_Click(object sender, EventArgs e)
        {
            vViewTutorial();
        }

        private void btnCleaningOptions_Click(object sender, EventArgs e)
        {
            ES_frmCleaning frmCleaning = null;

            // Passes the current configuration and language to the cleaning dialog and waits for
            // it to close.
            frmCleaning = new ES_frmCleaning(stCBRConfig, szLanguage);
            frmCleaning.ShowDialog();

        }

        private void msiChangeBICType_Click(object sender, EventArgs e)
        {
            vChangeBicUiType();
        }

        /// <summary>
        /// The blend and mix profile buttons each forward to a same-named helper of the form, which
        /// holds the actual add, edit, delete and copy logic.
        /// </summary>
        private void btnAddBlendPofile_Click(object sender, EventArgs e)
        {
            vAddBlendProfile();
        }

        private void btnEditBlendPofile_Click(object sender, EventArgs e)
        {
            vEditBlendProfile();
        }

        private void btnDeleteBlendPofile_Click(object sender, EventArgs e)
        {
            vDeleteBlendProfile();
        }

        private void btnCopyBlendPofile_Click(object sender, EventArgs e)
        {
            vCopyBlendProfileToNew();
        }

        private void btnAddMixPofile_Click(object sender, EventArgs e)
        {
            vAddMixProfile();
        }

        private void btnEditMixPofile_Click(object sender, EventArgs e)
        {
            vEditMixProfile();
        }

        private void btnDeleteMixPofile_Click(object sender, EventArgs e)
        {
            vDeleteMixProfile();
        }

        private void btnCopyMixPofile_Click(object sender, EventArgs e)
        {
            vCopyMixProfileToNew();
        }

        private void setLanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ES_frmSelectLanguage frmSelectLanguage = null;

            frmSelectLanguage = new ES_frmSelectLanguage(szLanguage);

            // The new language is taken only when the dialog returns OK; cancelling leaves
            // szLanguage unchanged. The field is assigned before vSetLanguage is called, so it
            // already holds the new choice during that call.
            if (frmSelectLanguage.ShowDialog() == DialogResult.OK)
            {
                szLanguage = frmSelectLanguage.szLanguage;
                vSetLanguage();
            }
        }
    }
}
